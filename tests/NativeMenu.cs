using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
	// The platform's menu is modal under Mono, and nothing a test can send closes it; it is closed
	// from a timer through Mono's own ContextMenu.Hide, as a click outside it would.
	internal static class NativeMenu
	{
		public static void ShowAndClose( Control control, Point point )
		{
			ContextMenu menu = control.ContextMenu;
			MethodInfo hide = typeof( ContextMenu ).GetMethod( "Hide", BindingFlags.NonPublic | BindingFlags.Instance );
			using ( new System.Threading.Timer( delegate { control.BeginInvoke( (MethodInvoker)delegate { hide.Invoke( menu, null ); } ); }, null, 300, Timeout.Infinite ) )
				menu.Show( control, point );
		}
	}
}
