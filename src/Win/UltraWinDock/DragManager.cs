using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Drags a pane by its caption or sliding-group header. Past the system's drag size an outline of
	/// where the pane would go follows the mouse; released over a docked area or an edge of the host's
	/// client area, the pane docks to that side, elsewhere it floats at the release point. Escape or a
	/// lost capture ends the drag with nothing moved.
	/// </summary>
	internal class DragManager : IMessageFilter
	{
		#region Constants

		// How near an edge of the host's client area the mouse docks the pane to that side.
		private const int EdgeWidth = 20;

		private const int WM_KEYDOWN = 0x100;

		#endregion //Constants

		#region Private Members

		private UltraDockManager manager;
		private UIElement element;
		private DockablePaneBase pane;
		private Control control;
		private Point start;
		private bool dragging;
		private Rectangle outline;

		#endregion //Private Members

		#region Constructor

		internal DragManager( UltraDockManager manager )
		{
			this.manager = manager;
		}

		#endregion //Constructor

		#region Methods

		/// <summary>
		/// Takes a left press on the caption or header of a pane that may be dragged; the drag begins
		/// once the mouse moves past the drag size. The second press of a double click is the
		/// element's.
		/// </summary>
		internal bool ProcessMouseDown( UIElement element, MouseEventArgs e )
		{
			DockablePaneBase pane = element.GetContext( typeof( DockablePaneBase ) ) as DockablePaneBase;

			if ( e.Button != MouseButtons.Left || e.Clicks > 1 || pane == null || pane.IsUnpinned || this.control != null
				|| pane.SettingsResolved.AllowDragging == DefaultableBoolean.False )
				return false;

			this.element = element;
			this.pane = pane;
			this.control = element.Control;
			this.start = this.control.PointToScreen( e.Location );
			this.control.MouseMove += this.OnMouseMove;
			this.control.MouseUp += this.OnMouseUp;
			this.control.MouseCaptureChanged += this.OnMouseCaptureChanged;
			Application.AddMessageFilter( this );
			this.control.Capture = true;
			return true;
		}

		private void OnMouseMove( object sender, MouseEventArgs e )
		{
			Point point = Control.MousePosition;

			if ( !this.dragging )
			{
				Size dragSize = SystemInformation.DragSize;
				if ( Math.Abs( point.X - this.start.X ) <= dragSize.Width / 2 && Math.Abs( point.Y - this.start.Y ) <= dragSize.Height / 2 )
					return;

				CancelablePaneEventArgs args = new CancelablePaneEventArgs( this.pane );
				this.manager.FireEvent( DockManagerEventIds.BeforeDockChangeStart, args );

				if ( args.Cancel )
				{
					this.End();
					return;
				}

				this.dragging = true;
			}

			Rectangle bounds;
			this.GetTarget( point, out bounds );
			this.ShowOutline( bounds );
		}

		// A release without a drag clicks a header; after a drag the pane docks or floats.
		private void OnMouseUp( object sender, MouseEventArgs e )
		{
			UIElement element = this.element;
			DockablePaneBase pane = this.pane;
			bool dragging = this.dragging;
			Rectangle bounds;
			DockedSide? side = this.GetTarget( Control.MousePosition, out bounds );

			this.End();

			if ( !dragging )
			{
				ButtonUIElementBase button = element as ButtonUIElementBase;
				if ( button != null && button.CanClickButton )
					button.OnClick();
			}
			else if ( side != null )
				pane.Dock( side.Value );
			else if ( pane.SettingsResolved.AllowFloating != DefaultableBoolean.False )
				pane.Float( false, bounds );
		}

		private void OnMouseCaptureChanged( object sender, EventArgs e )
		{
			if ( !this.control.Capture )
				this.End();
		}

		// Escape ends the drag, whichever control has the focus.
		bool IMessageFilter.PreFilterMessage( ref Message m )
		{
			if ( m.Msg != WM_KEYDOWN || (Keys)( m.WParam.ToInt64() & 0xFFFF ) != Keys.Escape )
				return false;

			this.End();
			return true;
		}

		// Where the pane goes when released at the screen point: the side it docks to, with the
		// outline of that place, or null to float it, with the outline of its floating window.
		private DockedSide? GetTarget( Point point, out Rectangle bounds )
		{
			foreach ( WindowDockingArea window in this.manager.WindowDockingAreas )
			{
				bounds = window.RectangleToScreen( window.ClientRectangle );
				if ( bounds.Contains( point ) )
					return DockAreaPane.DockedLocationToDockedSide( ( (DockAreaPane)window.Pane ).DockedLocation );
			}

			Control host = this.manager.HostControl;
			Rectangle client = host.RectangleToScreen( host.ClientRectangle );
			DockAreaPane area = this.pane.DockAreaPane;
			Size size = area != null && area.DockedLocation == DockedLocation.DockedFloating ? area.Size
				: this.pane.FloatingSize.IsEmpty ? this.pane.Size : this.pane.FloatingSize;

			if ( client.Contains( point ) )
			{
				if ( point.X < client.Left + EdgeWidth )
				{
					bounds = new Rectangle( client.Left, client.Top, size.Width, client.Height );
					return DockedSide.Left;
				}

				if ( point.X >= client.Right - EdgeWidth )
				{
					bounds = new Rectangle( client.Right - size.Width, client.Top, size.Width, client.Height );
					return DockedSide.Right;
				}

				if ( point.Y < client.Top + EdgeWidth )
				{
					bounds = new Rectangle( client.Left, client.Top, client.Width, size.Height );
					return DockedSide.Top;
				}

				if ( point.Y >= client.Bottom - EdgeWidth )
				{
					bounds = new Rectangle( client.Left, client.Bottom - size.Height, client.Width, size.Height );
					return DockedSide.Bottom;
				}
			}

			bounds = new Rectangle( point, size );
			return null;
		}

		// Draws the outline at the bounds, erasing it where it was; an empty rectangle only erases it.
		private void ShowOutline( Rectangle bounds )
		{
			if ( bounds == this.outline )
				return;

			if ( !this.outline.IsEmpty )
				ControlPaint.DrawReversibleFrame( this.outline, SystemColors.Highlight, FrameStyle.Thick );

			this.outline = bounds;

			if ( !bounds.IsEmpty )
				ControlPaint.DrawReversibleFrame( bounds, SystemColors.Highlight, FrameStyle.Thick );
		}

		// Ends the drag: the outline goes, the mouse and Escape are let go.
		private void End()
		{
			Control control = this.control;

			if ( control == null )
				return;

			this.ShowOutline( Rectangle.Empty );
			Application.RemoveMessageFilter( this );
			this.control = null;
			this.element = null;
			this.pane = null;
			this.dragging = false;

			control.MouseMove -= this.OnMouseMove;
			control.MouseUp -= this.OnMouseUp;
			control.MouseCaptureChanged -= this.OnMouseCaptureChanged;

			if ( control.Capture )
				control.Capture = false;
		}

		#endregion //Methods
	}
}
