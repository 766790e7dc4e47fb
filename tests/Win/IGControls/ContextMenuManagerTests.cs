/*
 * Tests ContextMenuManager end to end on a button on a shown form. The tests build the item tree,
 * apply it to the control, show it by a right-click or by a call, and check the events, settings,
 * styles, painted pixels and shown items. RightClick shows the button's ContextMenu at a point and
 * returns the manager's drop-down strip, which a test inspects and then closes. The form is
 * disposed after each test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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
			// The strip that is actually drawn is reached through the manager's ContextMenu.
			return manager.ContextMenu.dropDown;
		}

		private static Bitmap Paint( Control control )
		{
			// Renders the control off-screen, so single pixels can be read back.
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
			// The Click handler records its sender, so the test can check that the sender is the
			// item.
			ContextMenuItem open = manager.MenuItems.Add( "Open", delegate( object sender, EventArgs e ) { seen.Add( sender ); } );
			manager.MenuItems.AddSeparator();
			// The separator before this item gives item 1 empty text. More holds a submenu with
			// one item.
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
			Assert.Equal( new object[] { "Popup", "Collapse", open }, seen );

			// Shown by a call, the menu collapses once, when it closes.
			manager.Show( this.button, new Point( 5, 5 ) );
			// Only Popup is added while the menu is open. Collapse comes when the menu closes.
			Assert.Equal( 4, seen.Count );
			manager.ContextMenu.dropDown.Close();
			Assert.Equal( new object[] { "Popup", "Collapse", open, "Popup", "Collapse" }, seen );

			// The tree and the shown menu stay in step.
			Assert.Same( manager, more.Manager );
			// After index 0 is removed, More moves from index 2 to index 1.
			manager.MenuItems.RemoveAt( 0 );
			Assert.Equal( 2, manager.ContextMenu.MenuItems.Count );
			Assert.Null( open.Owner );
			Assert.Equal( 1, manager.MenuItems.IndexOf( more ) );
			// Clearing the tree also empties the shown menu and detaches More from the manager.
			manager.MenuItems.Clear();
			Assert.Empty( manager.ContextMenu.MenuItems );
			Assert.Null( more.Manager );

			manager.RemoveFromControlIfNeeded( this.button );
			Assert.Null( this.button.ContextMenu );
		}

		[Fact]
		public void SettingsAreValidatedAndResolvedFromTheStyle()
		{
			ContextMenuManager manager = new ContextMenuManager();
			// A negative width is rejected, and a valid size is passed on to the shown menu.
			Assert.Throws<ArgumentOutOfRangeException>( () => manager.ImageSize = new Size( -1, 16 ) );
			manager.ImageSize = new Size( 24, 24 );
			Assert.Equal( new Size( 24, 24 ), manager.ContextMenu.ImageSize );

			// While HighlightDisableItems is left at its default, the resolved value follows the
			// style: False for Office2007 and True for Office2003. An explicit value overrides the
			// style.
			manager.Style = MenuStyle.Office2007;
			Assert.Equal( DefaultableBoolean.False, manager.HighlightDisableItemsResolved );
			manager.Style = MenuStyle.Office2003;
			Assert.Equal( DefaultableBoolean.True, manager.HighlightDisableItemsResolved );
			manager.HighlightDisableItems = DefaultableBoolean.False;
			Assert.Equal( DefaultableBoolean.False, manager.HighlightDisableItemsResolved );

			// 7 is not a defined RightToLeft value, so the setter throws.
			Assert.Throws<InvalidEnumArgumentException>( () => manager.RightToLeft = (RightToLeft)7 );
			manager.RightToLeft = RightToLeft.Yes;
			Assert.True( manager.IsRightToLeft );
		}

		[Fact]
		public void DrawnStylePaintsThroughTheRendererWithTheManagersStyle()
		{
			ContextMenuManager manager = new ContextMenuManager { Style = MenuStyle.Standard };
			manager.MenuItems.Add( "Open", null );
			manager.ApplyToControl( this.button );

			ContextMenuStrip dropDown = this.RightClick( manager );
			Assert.Equal( MenuStyle.Standard, ( (ContextMenuManagerToolStripRenderer)dropDown.Renderer ).Style );
			// The pixel sampled near the bottom edge, at mid-width, must be SystemColors.Control
			// under the Standard style.
			using ( Bitmap bitmap = Paint( dropDown ) )
				Assert.Equal( SystemColors.Control.ToArgb(), bitmap.GetPixel( dropDown.Width / 2, dropDown.Height - 3 ).ToArgb() );
			dropDown.Close();

			// System shows the platform's menu.
			manager.Style = MenuStyle.System;
			bool collapsed = false;
			manager.Collapse += delegate { collapsed = true; };
			// Under the System style the drawn strip stays hidden, yet closing the menu still
			// raises Collapse.
			NativeMenu.ShowAndClose( this.button, new Point( 5, 5 ) );
			Assert.True( collapsed );
			Assert.False( manager.ContextMenu.dropDown.Visible );
			Assert.Single( manager.ContextMenu.MenuItems );
		}

		[Fact]
		public void OwnerStyledColoursComeFromTheHandlers()
		{
			ContextMenuManager manager = new ContextMenuManager { Style = MenuStyle.OwnerStyled };
			manager.MenuItems.Add( "Open", null );
			manager.MenuItems.Add( "Close", null );
			// The menu-wide handler sets the background to Lime only where BackColor is still
			// unset.
			manager.ResolveOwnerStyledMenuAppearance += delegate( object sender, IGMenuResolveAppearanceEventArgs e )
			{
				AppearanceData appearance = e.Appearance;
				if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					appearance.BackColor = Color.Lime;
				e.Appearance = appearance;
			};
			// The item handler colours only item 0 Yellow, so item 1 shows the menu's Lime.
			manager.ResolveOwnerStyledMenuItemAppearance += delegate( object sender, IGMenuItemResolveAppearanceEventArgs e )
			{
				AppearanceData appearance = e.Appearance;
				if ( e.Index == 0 )
					appearance.BackColor = Color.Yellow;
				e.Appearance = appearance;
			};
			manager.ApplyToControl( this.button );

			ContextMenuStrip dropDown = this.RightClick( manager );
			using ( Bitmap bitmap = Paint( dropDown ) )
			{
				Rectangle first = dropDown.Items[ 0 ].Bounds;
				Rectangle second = dropDown.Items[ 1 ].Bounds;
				// Each pixel is taken 8 pixels in from the item's right edge, at its vertical
				// middle.
				Assert.Equal( Color.Yellow.ToArgb(), bitmap.GetPixel( first.Right - 8, first.Top + first.Height / 2 ).ToArgb() );
				Assert.Equal( Color.Lime.ToArgb(), bitmap.GetPixel( second.Right - 8, second.Top + second.Height / 2 ).ToArgb() );
			}
			dropDown.Close();
		}

		[Fact]
		public void ShortcutsImagesAndDisplayStylesReachTheShownItems()
		{
			// GetShortcutKeys turns a menu Shortcut into Keys flags. Digit 1 becomes D1 and Del
			// becomes Delete, each combined with its modifiers.
			Assert.Equal( Keys.A | Keys.Shift | Keys.Control, ContextMenuManager.GetShortcutKeys( Shortcut.CtrlShiftA ) );
			Assert.Equal( Keys.D1 | Keys.Alt, ContextMenuManager.GetShortcutKeys( Shortcut.Alt1 ) );
			Assert.Equal( Keys.Delete | Keys.Shift, ContextMenuManager.GetShortcutKeys( Shortcut.ShiftDel ) );
			Assert.Equal( MenuStyle.WindowsVistaToolbar, ContextMenuManager.DisplayStyleToMenuStyle( EmbeddableElementDisplayStyle.WindowsVista ) );
			Assert.Equal( MenuStyle.System, ContextMenuManager.DisplayStyleToMenuStyle( EmbeddableElementDisplayStyle.Default ) );

			ContextMenuManager manager = new ContextMenuManager { ShowShortcuts = true, ImageList = new ImageList() };
			// The image list holds only one image, so ImageIndex 1 on Plain points past its end,
			// and GetImage gives null for that item.
			manager.ImageList.Images.Add( new Bitmap( 16, 16 ) );
			ContextMenuItem bold = manager.MenuItems.Add( "Bold", null );
			bold.Shortcut = Shortcut.CtrlB;
			bold.ImageIndex = 0;
			ContextMenuItem plain = manager.MenuItems.Add( "Plain", null );
			plain.ImageIndex = 1;
			manager.ApplyToControl( this.button );
			// ApplyToControl gave the button a WinForms ContextMenu. The form has no MainMenu, and
			// the button is not a ToolBar.
			Assert.True( ContextMenuManager.HasWindowsFormsContextMenu( this.button ) );
			Assert.False( ContextMenuManager.HasWindowsFormsMainMenu( this.form ) );
			Assert.False( ContextMenuManager.IsWindowsFormsToolBar( this.button ) );

			ContextMenuStrip dropDown = this.RightClick( manager );
			Assert.Equal( Keys.Control | Keys.B, ( (ToolStripMenuItem)dropDown.Items[ 0 ] ).ShortcutKeys );
			Assert.Equal( "Ctrl+B", ContextMenuManager.GetShortcutKeyDisplayString( dropDown.Items[ 0 ] ) );
			// Plain has no shortcut, so its display string is empty.
			Assert.Equal( string.Empty, ContextMenuManager.GetShortcutKeyDisplayString( dropDown.Items[ 1 ] ) );
			Assert.NotNull( manager.GetImage( dropDown.Items[ 0 ] ) );
			Assert.Null( manager.GetImage( dropDown.Items[ 1 ] ) );
			// GetItemIndex gives the item's position in its menu.
			Assert.Equal( 1, ContextMenuManager.GetItemIndex( dropDown.Items[ 1 ] ) );
			dropDown.Close();
		}
	}
}
