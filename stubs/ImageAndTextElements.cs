// Stand-in for the library's image and text elements and their size helpers. Sizes are plain
// arithmetic: an image's size from the scale rule, a text's size measured with TextRenderer in the
// control's font, image and text side by side (stacked when vertical), plus paddings and borders.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Stand-in: an image followed by a text (below it when vertical).</summary>
	public class ImageAndTextUIElement : UIElement
	{
		// The gap between the image and the text when both are shown.
		public const int ImageTextSpacing = 2;

		private ImageUIElement imageElement;
		private TextUIElementBase textElement;
		private Image image;
		private bool vertical;
		private bool rotateText;
		private bool translateAlignments;
		private bool useTextPlacement = true;
		private Size scaledImageSize;
		private ScaleImage scaleImage = ScaleImage.OnlyWhenNeeded;

		public ImageAndTextUIElement( UIElement parent )
			: base( parent )
		{
			this.imageElement = new ImageUIElement( this );
			this.textElement = new TextUIElementBase( this );
		}

		#region Properties

		public ImageUIElement ImageElement
		{
			get { return this.imageElement; }
		}

		public TextUIElementBase TextElement
		{
			get { return this.textElement; }
		}

		public Image Image
		{
			get { return this.image; }
			set
			{
				if ( this.image != value )
				{
					this.image = value;
					this.imageElement.Image = value;
					this.DirtyChildElements( true );
				}
			}
		}

		public string Text
		{
			get { return this.textElement.Text; }
			set { this.textElement.Text = value; }
		}

		// True to put the image above the text instead of before it.
		public bool Vertical
		{
			get { return this.vertical; }
			set
			{
				if ( this.vertical != value )
				{
					this.vertical = value;
					this.DirtyChildElements( true );
				}
			}
		}

		// True to draw the text turned by 90 degrees.
		public bool RotateText
		{
			get { return this.rotateText; }
			set
			{
				this.rotateText = value;
				this.textElement.Vertical = value;
			}
		}

		// Kept for callers; alignments are not translated here.
		public bool TranslateAlignments
		{
			get { return this.translateAlignments; }
			set { this.translateAlignments = value; }
		}

		// Kept for callers; the text always takes the space after the image here.
		public bool UseTextPlacement
		{
			get { return this.useTextPlacement; }
			set { this.useTextPlacement = value; }
		}

		// The image size that ScaleImage scales to; empty for the image's own size.
		public Size ScaledImageSize
		{
			get { return this.scaledImageSize; }
			set
			{
				if ( this.scaledImageSize != value )
				{
					this.scaledImageSize = value;
					this.DirtyChildElements( true );
				}
			}
		}

		public ScaleImage ScaleImage
		{
			get { return this.scaleImage; }
			set
			{
				if ( this.scaleImage != value )
				{
					this.scaleImage = value;
					this.DirtyChildElements( true );
				}
			}
		}

		#endregion //Properties

		#region Layout and drawing

		// The image at the start (centred across), the text in the rest.
		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();

			Rectangle work = this.RectInsideBorders;
			Size imageSize = CalculateImageSize( this.image, this.scaleImage, this.scaledImageSize, false );

			if ( imageSize.Width > 0 && imageSize.Height > 0 )
			{
				imageSize.Width = Math.Min( imageSize.Width, work.Width );
				imageSize.Height = Math.Min( imageSize.Height, work.Height );

				Rectangle imageRect;
				if ( this.vertical )
				{
					imageRect = new Rectangle( work.X + ( work.Width - imageSize.Width ) / 2, work.Y, imageSize.Width, imageSize.Height );
					int used = Math.Min( work.Height, imageSize.Height + ImageTextSpacing );
					work.Y += used;
					work.Height -= used;
				}
				else
				{
					imageRect = new Rectangle( work.X, work.Y + ( work.Height - imageSize.Height ) / 2, imageSize.Width, imageSize.Height );
					int used = Math.Min( work.Width, imageSize.Width + ImageTextSpacing );
					work.X += used;
					work.Width -= used;
				}

				this.imageElement.Rect = imageRect;
				this.ChildElements.Add( this.imageElement );
			}

			if ( work.Width > 0 && work.Height > 0 )
			{
				this.textElement.Rect = work;
				this.ChildElements.Add( this.textElement );
			}
		}

		// The parent's appearance: this element draws no background or border of its own.
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.Parent != null )
				this.Parent.ResolveAppearance( ref appearance, ref requestedProps );
		}

		protected override void DrawBackColor( Graphics g, ref AppearanceData appearance )
		{
		}

		protected override void DrawBorders( Graphics g, ref AppearanceData appearance )
		{
		}

		#endregion //Layout and drawing

		#region Size helpers

		// The drawn size of an image: its own size, or scaled to imageSize (Always), or scaled down to
		// fit imageSize when larger (OnlyWhenNeeded). maintainAspectRatio keeps width:height when scaling.
		public static Size CalculateImageSize( Image image, ScaleImage scaleImage, Size imageSize, bool maintainAspectRatio )
		{
			if ( image == null )
				return Size.Empty;

			Size size = image.Size;

			if ( imageSize.Width <= 0 || imageSize.Height <= 0 || scaleImage == ScaleImage.Never )
				return size;

			if ( scaleImage == ScaleImage.OnlyWhenNeeded && size.Width <= imageSize.Width && size.Height <= imageSize.Height )
				return size;

			if ( !maintainAspectRatio || size.Width <= 0 || size.Height <= 0 )
			{
				if ( scaleImage == ScaleImage.Always )
					return imageSize;

				return new Size( Math.Min( size.Width, imageSize.Width ), Math.Min( size.Height, imageSize.Height ) );
			}

			double scale = Math.Min( (double)imageSize.Width / size.Width, (double)imageSize.Height / size.Height );
			return new Size( Math.Max( 1, (int)Math.Round( size.Width * scale ) ), Math.Max( 1, (int)Math.Round( size.Height * scale ) ) );
		}

		// The size of the text on one line in the control's font (the default font without a control);
		// width and height are swapped when vertical.
		public static Size CalculateTextSize( string text, HotkeyPrefix prefix, bool vertical, Control control, ref AppearanceData appearance )
		{
			if ( string.IsNullOrEmpty( text ) )
				return Size.Empty;

			Font font = control != null ? control.Font : Control.DefaultFont;
			Size size = TextRenderer.MeasureText( text, font, Size.Empty, GetTextFormatFlags( prefix ) );

			return vertical ? new Size( size.Height, size.Width ) : size;
		}

		// Image and text with their paddings, plus the button's borders (two pixels on each side of a
		// three-dimensional button).
		public static Size CalculateButtonImageAndTextSize( Size imageSize, Size textSize, Size imagePadding, Size textPadding, Size padding, bool vertical, UIElementButtonStyle buttonStyle, UIElementButtonType buttonType, Border3DSide sides, ContentAlignment imageAlignment )
		{
			int borderWidth = buttonStyle == UIElementButtonStyle.Button3D || buttonStyle == UIElementButtonStyle.Default ? 2 : 0;
			return AddBorders( CombineImageAndText( imageSize, textSize, imagePadding, textPadding, padding, vertical ), borderWidth, sides );
		}

		// Image and text with their paddings, plus the borders of the style (one pixel on each side
		// unless None or Default).
		public static Size CalculateImageAndTextSize( Size imageSize, Size textSize, Size imagePadding, Size textPadding, Size padding, bool vertical, UIElementBorderStyle borderStyle, Border3DSide sides, ContentAlignment imageAlignment )
		{
			return AddBorders( CombineImageAndText( imageSize, textSize, imagePadding, textPadding, padding, vertical ), GetBorderWidth( borderStyle ), sides );
		}

		private static Size CombineImageAndText( Size imageSize, Size textSize, Size imagePadding, Size textPadding, Size padding, bool vertical )
		{
			bool hasImage = imageSize.Width > 0 && imageSize.Height > 0;
			bool hasText = textSize.Width > 0 && textSize.Height > 0;

			Size image = hasImage ? imageSize + imagePadding : Size.Empty;
			Size text = hasText ? textSize + textPadding : Size.Empty;
			int spacing = hasImage && hasText ? ImageTextSpacing : 0;

			Size size = vertical
				? new Size( Math.Max( image.Width, text.Width ), image.Height + spacing + text.Height )
				: new Size( image.Width + spacing + text.Width, Math.Max( image.Height, text.Height ) );

			return size + padding;
		}

		private static Size AddBorders( Size size, int width, Border3DSide sides )
		{
			if ( ( sides & Border3DSide.Left ) != 0 )
				size.Width += width;
			if ( ( sides & Border3DSide.Right ) != 0 )
				size.Width += width;
			if ( ( sides & Border3DSide.Top ) != 0 )
				size.Height += width;
			if ( ( sides & Border3DSide.Bottom ) != 0 )
				size.Height += width;

			return size;
		}

		internal static TextFormatFlags GetTextFormatFlags( HotkeyPrefix prefix )
		{
			TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;

			if ( prefix == HotkeyPrefix.None )
				flags |= TextFormatFlags.NoPrefix;
			else if ( prefix == HotkeyPrefix.Hide )
				flags |= TextFormatFlags.HidePrefix;

			return flags;
		}

		#endregion //Size helpers
	}

	/// <summary>Stand-in: a push button showing an image and a text.</summary>
	public class ImageAndTextButtonUIElement : ButtonUIElementBase
	{
		private ImageAndTextUIElement imageAndTextElement;

		public ImageAndTextButtonUIElement( UIElement parent )
			: base( parent )
		{
			this.imageAndTextElement = new ImageAndTextUIElement( this );
		}

		public ImageAndTextUIElement ImageAndTextElement
		{
			get { return this.imageAndTextElement; }
		}

		public Image Image
		{
			get { return this.imageAndTextElement.Image; }
			set { this.imageAndTextElement.Image = value; }
		}

		public string Text
		{
			get { return this.imageAndTextElement.Text; }
			set { this.imageAndTextElement.Text = value; }
		}

		public bool Vertical
		{
			get { return this.imageAndTextElement.Vertical; }
			set { this.imageAndTextElement.Vertical = value; }
		}

		public bool RotateText
		{
			get { return this.imageAndTextElement.RotateText; }
			set { this.imageAndTextElement.RotateText = value; }
		}

		public bool UseTextPlacement
		{
			get { return this.imageAndTextElement.UseTextPlacement; }
			set { this.imageAndTextElement.UseTextPlacement = value; }
		}

		public Size ScaledImageSize
		{
			get { return this.imageAndTextElement.ScaledImageSize; }
			set { this.imageAndTextElement.ScaledImageSize = value; }
		}

		public ScaleImage ScaleImage
		{
			get { return this.imageAndTextElement.ScaleImage; }
			set { this.imageAndTextElement.ScaleImage = value; }
		}

		// The image and text fill the button inside its borders.
		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			this.imageAndTextElement.Rect = this.RectInsideBorders;
			this.ChildElements.Add( this.imageAndTextElement );
		}
	}

	/// <summary>Stand-in: a single line of text, cut with an ellipsis when it does not fit.</summary>
	public class TextUIElementBase : UIElement
	{
		private string text;
		private bool vertical;
		private bool trackCharactersRendered;

		public TextUIElementBase( UIElement parent )
			: base( parent )
		{
		}

		public string Text
		{
			get { return this.text; }
			set
			{
				if ( this.text != value )
				{
					this.text = value;
					this.Invalidate();
				}
			}
		}

		// True to draw the text turned by 90 degrees.
		public bool Vertical
		{
			get { return this.vertical; }
			set
			{
				if ( this.vertical != value )
				{
					this.vertical = value;
					this.Invalidate();
				}
			}
		}

		// True to have CharactersRendered count the characters that fit.
		public bool TrackCharactersRendered
		{
			get { return this.trackCharactersRendered; }
			set { this.trackCharactersRendered = value; }
		}

		// The number of leading characters of Text that fit in the rect (all of them unless tracking).
		public int CharactersRendered
		{
			get
			{
				string value = this.text;
				if ( string.IsNullOrEmpty( value ) )
					return 0;

				if ( !this.trackCharactersRendered )
					return value.Length;

				Rectangle r = this.Rect;
				int available = this.vertical ? r.Height : r.Width;
				if ( available <= 0 || r.Width <= 0 || r.Height <= 0 )
					return 0;

				Font font = this.Font;
				TextFormatFlags flags = ImageAndTextUIElement.GetTextFormatFlags( HotkeyPrefix.Show );

				// The longest prefix whose width fits.
				int low = 0, high = value.Length;
				while ( low < high )
				{
					int middle = ( low + high + 1 ) / 2;
					if ( TextRenderer.MeasureText( value.Substring( 0, middle ), font, Size.Empty, flags ).Width <= available )
						low = middle;
					else
						high = middle - 1;
				}

				return low;
			}
		}

		private Font Font
		{
			get
			{
				Control control = this.Control;
				return control != null ? control.Font : Control.DefaultFont;
			}
		}

		// The parent's appearance: the text draws in its parent's fore colour.
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.Parent != null )
				this.Parent.ResolveAppearance( ref appearance, ref requestedProps );
		}

		protected override void DrawBackColor( Graphics g, ref AppearanceData appearance )
		{
		}

		protected override void DrawBorders( Graphics g, ref AppearanceData appearance )
		{
		}

		protected override void DrawForeground( Graphics g, ref AppearanceData appearance )
		{
			if ( string.IsNullOrEmpty( this.text ) )
				return;

			Control control = this.Control;
			Color color = appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor )
				? appearance.ForeColor
				: ( control != null ? control.ForeColor : SystemColors.ControlText );

			if ( !this.vertical )
			{
				TextRenderer.DrawText( g, this.text, this.Font, this.Rect, color,
					TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding );
				return;
			}

			// Turned a quarter clockwise: the rect's top right corner is the text's top left.
			using ( StringFormat format = new StringFormat( StringFormatFlags.NoWrap ) )
			using ( SolidBrush brush = new SolidBrush( color ) )
			{
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				format.HotkeyPrefix = HotkeyPrefix.Show;

				System.Drawing.Drawing2D.GraphicsState state = g.Save();
				g.TranslateTransform( this.Rect.Right, this.Rect.Top );
				g.RotateTransform( 90 );
				g.DrawString( this.text, this.Font, brush, new RectangleF( 0, 0, this.Rect.Height, this.Rect.Width ), format );
				g.Restore( state );
			}
		}
	}

	/// <summary>Stand-in: an image drawn into the element's rect, with optional colour maps.</summary>
	public class ImageUIElement : UIElement
	{
		private Image image;
		private Hashtable colorMaps;

		public ImageUIElement( UIElement parent )
			: base( parent )
		{
		}

		public Image Image
		{
			get { return this.image; }
			set
			{
				if ( this.image != value )
				{
					this.image = value;
					this.Invalidate();
				}
			}
		}

		// Colours to replace when drawing: each Color key is drawn as its Color value.
		public Hashtable ColorMaps
		{
			get { return this.colorMaps; }
			set { this.colorMaps = value; }
		}

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.Parent != null )
				this.Parent.ResolveAppearance( ref appearance, ref requestedProps );
		}

		protected override void DrawBackColor( Graphics g, ref AppearanceData appearance )
		{
		}

		protected override void DrawBorders( Graphics g, ref AppearanceData appearance )
		{
		}

		protected override void DrawForeground( Graphics g, ref AppearanceData appearance )
		{
			if ( this.image == null )
				return;

			Rectangle r = this.Rect;
			ColorMap[] remapTable = this.GetRemapTable();

			if ( remapTable == null )
			{
				g.DrawImage( this.image, r );
				return;
			}

			using ( ImageAttributes attributes = new ImageAttributes() )
			{
				attributes.SetRemapTable( remapTable );
				g.DrawImage( this.image, r, 0, 0, this.image.Width, this.image.Height, GraphicsUnit.Pixel, attributes );
			}
		}

		private ColorMap[] GetRemapTable()
		{
			if ( this.colorMaps == null || this.colorMaps.Count == 0 )
				return null;

			ArrayList maps = new ArrayList();
			foreach ( DictionaryEntry entry in this.colorMaps )
			{
				if ( entry.Key is Color && entry.Value is Color )
				{
					ColorMap map = new ColorMap();
					map.OldColor = (Color)entry.Key;
					map.NewColor = (Color)entry.Value;
					maps.Add( map );
				}
			}

			return maps.Count > 0 ? (ColorMap[])maps.ToArray( typeof( ColorMap ) ) : null;
		}
	}
}
