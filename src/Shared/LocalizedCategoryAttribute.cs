using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// A category whose name is the library's resource string of a key.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		#region Constructor

		/// <summary>
		/// Creates the attribute for a resource key.
		/// </summary>
		/// <param name="key">The name of the resource string.</param>
		public LocalizedCategoryAttribute( string key ) : base( key )
		{
		}

		#endregion //Constructor

		#region GetLocalizedString

		/// <summary>
		/// Returns the resource text of the key; null, so that the key itself is shown, when there is
		/// no such resource.
		/// </summary>
		/// <param name="value">The key.</param>
		protected override string GetLocalizedString( string value )
		{
			return ResourceStrings.GetString( value );
		}

		#endregion //GetLocalizedString
	}
}
