/*
 * Drives a dock manager through its layout behaviour on a real shown form. It covers placement
 * beside the client, closing and reshowing panes, XML save and load, floating and docking back,
 * maximizing and minimizing, size limits in a split group, repositioning, activation by focus, and
 * AllowDrop. The constructor builds and shows the layout and records the manager's activation and
 * toggle events, in order, in events. Each test starts from that shown state, and Dispose releases
 * the manager before the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace Tests.Win.UltraWinDock
{
	// A layout built as designer code would: a left area of two panes and a bottom area of one on a
	// shown form whose client area is a label.
	public class DockLayoutTests : IDisposable
	{
		private Form form = new Form { ClientSize = new Size( 640, 420 ) };
		private Label client = new Label { Dock = DockStyle.Fill };
		private TextBox solutionControl = new TextBox { Name = "solutionControl", Multiline = true };
		private ListBox listControl = new ListBox { Name = "listControl" };
		private Button outputControl = new Button { Name = "outputControl" };
		private UltraDockManager manager = DockManagers.Create();
		private DockAreaPane left = new DockAreaPane( DockedLocation.DockedLeft );
		private DockAreaPane bottom = new DockAreaPane( DockedLocation.DockedBottom );
		private DockableControlPane solution, list, output;
		/// <summary>
		/// Entries look like "Activate list" or "BeforeToggle solution", in the order the handlers
		/// ran.
		/// </summary>
		private List<string> events = new List<string>();

		public DockLayoutTests()
		{
			// The label fills the form, so its bounds show the space the dock areas leave over.
			this.form.Controls.Add( this.client );
			this.left.Panes.Add( this.solution = new DockableControlPane( "solution", this.solutionControl ) );
			this.left.Panes.Add( this.list = new DockableControlPane( "list", this.listControl ) );
			this.bottom.Panes.Add( this.output = new DockableControlPane( "output", this.outputControl ) );
			this.manager.DockAreas.Add( this.left );
			this.manager.DockAreas.Add( this.bottom );
			this.manager.HostControl = this.form;
			this.manager.PaneActivate += delegate( object sender, PaneEventArgs e ) { this.events.Add( "Activate " + e.Pane.Key ); };
			this.manager.PaneDeactivate += delegate( object sender, PaneEventArgs e ) { this.events.Add( "Deactivate " + e.Pane.Key ); };
			this.manager.BeforeToggleDockState += delegate( object sender, CancelablePaneEventArgs e ) { this.events.Add( "BeforeToggle " + e.Pane.Key ); };
			this.manager.AfterToggleDockState += delegate( object sender, PaneEventArgs e ) { this.events.Add( "AfterToggle " + e.Pane.Key ); };
			this.form.Show();
			Desktop.Pump();
		}

		public void Dispose()
		{
			this.manager.Dispose();
			this.form.Dispose();
		}

		private Form FloatingForm()
		{
			// Returns the first open form owned by the host, or null when no pane floats.
			foreach ( Form form in Application.OpenForms )
			{
				if ( form.Owner == this.form )
					return form;
			}

			return null;
		}

		[Fact]
		public void ALayoutBuiltFromDockAreasShowsItsControlsBesideTheClientAndKeepsThemWhenClosed()
		{
			Assert.Equal( new[] { this.solution, this.list, this.output }, new[] { this.manager.ControlPanes[ 0 ], this.manager.ControlPanes[ 1 ], this.manager.ControlPanes[ 2 ] } );
			Assert.True( DockManagers.IsShown( this.solutionControl ) && DockManagers.IsShown( this.listControl ) && DockManagers.IsShown( this.outputControl ) );
			Assert.Equal( this.solutionControl.Parent.ClientSize, this.solutionControl.Size );

			// The left area runs the whole height, the bottom one takes the rest of the width.
			Control leftWindow = this.left.Container;
			// With a 640 by 420 client area, the left area takes 100 pixels across the full
			// height. The client therefore starts at x = 100 and is 640 - 100 = 540 wide, and the
			// bottom area takes the 420 - 320 = 100 pixels under it.
			Assert.Equal( new Rectangle( 0, 0, 100, 420 ), leftWindow.Bounds );
			Assert.Equal( new Rectangle( 100, 0, 540, 320 ), this.client.Bounds );

			// Closing every pane of the area releases its window but none of the caller's controls.
			this.solution.Close();
			this.list.Close();
			Desktop.Pump();
			// With both of its panes closed, the left area has nothing to show and its window is
			// disposed, so the client regains the full 640 width.
			Assert.True( leftWindow.IsDisposed );
			Assert.False( this.solutionControl.IsDisposed || this.listControl.IsDisposed );
			Assert.False( this.solutionControl.Visible );
			Assert.Equal( new Rectangle( 0, 0, 640, 320 ), this.client.Bounds );

			// Showing list again brings its control back while solution stays closed.
			this.list.Show();
			Desktop.Pump();
			Assert.True( DockManagers.IsShown( this.listControl ) );
			Assert.False( this.solutionControl.Visible );
		}

		[Fact]
		public void LoadFromXmlRestoresTheSavedLayoutAndBindsTheHostsControls()
		{
			int initialized = 0;
			// Counts the panes initialized during the load; three means once for each pane in the
			// saved layout.
			this.manager.InitializePane += delegate { initialized++; };
			MemoryStream saved = new MemoryStream();
			this.manager.SaveAsXML( saved );

			this.solution.Close();
			// The closed and floating states differ from the saved layout, so the checks below
			// show that the load replaced them.
			this.output.Float();
			Desktop.Pump();

			saved.Position = 0;
			this.manager.LoadFromXML( saved );
			Desktop.Pump();

			Assert.Equal( 3, initialized );
			Assert.Equal( 3, this.manager.ControlPanes.Count );
			DockAreaPane area = this.manager.DockAreas[ 0 ];
			Assert.Equal( DockedLocation.DockedLeft, area.DockedLocation );
			Assert.Same( this.solutionControl, ( (DockableControlPane)area.Panes[ 0 ] ).Control );
			Assert.Equal( DockedLocation.DockedBottom, this.manager.ControlPanes[ 2 ].DockAreaPane.DockedLocation );
			Assert.True( DockManagers.IsShown( this.solutionControl ) && DockManagers.IsShown( this.listControl ) && DockManagers.IsShown( this.outputControl ) );
			// No floating window remains because output was docked at the bottom when the layout
			// was saved.
			Assert.Null( this.FloatingForm() );

			// A layout holding a type that no layout is made of is refused, and the live one stays.
			DockableControlPane list = this.manager.ControlPanes[ 1 ];
			// The Font in Tag is written into the saved XML. Tag is cleared after saving, so a
			// null Tag at the end shows the refused load applied nothing.
			list.Tag = new Font( "Arial", 9 );
			saved = new MemoryStream();
			this.manager.SaveAsXML( saved );
			saved.Position = 0;
			list.Tag = null;
			Assert.Throws<System.Runtime.Serialization.SerializationException>( () => this.manager.LoadFromXML( saved ) );
			Assert.Same( list, this.manager.ControlPanes[ 1 ] );
			Assert.Null( list.Tag );
		}

		[Fact]
		public void FloatingAndDockingBackKeepTheSizeOfEachState()
		{
			// The docked rectangle is recorded to show that docking back restores it exactly.
			Rectangle docked = this.solution.Element.Rect;
			this.solution.ToggleDockState();
			Desktop.Pump();
			Form floating = this.FloatingForm();
			Assert.Same( floating, this.solutionControl.FindForm() );
			Assert.True( DockManagers.IsShown( this.solutionControl ) );
			// Resizing the floating window resizes the floating area it holds.
			floating.Size = new Size( 420, 330 );
			Assert.Equal( new Size( 420, 330 ), this.solution.DockAreaPane.Size );

			this.solution.ToggleDockState();
			Desktop.Pump();
			Assert.Same( this.left, this.solution.Parent );
			Assert.Equal( docked, this.solution.Element.Rect );
			Assert.True( DockManagers.IsShown( this.solutionControl ) );

			this.solution.ToggleDockState();
			Desktop.Pump();
			Assert.Equal( new Size( 420, 330 ), this.FloatingForm().Size );
			// Only the first toggle raised Activate; every toggle raises its Before and After
			// pair.
			Assert.Equal( new[] { "BeforeToggle solution", "Activate solution", "AfterToggle solution", "BeforeToggle solution", "AfterToggle solution", "BeforeToggle solution", "AfterToggle solution" }, this.events );

			// A lone pane goes back to its own area; docked elsewhere, it leaves that area to no
			// pane, and the area goes.
			this.output.ToggleDockState();
			this.output.ToggleDockState();
			Assert.Same( this.bottom, this.output.Parent );
			this.output.ToggleDockState();
			this.output.Dock( DockedSide.Left );
			Assert.Same( this.left, this.output.Parent );
			Assert.False( this.manager.DockAreas.Contains( this.bottom ) );

			// Docking to the top makes a top area and ends the floating window that held solution.
			this.solution.Dock( DockedSide.Top );
			Desktop.Pump();
			Assert.Equal( DockedLocation.DockedTop, this.solution.DockAreaPane.DockedLocation );
			Assert.Null( this.FloatingForm() );
			Assert.True( DockManagers.IsShown( this.solutionControl ) && DockManagers.IsShown( this.outputControl ) );

			// Floating anew leaves the old floating area to no pane, and it goes.
			this.solution.Float();
			Assert.Equal( 4, this.manager.DockAreas.Count );
		}

		[Fact]
		public void MaximizingAndMinimizingAPaneLayItsGroupOutAgain()
		{
			// A pane given no room for its control keeps just these top and bottom margins.
			int captionAndBorders = this.list.ContentsMargins.Top + this.list.ContentsMargins.Bottom;

			this.solution.Maximized = true;
			Desktop.Pump();
			Assert.False( this.listControl.Visible );
			Assert.Equal( captionAndBorders, this.list.Element.Rect.Height );
			// Maximizing solution shrinks list to its margins and hides its control. Solution gets
			// the remaining 420 pixels less those margins and one splitter bar.
			Assert.Equal( 420 - captionAndBorders - this.manager.SplitterBarWidth, this.solution.Element.Rect.Height );
			Assert.True( DockManagers.IsShown( this.solutionControl ) );

			this.solution.Maximized = false;
			this.solution.Minimized = true;
			Desktop.Pump();
			// Minimized, solution keeps only its margins and its window is hidden, while list gets
			// the room.
			Assert.False( this.solutionControl.Parent.Visible );
			Assert.True( DockManagers.IsShown( this.listControl ) );
			Assert.Equal( this.solution.ContentsMargins.Top + this.solution.ContentsMargins.Bottom, this.solution.Element.Rect.Height );
		}

		[Fact]
		public void ASplitGroupHoldsEachPaneWithinItsMinimumAndMaximumSize()
		{
			int splitter = this.manager.SplitterBarWidth;

			// Solution asks for 300 and list for 30 under a 120 minimum, so list is held at 120
			// and solution takes the rest. With a 4-pixel splitter that would be 420 - 120 - 4 =
			// 296.
			this.solution.Size = new Size( 100, 300 );
			this.list.MinimumSize = new Size( 0, 120 );
			this.list.Size = new Size( 100, 30 );
			Desktop.Pump();
			Assert.Equal( 120, this.list.Element.Rect.Height );
			Assert.Equal( 420 - 120 - splitter, this.solution.Element.Rect.Height );

			this.list.MaximumSize = new Size( 100, 150 );
			// A request of 3000 is capped by the 150 maximum.
			this.list.Size = new Size( 100, 3000 );
			Desktop.Pump();
			Assert.Equal( 150, this.list.Element.Rect.Height );
			Assert.Equal( 420 - 150 - splitter, this.solution.Element.Rect.Height );

			// A dock area's size is held on its split axis only, so a minimum width leaves it as shown.
			this.left.MinimumSize = new Size( 150, 0 );
			this.left.Size = new Size( 100, 420 );
			Assert.Equal( new Size( 100, 420 ), this.left.Size );
			Assert.Equal( 100, this.left.Container.Width );
		}

		[Fact]
		public void RepositioningMovesAPaneAndItsControl()
		{
			// Index 0 places output first in the left area and moves its control's window into the
			// left container; the pane's id still finds the same pane.
			this.output.RepositionToGroup( this.left, 0 );
			Desktop.Pump();
			Assert.Equal( new DockablePaneBase[] { this.output, this.solution, this.list }, this.left.Panes.ToArray() );
			Assert.Same( this.left.Container, this.outputControl.Parent.Parent );
			Assert.Same( this.output, this.manager.PaneFromId( this.output.InternalId ) );

			// Prior and Next, forward and back within the group.
			this.output.RepositionToPane( this.list, PanePosition.Prior );
			Assert.Equal( new DockablePaneBase[] { this.solution, this.output, this.list }, this.left.Panes.ToArray() );
			this.output.RepositionToPane( this.list, PanePosition.Next );
			Assert.Equal( new DockablePaneBase[] { this.solution, this.list, this.output }, this.left.Panes.ToArray() );
			this.output.RepositionToPane( this.solution, PanePosition.Prior );
			Assert.Equal( new DockablePaneBase[] { this.output, this.solution, this.list }, this.left.Panes.ToArray() );
			Assert.Throws<NotSupportedException>( () => this.output.RepositionToPane( this.solution, PanePosition.Parent ) );
		}

		[Fact]
		public void EnteringAPanesControlMakesItTheActivePane()
		{
			this.form.Activate();
			this.listControl.Focus();
			Desktop.Pump();
			Assert.Same( this.list, this.manager.ActivePane );

			// Focus moving from list to solution deactivates list before activating solution, as
			// the recorded event order shows.
			this.solutionControl.Focus();
			Desktop.Pump();
			Assert.Same( this.solution, this.manager.ActivePane );
			Assert.Equal( new[] { "Activate list", "Deactivate list", "Activate solution" }, this.events );
		}

		[Fact]
		public void AllowDropReachesEveryDockWindowAndIsSaved()
		{
			// Drop targets need a single-threaded apartment.
			Exception error = null;
			// An assertion failing on this worker thread would not fail the test by itself, so the
			// exception is kept and checked on the test thread after Join.
			Thread thread = new Thread( delegate()
			{
				try
				{
					// Clearing AllowDrop on the manager clears it on both area containers and on
					// the pane's own window, and the saved layout keeps the cleared value.
					this.manager.AllowDrop = false;
					Assert.False( this.left.Container.AllowDrop || this.bottom.Container.AllowDrop || this.solutionControl.Parent.AllowDrop );

					UltraDockManager loaded = DockManagers.RoundTrip( this.manager );
					Assert.False( loaded.AllowDrop );
				}
				catch ( Exception e )
				{
					error = e;
				}
			} );
			thread.SetApartmentState( ApartmentState.STA );
			thread.Start();
			thread.Join();

			Assert.Null( error );
		}
	}
}
