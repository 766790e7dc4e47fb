// Stand-in for the library's UI element framework: a tree of rectangles that a control lays out,
// draws and hit-tests, with contexts, mouse notifications and the splitter adjustment protocol.
// Painting is plain: back colour, borders and content from the appearance an element resolves.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>Stand-in: an element of the tree that lays out, draws and hit-tests a control's client area.</summary>
	public abstract class UIElement
	{
		#region Private Members

		private UIElement parent;
		private UIElementsCollection childElements;
		private Rectangle rect;
		private object primaryContext;
		private bool childElementsDirty = true;

		#endregion //Private Members

		protected UIElement( UIElement parent )
		{
			this.parent = parent;
		}

		#region Tree

		// The element that holds this one; null for the root.
		public UIElement Parent
		{
			get { return this.parent; }
		}

		internal void SetParent( UIElement newParent )
		{
			this.parent = newParent;
		}

		// The child elements, in drawing order (the last is on top).
		public UIElementsCollection ChildElements
		{
			get
			{
				if ( this.childElements == null )
					this.childElements = new UIElementsCollection( this );

				return this.childElements;
			}
		}

		internal bool HasChild( UIElement element )
		{
			return this.childElements != null && this.childElements.Contains( element );
		}

		// The root element of the control that this element belongs to.
		public ControlUIElementBase ControlElement
		{
			get
			{
				for ( UIElement element = this; element != null; element = element.parent )
				{
					ControlUIElementBase controlElement = element as ControlUIElementBase;
					if ( controlElement != null )
						return controlElement;
				}

				return null;
			}
		}

		// The control that this element draws in.
		public Control Control
		{
			get
			{
				ControlUIElementBase controlElement = this.ControlElement;
				return controlElement != null ? controlElement.OwnerControl : null;
			}
		}

		// This element or the nearest of its ancestors that is of the type.
		public UIElement GetAncestor( Type type )
		{
			for ( UIElement element = this; element != null; element = element.parent )
			{
				if ( type == null || type.IsInstanceOfType( element ) )
					return element;
			}

			return null;
		}

		#endregion //Tree

		#region Rects

		// The element's rectangle in the control's client coordinates. A new rect dirties the children.
		public Rectangle Rect
		{
			get { return this.rect; }
			set
			{
				if ( this.rect != value )
				{
					this.rect = value;
					this.childElementsDirty = true;
				}
			}
		}

		// The part of Rect that is visible inside the parent's drawing rect.
		public Rectangle DrawingRect
		{
			get
			{
				Rectangle drawingRect = this.rect;

				if ( this.parent != null )
					drawingRect.Intersect( this.parent.DrawingRect );

				return drawingRect;
			}
		}

		// Rect less the border widths.
		public Rectangle RectInsideBorders
		{
			get
			{
				Padding borders = this.BorderWidths;
				Rectangle inside = this.rect;

				inside.X += borders.Left;
				inside.Y += borders.Top;
				inside.Width = Math.Max( 0, inside.Width - borders.Horizontal );
				inside.Height = Math.Max( 0, inside.Height - borders.Vertical );

				return inside;
			}
		}

		// The visible part of RectInsideBorders.
		public Rectangle DrawingRectInsideBorders
		{
			get
			{
				Rectangle inside = this.RectInsideBorders;
				inside.Intersect( this.DrawingRect );
				return inside;
			}
		}

		public virtual UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.None; }
		}

		public virtual Border3DSide BorderSides
		{
			get { return Border3DSide.All; }
		}

		// The width of the border on each side: one pixel on each of BorderSides unless the style is
		// None or Default.
		protected virtual Padding BorderWidths
		{
			get
			{
				int width = GetBorderWidth( this.BorderStyle );
				if ( width == 0 )
					return Padding.Empty;

				Border3DSide sides = this.BorderSides;

				return new Padding(
					( sides & Border3DSide.Left ) != 0 ? width : 0,
					( sides & Border3DSide.Top ) != 0 ? width : 0,
					( sides & Border3DSide.Right ) != 0 ? width : 0,
					( sides & Border3DSide.Bottom ) != 0 ? width : 0 );
			}
		}

		internal static int GetBorderWidth( UIElementBorderStyle borderStyle )
		{
			return borderStyle == UIElementBorderStyle.None || borderStyle == UIElementBorderStyle.Default ? 0 : 1;
		}

		#endregion //Rects

		#region Contexts

		// The object this element shows, found by GetContext from here and from the children.
		public object PrimaryContext
		{
			get { return this.primaryContext; }
			set { this.primaryContext = value; }
		}

		// The first context of the type on this element or its ancestors.
		public object GetContext( Type type )
		{
			return this.GetContext( type, true );
		}

		// The first context of the type on this element, then (if checkParentElements) on its ancestors.
		public object GetContext( Type type, bool checkParentElements )
		{
			for ( UIElement element = this; element != null; element = checkParentElements ? element.parent : null )
			{
				object context = element.primaryContext;
				if ( context != null && ( type == null || type.IsInstanceOfType( context ) ) )
					return context;
			}

			return null;
		}

		#endregion //Contexts

		#region Layout and invalidation

		// Marks this element and its descendants for a new layout and invalidates the element.
		public void DirtyChildElements()
		{
			this.DirtyChildElements( true );
		}

		// Marks this element and its descendants for a new layout; invalidates the element if asked.
		public void DirtyChildElements( bool invalidate )
		{
			this.MarkDirty();

			if ( invalidate )
				this.Invalidate();
		}

		private void MarkDirty()
		{
			this.childElementsDirty = true;

			if ( this.childElements != null )
			{
				foreach ( UIElement child in this.childElements )
					child.MarkDirty();
			}
		}

		// True while the children wait for PositionChildElements.
		public bool ChildElementsDirty
		{
			get { return this.childElementsDirty; }
		}

		// Lays out the children of every dirty element of this subtree.
		public void VerifyChildElements()
		{
			if ( this.childElementsDirty )
			{
				this.childElementsDirty = false;
				this.PositionChildElements();
			}

			if ( this.childElements != null )
			{
				foreach ( UIElement child in this.childElements.ToArray() )
					child.VerifyChildElements();
			}
		}

		// Creates and places the child elements; called before drawing or hit testing once dirtied.
		protected virtual void PositionChildElements()
		{
		}

		// Invalidates the element's drawing rect on its control.
		public void Invalidate()
		{
			Control control = this.Control;
			Rectangle drawingRect = this.DrawingRect;

			if ( control != null && !control.IsDisposed && drawingRect.Width > 0 && drawingRect.Height > 0 )
				control.Invalidate( drawingRect );
		}

		#endregion //Layout and invalidation

		#region Hit testing

		// The deepest element of this subtree whose drawing rect holds the point, or null.
		public UIElement ElementFromPoint( Point point )
		{
			this.VerifyChildElements();
			return this.HitTest( point );
		}

		private UIElement HitTest( Point point )
		{
			if ( !this.DrawingRect.Contains( point ) )
				return null;

			if ( this.childElements != null )
			{
				for ( int i = this.childElements.Count - 1; i >= 0; i-- )
				{
					UIElement hit = this.childElements[ i ].HitTest( point );
					if ( hit != null )
						return hit;
				}
			}

			return this;
		}

		#endregion //Hit testing

		#region Appearance and drawing

		public virtual UIRole UIRole
		{
			get { return null; }
		}

		// Fills in the appearance values this element draws with; the base sets nothing.
		protected virtual void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
		}

		// The appearance this element draws with (InitAppearance).
		public void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.InitAppearance( ref appearance, ref requestedProps );
		}

		// Draws this element and its children within the clip rectangle.
		public void Draw( Graphics g, Rectangle clip )
		{
			this.VerifyChildElements();
			this.DrawTree( g, clip );
		}

		internal void DrawTree( Graphics g, Rectangle clip )
		{
			Rectangle drawingRect = this.DrawingRect;
			if ( drawingRect.Width <= 0 || drawingRect.Height <= 0 || !drawingRect.IntersectsWith( clip ) )
				return;

			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.AllRender;
			this.InitAppearance( ref appearance, ref requestedProps );

			GraphicsState state = g.Save();
			try
			{
				g.IntersectClip( drawingRect );
				this.DrawBackColor( g, ref appearance );
				this.DrawForeground( g, ref appearance );
				this.DrawBorders( g, ref appearance );
			}
			finally
			{
				g.Restore( state );
			}

			if ( this.childElements != null )
			{
				foreach ( UIElement child in this.childElements.ToArray() )
					child.DrawTree( g, clip );
			}
		}

		// Fills Rect with the back colour, when one was set.
		protected virtual void DrawBackColor( Graphics g, ref AppearanceData appearance )
		{
			DrawUtility.DrawBackColor( this, g, ref appearance, this.rect, this.DrawingRect, true );
		}

		// Draws the element's content (image, text); the base draws none.
		protected virtual void DrawForeground( Graphics g, ref AppearanceData appearance )
		{
		}

		// Draws the borders of BorderWidths in the border colour (else the control-dark colour).
		protected virtual void DrawBorders( Graphics g, ref AppearanceData appearance )
		{
			Padding borders = this.BorderWidths;
			if ( borders == Padding.Empty )
				return;

			Color color = appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) ? appearance.BorderColor : SystemColors.ControlDark;
			Rectangle r = this.rect;

			using ( SolidBrush brush = new SolidBrush( color ) )
			{
				g.FillRectangle( brush, r.Left, r.Top, borders.Left, r.Height );
				g.FillRectangle( brush, r.Left, r.Top, r.Width, borders.Top );
				g.FillRectangle( brush, r.Right - borders.Right, r.Top, borders.Right, r.Height );
				g.FillRectangle( brush, r.Left, r.Bottom - borders.Bottom, r.Width, borders.Bottom );
			}
		}

		#endregion //Appearance and drawing

		#region Mouse

		// True if the element wants OnMouseHover when the mouse rests on it.
		protected virtual bool WantsMouseHoverNotification
		{
			get { return false; }
		}

		internal bool WantsMouseHover
		{
			get { return this.WantsMouseHoverNotification; }
		}

		// The mouse entered the element (or one of its descendants).
		protected internal virtual void OnMouseEnter()
		{
		}

		// The mouse left the element and its descendants.
		protected internal virtual void OnMouseLeave()
		{
		}

		// The mouse rested on the element for the system's hover time.
		protected internal virtual void OnMouseHover()
		{
		}

		// The mouse moved over the element, or anywhere while the element holds the mouse capture.
		protected internal virtual void OnMouseMove( MouseEventArgs e )
		{
		}

		// A button went down over the element; true if handled. Setting captureMouseForElement routes
		// the following moves and the button's release to that element; an element that captures
		// itself over its adjustable area starts an adjustment. The base does that for the left
		// button when adjustableArea is true.
		protected internal virtual bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			if ( adjustableArea && e.Button == MouseButtons.Left )
			{
				captureMouseForElement = this;
				return true;
			}

			return false;
		}

		// The captured button was released (only the element that captured the mouse gets this).
		protected internal virtual void OnMouseUp( MouseEventArgs e )
		{
		}

		// The mouse capture ended without a release over the control (capture lost, element removed).
		protected internal virtual void OnCaptureAborted()
		{
		}

		// The element was double-clicked.
		protected internal virtual void OnDoubleClick( bool adjustableArea )
		{
		}

		#endregion //Mouse

		#region Adjustment

		// True if the element can be dragged to resize something (a splitter).
		public virtual bool Adjustable
		{
			get { return false; }
		}

		public virtual bool SupportsLeftRightAdjustments
		{
			get { return false; }
		}

		public virtual bool SupportsUpDownAdjustments
		{
			get { return false; }
		}

		// The bars to preview and the distances the element may move: the base allows moving within
		// the control element's rect along the supported directions.
		public virtual void GetAdjustmentRange( Point point, out UIElementAdjustmentRangeParams range )
		{
			range = new UIElementAdjustmentRangeParams();

			ControlUIElementBase controlElement = this.ControlElement;
			Rectangle bounds = controlElement != null ? controlElement.Rect : this.rect;

			if ( this.SupportsLeftRightAdjustments )
			{
				range.leftRightAdjustmentBar = this.rect;
				range.maxDeltaLeft = Math.Max( 0, this.rect.Left - bounds.Left );
				range.maxDeltaRight = Math.Max( 0, bounds.Right - this.rect.Right );
			}

			if ( this.SupportsUpDownAdjustments )
			{
				range.upDownAdjustmentBar = this.rect;
				range.maxDeltaUp = Math.Max( 0, this.rect.Top - bounds.Top );
				range.maxDeltaDown = Math.Max( 0, bounds.Bottom - this.rect.Bottom );
			}
		}

		// Applies a finished adjustment: the mouse moved by delta (clamped to the range).
		public virtual void ApplyAdjustment( Point delta )
		{
		}

		// An adjustment ended without being applied (Escape, capture lost, no movement).
		public virtual void OnElementAdjustmentAborted()
		{
		}

		// The cursor over an adjustable element.
		public virtual Cursor GetAdjustableCursor( Point point )
		{
			if ( !this.Adjustable )
				return null;

			bool leftRight = this.SupportsLeftRightAdjustments;
			bool upDown = this.SupportsUpDownAdjustments;

			if ( leftRight && upDown )
				return Cursors.SizeAll;

			if ( leftRight )
				return Cursors.VSplit;

			if ( upDown )
				return Cursors.HSplit;

			return null;
		}

		// Inverts a rectangle (client coordinates) on the screen, for the adjustment preview.
		protected virtual void InvertRect( Rectangle rect )
		{
			Control control = this.Control;
			if ( control != null && control.IsHandleCreated )
				ControlPaint.FillReversibleRectangle( control.RectangleToScreen( rect ), Color.Black );
		}

		// Inverts a line given as a thin rectangle.
		protected virtual void InvertLine( Rectangle rect )
		{
			this.InvertRect( rect );
		}

		internal void InvertAdjustmentBar( Rectangle rect )
		{
			this.InvertRect( rect );
		}

		#endregion //Adjustment
	}

	/// <summary>Stand-in: the child elements of an element; adding one makes the owner its parent.</summary>
	public class UIElementsCollection : Collection<UIElement>
	{
		private UIElement owner;

		internal UIElementsCollection( UIElement owner )
		{
			this.owner = owner;
		}

		public UIElement Owner
		{
			get { return this.owner; }
		}

		public UIElement[] ToArray()
		{
			UIElement[] elements = new UIElement[ this.Count ];
			this.CopyTo( elements, 0 );
			return elements;
		}

		protected override void InsertItem( int index, UIElement item )
		{
			if ( item == null )
				throw new ArgumentNullException( "item" );

			item.SetParent( this.owner );
			base.InsertItem( index, item );
		}

		protected override void SetItem( int index, UIElement item )
		{
			if ( item == null )
				throw new ArgumentNullException( "item" );

			item.SetParent( this.owner );
			base.SetItem( index, item );
		}
	}

	/// <summary>Stand-in: the preview bars and the limits of an element adjustment.</summary>
	public struct UIElementAdjustmentRangeParams
	{
		public Rectangle leftRightAdjustmentBar;
		public Rectangle upDownAdjustmentBar;
		public int maxDeltaLeft;
		public int maxDeltaRight;
		public int maxDeltaUp;
		public int maxDeltaDown;
	}

	/// <summary>Stand-in: a bar that is dragged to resize what lies on either side of it.</summary>
	public abstract class SplitterUIElement : UIElement
	{
		private bool verticalSplit;

		// verticalSplit: the bar is vertical (areas left and right of it) and moves left and right;
		// otherwise it is horizontal and moves up and down.
		protected SplitterUIElement( UIElement parent, bool verticalSplit )
			: base( parent )
		{
			this.verticalSplit = verticalSplit;
		}

		public bool VerticalSplit
		{
			get { return this.verticalSplit; }
		}

		public override bool Adjustable
		{
			get { return true; }
		}

		public override bool SupportsLeftRightAdjustments
		{
			get { return this.verticalSplit; }
		}

		public override bool SupportsUpDownAdjustments
		{
			get { return !this.verticalSplit; }
		}
	}

	/// <summary>Stand-in: an element that is pressed and clicked with the left button.</summary>
	public abstract class ButtonUIElementBase : UIElement
	{
		// True from the left button's press on the element until its release.
		protected bool leftButtonDown;

		private bool pressedOver;

		protected ButtonUIElementBase( UIElement parent )
			: base( parent )
		{
		}

		public virtual UIElementButtonStyle ButtonStyle
		{
			get { return UIElementButtonStyle.Button3D; }
		}

		// True while the left button is held and the mouse is over the element.
		public bool IsPressed
		{
			get { return this.leftButtonDown && this.pressedOver; }
		}

		// False to refuse clicks.
		protected internal virtual bool CanClickButton
		{
			get { return true; }
		}

		// The element was pressed and released over itself while CanClickButton was true.
		protected internal virtual void OnClick()
		{
		}

		// A three-dimensional button has two-pixel borders on BorderSides.
		protected override Padding BorderWidths
		{
			get
			{
				if ( this.ButtonStyle != UIElementButtonStyle.Button3D && this.ButtonStyle != UIElementButtonStyle.Default )
					return base.BorderWidths;

				Border3DSide sides = this.BorderSides;

				return new Padding(
					( sides & Border3DSide.Left ) != 0 ? 2 : 0,
					( sides & Border3DSide.Top ) != 0 ? 2 : 0,
					( sides & Border3DSide.Right ) != 0 ? 2 : 0,
					( sides & Border3DSide.Bottom ) != 0 ? 2 : 0 );
			}
		}

		protected internal override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			if ( e.Button == MouseButtons.Left )
			{
				this.leftButtonDown = true;
				this.pressedOver = true;
				captureMouseForElement = this;
				this.Invalidate();
				return true;
			}

			return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
		}

		protected internal override void OnMouseMove( MouseEventArgs e )
		{
			if ( this.leftButtonDown )
			{
				bool over = this.DrawingRect.Contains( e.Location );
				if ( over != this.pressedOver )
				{
					this.pressedOver = over;
					this.Invalidate();
				}
			}
		}

		protected internal override void OnMouseUp( MouseEventArgs e )
		{
			if ( !this.leftButtonDown || e.Button != MouseButtons.Left )
				return;

			try
			{
				if ( this.DrawingRect.Contains( e.Location ) && this.CanClickButton )
					this.OnClick();
			}
			finally
			{
				this.leftButtonDown = false;
				this.pressedOver = false;
				this.Invalidate();
			}
		}

		protected internal override void OnCaptureAborted()
		{
			this.leftButtonDown = false;
			this.pressedOver = false;
			this.Invalidate();
		}

		protected override void DrawBorders( Graphics g, ref AppearanceData appearance )
		{
			if ( this.ButtonStyle == UIElementButtonStyle.Button3D || this.ButtonStyle == UIElementButtonStyle.Default )
				ControlPaint.DrawBorder3D( g, this.Rect, this.IsPressed ? Border3DStyle.Sunken : Border3DStyle.Raised, this.BorderSides );
			else
				base.DrawBorders( g, ref appearance );
		}
	}
}
