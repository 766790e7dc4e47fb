using System.ComponentModel;
using System.Configuration;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The application settings in which a dock manager saves its layout for a settings key.
	/// </summary>
	public class UltraDockManagerApplicationSettings : ApplicationSettingsBase
	{
		/// <summary>
		/// Creates the settings of the owner under the key.
		/// </summary>
		public UltraDockManagerApplicationSettings( IComponent owner, string settingsKey ) : base( owner, settingsKey )
		{
		}

		/// <summary>
		/// Creates the settings under the key, for an owner that has no site.
		/// </summary>
		public UltraDockManagerApplicationSettings( string settingsKey ) : base( settingsKey )
		{
		}

		/// <summary>
		/// The saved layout, as SOAP XML.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue( "" )]
		public string XmlData
		{
			get { return (string)this[ "XmlData" ]; }
			set { this[ "XmlData" ] = value; }
		}
	}
}
