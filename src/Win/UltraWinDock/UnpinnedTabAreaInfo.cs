using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The saved order of the unpinned panes of one side.
	/// </summary>
	[Serializable]
	public class UnpinnedTabAreaInfo : ISerializable
	{
		#region Private Members

		private DockedSide tabAreaSide;
		private Guid[] paneIds;

		#endregion //Private Members

		#region Constructors

		internal UnpinnedTabAreaInfo( DockedSide tabAreaSide, Guid[] paneIds )
		{
			this.tabAreaSide = tabAreaSide;
			this.paneIds = paneIds;
		}

		/// <summary>
		/// Restores the info from serialized data.
		/// </summary>
		protected UnpinnedTabAreaInfo( SerializationInfo info, StreamingContext context )
		{
			this.paneIds = new Guid[ 0 ];

			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "TabAreaSide":
						this.tabAreaSide = (DockedSide)Utils.DeserializeProperty( entry, typeof( DockedSide ), this.tabAreaSide );
						break;
					case "PaneIds":
						this.paneIds = (Guid[])Utils.DeserializeProperty( entry, typeof( Guid[] ), this.paneIds );
						break;
				}
			}
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// The side of the unpinned tab area.
		/// </summary>
		public DockedSide TabAreaSide
		{
			get { return this.tabAreaSide; }
		}

		/// <summary>
		/// The ids of the unpinned panes, in tab order.
		/// </summary>
		internal Guid[] PaneIds
		{
			get { return this.paneIds; }
		}

		#endregion //Properties

		#region ISerializable

		[SecurityPermission( SecurityAction.LinkDemand, SerializationFormatter = true )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, "TabAreaSide", this.tabAreaSide );
			Utils.SerializeProperty( info, "PaneIds", this.paneIds );
		}

		#endregion //ISerializable
	}
}
