/*
 * Drives an UltraDockManager on a real shown form through simulated clicks, hovers and message
 * pumping, then checks tabs, flyouts and tooltips through the UI element tree and the form's child
 * controls. The constructor builds the shared layout and wires three handlers that append to one
 * log, so every assertion on that log depends on the order in which a test triggers events. Find
 * and Centre turn a matching element into a point to click or hover on. LeftTabArea and Flyout
 * look up controls the manager places on the form, and ToolTipText reads the manager's private
 * tooltip field by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabs;
using Xunit;

namespace Tests.Win.UltraWinDock
{
	// A left area of two panes and a bottom tab group of three on a shown form.
	public class TabsAndFlyoutsTests : IDisposable
	{
		private Form form = new Form { ClientSize = new Size( 640, 420 ) };
		private Label client = new Label { Dock = DockStyle.Fill };
		private UltraDockManager manager = DockManagers.Create();
		private DockAreaPane left = new DockAreaPane( DockedLocation.DockedLeft );
		private DockableGroupPane tabs = new DockableGroupPane( "tabs", ChildPaneStyle.TabGroup );
		private DockableControlPane solution, classes, output, errors, find;
		/// <summary>
		/// Handler calls in the order they fire; it starts empty in every test because xUnit builds
		/// a new instance for each one.
		/// </summary>
		private List<string> events = new List<string>();

		public TabsAndFlyoutsTests()
		{
			this.form.Controls.Add( this.client );
			this.left.Panes.Add( this.solution = new DockableControlPane( "solution", new TextBox() ) { Text = "Solution", ToolTipTab = "The solution" } );
			this.left.Panes.Add( this.classes = new DockableControlPane( "classes", new TextBox() ) { Text = "Classes" } );
			DockAreaPane bottom = new DockAreaPane( DockedLocation.DockedBottom );
			bottom.Panes.Add( this.tabs );
			this.tabs.Panes.Add( this.output = new DockableControlPane( "output", new TextBox() ) { Text = "Output" } );
			this.tabs.Panes.Add( this.errors = new DockableControlPane( "errors", new TextBox() ) { Text = "Errors" } );
			this.tabs.Panes.Add( this.find = new DockableControlPane( "find", new TextBox() ) { Text = "Find" } );
			this.manager.DockAreas.Add( this.left );
			this.manager.DockAreas.Add( bottom );
			this.manager.HostControl = this.form;
			this.manager.AfterHideFlyout += delegate( object sender, PaneEventArgs e ) { this.events.Add( "AfterHideFlyout " + e.Pane.Key ); };
			// Cancels a click only when its Before entry is the first in the log, so the first
			// close click in the tab test is refused and the second goes through; in the flyout
			// test two hide entries come first, so the pin click is never refused.
			this.manager.BeforePaneButtonClick += delegate( object sender, CancelablePaneButtonEventArgs e ) { this.events.Add( "Before " + e.Button ); e.Cancel = this.events.Count == 1; };
			this.manager.AfterPaneButtonClick += delegate( object sender, PaneButtonEventArgs e ) { this.events.Add( "After " + e.Button ); };
			this.form.Show();
			Desktop.Pump();
		}

		public void Dispose()
		{
			this.manager.Dispose();
			this.form.Dispose();
		}

		// The first element of the tree that matches.
		private static UIElement Find( UIElement element, Predicate<UIElement> match )
		{
			// Depth-first and pre-order: the element is tested before its children, and each
			// child's whole subtree before the next child, so the first match in that order wins;
			// null when nothing matches.
			if ( match( element ) )
				return element;

			foreach ( UIElement child in element.ChildElements )
			{
				UIElement found = Find( child, match );
				if ( found != null )
					return found;
			}

			return null;
		}

		private static Point Centre( UIElement element )
		{
			Rectangle rect = element.Rect;
			// Integer halves, so a Rect at (10, 20) sized 31 by 7 gives (25, 23).
			return new Point( rect.X + rect.Width / 2, rect.Y + rect.Height / 2 );
		}

		private UnpinnedTabArea LeftTabArea()
		{
			// The first UnpinnedTabArea placed directly on the form, or null; wherever the tests
			// call this, only left-side panes are unpinned.
			foreach ( Control control in this.form.Controls )
			{
				if ( control is UnpinnedTabArea )
					return (UnpinnedTabArea)control;
			}

			return null;
		}

		private AutoHideControl Flyout()
		{
			// Null until an AutoHideControl is on the form, which the first flyout assertion
			// allows for.
			foreach ( Control control in this.form.Controls )
			{
				if ( control is AutoHideControl )
					return (AutoHideControl)control;
			}

			return null;
		}

		private string ToolTipText()
		{
			Infragistics.Win.ToolTip toolTip = (Infragistics.Win.ToolTip)typeof( UltraDockManager ).GetField( "tooltip", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( this.manager );
			// A null field and a tooltip with null text both give null, which the tests read as no
			// tooltip shown.
			return toolTip == null ? null : toolTip.ToolTipText;
		}

		[Fact]
		public void ATabGroupShowsATabPerPaneWhoseClickShowsItsControlAndWhoseCloseButtonClosesIt()
		{
			DockControlBase window = (DockControlBase)this.tabs.DockAreaPane.Container;
			UIElement row = Find( window.MainUIElement, e => e is TabRowUIElement );
			Assert.Equal( 3, row.ChildElements.Count );
			// One tab per pane, and the row sits on the bottom edge of the window's client area.
			Assert.True( row.Rect.Bottom == window.ClientSize.Height && row.Rect.Height > 0 );

			Desktop.Click( window, Centre( Find( row, e => e.PrimaryContext == this.errors ) ) );
			Assert.Same( this.errors, this.tabs.SelectedTabPane );
			Assert.True( DockManagers.IsShown( this.errors.Control ) );
			Assert.False( this.output.Control.Visible || this.find.Control.Visible );

			// The close buttons are on the tabs when the group's settings say so.
			this.tabs.GroupSettings.CloseButtonLocation = CloseButtonLocation.Tab;
			Desktop.Pump();
			row = Find( window.MainUIElement, e => e is TabRowUIElement );
			// The row is found again after the pump, once the new setting has been laid out; the
			// close button is the first child of the errors tab.
			UIElement closeButton = Find( row, e => e.PrimaryContext == this.errors ).ChildElements[ 0 ];
			Desktop.Click( window, Centre( closeButton ) );
			// Refused by the constructor's Before handler, since its entry is the first in the
			// log.
			Assert.False( this.errors.Closed );

			Desktop.Click( window, Centre( closeButton ) );
			Assert.True( this.errors.Closed );
			// Two Before entries but only one After, because the refused click raises no After.
			Assert.Equal( new[] { "Before TabClose", "Before TabClose", "After TabClose" }, this.events );
			Desktop.Pump();
			Assert.Equal( 2, Find( window.MainUIElement, e => e is TabRowUIElement ).ChildElements.Count );

			// An unpinned pane has its tab in the unpinned tab area instead.
			this.find.Unpin();
			Desktop.Pump();
			// Two tabs remained after the close; unpinning find leaves only output in the row.
			Assert.Single( Find( window.MainUIElement, e => e is TabRowUIElement ).ChildElements );
		}

		[Fact]
		public void UnpinnedPanesHaveTabsThatFlyThemOutUntilTheMouseLeaves()
		{
			// Kept at 1 so the Pump waits below are enough for the hover switch and the later
			// hide.
			this.manager.AutoHideDelay = 1;
			this.solution.Unpin();
			Desktop.Pump();
			UnpinnedTabArea area = this.LeftTabArea();
			Point solutionTab = Centre( Find( area.MainUIElement, e => e is TabRowUIElement ).ChildElements[ 0 ] );

			// Captured by the handler, so changing it between clicks decides whether
			// BeforeShowFlyout refuses the flyout.
			bool cancel = true;
			this.manager.BeforeShowFlyout += delegate( object sender, CancelablePaneEventArgs e ) { e.Cancel = cancel; };
			Desktop.Click( area, solutionTab );
			// The flyout control may not exist yet, so null counts as not shown.
			Assert.False( this.Flyout() != null && this.Flyout().Visible );

			cancel = false;
			Desktop.Click( area, solutionTab );
			Assert.True( this.Flyout().Visible );
			Assert.True( DockManagers.IsShown( this.solution.Control ) );
			Assert.Same( this.solution, this.manager.ActivePane );

			// The area it came from lays out again without hiding it.
			this.classes.Text = "Types";
			Desktop.Pump();
			Assert.True( DockManagers.IsShown( this.solution.Control ) );

			this.classes.Unpin();
			Desktop.Pump();
			// With both of its panes unpinned, the left area has no container.
			Assert.Null( this.left.Container );
			UIElement row = Find( area.MainUIElement, e => e is TabRowUIElement );
			Assert.Equal( 2, row.ChildElements.Count );
			Point classesTab = Centre( row.ChildElements[ 1 ] );

			// Resting on another tab flies that one out in place of the first.
			Desktop.MoveTo( area, classesTab );
			Desktop.Pump( 300 );
			Assert.True( DockManagers.IsShown( this.classes.Control ) );
			// Only the hide of solution is logged; no pane button has been clicked yet, so the
			// Before handler has written nothing.
			Assert.False( this.solution.Control.Parent.Visible );
			Assert.Equal( new[] { "AfterHideFlyout solution" }, this.events );

			Desktop.MoveTo( this.form, new Point( 400, 100 ) );
			Desktop.Pump( 600 );
			Assert.False( this.Flyout().Visible );
			// Leaving both the tab and the flyout hides classes, which adds the second log entry.
			Assert.Equal( "AfterHideFlyout classes", this.events[ 1 ] );

			// The pin button of the flown-out caption puts the pane back in its area.
			Desktop.Click( area, solutionTab );
			DockControlBase flyout = this.Flyout();
			// Clicks the Pin caption button of the flyout that the tab click just filled with
			// solution.
			Desktop.Click( flyout, Centre( Find( flyout.MainUIElement, e => e is PaneCaptionButtonUIElement && ( (PaneCaptionButtonUIElement)e ).Button == PaneButton.Pin ) ) );
			Assert.Same( this.left, this.solution.Parent );
			Assert.False( flyout.Visible );
			Desktop.Pump();
			Assert.True( DockManagers.IsShown( this.solution.Control ) );
			// The control's grandparent is the left area's window again, so the pane is docked
			// rather than flown out.
			Assert.Same( this.left.Container, this.solution.Control.Parent.Parent );
		}

		[Fact]
		public void TooltipsShowOneAtATimeWhileTheMouseRestsOnATabOrAHeader()
		{
			Desktop.Activate( this.form );
			this.solution.Unpin();
			Desktop.Pump();
			UnpinnedTabArea area = this.LeftTabArea();
			Point solutionTab = Centre( Find( area.MainUIElement, e => e.PrimaryContext == this.solution ) );
			Desktop.MoveTo( area, solutionTab );
			// Waits past the system hover time; the text comes from the pane's ToolTipTab.
			Desktop.Pump( SystemInformation.MouseHoverTime + 300 );
			Assert.Equal( "The solution", this.ToolTipText() );

			// A sliding group's header whose text is cut shows that text until the mouse leaves it.
			this.tabs.ChildPaneStyle = ChildPaneStyle.SlidingGroup;
			// The run of 'x' makes the caption longer than any header can show, so it is cut.
			this.errors.Text = "A caption much too long to be shown whole in the header of the pane, " + new string( 'x', 100 );
			Desktop.Pump();
			DockControlBase window = (DockControlBase)this.tabs.DockAreaPane.Container;
			// Hovers the sliding group element whose pane context is errors.
			Desktop.MoveTo( window, Centre( Find( window.MainUIElement, e => e is PaneSlidingGroupUIElement && e.GetContext( typeof( DockablePaneBase ) ) == this.errors ) ) );
			Desktop.Pump( SystemInformation.MouseHoverTime + 300 );
			Assert.Equal( this.errors.Text, this.ToolTipText() );

			Desktop.MoveTo( this.form, new Point( 400, 100 ) );
			// Moving off the header removes the tooltip at once, with no pump in between.
			Assert.Null( this.ToolTipText() );

			this.manager.ShowToolTips = false;
			Desktop.MoveTo( area, solutionTab );
			Desktop.Pump( SystemInformation.MouseHoverTime + 300 );
			// With ShowToolTips off, resting on the same tab for the same time gives no tooltip.
			Assert.Null( this.ToolTipText() );
		}
	}
}
