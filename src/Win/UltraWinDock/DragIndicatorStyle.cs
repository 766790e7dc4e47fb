namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// How the drop position is shown while a pane is dragged.
	/// </summary>
	public enum DragIndicatorStyle
	{
		/// <summary>
		/// Resolved from the window style.
		/// </summary>
		Default,
	}
}
