namespace Infragistics.Win.IGControls
{
	/// <summary>
	/// The look of a context menu. System shows the platform's own menu; every other style is
	/// drawn by the library.
	/// </summary>
	public enum MenuStyle
	{
		/// <summary>
		/// The platform's own menu.
		/// </summary>
		System,

		/// <summary>
		/// Standard look.
		/// </summary>
		Standard,

		/// <summary>
		/// Office 2000 look.
		/// </summary>
		Office2000,

		/// <summary>
		/// Office XP look.
		/// </summary>
		OfficeXP,

		/// <summary>
		/// Office 2003 look.
		/// </summary>
		Office2003,

		/// <summary>
		/// Visual Studio 2005 look.
		/// </summary>
		VisualStudio2005,

		/// <summary>
		/// Office 2007 look.
		/// </summary>
		Office2007,

		/// <summary>
		/// Windows Vista toolbar look.
		/// </summary>
		WindowsVistaToolbar,

		/// <summary>
		/// Scenic ribbon look.
		/// </summary>
		ScenicRibbon,

		/// <summary>
		/// Office 2010 look.
		/// </summary>
		Office2010,

		/// <summary>
		/// Visual Studio 2008 look.
		/// </summary>
		VisualStudio2008,

		/// <summary>
		/// Office 2013 look.
		/// </summary>
		Office2013,

		/// <summary>
		/// Office 2016 look.
		/// </summary>
		Office2016,

		/// <summary>
		/// Colours come from the ResolveOwnerStyled events of the manager.
		/// </summary>
		OwnerStyled,
	}
}
