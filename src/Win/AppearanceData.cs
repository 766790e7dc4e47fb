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
		private Color borderColor;
		private Color borderColor3DBase;
		private Color foreColor;
		private Color foreColorDisabled;
		private object image;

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

		#endregion //Methods
	}
}
