namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// A button of a pane caption or tab.
	/// </summary>
	public enum PaneButton
	{
		/// <summary>
		/// Closes the pane.
		/// </summary>
		Close,

		/// <summary>
		/// Maximizes or restores the pane.
		/// </summary>
		Maximize,

		/// <summary>
		/// Minimizes or restores the pane.
		/// </summary>
		Minimize,

		/// <summary>
		/// Pins or unpins the pane.
		/// </summary>
		Pin,

		/// <summary>
		/// Shows the pane menu.
		/// </summary>
		Menu,

		/// <summary>
		/// Closes the pane from its tab.
		/// </summary>
		TabClose,
	}
}
