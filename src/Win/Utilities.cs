using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Text;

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

		#region CanAssert

		/// <summary>
		/// Returns true when a debugger is attached.
		/// </summary>
		public static bool CanAssert
		{
			get { return Debugger.IsAttached; }
		}

		#endregion //CanAssert

		#region GetInheritanceAttribute

		/// <summary>
		/// Returns how a sited component is inherited, as its designer sees it: from the site's
		/// inheritance service, else from the component's attributes. Null when the component is not
		/// sited.
		/// </summary>
		/// <param name="component">The component.</param>
		public static InheritanceAttribute GetInheritanceAttribute( IComponent component )
		{
			if ( component == null || component.Site == null )
				return null;

			IInheritanceService service = component.Site.GetService( typeof( IInheritanceService ) ) as IInheritanceService;

			if ( service != null && component is Component )
				return service.GetInheritanceAttribute( (Component)component );

			return TypeDescriptor.GetAttributes( component )[ typeof( InheritanceAttribute ) ] as InheritanceAttribute;
		}

		#endregion //GetInheritanceAttribute

		#region StripMnemonics

		/// <summary>
		/// Removes the mnemonic markers of a text: a single '&amp;' goes, '&amp;&amp;' becomes '&amp;'.
		/// </summary>
		/// <param name="text">The text, or null.</param>
		public static string StripMnemonics( string text )
		{
			if ( text == null || text.IndexOf( '&' ) < 0 )
				return text;

			StringBuilder sb = new StringBuilder( text.Length );

			for ( int i = 0; i < text.Length; i++ )
			{
				char c = text[ i ];

				if ( c == '&' )
				{
					// "&&" stands for one '&'; a single '&' marks the next character.
					if ( i + 1 < text.Length && text[ i + 1 ] == '&' )
					{
						sb.Append( '&' );
						i++;
					}

					continue;
				}

				sb.Append( c );
			}

			return sb.ToString();
		}

		#endregion //StripMnemonics
	}
}
