using System.Collections;

namespace Infragistics.Shared
{
	/// <summary>
	/// Holds customized texts that replace resource strings of the same name.
	/// </summary>
	public class ResourceCustomizer
	{
		#region Private Members

		private Hashtable customizedStrings = Hashtable.Synchronized( new Hashtable() );

		#endregion //Private Members

		#region Constructor

		internal ResourceCustomizer()
		{
		}

		#endregion //Constructor

		#region SetCustomizedString

		/// <summary>
		/// Replaces the text of the resource string with the given name.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <param name="customizedText">Text returned for that name from now on.</param>
		public void SetCustomizedString( string name, string customizedText )
		{
			this.customizedStrings[ name ] = customizedText;
		}

		#endregion //SetCustomizedString

		#region ResetCustomizedString

		/// <summary>
		/// Removes the customization of the resource string with the given name.
		/// </summary>
		/// <param name="name">Resource name.</param>
		public void ResetCustomizedString( string name )
		{
			this.customizedStrings.Remove( name );
		}

		#endregion //ResetCustomizedString

		#region GetCustomizedString

		/// <summary>
		/// Returns the customized text of a name, or null when it has none.
		/// </summary>
		internal string GetCustomizedString( string name )
		{
			return (string)this.customizedStrings[ name ];
		}

		#endregion //GetCustomizedString
	}
}
