using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The values of an appearance, with a record of which of them were set.
	/// </summary>
	public struct AppearanceData
	{
		#region Private Members

		private AppearancePropFlags setProperties;
		private Color backColor;
		private Color backColor2;
		private Color borderColor;
		private Color borderColor3DBase;
		private Color foreColor;
		private Color foreColorDisabled;
		private object image;
		private HAlign imageHAlign;
		private VAlign imageVAlign;

		#endregion //Private Members

		#region Properties

		/// <summary>
		/// The back colour.
		/// </summary>
		public Color BackColor
		{
			get { return this.backColor; }
			set { this.backColor = value; this.setProperties |= AppearancePropFlags.BackColor; }
		}

		/// <summary>
		/// The second back colour of a gradient.
		/// </summary>
		public Color BackColor2
		{
			get { return this.backColor2; }
			set { this.backColor2 = value; this.setProperties |= AppearancePropFlags.BackColor2; }
		}

		/// <summary>
		/// The border colour.
		/// </summary>
		public Color BorderColor
		{
			get { return this.borderColor; }
			set { this.borderColor = value; this.setProperties |= AppearancePropFlags.BorderColor; }
		}

		/// <summary>
		/// The base colour of three-dimensional borders.
		/// </summary>
		public Color BorderColor3DBase
		{
			get { return this.borderColor3DBase; }
			set { this.borderColor3DBase = value; this.setProperties |= AppearancePropFlags.BorderColor3DBase; }
		}

		/// <summary>
		/// The fore colour.
		/// </summary>
		public Color ForeColor
		{
			get { return this.foreColor; }
			set { this.foreColor = value; this.setProperties |= AppearancePropFlags.ForeColor; }
		}

		/// <summary>
		/// The fore colour of disabled elements.
		/// </summary>
		public Color ForeColorDisabled
		{
			get { return this.foreColorDisabled; }
			set { this.foreColorDisabled = value; this.setProperties |= AppearancePropFlags.ForeColorDisabled; }
		}

		/// <summary>
		/// The image: an Image, or the index of an image in an image list.
		/// </summary>
		public object Image
		{
			get { return this.image; }
			set { this.image = value; this.setProperties |= AppearancePropFlags.Image; }
		}

		/// <summary>
		/// The horizontal alignment of the image; Default when not set.
		/// </summary>
		public HAlign ImageHAlign
		{
			get { return this.imageHAlign; }
			set { this.imageHAlign = value; }
		}

		/// <summary>
		/// The vertical alignment of the image; Default when not set.
		/// </summary>
		public VAlign ImageVAlign
		{
			get { return this.imageVAlign; }
			set { this.imageVAlign = value; }
		}

		/// <summary>
		/// The transparency of the border.
		/// </summary>
		public Alpha BorderAlpha { get; set; }

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Returns true if the property was set.
		/// </summary>
		public bool HasPropertyBeenSet( AppearancePropFlags prop )
		{
			return this.HavePropertiesBeenSet( prop );
		}

		/// <summary>
		/// Returns true if any of the properties was set.
		/// </summary>
		public bool HavePropertiesBeenSet( AppearancePropFlags props )
		{
			return ( this.setProperties & props ) != 0;
		}

		/// <summary>
		/// Returns the image: the Image itself, or the image of that index in the image list.
		/// </summary>
		/// <param name="imageList">The image list that an index refers to, or null.</param>
		public Image GetImage( ImageList imageList )
		{
			if ( this.image is Image )
				return (Image)this.image;

			if ( this.image is int && imageList != null )
			{
				int index = (int)this.image;
				if ( 0 <= index && index < imageList.Images.Count )
					return imageList.Images[ index ];
			}

			return null;
		}

		/// <summary>
		/// Returns the content alignment of a horizontal and a vertical alignment; Default counts as
		/// Left and Top.
		/// </summary>
		/// <param name="h">The horizontal alignment.</param>
		/// <param name="v">The vertical alignment.</param>
		public static ContentAlignment ContentAlignmentFromHVAlign( HAlign h, VAlign v )
		{
			switch ( v )
			{
				case VAlign.Middle:
					return h == HAlign.Center ? ContentAlignment.MiddleCenter : h == HAlign.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
				case VAlign.Bottom:
					return h == HAlign.Center ? ContentAlignment.BottomCenter : h == HAlign.Right ? ContentAlignment.BottomRight : ContentAlignment.BottomLeft;
				default:
					return h == HAlign.Center ? ContentAlignment.TopCenter : h == HAlign.Right ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
			}
		}

		#endregion //Methods
	}
}
