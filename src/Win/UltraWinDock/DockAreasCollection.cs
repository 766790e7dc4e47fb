using System;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The dock areas of a manager, docked and floating; the earlier areas of a side are nearer the
	/// edge.
	/// </summary>
	[Serializable]
	public class DockAreasCollection : DockPanesCollectionBase<DockAreaPane>
	{
		internal DockAreasCollection( UltraDockManager manager ) : base( manager )
		{
		}

		/// <summary>
		/// Restores the dock areas in their saved order.
		/// </summary>
		protected DockAreasCollection( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
		}
	}
}
