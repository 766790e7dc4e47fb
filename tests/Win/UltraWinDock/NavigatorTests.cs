using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace Tests.Win.UltraWinDock
{
	// An MDI host form with a left area of two panes, a bottom area of one and three MDI child
	// forms; the navigator's events are recorded.
	public class NavigatorTests : IDisposable
	{
		private Form form = new Form { IsMdiContainer = true, ClientSize = new Size( 640, 420 ) };
		private UltraDockManager manager = DockManagers.Create();
		private DockAreaPane left = new DockAreaPane( DockedLocation.DockedLeft );
		private DockAreaPane bottom = new DockAreaPane( DockedLocation.DockedBottom );
		private DockableControlPane solution, list, output;
		private List<Form> documents = new List<Form>();
		private List<string> events = new List<string>();

		public NavigatorTests()
		{
			this.left.Panes.Add( this.solution = new DockableControlPane( "solution", new TextBox { Multiline = true } ) { Text = "Solution" } );
			this.left.Panes.Add( this.list = new DockableControlPane( "list", new ListBox() ) { Text = "List" } );
			this.bottom.Panes.Add( this.output = new DockableControlPane( "output", new TextBox { Multiline = true } ) { Text = "Output" } );
			this.manager.DockAreas.Add( this.left );
			this.manager.DockAreas.Add( this.bottom );
			this.manager.HostControl = this.form;
			this.manager.BeforeNavigatorDisplayed += delegate { this.events.Add( "Before" ); };
			this.manager.InitializeNavigatorItem += delegate( object sender, NavigatorItemEventArgs e ) { this.events.Add( "Item " + e.Text ); };
			this.manager.InitializeNavigatorItemDescription += delegate( object sender, NavigatorItemEventArgs e ) { this.events.Add( "Description " + e.Text ); };
			this.manager.AfterNavigatorClosed += delegate { this.events.Add( "After" ); };
			this.form.Show();

			for ( int i = 1; i <= 3; i++ )
			{
				Form document = new Form { Text = "Document" + i, MdiParent = this.form };
				document.Show();
				this.documents.Add( document );
			}

			Desktop.Pump();
		}

		public void Dispose()
		{
			this.manager.Dispose();
			this.form.Dispose();
		}

		private static NavigatorForm Navigator()
		{
			foreach ( Form form in Application.OpenForms )
			{
				if ( form is NavigatorForm && form.Visible )
					return (NavigatorForm)form;
			}

			return null;
		}

		// Ctrl+Tab (Shift+Ctrl+Tab with shift) pressed in the host form, Ctrl kept down.
		private void PressCtrlTab( bool shift = false )
		{
			Keys modifiers = Keys.Control | ( shift ? Keys.Shift : Keys.None );
			Desktop.Key( this.form, Keys.ControlKey, true );
			if ( shift )
				Desktop.Key( this.form, Keys.ShiftKey, true, Keys.Control );

			Desktop.Key( this.form, Keys.Tab, true, modifiers );
			Desktop.Key( this.form, Keys.Tab, false, modifiers );
			if ( shift )
				Desktop.Key( this.form, Keys.ShiftKey, false, modifiers );
		}

		[Fact]
		public void ShowNavigatorListsThePanesAndMdiChildFormsAndActivatesTheChosenOne()
		{
			this.solution.Activate();
			this.manager.ShowNavigator();
			Desktop.Pump();

			NavigatorForm navigator = Navigator();
			Assert.Same( this.form, navigator.Owner );
			Assert.Equal( new[] { "Before", "Item Solution", "Item List", "Item Output", "Item Document1", "Item Document2", "Item Document3", "Description Solution" }, this.events );

			// With Ctrl held, Tab selects the second pane; releasing Ctrl chooses it.
			this.events.Clear();
			Desktop.Key( navigator, Keys.ControlKey, true );
			Desktop.Key( navigator, Keys.Tab, true, Keys.Control );
			Desktop.Key( navigator, Keys.ControlKey, false, Keys.Control );
			Assert.Equal( new[] { "Description List", "After" }, this.events );
			Assert.Same( this.list, this.manager.ActivePane );
			Assert.True( navigator.IsDisposed );

			// The arrow to the right selects the MDI child form of the same row.
			this.manager.ShowNavigator();
			Desktop.Pump();
			this.events.Clear();
			Desktop.Key( Navigator(), Keys.ControlKey, true );
			Desktop.Key( Navigator(), Keys.Right, true, Keys.Control );
			Desktop.Key( Navigator(), Keys.ControlKey, false, Keys.Control );
			Assert.Equal( new[] { "Description Document2", "After" }, this.events );
			Assert.Same( this.documents[ 1 ], this.form.ActiveMdiChild );
		}

		[Fact]
		public void CtrlTabShowsTheNavigatorWhileTheHostFormIsActiveAndTheSettingsEnableIt()
		{
			// The host form is not active yet.
			this.PressCtrlTab();
			Desktop.Key( this.form, Keys.ControlKey, false, Keys.Control );
			Assert.Empty( this.events );

			// Ctrl+Tab moves the selection on from the active pane, Shift+Ctrl+Tab back from it.
			Desktop.Activate( this.form );
			this.list.Activate();
			this.PressCtrlTab();
			Assert.NotNull( Navigator() );
			Assert.Equal( new[] { "Description List", "Description Output" }, this.events.GetRange( 7, 2 ) );
			Desktop.Key( Navigator(), Keys.ControlKey, false, Keys.Control );
			Assert.Same( this.output, this.manager.ActivePane );

			this.events.Clear();
			this.PressCtrlTab( true );
			Desktop.Key( Navigator(), Keys.ControlKey, false, Keys.Control );
			Assert.Equal( new[] { "Description Output", "Description List", "After" }, this.events.GetRange( 7, 3 ) );
			Assert.Same( this.list, this.manager.ActivePane );

			// Disabled, Ctrl+Tab shows nothing; ShowNavigator still does.
			this.events.Clear();
			this.manager.NavigatorSettings.Enabled = false;
			this.PressCtrlTab();
			Desktop.Key( this.form, Keys.ControlKey, false, Keys.Control );
			Assert.Empty( this.events );
			this.manager.ShowNavigator();
			Desktop.Pump();
			Assert.NotNull( Navigator() );
			Desktop.Key( Navigator(), Keys.Escape, true );

			// Once the host form is no longer active, Ctrl+Tab shows nothing.
			this.manager.NavigatorSettings.Enabled = true;
			Desktop.Activate( null );
			this.events.Clear();
			this.PressCtrlTab();
			Desktop.Key( this.form, Keys.ControlKey, false, Keys.Control );
			Assert.Empty( this.events );
		}

		[Fact]
		public void NothingShowsWhenBeforeNavigatorDisplayedIsCancelledOrTheNavigatorShowsAlready()
		{
			bool cancel = true;
			this.manager.BeforeNavigatorDisplayed += delegate( object sender, System.ComponentModel.CancelEventArgs e ) { e.Cancel = cancel; };
			this.manager.ShowNavigator();
			Desktop.Pump();
			Assert.Null( Navigator() );
			Assert.Equal( new[] { "Before" }, this.events );

			// A second call while the navigator shows does nothing.
			cancel = false;
			this.manager.ShowNavigator();
			this.manager.ShowNavigator();
			Desktop.Pump();
			Assert.Equal( 2, this.events.FindAll( e => e == "Before" ).Count );
			Assert.NotNull( Navigator() );
			Desktop.Key( Navigator(), Keys.Escape, true );
		}

		[Fact]
		public void EscapeClosesWithNothingChosenAndClickingAnItemChoosesIt()
		{
			this.list.Activate();
			this.manager.ShowNavigator();
			Desktop.Pump();
			Desktop.Key( Navigator(), Keys.Tab, true );
			Desktop.Key( Navigator(), Keys.Escape, true );
			Assert.Null( Navigator() );
			Assert.Equal( "After", this.events[ this.events.Count - 1 ] );
			Assert.Same( this.list, this.manager.ActivePane );

			// Without a description, the lists end the navigator: the first pane's item is at the
			// bottom left when each column holds one item.
			this.manager.NavigatorSettings.ItemDescriptionLocation = NavigatorItemDescriptionLocation.None;
			this.manager.NavigatorSettings.MaxItemsPerColumn = 1;
			this.manager.ShowNavigator();
			Desktop.Pump();
			NavigatorForm navigator = Navigator();
			Desktop.Click( navigator, new Point( 14, navigator.ClientSize.Height - 14 ) );
			Assert.Null( Navigator() );
			Assert.Same( this.solution, this.manager.ActivePane );
		}

		[Fact]
		public void TheNavigatorIsLaidOutAsItsSettingsResolve()
		{
			NavigatorSettings settings = this.manager.NavigatorSettings;
			settings.ItemDescriptionLocation = NavigatorItemDescriptionLocation.None;
			Size plain = this.ShowAndClose();

			// The preview goes beside the lists, the description below them, the header above.
			settings.IsPreviewVisible = Infragistics.Win.DefaultableBoolean.True;
			Size withPreview = this.ShowAndClose();
			Assert.True( withPreview.Width > plain.Width + 200 );
			settings.IsPreviewVisible = Infragistics.Win.DefaultableBoolean.False;

			settings.ItemDescriptionLocation = NavigatorItemDescriptionLocation.BelowLists;
			Size below = this.ShowAndClose();
			Assert.True( below.Height > plain.Height && below.Width == plain.Width );
			settings.ItemDescriptionLocation = NavigatorItemDescriptionLocation.HeaderAndFooter;
			Assert.True( this.ShowAndClose().Height > below.Height );
			settings.ItemDescriptionLocation = NavigatorItemDescriptionLocation.None;
			settings.IsItemIconVisibleInHeader = Infragistics.Win.DefaultableBoolean.True;
			Assert.True( this.ShowAndClose().Height > plain.Height );
			settings.IsItemIconVisibleInHeader = Infragistics.Win.DefaultableBoolean.False;

			// Columns of at most MaxItemsPerColumn items, as many as each list's maximum allows:
			// one item a column gives each list three columns side by side; one pane column makes the
			// pane list long.
			settings.MaxItemsPerColumn = 1;
			Size wide = this.ShowAndClose();
			Assert.True( wide.Width > 6 * 100 && wide.Height < plain.Height );
			settings.PaneListMaxColumns = 1;
			Size paneColumn = this.ShowAndClose();
			Assert.True( paneColumn.Width < wide.Width && paneColumn.Height == plain.Height );

			// A handler's text is the one laid out.
			this.manager.InitializeNavigatorItem += delegate( object sender, NavigatorItemEventArgs e ) { e.Text = e.Pane == this.output ? new string( 'W', 60 ) : e.Text; };
			Assert.True( this.ShowAndClose().Width > paneColumn.Width + 200 );
		}

		[Fact]
		public void TheNavigatorIsDrawnWithTheAppearancesOfItsSettings()
		{
			NavigatorSettings settings = this.manager.NavigatorSettings;
			settings.Appearance.BackColor = Color.LightYellow;
			settings.SelectedItemAppearance.BackColor = Color.DarkGreen;
			settings.IsItemIconVisibleInHeader = Infragistics.Win.DefaultableBoolean.True;
			settings.ItemDescriptionLocation = NavigatorItemDescriptionLocation.None;
			settings.MaxItemsPerColumn = 1;
			this.solution.Activate();
			this.manager.ShowNavigator();
			Desktop.Pump();

			// The navigator's back colour is its background's, not the header's; the selected item,
			// the first at the bottom left, has its own.
			NavigatorForm navigator = Navigator();
			using ( Bitmap bitmap = new Bitmap( navigator.Width, navigator.Height ) )
			{
				navigator.DrawToBitmap( bitmap, new Rectangle( Point.Empty, navigator.Size ) );
				Assert.Equal( SystemColors.ActiveCaption.ToArgb(), bitmap.GetPixel( 3, 3 ).ToArgb() );
				Assert.Equal( Color.LightYellow.ToArgb(), bitmap.GetPixel( 3, navigator.Height - 3 ).ToArgb() );
				Assert.Equal( Color.DarkGreen.ToArgb(), bitmap.GetPixel( 14, navigator.Height - 14 ).ToArgb() );
			}

			Desktop.Key( navigator, Keys.Escape, true );
		}

		private Size ShowAndClose()
		{
			this.manager.ShowNavigator();
			Desktop.Pump();
			NavigatorForm navigator = Navigator();
			Size size = navigator.ClientSize;
			Desktop.Key( navigator, Keys.Escape, true );
			return size;
		}
	}
}
