namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The look of the navigator.
	/// </summary>
	public enum NavigatorStyle
	{
		/// <summary>
		/// Resolved from the window style.
		/// </summary>
		Default,

		/// <summary>
		/// Visual Studio 2005.
		/// </summary>
		VisualStudio2005,

		/// <summary>
		/// Visual Studio 2008 on Windows XP.
		/// </summary>
		VisualStudio2008XP,

		/// <summary>
		/// Visual Studio 2008 on Windows Vista.
		/// </summary>
		VisualStudio2008Vista,
	}
}
