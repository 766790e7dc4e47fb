namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Whether a pane is docked or floating.
	/// </summary>
	public enum DockedState
	{
		/// <summary>
		/// Docked to an edge of the host.
		/// </summary>
		Docked,

		/// <summary>
		/// In a floating window.
		/// </summary>
		Floating,
	}
}
