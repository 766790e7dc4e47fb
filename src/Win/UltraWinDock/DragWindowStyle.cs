namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// How a dragged pane is shown.
	/// </summary>
	public enum DragWindowStyle
	{
		/// <summary>
		/// As an outline.
		/// </summary>
		Outline,
	}
}
