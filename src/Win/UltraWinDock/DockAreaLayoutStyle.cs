namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// How docked areas share the edges of the host.
	/// </summary>
	public enum DockAreaLayoutStyle
	{
		/// <summary>
		/// Each docked area takes a whole edge in the order they were docked.
		/// </summary>
		Standard,
	}
}
