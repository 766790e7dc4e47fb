using System;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// Describes a change of a component's property.
	/// </summary>
	public class PropertyChangedEventArgs : EventArgs
	{
		#region Private Members

		private PropChangeInfo changeInfo;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the event arguments.
		/// </summary>
		/// <param name="changeInfo">The description of the change.</param>
		public PropertyChangedEventArgs( PropChangeInfo changeInfo )
		{
			this.changeInfo = changeInfo;
		}

		#endregion //Constructor

		#region ChangeInfo

		/// <summary>
		/// The description of the change: the component, the property and the change of a sub object
		/// that caused it, if any.
		/// </summary>
		public PropChangeInfo ChangeInfo
		{
			get { return this.changeInfo; }
		}

		#endregion //ChangeInfo
	}
}
