// Stand-in for the library's pen, brush, colour and font helpers.
using System.Drawing;

namespace Infragistics.Win
{
	public static partial class Utilities
	{
		public static Pen CreatePen( Color color, float width )
		{
			return new Pen( GetNonSystemColor( color ), width );
		}

		public static SolidBrush CreateSolidBrush( Color color )
		{
			return new SolidBrush( GetNonSystemColor( color ) );
		}

		// A system colour's current value, as a plain colour.
		public static Color GetNonSystemColor( Color color )
		{
			return Color.FromArgb( color.ToArgb() );
		}

		public static Font GetFontForZoomFactor( Font font, float zoomFactor )
		{
			return new Font( font.FontFamily, font.Size * zoomFactor, font.Style, font.Unit );
		}
	}
}
