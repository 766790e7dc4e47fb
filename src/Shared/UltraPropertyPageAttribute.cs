using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base of the attributes that name a property page tab of a component. The caption given to the
	/// constructor is a resource key; derived attributes turn it into display text.
	/// </summary>
	public class UltraPropertyPageAttribute : Attribute
	{
		#region Private Members

		private string tabCaption;

		#endregion //Private Members

		#region Constructors

		/// <summary>
		/// Creates an attribute for a property page of the given control type.
		/// </summary>
		/// <param name="tabCaption">Resource key of the tab caption.</param>
		/// <param name="ultraPropControlType">Type of the control shown on the page.</param>
		public UltraPropertyPageAttribute( string tabCaption, Type ultraPropControlType )
		{
			this.tabCaption = tabCaption;
		}

		/// <summary>
		/// Creates an attribute for a property page whose control type is given by name.
		/// </summary>
		/// <param name="tabCaption">Resource key of the tab caption.</param>
		/// <param name="ultraPropControlType">Assembly-qualified name of the control shown on the page.</param>
		public UltraPropertyPageAttribute( string tabCaption, string ultraPropControlType )
		{
			this.tabCaption = tabCaption;
		}

		#endregion //Constructors

		#region TabCaption

		/// <summary>
		/// Returns the caption key given to the constructor.
		/// </summary>
		public virtual string TabCaption
		{
			get { return this.tabCaption; }
		}

		#endregion //TabCaption
	}
}
