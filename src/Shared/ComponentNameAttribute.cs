using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// The name of a component of the library.
	/// </summary>
	[AttributeUsage( AttributeTargets.Class, Inherited = false )]
	public sealed class ComponentNameAttribute : Attribute
	{
		#region Private Members

		private string name;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the attribute.
		/// </summary>
		/// <param name="name">The name of the component.</param>
		public ComponentNameAttribute( string name )
		{
			this.name = name;
		}

		#endregion //Constructor

		#region Name

		/// <summary>
		/// The name of the component.
		/// </summary>
		public string Name
		{
			get { return this.name; }
		}

		#endregion //Name
	}
}
