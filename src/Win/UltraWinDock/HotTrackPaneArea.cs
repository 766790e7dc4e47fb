namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The part of a pane under the mouse.
	/// </summary>
	public enum HotTrackPaneArea
	{
		/// <summary>
		/// No part.
		/// </summary>
		None,

		/// <summary>
		/// The caption.
		/// </summary>
		Caption,

		/// <summary>
		/// The tab.
		/// </summary>
		Tab,
	}
}
