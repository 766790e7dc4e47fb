using System;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Every control pane of a manager, wherever it is.
	/// </summary>
	[Serializable]
	public class DockableControlPanesCollection : DockPanesCollectionBase<DockableControlPane>
	{
		internal DockableControlPanesCollection( UltraDockManager manager ) : base( manager )
		{
		}

		/// <summary>
		/// Restores the panes in their saved order.
		/// </summary>
		protected DockableControlPanesCollection( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
		}
	}
}
