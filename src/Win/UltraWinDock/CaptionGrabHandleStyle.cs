namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The grab handle drawn on pane captions.
	/// </summary>
	public enum CaptionGrabHandleStyle
	{
		/// <summary>
		/// Resolved from the window style.
		/// </summary>
		Default,
	}
}
