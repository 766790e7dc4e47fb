using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The window in which an unpinned pane flies out beside its unpinned tab area.
	/// </summary>
	public class AutoHideControl : DockControlBase
	{
		#region Private Members

		private DockableControlPane pane;

		#endregion //Private Members

		#region Constructor

		internal AutoHideControl( UltraDockManager manager ) : base( manager )
		{
			this.Visible = false;
		}

		#endregion //Constructor

		#region Properties

		internal override object PaneObject
		{
			get { return this.pane; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Shows the pane beside the unpinned tab area of its side, at the pane's size.
		/// </summary>
		internal void ShowPane( DockableControlPane pane )
		{
			this.pane = pane;

			Control host = this.Manager.HostControl;
			Rectangle client = host.ClientRectangle;
			Size size = pane.Size;
			UnpinnedTabArea area = this.Manager.GetUnpinnedAreaForPane( pane );
			Rectangle areaBounds = area == null ? Rectangle.Empty : area.Bounds;

			switch ( DockAreaPane.DockedLocationToDockedSide( pane.DockAreaPane.DockedLocation ) )
			{
				case DockedSide.Left:
					this.Bounds = new Rectangle( areaBounds.Right, client.Top, size.Width, client.Height );
					break;
				case DockedSide.Right:
					this.Bounds = new Rectangle( ( area == null ? client.Right : areaBounds.Left ) - size.Width, client.Top, size.Width, client.Height );
					break;
				case DockedSide.Top:
					this.Bounds = new Rectangle( client.Left, areaBounds.Bottom, client.Width, size.Height );
					break;
				default:
					this.Bounds = new Rectangle( client.Left, ( area == null ? client.Bottom : areaBounds.Top ) - size.Height, client.Width, size.Height );
					break;
			}

			this.Visible = true;
			this.BringToFront();
			this.SyncLayout();
		}

		/// <summary>
		/// The flown-out pane's element fills the window.
		/// </summary>
		protected override void PositionElements( UIElement root )
		{
			if ( this.pane != null )
				this.PositionPaneElement( root, this.pane );
			else
				root.ChildElements.Clear();
		}

		#endregion //Methods
	}
}
