namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Where close buttons are shown.
	/// </summary>
	[System.Flags]
	public enum CloseButtonLocation
	{
		/// <summary>
		/// Resolved from the default group settings.
		/// </summary>
		Default = 0,

		/// <summary>
		/// On the pane caption.
		/// </summary>
		Caption = 1,

		/// <summary>
		/// On the tabs.
		/// </summary>
		Tab = 2,
	}
}
