// Stand-in for the library's root UI element of a control. It hooks the control's events: Resize
// keeps its rect on the client area, Paint lays out and draws the tree, and the mouse events reach
// the elements (enter/leave/hover, press and capture, button clicks, double clicks, the cursor over
// adjustable elements and splitter adjustments with an inverted preview, Escape to abort).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Stand-in: the root element of a control, fed by the control's paint and mouse events.</summary>
	public abstract class ControlUIElementBase : UIElement, IDisposable
	{
		#region Private Members

		private Control control;
		private object ultraControl;
		private bool hooked;

		// The elements under the mouse, deepest first.
		private List<UIElement> elementsUnderMouse = new List<UIElement>();
		private UIElement hoverElement;
		private Timer hoverTimer;

		// The element holding the mouse capture after a press, and the button that pressed it.
		private UIElement capturedElement;
		private MouseButtons captureButton;

		// The element being adjusted, where the drag began, its range and the current delta.
		private UIElement adjustingElement;
		private Point adjustmentStart;
		private UIElementAdjustmentRangeParams adjustmentRange;
		private Point adjustmentDelta;
		private bool adjustmentPreviewShown;
		private EscapeFilter escapeFilter;

		// The element that handled the last press, for the double click that may follow.
		private UIElement lastMouseDownElement;
		private bool lastMouseDownAdjustableArea;
		private Point lastMouseDownPoint;

		private bool cursorChanged;
		private Cursor savedCursor;

		#endregion //Private Members

		// Hooks the control; ultraControl is the component the elements serve (UltraControl).
		protected ControlUIElementBase( Control control, object ultraControl )
			: base( null )
		{
			if ( control == null )
				throw new ArgumentNullException( "control" );

			this.control = control;
			this.ultraControl = ultraControl;
			this.Rect = control.ClientRectangle;
			this.Hook();
		}

		#region Properties

		internal Control OwnerControl
		{
			get { return this.control; }
		}

		// The component the elements of this control serve.
		public virtual object UltraControl
		{
			get { return this.ultraControl; }
		}

		// The deepest element under the mouse, or null.
		public UIElement LastElementEntered
		{
			get { return this.elementsUnderMouse.Count > 0 ? this.elementsUnderMouse[ 0 ] : null; }
		}

		// True while an element is being adjusted (a splitter drag).
		public bool IsAdjusting
		{
			get { return this.adjustingElement != null; }
		}

		#endregion //Properties

		#region Hook / Unhook

		private void Hook()
		{
			if ( this.hooked )
				return;

			this.hooked = true;
			this.control.Resize += this.OnControlResize;
			this.control.Paint += this.OnControlPaint;
			this.control.MouseMove += this.OnControlMouseMove;
			this.control.MouseDown += this.OnControlMouseDown;
			this.control.MouseUp += this.OnControlMouseUp;
			this.control.MouseLeave += this.OnControlMouseLeave;
			this.control.DoubleClick += this.OnControlDoubleClick;
			this.control.MouseCaptureChanged += this.OnControlMouseCaptureChanged;
			this.control.KeyDown += this.OnControlKeyDown;
			this.control.Disposed += this.OnControlDisposed;
		}

		// Releases the control: ends any adjustment or capture, leaves the elements under the mouse
		// and stops listening to the control.
		public void Unhook()
		{
			if ( !this.hooked )
				return;

			this.CancelMouseOperation();
			this.UpdateElementsUnderMouse( Point.Empty, false );

			if ( this.hoverTimer != null )
			{
				this.hoverTimer.Dispose();
				this.hoverTimer = null;
			}

			this.hooked = false;
			this.control.Resize -= this.OnControlResize;
			this.control.Paint -= this.OnControlPaint;
			this.control.MouseMove -= this.OnControlMouseMove;
			this.control.MouseDown -= this.OnControlMouseDown;
			this.control.MouseUp -= this.OnControlMouseUp;
			this.control.MouseLeave -= this.OnControlMouseLeave;
			this.control.DoubleClick -= this.OnControlDoubleClick;
			this.control.MouseCaptureChanged -= this.OnControlMouseCaptureChanged;
			this.control.KeyDown -= this.OnControlKeyDown;
			this.control.Disposed -= this.OnControlDisposed;
		}

		public void Dispose()
		{
			this.Unhook();
		}

		#endregion //Hook / Unhook

		#region Control events

		private void OnControlResize( object sender, EventArgs e )
		{
			this.Rect = this.control.ClientRectangle;
			this.DirtyChildElements( true );
		}

		private void OnControlPaint( object sender, PaintEventArgs e )
		{
			this.Rect = this.control.ClientRectangle;
			this.Draw( e.Graphics, e.ClipRectangle );
		}

		private void OnControlDisposed( object sender, EventArgs e )
		{
			this.Unhook();
		}

		private void OnControlMouseMove( object sender, MouseEventArgs e )
		{
			if ( this.adjustingElement != null )
			{
				this.MoveAdjustment( e.Location );
				return;
			}

			if ( this.capturedElement != null )
			{
				this.capturedElement.OnMouseMove( e );
				return;
			}

			this.UpdateElementsUnderMouse( e.Location, true );

			UIElement element = this.LastElementEntered;
			if ( element != null )
				element.OnMouseMove( e );
		}

		private void OnControlMouseLeave( object sender, EventArgs e )
		{
			if ( this.adjustingElement == null && this.capturedElement == null )
				this.UpdateElementsUnderMouse( Point.Empty, false );
		}

		// The element under the mouse gets OnMouseDown, then its parents until one handles it. An
		// element that captures itself over its adjustable area starts an adjustment; any other
		// captured element gets the moves and the release.
		private void OnControlMouseDown( object sender, MouseEventArgs e )
		{
			if ( this.adjustingElement != null || this.capturedElement != null )
				return;

			this.StopHoverTimer();

			this.lastMouseDownElement = null;
			this.lastMouseDownAdjustableArea = false;
			this.lastMouseDownPoint = e.Location;

			UIElement capture = null;
			bool adjustableArea = false;

			for ( UIElement element = this.ElementFromPoint( e.Location ); element != null; element = element.Parent )
			{
				adjustableArea = element.Adjustable;

				if ( element.OnMouseDown( e, adjustableArea, ref capture ) )
				{
					this.lastMouseDownElement = element;
					this.lastMouseDownAdjustableArea = adjustableArea;
					break;
				}
			}

			if ( capture == null || !this.hooked )
				return;

			if ( capture == this.lastMouseDownElement && this.lastMouseDownAdjustableArea )
			{
				this.BeginAdjustment( capture, e.Location );
			}
			else
			{
				this.capturedElement = capture;
				this.captureButton = e.Button;
				this.SetCapture();
			}
		}

		private void OnControlMouseUp( object sender, MouseEventArgs e )
		{
			if ( this.adjustingElement != null )
			{
				if ( e.Button == MouseButtons.Left )
					this.EndAdjustment( true, e.Location );

				return;
			}

			if ( this.capturedElement != null )
			{
				if ( e.Button != this.captureButton )
					return;

				UIElement element = this.capturedElement;
				this.capturedElement = null;
				this.ReleaseCapture();

				if ( this.IsInTree( element ) )
					element.OnMouseUp( e );
				else
					element.OnCaptureAborted();
			}

			if ( this.hooked )
				this.UpdateElementsUnderMouse( e.Location, this.control.ClientRectangle.Contains( e.Location ) );
		}

		// The element that handled the press of this click gets the double click (else the element
		// under the mouse). A running adjustment is aborted first.
		private void OnControlDoubleClick( object sender, EventArgs e )
		{
			Point point = this.lastMouseDownPoint;

			if ( this.adjustingElement != null )
				this.EndAdjustment( false, point );

			UIElement target = this.lastMouseDownElement;
			bool adjustableArea = this.lastMouseDownAdjustableArea;

			if ( target == null || !this.IsInTree( target ) )
			{
				target = this.ElementFromPoint( point );
				adjustableArea = target != null && target.Adjustable;
			}

			if ( target != null )
				target.OnDoubleClick( adjustableArea );
		}

		private void OnControlMouseCaptureChanged( object sender, EventArgs e )
		{
			if ( !this.control.Capture )
				this.CancelMouseOperation();
		}

		private void OnControlKeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Escape && this.adjustingElement != null )
			{
				this.EndAdjustment( false, this.adjustmentStart );
				e.Handled = true;
			}
		}

		#endregion //Control events

		#region Elements under the mouse

		// Leaves the elements no longer under the mouse (deepest first), enters the new ones (outermost
		// first), arms the hover timer for the deepest element that wants hover notifications and sets
		// the cursor of the first adjustable element.
		private void UpdateElementsUnderMouse( Point point, bool inside )
		{
			List<UIElement> elements = new List<UIElement>();

			if ( inside )
			{
				for ( UIElement element = this.ElementFromPoint( point ); element != null; element = element.Parent )
					elements.Add( element );
			}

			List<UIElement> previous = this.elementsUnderMouse;
			this.elementsUnderMouse = elements;

			foreach ( UIElement element in previous )
			{
				if ( !elements.Contains( element ) )
					element.OnMouseLeave();
			}

			for ( int i = elements.Count - 1; i >= 0; i-- )
			{
				if ( !previous.Contains( elements[ i ] ) )
					elements[ i ].OnMouseEnter();
			}

			UIElement hover = null;
			Cursor cursor = null;

			foreach ( UIElement element in elements )
			{
				if ( hover == null && element.WantsMouseHover )
					hover = element;

				if ( cursor == null && element.Adjustable )
					cursor = element.GetAdjustableCursor( point );
			}

			if ( hover != this.hoverElement )
			{
				this.StopHoverTimer();
				this.hoverElement = hover;

				if ( hover != null && this.hooked )
					this.StartHoverTimer();
			}

			this.SetCursor( cursor );
		}

		private void StartHoverTimer()
		{
			if ( this.hoverTimer == null )
			{
				this.hoverTimer = new Timer();
				this.hoverTimer.Tick += this.OnHoverTimerTick;
			}

			this.hoverTimer.Interval = Math.Max( 1, SystemInformation.MouseHoverTime );
			this.hoverTimer.Start();
		}

		private void StopHoverTimer()
		{
			if ( this.hoverTimer != null )
				this.hoverTimer.Stop();
		}

		private void OnHoverTimerTick( object sender, EventArgs e )
		{
			this.StopHoverTimer();

			UIElement element = this.hoverElement;
			if ( element != null && this.elementsUnderMouse.Contains( element ) &&
				this.capturedElement == null && this.adjustingElement == null )
				element.OnMouseHover();
		}

		private void SetCursor( Cursor cursor )
		{
			if ( cursor != null )
			{
				if ( !this.cursorChanged )
				{
					this.savedCursor = this.control.Cursor;
					this.cursorChanged = true;
				}

				if ( this.control.Cursor != cursor )
					this.control.Cursor = cursor;
			}
			else if ( this.cursorChanged )
			{
				this.cursorChanged = false;
				this.control.Cursor = this.savedCursor;
			}
		}

		#endregion //Elements under the mouse

		#region Capture and adjustment

		private void SetCapture()
		{
			if ( this.control.IsHandleCreated && !this.control.Capture )
				this.control.Capture = true;
		}

		private void ReleaseCapture()
		{
			if ( this.control.IsHandleCreated && this.control.Capture )
				this.control.Capture = false;
		}

		// True if the element is still reachable from this root.
		private bool IsInTree( UIElement element )
		{
			for ( ; element != null; element = element.Parent )
			{
				if ( element == this )
					return true;

				if ( element.Parent == null || !element.Parent.HasChild( element ) )
					return false;
			}

			return false;
		}

		// Ends an adjustment (aborted) or a capture (OnCaptureAborted).
		private void CancelMouseOperation()
		{
			if ( this.adjustingElement != null )
				this.EndAdjustment( false, this.adjustmentStart );

			if ( this.capturedElement != null )
			{
				UIElement element = this.capturedElement;
				this.capturedElement = null;
				element.OnCaptureAborted();
			}
		}

		private void BeginAdjustment( UIElement element, Point point )
		{
			UIElementAdjustmentRangeParams range;
			element.GetAdjustmentRange( point, out range );

			this.adjustingElement = element;
			this.adjustmentStart = point;
			this.adjustmentRange = range;
			this.adjustmentDelta = Point.Empty;

			this.SetCapture();
			this.InvertPreview();
			this.adjustmentPreviewShown = true;

			this.escapeFilter = new EscapeFilter( this );
			Application.AddMessageFilter( this.escapeFilter );
		}

		// The delta from the start, clamped to the range along the supported directions.
		private Point ClampDelta( Point point )
		{
			UIElement element = this.adjustingElement;
			UIElementAdjustmentRangeParams range = this.adjustmentRange;
			Point delta = Point.Empty;

			if ( element.SupportsLeftRightAdjustments )
				delta.X = Math.Max( -Math.Max( 0, range.maxDeltaLeft ), Math.Min( Math.Max( 0, range.maxDeltaRight ), point.X - this.adjustmentStart.X ) );

			if ( element.SupportsUpDownAdjustments )
				delta.Y = Math.Max( -Math.Max( 0, range.maxDeltaUp ), Math.Min( Math.Max( 0, range.maxDeltaDown ), point.Y - this.adjustmentStart.Y ) );

			return delta;
		}

		private void MoveAdjustment( Point point )
		{
			Point delta = this.ClampDelta( point );
			if ( delta == this.adjustmentDelta )
				return;

			if ( this.adjustmentPreviewShown )
				this.InvertPreview();

			this.adjustmentDelta = delta;
			this.InvertPreview();
			this.adjustmentPreviewShown = true;
		}

		// Applies the adjustment when asked and the element moved, else aborts it.
		private void EndAdjustment( bool apply, Point point )
		{
			UIElement element = this.adjustingElement;
			if ( element == null )
				return;

			// Erases the bar where it was last drawn.
			if ( this.adjustmentPreviewShown )
			{
				this.InvertPreview();
				this.adjustmentPreviewShown = false;
			}

			Point delta = apply ? this.ClampDelta( point ) : Point.Empty;
			this.adjustingElement = null;

			if ( this.escapeFilter != null )
			{
				Application.RemoveMessageFilter( this.escapeFilter );
				this.escapeFilter = null;
			}

			this.ReleaseCapture();

			if ( apply && delta != Point.Empty )
				element.ApplyAdjustment( delta );
			else
				element.OnElementAdjustmentAborted();
		}

		private void InvertPreview()
		{
			UIElement element = this.adjustingElement;
			UIElementAdjustmentRangeParams range = this.adjustmentRange;
			Point delta = this.adjustmentDelta;

			if ( element.SupportsLeftRightAdjustments && range.leftRightAdjustmentBar.Width > 0 && range.leftRightAdjustmentBar.Height > 0 )
			{
				Rectangle bar = range.leftRightAdjustmentBar;
				bar.Offset( delta.X, 0 );
				element.InvertAdjustmentBar( bar );
			}

			if ( element.SupportsUpDownAdjustments && range.upDownAdjustmentBar.Width > 0 && range.upDownAdjustmentBar.Height > 0 )
			{
				Rectangle bar = range.upDownAdjustmentBar;
				bar.Offset( 0, delta.Y );
				element.InvertAdjustmentBar( bar );
			}
		}

		// Catches Escape during an adjustment, whichever control has the focus.
		private sealed class EscapeFilter : IMessageFilter
		{
			private const int WM_KEYDOWN = 0x100;
			private ControlUIElementBase owner;

			public EscapeFilter( ControlUIElementBase owner )
			{
				this.owner = owner;
			}

			public bool PreFilterMessage( ref Message m )
			{
				if ( m.Msg != WM_KEYDOWN || (Keys)( m.WParam.ToInt64() & 0xFFFF ) != Keys.Escape || this.owner.adjustingElement == null )
					return false;

				this.owner.EndAdjustment( false, this.owner.adjustmentStart );
				return true;
			}
		}

		#endregion //Capture and adjustment
	}
}
