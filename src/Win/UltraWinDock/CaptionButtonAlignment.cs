namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Where the buttons of a pane caption are placed.
	/// </summary>
	public enum CaptionButtonAlignment
	{
		/// <summary>
		/// At the end of the caption.
		/// </summary>
		Far,

		/// <summary>
		/// At the start of the caption.
		/// </summary>
		Near,
	}
}
