namespace Infragistics.Win
{
	/// <summary>
	/// The look that an embeddable editor draws its elements with.
	/// </summary>
	public enum EmbeddableElementDisplayStyle
	{
		/// <summary>
		/// The owner's default look.
		/// </summary>
		Default,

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
		/// Windows Vista look.
		/// </summary>
		WindowsVista,

		/// <summary>
		/// Scenic ribbon look.
		/// </summary>
		ScenicRibbon,

		/// <summary>
		/// Office 2010 look.
		/// </summary>
		Office2010,

		/// <summary>
		/// Office 2013 look.
		/// </summary>
		Office2013,
	}
}
