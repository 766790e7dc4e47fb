/*
 * Checks how a dock manager on an MDI host turns panes into MDI child forms and back, what its
 * pane context menu offers and does for floating and MDI child panes, and how Alt with a caption's
 * mnemonic activates a pane. The constructor builds the layout without showing the host, so each
 * test chooses whether to show it first, using ShowHost. RightClick and RightClickCaption open the
 * manager's menu at a point, and Texts reads its item texts. FloatingForm finds a floating window
 * as any open form owned by the host.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace Tests.Win.UltraWinDock
{
	// An MDI host form: a left area holding a sliding group of two panes, and a bottom area of one.
	public class MdiChildMenuMnemonicTests : IDisposable
	{
		/// <summary>
		/// The Windows message sent for a character typed while Alt is held.
		/// </summary>
		private const int WM_SYSCHAR = 0x106;

		private Form host = new Form { IsMdiContainer = true, ClientSize = new Size( 640, 420 ) };
		private TextBox outputControl = new TextBox { Name = "outputControl", Multiline = true };
		private ListBox solutionControl = new ListBox { Name = "solutionControl" };
		private Label documentControl = new Label { Name = "documentControl", BackColor = Color.White };
		private UltraDockManager manager = DockManagers.Create();
		private DockAreaPane left = new DockAreaPane( DockedLocation.DockedLeft );
		private DockAreaPane bottom = new DockAreaPane( DockedLocation.DockedBottom );
		/// <summary>
		/// Holds output and solution together in the left area; their captions carry the mnemonics
		/// O and S.
		/// </summary>
		private DockableGroupPane sliding = new DockableGroupPane( "sliding", ChildPaneStyle.SlidingGroup );
		private DockableControlPane output, solution, document;

		public MdiChildMenuMnemonicTests()
		{
			this.sliding.Panes.Add( this.output = new DockableControlPane( "output", this.outputControl ) { Text = "&Output" } );
			this.sliding.Panes.Add( this.solution = new DockableControlPane( "solution", this.solutionControl ) { Text = "&Solution" } );
			this.left.Panes.Add( this.sliding );
			this.bottom.Panes.Add( this.document = new DockableControlPane( "document", this.documentControl ) { Text = "Document" } );
			this.manager.DockAreas.Add( this.left );
			this.manager.DockAreas.Add( this.bottom );
			this.manager.HostControl = this.host;
		}

		public void Dispose()
		{
			this.manager.Dispose();
			this.host.Dispose();
		}

		private void ShowHost()
		{
			this.host.Show();
			Desktop.Pump();
		}

		// Right-clicks the control at the point, in its client coordinates, and returns the drawn menu.
		private ContextMenuStrip RightClick( Control control, Point point )
		{
			// The point is in the control's client coordinates. The cursor goes to its screen
			// equivalent, and the returned strip is the manager's own drop-down, not the control's
			// menu.
			Cursor.Position = control.PointToScreen( point );
			control.ContextMenu.Show( control, point );
			return this.manager.ContextMenu.ContextMenu.dropDown;
		}

		private ContextMenuStrip RightClickCaption( DockableControlPane pane )
		{
			Rectangle caption = pane.Element.captionElement.Rect;
			// Aims 10 pixels in from the caption's left edge at its vertical middle: a caption at
			// top 4 with height 18 gives y = 4 + 9 = 13.
			return this.RightClick( pane.Element.Control, new Point( caption.Left + 10, caption.Top + caption.Height / 2 ) );
		}

		private static string[] Texts( ContextMenuStrip menu )
		{
			string[] texts = new string[ menu.Items.Count ];
			for ( int i = 0; i < texts.Length; i++ )
				texts[ i ] = menu.Items[ i ].Text;
			return texts;
		}

		private Form FloatingForm()
		{
			foreach ( Form form in Application.OpenForms )
			{
				if ( form.Owner == this.host )
					return form;
			}

			return null;
		}

		[Fact]
		public void AnMdiChildPaneShowsItsControlInAnMdiChildFormAndGoesBack()
		{
			// Made an MDI child before the host shows, the form waits for the host.
			this.document.IsMdiChild = true;
			// Setting IsMdiChild at once makes exactly one child form, parented to the host and
			// holding the control.
			MdiChildFormBase child = (MdiChildFormBase)Assert.Single( this.manager.MdiChildForms );
			Assert.Same( this.host, child.MdiParent );
			Assert.Same( this.document, child.Pane );
			Assert.Same( child, this.documentControl.Parent );
			Desktop.Pump();
			Assert.False( child.Visible );
			// The bottom area has no docked pane left, so it has no container window.
			Assert.Null( this.bottom.Container );

			this.ShowHost();
			Assert.True( child.Visible && this.documentControl.Visible );
			// The form's caption comes from the pane's Text.
			Assert.Equal( "Document", child.Text );
			Assert.Equal( new Form[] { child }, this.host.MdiChildren );

			this.document.IsMdiChild = false;
			Desktop.Pump();
			Assert.Empty( this.manager.MdiChildForms );
			Assert.True( child.IsDisposed );
			// Clearing IsMdiChild disposes the form and puts the control back in a docked window
			// inside the bottom area.
			Assert.IsType<DockableWindow>( this.documentControl.Parent );
			Assert.Same( this.bottom.Container, this.documentControl.Parent.Parent );
			Assert.True( this.documentControl.Visible );

			// Closing the form closes the pane and spares its control.
			this.document.IsMdiChild = true;
			Desktop.Pump();
			child = (MdiChildFormBase)Assert.Single( this.manager.MdiChildForms );
			child.Close();
			Desktop.Pump();
			Assert.True( this.document.Closed );
			Assert.True( child.IsDisposed );
			Assert.Empty( this.manager.MdiChildForms );
			Assert.False( this.documentControl.IsDisposed );
		}

		[Fact]
		public void APaneMadeAnMdiChildAfterTheHostShowsShowsItsControlBesideItsDockedSibling()
		{
			this.ShowHost();
			this.output.IsMdiChild = true;
			Desktop.Pump();
			MdiChildFormBase child = (MdiChildFormBase)Assert.Single( this.manager.MdiChildForms );
			// The MDI child takes output out of the sliding group while solution stays shown in
			// the left area.
			Assert.Same( child, this.outputControl.Parent );
			Assert.True( child.Visible && this.outputControl.Visible );
			Assert.True( DockManagers.IsShown( this.solutionControl ) );

			this.output.IsMdiChild = false;
			Desktop.Pump();
			Assert.IsType<DockableWindow>( this.outputControl.Parent );
			// Once output is back in the group, either control may be the one shown, so only one
			// of them is required.
			Assert.True( DockManagers.IsShown( this.solutionControl ) || DockManagers.IsShown( this.outputControl ) );
		}

		[Fact]
		public void AFloatingCaptionAndAnMdiChildFormShowTheDefaultMenuAndItsItemsAct()
		{
			this.ShowHost();
			this.document.ToggleDockState();
			Desktop.Pump();

			ContextMenuStrip menu = this.RightClickCaption( this.document );
			Assert.Equal( new[] { "Hide", "Floating", "Dockable" }, Texts( menu ) );
			// The middle item is checked while the pane floats; clicking it docks the pane back in
			// the bottom area.
			Assert.True( ( (ToolStripMenuItem)menu.Items[ 1 ] ).Checked );
			menu.Items[ 1 ].PerformClick();
			Desktop.Pump();
			Assert.Equal( DockedState.Docked, this.document.DockedState );
			Assert.Same( this.bottom.Container, this.documentControl.Parent.Parent );
			Assert.Null( this.FloatingForm() );

			// Floating again, its Dockable item makes it an MDI child; the form's Dockable item puts
			// it back in its floating window.
			this.document.ToggleDockState();
			Desktop.Pump();
			// The third item, Dockable, turns the floating pane into an MDI child and ends its
			// floating window.
			this.RightClickCaption( this.document ).Items[ 2 ].PerformClick();
			Desktop.Pump();
			MdiChildFormBase child = (MdiChildFormBase)Assert.Single( this.manager.MdiChildForms );
			Assert.Same( child, this.documentControl.Parent );
			Assert.Null( this.FloatingForm() );

			// A right-click anywhere in the child form's client area opens the same three-item
			// menu, and its Dockable item returns the pane to a floating window.
			menu = this.RightClick( child, new Point( 40, 40 ) );
			Assert.Equal( new[] { "Hide", "Floating", "Dockable" }, Texts( menu ) );
			menu.Items[ 2 ].PerformClick();
			Desktop.Pump();
			Assert.False( this.document.IsMdiChild );
			Assert.Same( this.FloatingForm(), this.documentControl.FindForm() );
			Assert.True( this.documentControl.Visible );
		}

		[Fact]
		public void AltAndACaptionsMnemonicActivatesThatPane()
		{
			this.ShowHost();

			// The platform hands Alt+letter on as WM_SYSCHAR to the focused control.
			Message message = Message.Create( this.outputControl.Handle, WM_SYSCHAR, (IntPtr)'s', IntPtr.Zero );
			Assert.True( this.outputControl.PreProcessMessage( ref message ) );
			Assert.Same( this.solution, this.manager.ActivePane );
			Assert.True( this.solution.IsSelectedTab );

			// No caption has Z as its mnemonic, so the message is left unhandled and the active
			// pane does not change.
			message = Message.Create( this.solutionControl.Handle, WM_SYSCHAR, (IntPtr)'z', IntPtr.Zero );
			Assert.False( this.solutionControl.PreProcessMessage( ref message ) );
			Assert.Same( this.solution, this.manager.ActivePane );
		}
	}
}
