using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Xunit;

namespace Tests.Win.IGControls
{
	public class ContextMenuManagerTests : IDisposable
	{
		private Form form = new Form();
		private Button button = new Button();

		public ContextMenuManagerTests()
		{
			this.form.Controls.Add( this.button );
			this.form.Show();
		}

		public void Dispose()
		{
			this.form.Dispose();
		}

		// Shows the menu the way a right-click on the button does and returns the drawn drop-down.
		private ContextMenuStrip RightClick( ContextMenuManager manager )
		{
			this.button.ContextMenu.Show( this.button, new Point( 5, 5 ) );
			return manager.ContextMenu.dropDown;
		}

		private static Bitmap Paint( Control control )
		{
			Bitmap bitmap = new Bitmap( control.Width, control.Height );
			control.DrawToBitmap( bitmap, new Rectangle( Point.Empty, control.Size ) );
			return bitmap;
		}

		[Fact]
		public void MenuTreeOnAControlRaisesPopupClickAndCollapse()
		{
			List<object> seen = new List<object>();
			ContextMenuManager manager = new ContextMenuManager();
			manager.Popup += delegate { seen.Add( "Popup" ); };
			manager.Collapse += delegate { seen.Add( "Collapse" ); };
			ContextMenuItem open = manager.MenuItems.Add( "Open", delegate( object sender, EventArgs e ) { seen.Add( sender ); } );
			manager.MenuItems.AddSeparator();
			ContextMenuItem more = manager.MenuItems.Add( "More", null );
			more.MenuItems.Add( "Sub", null );
			manager.ApplyToControl( this.button );

			ContextMenuStrip dropDown = this.RightClick( manager );
			Assert.Equal( new object[] { "Popup" }, seen );
			Assert.Equal( new[] { "Open", "", "More" }, new[] { dropDown.Items[ 0 ].Text, dropDown.Items[ 1 ].Text, dropDown.Items[ 2 ].Text } );
			Assert.IsType<ToolStripSeparator>( dropDown.Items[ 1 ], false );
			Assert.Equal( "Sub", ( (ToolStripMenuItem)dropDown.Items[ 2 ] ).DropDownItems[ 0 ].Text );

			// Clicking closes the menu first, then raises the item's Click with the item as sender.
			dropDown.Items[ 0 ].PerformClick();
			Assert.Equal( "Collapse", seen[ 1 ] );
			Assert.Same( open, seen[ seen.Count - 1 ] );

			// The tree and the shown menu stay in step.
			Assert.Same( manager, more.Manager );
			manager.MenuItems.RemoveAt( 0 );
			Assert.Equal( 2, manager.ContextMenu.MenuItems.Count );
			Assert.Null( open.Owner );
			Assert.Equal( 1, manager.MenuItems.IndexOf( more ) );
			manager.MenuItems.Clear();
			Assert.Equal( 0, manager.ContextMenu.MenuItems.Count );
			Assert.Null( more.Manager );

			manager.RemoveFromControlIfNeeded( this.button );
			Assert.Null( this.button.ContextMenu );
		}
	}
}
