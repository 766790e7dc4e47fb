using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The top-level group of panes that is docked to an edge of the host control or floats in its
	/// own window.
	/// </summary>
	[Serializable]
	public class DockAreaPane : DockableGroupPane
	{
		#region Constants

		/// <summary>
		/// As a floating location: let the manager place the window beside the mouse.
		/// </summary>
		public static readonly Point FloatingLocationDefault = new Point( int.MinValue, int.MinValue );

		#endregion //Constants

		#region Private Members

		private DockedLocation dockedLocation;
		private Point floatingLocation = FloatingLocationDefault;

		#endregion //Private Members

		#region Constructors

		/// <summary>
		/// Creates a dock area at the location.
		/// </summary>
		public DockAreaPane( DockedLocation dockedLocation ) : this( dockedLocation, null )
		{
		}

		/// <summary>
		/// Creates a dock area at the location, with a key.
		/// </summary>
		public DockAreaPane( DockedLocation dockedLocation, string key ) : base( key )
		{
			Infragistics.Win.Utilities.VerifyEnumIsValid( dockedLocation, "dockedLocation" );
			this.dockedLocation = dockedLocation;
			this.ChildPaneStyle = dockedLocation == DockedLocation.DockedLeft || dockedLocation == DockedLocation.DockedRight
				? ChildPaneStyle.HorizontalSplit : ChildPaneStyle.VerticalSplit;
		}

		/// <summary>
		/// Restores a dock area from serialized data.
		/// </summary>
		protected DockAreaPane( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "DockedLocation":
						this.dockedLocation = (DockedLocation)Utils.DeserializeProperty( entry, typeof( DockedLocation ), this.dockedLocation );
						break;
					case "FloatingLocation":
						this.floatingLocation = (Point)Utils.DeserializeProperty( entry, typeof( Point ), this.floatingLocation );
						break;
				}
			}
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// The edge the area is docked to, or DockedFloating.
		/// </summary>
		public DockedLocation DockedLocation
		{
			get { return this.dockedLocation; }
		}

		/// <summary>
		/// The screen location of the floating window, or <see cref="FloatingLocationDefault"/>.
		/// </summary>
		public Point FloatingLocation
		{
			get { return this.floatingLocation; }
			set { this.floatingLocation = value; }
		}

		/// <summary>
		/// The window that shows the area: a docking area on the host, or a floating window.
		/// </summary>
		[Browsable( false )]
		public Control Container
		{
			get { return this.Manager == null ? null : this.Manager.GetDockAreaContainer( this ); }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Returns the edge of a docked location; a floating location gives the right edge.
		/// </summary>
		public static DockedSide DockedLocationToDockedSide( DockedLocation location )
		{
			switch ( location )
			{
				case DockedLocation.DockedLeft:
					return DockedSide.Left;
				case DockedLocation.DockedTop:
					return DockedSide.Top;
				case DockedLocation.DockedBottom:
					return DockedSide.Bottom;
				default:
					return DockedSide.Right;
			}
		}

		/// <summary>
		/// Returns the docked location of an edge.
		/// </summary>
		internal static DockedLocation DockedSideToDockedLocation( DockedSide side )
		{
			switch ( side )
			{
				case DockedSide.Left:
					return DockedLocation.DockedLeft;
				case DockedSide.Top:
					return DockedLocation.DockedTop;
				case DockedSide.Bottom:
					return DockedLocation.DockedBottom;
				default:
					return DockedLocation.DockedRight;
			}
		}

		/// <summary>
		/// Returns true if the area has child panes.
		/// </summary>
		public bool HasChildPanes()
		{
			return this.Panes.Count > 0;
		}

		/// <summary>
		/// Creates an empty dock area at the same location.
		/// </summary>
		protected internal override DockablePaneBase CreateNewPane()
		{
			return new DockAreaPane( this.dockedLocation );
		}

		/// <summary>
		/// Writes the area and its children.
		/// </summary>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			base.GetObjectData( info, context );

			Utils.SerializeProperty( info, "DockedLocation", this.dockedLocation );

			if ( this.floatingLocation != FloatingLocationDefault )
				Utils.SerializeProperty( info, "FloatingLocation", this.floatingLocation );
		}

		#endregion //Methods
	}
}
