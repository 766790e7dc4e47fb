using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// The licence provider of the library's components. No licence key exists and none is made,
	/// so it refuses every request.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		#region GetLicense

		/// <summary>
		/// Refuses the licence: throws a <see cref="LicenseException"/> when exceptions are allowed,
		/// else returns null.
		/// </summary>
		/// <param name="context">The licence context; it changes nothing.</param>
		/// <param name="type">The type of the component.</param>
		/// <param name="instance">The component, or null.</param>
		/// <param name="allowExceptions">True to throw instead of returning null.</param>
		/// <exception cref="LicenseException">Always, when <paramref name="allowExceptions"/> is true.</exception>
		public override License GetLicense( LicenseContext context, Type type, object instance, bool allowExceptions )
		{
			if ( allowExceptions )
				throw new LicenseException( type, instance, ResourceStrings.GetString( "LE_UltraLicenseProvider_NoLicense", type != null ? type.Name : string.Empty ) );

			return null;
		}

		#endregion //GetLicense
	}
}
