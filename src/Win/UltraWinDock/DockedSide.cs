namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// An edge of the host control.
	/// </summary>
	public enum DockedSide
	{
		/// <summary>
		/// The top edge.
		/// </summary>
		Top,

		/// <summary>
		/// The bottom edge.
		/// </summary>
		Bottom,

		/// <summary>
		/// The left edge.
		/// </summary>
		Left,

		/// <summary>
		/// The right edge.
		/// </summary>
		Right,
	}
}
