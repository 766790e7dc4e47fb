namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// What the close button of a pane in a tab or sliding group closes.
	/// </summary>
	public enum CloseButtonBehavior
	{
		/// <summary>
		/// Resolved from the default group settings.
		/// </summary>
		Default,

		/// <summary>
		/// The pane.
		/// </summary>
		ClosePane,

		/// <summary>
		/// The whole group.
		/// </summary>
		CloseTabGroup,
	}
}
