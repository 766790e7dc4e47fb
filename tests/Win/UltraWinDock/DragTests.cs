using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace Tests.Win.UltraWinDock
{
	// A left area of two panes and a bottom area of one on a shown form, dragged with the mouse.
	public class DragTests : IDisposable
	{
		private Form form = new Form { ClientSize = new Size( 640, 420 ) };
		private UltraDockManager manager = DockManagers.Create();
		private DockAreaPane left = new DockAreaPane( DockedLocation.DockedLeft );
		private DockAreaPane bottom = new DockAreaPane( DockedLocation.DockedBottom );
		private DockableControlPane solution, classes, output;
		private List<string> events = new List<string>();

		public DragTests()
		{
			this.form.Controls.Add( new Label { Dock = DockStyle.Fill } );
			this.left.Panes.Add( this.solution = new DockableControlPane( "solution", new TextBox() ) { Text = "Solution" } );
			this.left.Panes.Add( this.classes = new DockableControlPane( "classes", new TextBox() ) { Text = "Classes" } );
			this.bottom.Panes.Add( this.output = new DockableControlPane( "output", new TextBox() ) { Text = "Output" } );
			this.manager.DockAreas.Add( this.left );
			this.manager.DockAreas.Add( this.bottom );
			this.manager.HostControl = this.form;
			this.manager.BeforeDockChangeStart += delegate( object sender, CancelablePaneEventArgs e ) { this.events.Add( "BeforeDockChangeStart " + e.Pane.Key ); };
			this.manager.AfterDockChange += delegate( object sender, PaneEventArgs e ) { this.events.Add( "AfterDockChange " + e.Pane.Key ); };
			this.manager.AfterSplitterDrag += delegate( object sender, PanesEventArgs e ) { this.events.Add( "AfterSplitterDrag" ); };
			this.form.Show();
			Desktop.Pump();
		}

		public void Dispose()
		{
			this.manager.Dispose();
			this.form.Dispose();
		}

		// A point on the pane's caption, in the client coordinates of the window that shows it.
		private static Point OnCaption( DockablePaneBase pane )
		{
			Rectangle caption = ( (DockControlBase)pane.DockAreaPane.Container ).FindPaneElement( pane ).ChildElements[ 0 ].Rect;
			return new Point( caption.X + 10, caption.Y + caption.Height / 2 );
		}

		// Presses the left button at the point of the window (after the double click time, so that
		// it is no second click), moves the mouse to the points of the host form, and releases it
		// there.
		private void Drag( Control window, Point from, params Point[] to )
		{
			Desktop.Pump( SystemInformation.DoubleClickTime );
			Desktop.MoveTo( window, from );
			Desktop.Button( window, from, true );

			foreach ( Point point in to )
				Desktop.MoveTo( this.form, point );

			Desktop.Button( window, window.PointToClient( this.form.PointToScreen( to[ to.Length - 1 ] ) ), false );
			Desktop.Pump();
		}

		[Fact]
		public void ACaptionDraggedIntoTheClientAreaFloatsThePaneAndDraggedOntoAnEdgeDocksIt()
		{
			this.Drag( this.left.Container, OnCaption( this.solution ), new Point( 250, 100 ), new Point( 350, 150 ) );
			Assert.Equal( DockedState.Floating, this.solution.DockedState );
			Form floating = this.solution.Control.FindForm();
			Assert.Equal( this.form.PointToScreen( new Point( 350, 150 ) ), floating.Location );
			Assert.Equal( new[] { "BeforeDockChangeStart solution", "AfterDockChange solution" }, this.events );

			// Onto an edge of the host's client area it docks to that side, onto a docked area to its.
			this.Drag( this.solution.DockAreaPane.Container, OnCaption( this.solution ), new Point( 300, 100 ), new Point( 300, 3 ) );
			Assert.Equal( DockedLocation.DockedTop, this.solution.DockAreaPane.DockedLocation );
			Assert.True( floating.IsDisposed );
			this.Drag( this.solution.DockAreaPane.Container, OnCaption( this.solution ), new Point( 300, 100 ), new Point( 50, 300 ) );
			Assert.Same( this.left, this.solution.DockAreaPane );

			// Escape ends a drag with nothing moved.
			Desktop.Pump( SystemInformation.DoubleClickTime );
			Desktop.MoveTo( this.left.Container, OnCaption( this.classes ) );
			Desktop.Button( this.left.Container, OnCaption( this.classes ), true );
			Desktop.MoveTo( this.form, new Point( 350, 150 ) );
			Desktop.Key( this.form, Keys.Escape, true );
			Desktop.Button( this.left.Container, this.left.Container.PointToClient( this.form.PointToScreen( new Point( 350, 150 ) ) ), false );
			Desktop.Pump();
			Assert.Same( this.left, this.classes.DockAreaPane );
			Assert.Equal( "BeforeDockChangeStart classes", this.events[ this.events.Count - 1 ] );

			// A drag whose start is cancelled moves nothing, nor does one of a pane that may not be
			// dragged.
			CancelEventHandler cancel = delegate( object sender, CancelEventArgs e ) { e.Cancel = true; };
			this.manager.BeforeDockChangeStart += new EventHandler<CancelablePaneEventArgs>( cancel );
			this.Drag( this.bottom.Container, OnCaption( this.output ), new Point( 250, 100 ), new Point( 350, 150 ) );
			Assert.Same( this.bottom, this.output.DockAreaPane );
			this.manager.BeforeDockChangeStart -= new EventHandler<CancelablePaneEventArgs>( cancel );

			this.output.Settings.AllowDragging = DefaultableBoolean.False;
			int count = this.events.Count;
			this.Drag( this.bottom.Container, OnCaption( this.output ), new Point( 250, 100 ), new Point( 350, 150 ) );
			Assert.Same( this.bottom, this.output.DockAreaPane );
			Assert.Equal( count, this.events.Count );
		}

		[Fact]
		public void ADoubleClickOnACaptionFloatsThePaneAndOnItsFloatingCaptionDocksItBack()
		{
			Desktop.Click( this.bottom.Container, OnCaption( this.output ), 2 );
			Desktop.Pump();
			Assert.Equal( DockedState.Floating, this.output.DockedState );

			Desktop.Click( this.output.DockAreaPane.Container, OnCaption( this.output ), 2 );
			Desktop.Pump();
			Assert.Same( this.bottom, this.output.DockAreaPane );

			// A click on a sliding group's header selects and activates its pane, a double click
			// floats it.
			this.left.ChildPaneStyle = ChildPaneStyle.SlidingGroup;
			Desktop.Pump();
			Desktop.Click( this.left.Container, OnCaption( this.classes ) );
			Assert.Same( this.classes, this.left.SelectedTabPane );
			Assert.Same( this.classes, this.manager.ActivePane );
			Desktop.Pump();
			Desktop.Click( this.left.Container, OnCaption( this.classes ), 2 );
			Desktop.Pump();
			Assert.Equal( DockedState.Floating, this.classes.DockedState );
		}

		[Fact]
		public void DraggingADockAreasSplitterResizesTheAreaUpToWhatTheHostLeaves()
		{
			Control window = this.left.Container;
			Point bar = new Point( window.Width - this.manager.SplitterBarWidth / 2 - 1, 100 );

			this.Drag( window, bar, new Point( bar.X + 30, 100 ), new Point( bar.X + 60, 100 ) );
			Assert.Equal( 160, this.left.Container.Width );
			Assert.Equal( new[] { "AfterSplitterDrag" }, this.events );

			window = this.left.Container;
			bar.X += 60;
			this.Drag( window, bar, new Point( 400, 100 ), new Point( 639, 100 ) );
			Assert.Equal( this.form.ClientSize.Width, this.left.Container.Width );
		}
	}
}
