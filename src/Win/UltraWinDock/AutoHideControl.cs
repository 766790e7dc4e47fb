using System;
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
		private DockableControlPane hoverPane;
		private Timer hoverTimer = new Timer();
		private Timer hideTimer = new Timer();
		private DateTime lastInside;

		#endregion //Private Members

		#region Constructor

		internal AutoHideControl( UltraDockManager manager ) : base( manager )
		{
			this.Visible = false;
			this.hoverTimer.Tick += this.OnHoverTimerTick;
			this.hideTimer.Interval = 100;
			this.hideTimer.Tick += this.OnHideTimerTick;
		}

		#endregion //Constructor

		#region Properties

		internal override object PaneObject
		{
			get { return this.pane; }
		}

		/// <summary>
		/// The pane that is flown out, or null.
		/// </summary>
		internal DockableControlPane Pane
		{
			get { return this.pane; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Shows the pane beside the unpinned tab area of its side, at the pane's size; another
		/// flown-out pane slides back in first.
		/// </summary>
		internal void ShowPane( DockableControlPane pane )
		{
			if ( this.pane != null && this.pane != pane )
				this.HidePane();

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
			this.MainUIElement.VerifyChildElements();

			this.lastInside = DateTime.Now;
			this.hideTimer.Start();
		}

		/// <summary>
		/// Slides the flown-out pane back in and raises AfterHideFlyout.
		/// </summary>
		internal void HidePane()
		{
			DockableControlPane pane = this.pane;

			if ( pane == null )
				return;

			this.hideTimer.Stop();
			this.pane = null;
			this.Visible = false;

			DockableWindow window = this.Manager.GetDockableWindow( pane );
			if ( window != null && window.Parent == this )
				window.Visible = false;

			this.Manager.FireEvent( DockManagerEventIds.AfterHideFlyout, new PaneEventArgs( pane ) );
		}

		/// <summary>
		/// Starts the wait after which the pane of the tab under the mouse flies out, when the
		/// manager's UnpinnedTabHoverAction says so.
		/// </summary>
		internal void StartHover( DockableControlPane pane )
		{
			this.StopHover();

			if ( this.Manager.UnpinnedTabHoverAction != UnpinnedTabHoverAction.Flyout || pane == this.pane )
				return;

			this.hoverPane = pane;
			this.hoverTimer.Interval = Math.Max( 1, this.Manager.AutoHideDelay );
			this.hoverTimer.Start();
		}

		/// <summary>
		/// Stops the wait: the mouse left the tab.
		/// </summary>
		internal void StopHover()
		{
			this.hoverTimer.Stop();
			this.hoverPane = null;
		}

		private void OnHoverTimerTick( object sender, EventArgs e )
		{
			DockableControlPane pane = this.hoverPane;
			this.StopHover();

			if ( pane != null && pane != this.pane )
				this.Manager.ShowFlyout( pane, false );
		}

		// The pane slides back in once the mouse has been off it and its tab for AutoHideDelay,
		// unless the focus is in it.
		private void OnHideTimerTick( object sender, EventArgs e )
		{
			if ( ( this.pane.Control != null && this.pane.Control.ContainsFocus ) || this.RectangleToScreen( this.ClientRectangle ).Contains( Control.MousePosition ) || this.IsMouseOverTab( this.pane ) )
				this.lastInside = DateTime.Now;
			else if ( ( DateTime.Now - this.lastInside ).TotalMilliseconds >= this.Manager.AutoHideDelay )
				this.HidePane();
		}

		// True if the mouse is over the pane's unpinned tab.
		private bool IsMouseOverTab( DockableControlPane pane )
		{
			UnpinnedTabArea area = this.Manager.GetUnpinnedAreaForPane( pane );

			if ( area == null )
				return false;

			UIElement element = area.MainUIElement.ElementFromPoint( area.PointToClient( Control.MousePosition ) );
			return element != null && element.GetContext( typeof( DockableControlPane ) ) == pane;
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

		/// <summary>
		/// Stops the timers with the window.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				this.hoverTimer.Dispose();
				this.hideTimer.Dispose();
			}

			base.Dispose( disposing );
		}

		#endregion //Methods
	}
}
