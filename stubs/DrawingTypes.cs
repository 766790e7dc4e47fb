// Stand-in for the library's drawing cache, mirroring helpers and drawing enums.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>Stand-in: how transparent a drawn part is.</summary>
	public enum Alpha
	{
		Default,
		Transparent,
	}

	/// <summary>Stand-in: how colours are rendered.</summary>
	public enum ColorRenderMode
	{
		Color,
	}

	/// <summary>Stand-in: which corners are rounded.</summary>
	[Flags]
	public enum Corners
	{
		None = 0,
	}

	/// <summary>Stand-in: a cache of drawing objects; it holds none.</summary>
	public class TempDrawCache : IDisposable
	{
		public TempDrawCache( Graphics g, ColorRenderMode colorRenderMode )
		{
		}

		public void Dispose()
		{
		}
	}

	/// <summary>Stand-in: mirrors positions for right-to-left drawing.</summary>
	public static class UIElementDrawParams
	{
		// Mirrors the point about the vertical centre line of the rectangle.
		public static void MirrorPoint( Rectangle rect, ref Point point )
		{
			point.X = rect.Left + rect.Right - point.X;
		}

		// Mirrors the rectangle about the vertical centre line of the containing one.
		public static void MirrorRect( Rectangle containing, ref Rectangle rect, bool adjustForBorders )
		{
			rect.X = containing.Left + containing.Right - rect.Right;
		}
	}
}
