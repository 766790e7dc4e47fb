using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
	// What a user does on the X display: the pointer is really moved (the controls get their mouse
	// events from X), a click is raised on the control under it, and a window gets the input focus
	// as a window manager would give it.
	internal static class Desktop
	{
		[DllImport( "libX11.so.6" )]
		private static extern IntPtr XOpenDisplay( IntPtr name );

		[DllImport( "libX11.so.6" )]
		private static extern int XSetInputFocus( IntPtr display, IntPtr window, int revertTo, IntPtr time );

		[DllImport( "libX11.so.6" )]
		private static extern int XCloseDisplay( IntPtr display );

		// Lets the windows lay out, paint and handle input for a while.
		public static void Pump( int milliseconds = 0 )
		{
			DateTime end = DateTime.Now.AddMilliseconds( milliseconds );

			do
			{
				for ( int i = 0; i < 5; i++ )
					Application.DoEvents();

				if ( milliseconds > 0 )
					Thread.Sleep( 10 );
			}
			while ( DateTime.Now < end );
		}

		public static void MoveTo( Control control, Point point )
		{
			Cursor.Position = control.PointToScreen( point );
			Pump( 50 );
		}

		public static void Click( Control control, Point point )
		{
			MoveTo( control, point );

			foreach ( string name in new[] { "OnMouseDown", "OnMouseUp" } )
			{
				MethodInfo method = typeof( Control ).GetMethod( name, BindingFlags.NonPublic | BindingFlags.Instance );
				method.Invoke( control, new object[] { new MouseEventArgs( MouseButtons.Left, 1, point.X, point.Y, 0 ) } );
			}

			Pump();
		}

		// Gives the form the input focus, which makes it the active form.
		public static void Activate( Form form )
		{
			IntPtr display = XOpenDisplay( IntPtr.Zero );
			XSetInputFocus( display, form.Handle, 2, IntPtr.Zero );
			XCloseDisplay( display );
			Pump( 100 );
		}
	}
}
