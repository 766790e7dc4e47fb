namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// What the pin button of a pane in a tab or sliding group unpins.
	/// </summary>
	public enum PinButtonBehavior
	{
		/// <summary>
		/// Resolved from the default group settings.
		/// </summary>
		Default,

		/// <summary>
		/// The pane.
		/// </summary>
		PinPane,

		/// <summary>
		/// The whole group.
		/// </summary>
		PinTabGroup,
	}
}
