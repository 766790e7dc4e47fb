namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// How a group pane arranges its child panes.
	/// </summary>
	public enum ChildPaneStyle
	{
		/// <summary>
		/// Stacked, split by horizontal splitter bars.
		/// </summary>
		HorizontalSplit,

		/// <summary>
		/// Side by side, split by vertical splitter bars.
		/// </summary>
		VerticalSplit,

		/// <summary>
		/// One at a time, chosen by tabs.
		/// </summary>
		TabGroup,

		/// <summary>
		/// One at a time, chosen by sliding headers.
		/// </summary>
		SlidingGroup,
	}
}
