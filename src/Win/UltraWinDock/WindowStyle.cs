namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The look of the dock windows.
	/// </summary>
	public enum WindowStyle
	{
		/// <summary>
		/// Resolved from the operating system.
		/// </summary>
		Default,

		/// <summary>
		/// Visual Studio 2003.
		/// </summary>
		VisualStudio2003,

		/// <summary>
		/// Visual Studio 2005.
		/// </summary>
		VisualStudio2005,

		/// <summary>
		/// Office 2003.
		/// </summary>
		Office2003,

		/// <summary>
		/// Office 2007.
		/// </summary>
		Office2007,

		/// <summary>
		/// Visual Studio 2008.
		/// </summary>
		VisualStudio2008,

		/// <summary>
		/// Visual Studio 2005, blue.
		/// </summary>
		VS2005BlueColorScheme,

		/// <summary>
		/// Visual Studio 2005, orange.
		/// </summary>
		VS2005OrangeColorScheme,

		/// <summary>
		/// Visual Studio 2005, silver.
		/// </summary>
		VS2005SilverColorScheme,

		/// <summary>
		/// Visual Studio 2008, blue.
		/// </summary>
		VisualStudio2008BlueColorScheme,

		/// <summary>
		/// Visual Studio 2010, blue.
		/// </summary>
		VS2010BlueColorScheme,

		/// <summary>
		/// Visual Studio 2012, blue.
		/// </summary>
		VS2012BlueColorScheme,

		/// <summary>
		/// Visual Studio 2012, light.
		/// </summary>
		VS2012LightColorScheme,
	}
}
