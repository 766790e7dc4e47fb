using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// A description whose text is the library's resource string of a key.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		#region Private Members

		private bool isLoaded;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the attribute for a resource key.
		/// </summary>
		/// <param name="key">The name of the resource string.</param>
		public LocalizedDescriptionAttribute( string key ) : base( key )
		{
		}

		#endregion //Constructor

		#region Description

		/// <summary>
		/// The resource text of the key, or the key itself when there is no such resource.
		/// </summary>
		public override string Description
		{
			get
			{
				if ( !this.isLoaded )
				{
					this.isLoaded = true;

					string text = ResourceStrings.GetString( this.DescriptionValue );

					if ( text != null )
						this.DescriptionValue = text;
				}

				return this.DescriptionValue;
			}
		}

		#endregion //Description
	}
}
