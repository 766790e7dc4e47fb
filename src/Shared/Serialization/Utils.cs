using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	/// Helpers for the ISerializable code of the library's objects.
	/// </summary>
	public static class Utils
	{
		#region SerializeProperty

		/// <summary>
		/// Adds a value to the serialization info under the name. An enum value is written as its
		/// name (or number, when it has none), which <see cref="DeserializeProperty"/> reads back:
		/// Mono's SoapFormatter loses enum values that are written as they are.
		/// </summary>
		/// <param name="info">The serialization info to write to.</param>
		/// <param name="name">The name of the value.</param>
		/// <param name="value">The value.</param>
		public static void SerializeProperty( SerializationInfo info, string name, object value )
		{
			if ( info == null )
				throw new ArgumentNullException( "info" );

			if ( value is Enum )
				info.AddValue( name, value.ToString() );
			else
				info.AddValue( name, value );
		}

		#endregion //SerializeProperty

		#region DeserializeProperty

		/// <summary>
		/// Returns the value of a serialization entry as the type: a value of that type as it is, an
		/// enum from its name or number, other values through Convert.ChangeType or a TypeConverter.
		/// When the value cannot be converted, or is null where the type needs a value, the default
		/// value is returned.
		/// </summary>
		/// <param name="entry">The entry to read.</param>
		/// <param name="type">The type of the property.</param>
		/// <param name="defaultValue">The value returned when the entry cannot be converted.</param>
		public static object DeserializeProperty( SerializationEntry entry, Type type, object defaultValue )
		{
			object value = entry.Value;

			if ( type == null )
				return value;

			if ( value == null )
				return type.IsValueType ? defaultValue : null;

			if ( type.IsInstanceOfType( value ) )
				return value;

			try
			{
				if ( type.IsEnum )
				{
					if ( value is string )
						return Enum.Parse( type, (string)value, true );

					if ( value is IConvertible )
						return Enum.ToObject( type, Convert.ChangeType( value, Enum.GetUnderlyingType( type ), CultureInfo.InvariantCulture ) );
				}
				else if ( value is IConvertible && typeof( IConvertible ).IsAssignableFrom( type ) )
				{
					return Convert.ChangeType( value, type, CultureInfo.InvariantCulture );
				}

				TypeConverter converter = TypeDescriptor.GetConverter( type );

				if ( converter != null && converter.CanConvertFrom( value.GetType() ) )
					return converter.ConvertFrom( null, CultureInfo.InvariantCulture, value );

				converter = TypeDescriptor.GetConverter( value );

				if ( converter != null && converter.CanConvertTo( type ) )
					return converter.ConvertTo( null, CultureInfo.InvariantCulture, value, type );
			}
			catch ( Exception )
			{
				// A value that does not convert falls back to the default below.
			}

			return defaultValue;
		}

		#endregion //DeserializeProperty
	}
}
