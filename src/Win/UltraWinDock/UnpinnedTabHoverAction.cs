namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// What hovering over an unpinned tab does.
	/// </summary>
	public enum UnpinnedTabHoverAction
	{
		/// <summary>
		/// The pane flies out.
		/// </summary>
		Flyout,

		/// <summary>
		/// Nothing.
		/// </summary>
		None,
	}
}
