using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Calls into the platform's window API.
	/// </summary>
	internal static class NativeWindowMethods
	{
		// Set once the platform is found to lack the per-DPI query, so it is not tried again.
		private static bool perDpiQueryAbsent;

		#region SystemMetric

		/// <summary>
		/// System metric indexes, with their Win32 values.
		/// </summary>
		internal enum SystemMetric
		{
			SM_CXSCREEN = 0,
			SM_CYSCREEN = 1,
			SM_CXVSCROLL = 2,
			SM_CYHSCROLL = 3,
			SM_CYCAPTION = 4,
			SM_CXBORDER = 5,
			SM_CYBORDER = 6,
			SM_CXFIXEDFRAME = 7,
			SM_CYFIXEDFRAME = 8,
			SM_CYVTHUMB = 9,
			SM_CXHTHUMB = 10,
			SM_CXICON = 11,
			SM_CYICON = 12,
			SM_CXCURSOR = 13,
			SM_CYCURSOR = 14,
			SM_CYMENU = 15,
			SM_CYKANJIWINDOW = 18,
			SM_CYVSCROLL = 20,
			SM_CXHSCROLL = 21,
			SM_CXMIN = 28,
			SM_CYMIN = 29,
			SM_CXSIZE = 30,
			SM_CYSIZE = 31,
			SM_CXFRAME = 32,
			SM_CYFRAME = 33,
			SM_CXMINTRACK = 34,
			SM_CYMINTRACK = 35,
			SM_CXDOUBLECLK = 36,
			SM_CYDOUBLECLK = 37,
			SM_CXICONSPACING = 38,
			SM_CYICONSPACING = 39,
			SM_CXEDGE = 45,
			SM_CYEDGE = 46,
			SM_CXMINSPACING = 47,
			SM_CYMINSPACING = 48,
			SM_CXSMICON = 49,
			SM_CYSMICON = 50,
			SM_CYSMCAPTION = 51,
			SM_CXSMSIZE = 52,
			SM_CYSMSIZE = 53,
			SM_CXMENUSIZE = 54,
			SM_CYMENUSIZE = 55,
			SM_CXMINIMIZED = 57,
			SM_CYMINIMIZED = 58,
			SM_CXMAXTRACK = 59,
			SM_CYMAXTRACK = 60,
			SM_CXMAXIMIZED = 61,
			SM_CYMAXIMIZED = 62,
			SM_CXDRAG = 68,
			SM_CYDRAG = 69,
			SM_CXMENUCHECK = 71,
			SM_CYMENUCHECK = 72,
			SM_CXFOCUSBORDER = 83,
			SM_CYFOCUSBORDER = 84,
		}

		#endregion //SystemMetric

		#region TryGetSystemMetricsForDpiApi

		/// <summary>
		/// Asks the platform for a system metric at the DPI that the control is drawn at. Returns
		/// false where the platform has no per-DPI query.
		/// </summary>
		internal static bool TryGetSystemMetricsForDpiApi( SystemMetric metric, Control control, out int value )
		{
			value = 0;

			if ( perDpiQueryAbsent )
				return false;

			try
			{
				uint dpi = (uint)Math.Round( 96 * DpiUtilities.GetControlDpiScalingFactor( control ) );
				value = GetSystemMetricsForDpi( (int)metric, dpi );
				return true;
			}
			catch ( DllNotFoundException )
			{
				perDpiQueryAbsent = true;
			}
			catch ( EntryPointNotFoundException )
			{
				perDpiQueryAbsent = true;
			}

			return false;
		}

		#endregion //TryGetSystemMetricsForDpiApi

		#region FillReversibleFrame

		/// <summary>
		/// Inverts the rectangle, given in screen coordinates, over the control's window; a second
		/// call restores it.
		/// </summary>
		internal static void FillReversibleFrame( Rectangle rect, Control control )
		{
			ControlPaint.FillReversibleRectangle( rect, Color.Black );
		}

		#endregion //FillReversibleFrame

		#region Native Methods

		[DllImport( "user32.dll" )]
		private static extern int GetSystemMetricsForDpi( int nIndex, uint dpi );

		#endregion //Native Methods
	}
}
