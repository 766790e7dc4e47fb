using System;
using System.ComponentModel;

namespace Infragistics.Win
{
	/// <summary>
	/// General helpers.
	/// </summary>
	public static partial class Utilities
	{
		#region VerifyEnumIsValid

		/// <summary>
		/// Throws an InvalidEnumArgumentException when the value is not defined by its enum.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <param name="propertyName">The name of the property it is set on.</param>
		public static void VerifyEnumIsValid( Enum value, string propertyName )
		{
			Type type = value.GetType();

			if ( !Enum.IsDefined( type, value ) )
				throw new InvalidEnumArgumentException( propertyName, Convert.ToInt32( value ), type );
		}

		#endregion //VerifyEnumIsValid
	}
}
