using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The caption of a pane: its image and text, and its buttons at the far end.
	/// </summary>
	public class PaneCaptionUIElement : UIElement
	{
		#region Private Members

		private static readonly PaneButton[] ButtonOrder = { PaneButton.Menu, PaneButton.Minimize, PaneButton.Maximize, PaneButton.Pin, PaneButton.Close };

		private ImageAndTextUIElement imageAndTextElement;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the caption element.
		/// </summary>
		public PaneCaptionUIElement( UIElement parent ) : base( parent )
		{
			this.imageAndTextElement = new ImageAndTextUIElement( this );
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The element of the caption's image and text.
		/// </summary>
		public ImageAndTextUIElement ImageAndTextElement
		{
			get { return this.imageAndTextElement; }
		}

		private DockablePaneBase Pane
		{
			get { return this.GetContext( typeof( DockablePaneBase ) ) as DockablePaneBase; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Places a square button for each shown button at the far end, and the text in the rest.
		/// </summary>
		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();

			DockablePaneBase pane = this.Pane;
			Rectangle rect = this.DrawingRectInsideBorders;
			bool vertical = pane != null && pane.HasVerticalCaption;
			int extent = vertical ? rect.Width : rect.Height;

			if ( pane != null )
			{
				foreach ( PaneButton button in ButtonOrder )
				{
					if ( !pane.ShowButton( button ) )
						continue;

					PaneCaptionButtonUIElement buttonElement = new PaneCaptionButtonUIElement( this );
					buttonElement.Button = button;

					if ( vertical )
					{
						buttonElement.Rect = new Rectangle( rect.X, rect.Bottom - extent, extent, extent );
						rect.Height -= extent;
					}
					else
					{
						buttonElement.Rect = new Rectangle( rect.Right - extent, rect.Y, extent, extent );
						rect.Width -= extent;
					}

					this.ChildElements.Add( buttonElement );
				}

				this.imageAndTextElement.Text = pane.Text;
			}

			this.imageAndTextElement.Rect = rect;
			this.ChildElements.Add( this.imageAndTextElement );
		}

		/// <summary>
		/// The caption's appearance; an active pane's caption is drawn in the active caption colours.
		/// </summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			DockablePaneBase pane = this.Pane;

			if ( pane == null )
				return;

			bool active = pane.IsActive;
			pane.SettingsResolved.ResolveCaptionAppearance( ref appearance, ref requestedProps, active, pane.IsHotTracking( HotTrackPaneArea.Caption ) );

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				appearance.BackColor = active ? SystemColors.ActiveCaption : SystemColors.Control;

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
				appearance.ForeColor = active ? SystemColors.ActiveCaptionText : SystemColors.ControlText;
		}

		/// <summary>
		/// A double-click does the pane's double-click action.
		/// </summary>
		protected internal override void OnDoubleClick( bool adjustableArea )
		{
			DockablePaneBase pane = this.Pane;

			if ( pane != null && pane.SettingsResolved.DoubleClickAction == PaneDoubleClickAction.ToggleDockedState
				&& pane.SettingsResolved.AllowFloating != DefaultableBoolean.False )
				pane.ToggleDockState();
		}

		/// <summary>
		/// A press may begin a drag of the pane; it also activates the pane.
		/// </summary>
		protected internal override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			DockablePaneBase pane = this.Pane;

			if ( pane == null || pane.Manager == null )
				return false;

			// The caption takes a left press, so that a double click reaches it; the drag manager
			// may drag the pane from it.
			pane.Activate();
			pane.Manager.DragManager.ProcessMouseDown( this, e );
			return e.Button == MouseButtons.Left;
		}

		#endregion //Methods
	}
}
