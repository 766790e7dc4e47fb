namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Where a dock area is.
	/// </summary>
	public enum DockedLocation
	{
		/// <summary>
		/// Docked to the left edge.
		/// </summary>
		DockedLeft,

		/// <summary>
		/// Docked to the right edge.
		/// </summary>
		DockedRight,

		/// <summary>
		/// Docked to the top edge.
		/// </summary>
		DockedTop,

		/// <summary>
		/// Docked to the bottom edge.
		/// </summary>
		DockedBottom,

		/// <summary>
		/// In a floating window.
		/// </summary>
		DockedFloating,
	}
}
