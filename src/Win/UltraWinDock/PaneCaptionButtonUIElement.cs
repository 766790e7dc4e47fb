using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// A button of a pane caption: Close, Pin, Maximize, Minimize or Menu.
	/// </summary>
	public class PaneCaptionButtonUIElement : UIElement
	{
		#region Private Members

		private PaneButton button;
		private bool pressed;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the button element.
		/// </summary>
		public PaneCaptionButtonUIElement( UIElement parent ) : base( parent )
		{
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The button shown.
		/// </summary>
		public PaneButton Button
		{
			get { return this.button; }
			set { this.button = value; }
		}

		private DockablePaneBase Pane
		{
			get { return this.GetContext( typeof( DockablePaneBase ) ) as DockablePaneBase; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// A press on an enabled button takes the mouse until it is released.
		/// </summary>
		protected internal override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			DockablePaneBase pane = this.Pane;

			if ( e.Button != MouseButtons.Left || pane == null || !pane.IsButtonEnabled( this.button ) )
				return true;

			this.pressed = true;
			captureMouseForElement = this;
			this.Invalidate();
			return true;
		}

		/// <summary>
		/// Releasing the mouse over the pressed button clicks it.
		/// </summary>
		protected internal override void OnMouseUp( MouseEventArgs e )
		{
			bool click = this.pressed && this.Rect.Contains( e.Location );
			this.pressed = false;
			this.Invalidate();

			DockablePaneBase pane = this.Pane;

			if ( click && pane != null && pane.Manager != null )
				pane.ProcessButtonClick( this.button, this );
		}

		/// <summary>
		/// A lost capture leaves the button unpressed.
		/// </summary>
		protected internal override void OnCaptureAborted()
		{
			this.pressed = false;
			this.Invalidate();
		}

		/// <summary>
		/// Draws the button's glyph, greyed when the button is disabled.
		/// </summary>
		protected override void DrawForeground( Graphics g, ref AppearanceData appearance )
		{
			DockablePaneBase pane = this.Pane;
			ButtonState state = ButtonState.Flat | ( this.pressed ? ButtonState.Pushed : 0 )
				| ( pane != null && pane.IsButtonEnabled( this.button ) ? 0 : ButtonState.Inactive );
			Rectangle rect = this.Rect;
			rect.Inflate( -2, -2 );

			switch ( this.button )
			{
				case PaneButton.Close:
				case PaneButton.TabClose:
					ControlPaint.DrawCaptionButton( g, rect, CaptionButton.Close, state );
					break;
				case PaneButton.Maximize:
					ControlPaint.DrawCaptionButton( g, rect, pane != null && pane.Maximized ? CaptionButton.Restore : CaptionButton.Maximize, state );
					break;
				case PaneButton.Minimize:
					ControlPaint.DrawCaptionButton( g, rect, CaptionButton.Minimize, state );
					break;
				case PaneButton.Menu:
					ControlPaint.DrawScrollButton( g, rect, ScrollButton.Down, state );
					break;
				default:
					ControlPaint.DrawButton( g, rect, state );
					using ( Pen pen = new Pen( SystemColors.ControlText ) )
					{
						int x = rect.Left + rect.Width / 2;
						g.DrawLine( pen, x, rect.Top + 2, x, rect.Bottom - 3 );
						g.DrawLine( pen, rect.Left + 2, rect.Top + rect.Height / 2, rect.Right - 3, rect.Top + rect.Height / 2 );
					}
					break;
			}
		}

		#endregion //Methods
	}
}
