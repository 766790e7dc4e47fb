namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The format of saved component settings.
	/// </summary>
	public enum SaveSettingsFormat
	{
		/// <summary>
		/// SOAP XML.
		/// </summary>
		Xml,
	}
}
