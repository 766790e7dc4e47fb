// Stand-in for the library's drawing utility: plain GDI+ fills, outlines, images and text.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Stand-in: plain drawing helpers.</summary>
	public static class DrawUtility
	{
		public static void DrawBackColor( object owner, Graphics g, ref AppearanceData appData, Rectangle rect, Rectangle clip, bool enabled )
		{
			if ( appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				using ( SolidBrush brush = new SolidBrush( appData.BackColor ) )
					g.FillRectangle( brush, rect );
		}

		public static Image CopyImage( Image original, object attributes, Size size )
		{
			return new Bitmap( original, size.IsEmpty ? original.Size : size );
		}

		public static void DrawImageDisabled( Graphics g, Image image, int x, int y, Color transparent )
		{
			ControlPaint.DrawImageDisabled( g, image, x, y, transparent );
		}

		public static void DrawString( Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat format )
		{
			g.DrawString( text, font, brush, rect, format );
		}

		public static void DrawOffice2007RibbonButtonBorders( Graphics g, Rectangle rect, Rectangle clip, Corners corners, Color dark, Color light, Color inner )
		{
			DrawOutline( g, dark, rect );
		}

		public static void DrawOffice2010ButtonBorders( Graphics g, Rectangle rect, Rectangle clip, Corners corners, Color border, Color inner )
		{
			DrawOutline( g, border, rect );
		}

		public static void DrawBorders( Graphics g, UIElementBorderStyle style, Border3DSide sides, Color color, Color shadowColor, Color highlightColor, Rectangle rect, Rectangle clip, bool flatMode, TempDrawCache cache, bool hot )
		{
			if ( style != UIElementBorderStyle.None )
				DrawOutline( g, color, rect );
		}

		public static void DrawBorders( Graphics g, UIElementBorderStyle style, Border3DSide sides, ref AppearanceData appData, AlphaBlendMode mode, Rectangle rect, Rectangle clip, ColorRenderMode colorMode )
		{
			if ( style != UIElementBorderStyle.None && appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
				DrawOutline( g, appData.BorderColor, rect );
		}

		public static Region CreateBorderRegion( Rectangle rect, UIElementBorderStyle style )
		{
			return new Region( rect );
		}

		// The enum has no three-dimensional styles for flat mode to flatten.
		public static UIElementBorderStyle AdjustBorderStyle( UIElementBorderStyle style, bool flatMode )
		{
			return style;
		}

		// A one-pixel border on each side, none for None and Default.
		public static Margins CalculateBorderWidths( UIElementBorderStyle style )
		{
			int width = style == UIElementBorderStyle.None || style == UIElementBorderStyle.Default ? 0 : 1;
			return new Margins { Left = width, Top = width, Right = width, Bottom = width };
		}

		// AppearanceData holds no background image here, so there is nothing to draw.
		public static void DrawImageBackground( Graphics g, ref AppearanceData appData, AlphaBlendMode mode, Rectangle rect, object region, Rectangle clip, object owner )
		{
		}

		private static void DrawOutline( Graphics g, Color color, Rectangle rect )
		{
			using ( Pen pen = new Pen( color ) )
				g.DrawRectangle( pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1 );
		}
	}
}
