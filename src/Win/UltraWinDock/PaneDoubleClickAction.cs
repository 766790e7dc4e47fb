namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// What a double-click on a pane caption does.
	/// </summary>
	public enum PaneDoubleClickAction
	{
		/// <summary>
		/// Resolved from the default pane settings.
		/// </summary>
		Default,

		/// <summary>
		/// Nothing.
		/// </summary>
		None,

		/// <summary>
		/// Toggles between docked and floating.
		/// </summary>
		ToggleDockedState,
	}
}
