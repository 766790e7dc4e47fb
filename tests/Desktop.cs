using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tests
{
	// What a user does, as the X server delivers it to a window under Mono, for tests that run without
	// a window manager: the pointer is really moved (the controls get their mouse events from X), a
	// window is activated as a window manager activates it (the root window's _NET_ACTIVE_WINDOW),
	// and keys and clicks are sent to a window as X events, which Mono turns into its key and mouse
	// messages; the key state (Control.ModifierKeys) follows them.
	internal static class Desktop
	{
		private const int KeyPress = 2, KeyRelease = 3, ButtonPress = 4, ButtonRelease = 5;
		private const int ShiftMask = 1, ControlMask = 4, Button1Mask = 0x100;

		// An XKeyEvent or XButtonEvent (the same layout), in the size of an XEvent.
		[StructLayout( LayoutKind.Sequential, Size = 192 )]
		private struct XInputEvent
		{
			public int type;
			public IntPtr serial;
			public int send_event;
			public IntPtr display;
			public IntPtr window;
			public IntPtr root;
			public IntPtr subwindow;
			public IntPtr time;
			public int x, y, x_root, y_root;
			public int state;
			public int detail;
			public int same_screen;
		}

		[DllImport( "libX11" )]
		private static extern IntPtr XOpenDisplay( IntPtr name );

		[DllImport( "libX11" )]
		private static extern int XCloseDisplay( IntPtr display );

		[DllImport( "libX11" )]
		private static extern IntPtr XDefaultRootWindow( IntPtr display );

		[DllImport( "libX11" )]
		private static extern IntPtr XInternAtom( IntPtr display, string name, bool onlyIfExists );

		[DllImport( "libX11" )]
		private static extern byte XKeysymToKeycode( IntPtr display, IntPtr keysym );

		[DllImport( "libX11" )]
		private static extern int XChangeProperty( IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int count );

		[DllImport( "libX11" )]
		private static extern int XSendEvent( IntPtr display, IntPtr window, bool propagate, IntPtr eventMask, ref XInputEvent e );

		[DllImport( "libX11" )]
		private static extern int XSync( IntPtr display, bool discard );

		// Lets the windows lay out, paint and handle input for a while.
		public static void Pump( int milliseconds = 0 )
		{
			DateTime end = DateTime.Now.AddMilliseconds( milliseconds );

			do
			{
				for ( int i = 0; i < 5; i++ )
					Application.DoEvents();

				if ( milliseconds > 0 )
					System.Threading.Thread.Sleep( 10 );
			}
			while ( DateTime.Now < end );
		}

		// Moves the pointer to the point of the control.
		public static void MoveTo( Control control, Point point )
		{
			Cursor.Position = control.PointToScreen( point );
			Pump( 50 );
		}

		// Makes the form the active window, or no window for null, and lets Mono see it.
		public static void Activate( Form form )
		{
			Send( display =>
			{
				IntPtr window = form == null ? IntPtr.Zero : form.Handle;
				const int XA_WINDOW = 33, PropModeReplace = 0;
				XChangeProperty( display, XDefaultRootWindow( display ), XInternAtom( display, "_NET_ACTIVE_WINDOW", false ), (IntPtr)XA_WINDOW, 32, PropModeReplace, ref window, 1 );
			} );
		}

		// Presses (down) or releases the key in the window that has Mono's focus, with Ctrl and
		// Shift held as given. A key of Ctrl or Shift itself changes what Mono takes as held.
		public static void Key( Control window, Keys key, bool down, Keys modifiers = Keys.None )
		{
			int keysym;
			switch ( key )
			{
				case Keys.ControlKey: keysym = 0xffe3; break;
				case Keys.ShiftKey: keysym = 0xffe1; break;
				case Keys.Tab: keysym = 0xff09; break;
				case Keys.Escape: keysym = 0xff1b; break;
				case Keys.Right: keysym = 0xff53; break;
				default: throw new ArgumentException( key.ToString() );
			}

			int state = ( ( modifiers & Keys.Control ) != 0 ? ControlMask : 0 ) | ( ( modifiers & Keys.Shift ) != 0 ? ShiftMask : 0 );

			Send( display =>
			{
				XInputEvent e = NewEvent( display, window, down ? KeyPress : KeyRelease, Point.Empty, state );
				e.detail = XKeysymToKeycode( display, (IntPtr)keysym );
				XSendEvent( display, window.Handle, false, IntPtr.Zero, ref e );
			} );
		}

		// Moves the pointer to the point of the window and clicks the left button there, once or
		// twice in a row.
		public static void Click( Control window, Point point, int clicks = 1 )
		{
			MoveTo( window, point );
			Send( display =>
			{
				for ( int i = 0; i < clicks; i++ )
				{
					SendButton( display, window, point, true );
					SendButton( display, window, point, false );
				}
			} );
		}

		// Presses (down) or releases the left button at the point of the window, where the pointer is.
		public static void Button( Control window, Point point, bool down )
		{
			Send( display => SendButton( display, window, point, down ) );
		}

		private static void SendButton( IntPtr display, Control window, Point point, bool down )
		{
			XInputEvent e = NewEvent( display, window, down ? ButtonPress : ButtonRelease, point, down ? 0 : Button1Mask );
			e.detail = 1;
			XSendEvent( display, window.Handle, false, IntPtr.Zero, ref e );
		}

		private static XInputEvent NewEvent( IntPtr display, Control window, int type, Point point, int state )
		{
			Point screen = window.PointToScreen( point );
			return new XInputEvent
			{
				type = type,
				send_event = 1,
				display = display,
				window = window.Handle,
				root = XDefaultRootWindow( display ),
				time = (IntPtr)Environment.TickCount,
				x = point.X,
				y = point.Y,
				x_root = screen.X,
				y_root = screen.Y,
				state = state,
				same_screen = 1,
			};
		}

		// Runs the requests on a connection of its own, waits until the server has handled them,
		// and lets Mono take the events that follow.
		private static void Send( Action<IntPtr> requests )
		{
			IntPtr display = XOpenDisplay( IntPtr.Zero );
			try
			{
				requests( display );
				XSync( display, false );
			}
			finally
			{
				XCloseDisplay( display );
			}

			for ( int i = 0; i < 5; i++ )
			{
				System.Threading.Thread.Sleep( 20 );
				Application.DoEvents();
			}
		}
	}
}
