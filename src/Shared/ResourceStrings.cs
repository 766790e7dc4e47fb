using System.Globalization;
using System.Resources;

namespace Infragistics.Shared
{
	/// <summary>
	/// Reads the library's string resources, with customizations applied.
	/// </summary>
	public static class ResourceStrings
	{
		#region Private Members

		private static ResourceManager resourceManager = new ResourceManager( "Infragistics.Shared.strings", typeof( ResourceStrings ).Assembly );
		private static ResourceCustomizer customizer = new ResourceCustomizer();

		#endregion //Private Members

		#region Customizer

		/// <summary>
		/// Customizations that GetString applies.
		/// </summary>
		public static ResourceCustomizer Customizer
		{
			get { return customizer; }
		}

		#endregion //Customizer

		#region GetString

		/// <summary>
		/// Returns the text of a resource string, customized if a customization exists, or null if
		/// there is no such resource.
		/// </summary>
		/// <param name="name">Resource name.</param>
		public static string GetString( string name )
		{
			string text = customizer.GetCustomizedString( name );

			if ( text != null )
				return text;

			return resourceManager.GetString( name );
		}

		/// <summary>
		/// Returns the text of a resource string formatted with the given arguments.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <param name="args">Formatting arguments.</param>
		public static string GetString( string name, params object[] args )
		{
			string text = GetString( name );

			if ( text == null )
				return null;

			return string.Format( text, args );
		}

		#endregion //GetString

		#region GetObject

		/// <summary>
		/// Returns a resource object.
		/// </summary>
		/// <param name="name">Resource name.</param>
		public static object GetObject( string name )
		{
			return resourceManager.GetObject( name );
		}

		#endregion //GetObject

		#region GetUncustomizedString

		/// <summary>
		/// Returns the resource text of a name for a culture, ignoring customizations. A null culture
		/// means the current UI culture.
		/// </summary>
		/// <param name="culture">Culture of the text, or null.</param>
		/// <param name="name">Resource name.</param>
		public static string GetUncustomizedString( CultureInfo culture, string name )
		{
			return resourceManager.GetString( name, culture );
		}

		#endregion //GetUncustomizedString
	}
}
