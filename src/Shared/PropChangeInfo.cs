using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Describes a property change: the object whose property changed, the property, and the change
	/// of a sub object that caused it, if any.
	/// </summary>
	public class PropChangeInfo
	{
		#region Private Members

		private object source;
		private object propId;
		private PropChangeInfo trigger;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the description of a change.
		/// </summary>
		/// <param name="source">The object whose property changed.</param>
		/// <param name="propId">The property that changed.</param>
		/// <param name="trigger">The change of a sub object that caused this one, or null.</param>
		public PropChangeInfo( object source, object propId, PropChangeInfo trigger )
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The object whose property changed.
		/// </summary>
		public object Source
		{
			get { return this.source; }
		}

		/// <summary>
		/// The property that changed.
		/// </summary>
		public object PropId
		{
			get { return this.propId; }
		}

		/// <summary>
		/// The change of a sub object that caused this one, or null.
		/// </summary>
		public PropChangeInfo Trigger
		{
			get { return this.trigger; }
		}

		#endregion //Properties
	}

	/// <summary>
	/// Handles the change of a sub object's property.
	/// </summary>
	public delegate void SubObjectPropChangeEventHandler( PropChangeInfo propChange );
}
