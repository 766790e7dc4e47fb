namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The look of pane captions.
	/// </summary>
	public enum CaptionStyle
	{
		/// <summary>
		/// Resolved from the window style.
		/// </summary>
		Default,

		/// <summary>
		/// Office 2003 captions.
		/// </summary>
		Office2003,

		/// <summary>
		/// Visual Studio 2005 captions.
		/// </summary>
		VisualStudio2005,

		/// <summary>
		/// Visual Studio 2008 captions.
		/// </summary>
		VisualStudio2008,
	}
}
