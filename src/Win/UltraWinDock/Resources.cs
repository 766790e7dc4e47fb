namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// Internal utility class used for retrieving resources.
    /// </summary>
    public class Resources
    {
		/// <summary>
		/// Private constructor; the class exposes only static members.
		/// </summary>
		private Resources()
		{		
		}

		/// <summary>
		/// Allows for customization of strings and customization and replacement of images
		/// used by the controls.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Note:</b> Strings that do not have an exact Name match cannot be customized.
		/// Also, string customizations are retrieved only once, typically when
		/// the application is loaded. Make sure to clear any customizations before the 
		/// application is exited, otherwise, the internal resources will be reread with 
		/// the customizations still applied.
		/// </para>
		/// </remarks>
		public static Infragistics.Shared.ResourceCustomizer Customizer
		{
			get { return Infragistics.Shared.ResourceStrings.Customizer; }
		}

		/// <summary>
		/// Retrieves a string resource.
		/// </summary>
		/// <param name="name">resource name</param>
		/// <param name="args">string formatting arguments</param>
		/// <returns>Resource string</returns>
		public static string GetString( string name, params object [] args )
		{
			return Infragistics.Shared.ResourceStrings.GetString( name, args );
		}


		/// <summary>
		/// Retrieves a string resource.
		/// </summary>
		/// <param name="name">resource name</param>
		/// <returns>Resource string</returns>
		public static string GetString( string name )
		{
			return Infragistics.Shared.ResourceStrings.GetString( name );
		}

		/// <summary>
		/// Retrieves an object resource.
		/// </summary>
		/// <param name="name">resource name</param>
		/// <returns>Resource string</returns>
		public static object GetObject( string name )
		{
			return Infragistics.Shared.ResourceStrings.GetObject( name );
		}
		
    }
}
