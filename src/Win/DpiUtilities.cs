using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Scales values for the DPI that a control is drawn at.
	/// </summary>
	public static class DpiUtilities
	{
		#region Constants

		private const float DefaultDpi = 96f;

		#endregion //Constants

		#region Private Members

		// Set once the platform is found to lack the query, so painting does not try it again.
		private static bool awarenessQueryAbsent;

		#endregion //Private Members

		#region DpiAwarenessResolved

		/// <summary>
		/// Returns the DPI awareness of the process, as the platform reports it; Unaware where the
		/// platform has no such query.
		/// </summary>
		public static InfragisticsDpiAwareness DpiAwarenessResolved
		{
			get
			{
				if ( awarenessQueryAbsent )
					return InfragisticsDpiAwareness.Unaware;

				try
				{
					int awareness;
					if ( GetProcessDpiAwareness( IntPtr.Zero, out awareness ) == 0 )
						return (InfragisticsDpiAwareness)awareness;
				}
				catch ( DllNotFoundException )
				{
					awarenessQueryAbsent = true;
				}
				catch ( EntryPointNotFoundException )
				{
					awarenessQueryAbsent = true;
				}

				return InfragisticsDpiAwareness.Unaware;
			}
		}

		#endregion //DpiAwarenessResolved

		#region GetSystemScaleFactor

		/// <summary>
		/// Returns the system DPI divided by 96.
		/// </summary>
		public static float GetSystemScaleFactor()
		{
			using ( Graphics g = Graphics.FromHwnd( IntPtr.Zero ) )
				return g.DpiX / DefaultDpi;
		}

		#endregion //GetSystemScaleFactor

		#region GetControlDpiScalingFactor

		/// <summary>
		/// Returns the DPI that the control is drawn at, divided by 96. That is the DPI of the
		/// control's monitor when the process is per-monitor aware, else the system DPI, which is
		/// also used for a null control.
		/// </summary>
		/// <param name="control">The control, or null.</param>
		public static float GetControlDpiScalingFactor( Control control )
		{
			if ( control != null && DpiAwarenessResolved == InfragisticsDpiAwareness.PerMonitorDpiAware )
				return GetDeviceDpi( control ) / DefaultDpi;

			return GetSystemScaleFactor();
		}

		// Kept apart so that a runtime without Control.DeviceDpi compiles it only when asked.
		private static int GetDeviceDpi( Control control )
		{
			return control.DeviceDpi;
		}

		#endregion //GetControlDpiScalingFactor

		#region ConvertToScaledDpi

		/// <summary>
		/// Scales a value given at 96 DPI to the DPI that the control is drawn at.
		/// </summary>
		/// <param name="control">The control, or null for the system DPI.</param>
		/// <param name="value">The value at 96 DPI.</param>
		public static int ConvertToScaledDpi( Control control, int value )
		{
			return (int)Math.Round( value * GetControlDpiScalingFactor( control ) );
		}

		/// <summary>
		/// Scales a size given at 96 DPI to the DPI that the control is drawn at.
		/// </summary>
		/// <param name="control">The control, or null for the system DPI.</param>
		/// <param name="value">The size at 96 DPI.</param>
		public static Size ConvertToScaledDpi( Control control, Size value )
		{
			return new Size( ConvertToScaledDpi( control, value.Width ), ConvertToScaledDpi( control, value.Height ) );
		}

		#endregion //ConvertToScaledDpi

		#region Native Methods

		[DllImport( "shcore.dll" )]
		private static extern int GetProcessDpiAwareness( IntPtr hprocess, out int value );

		#endregion //Native Methods
	}
}
