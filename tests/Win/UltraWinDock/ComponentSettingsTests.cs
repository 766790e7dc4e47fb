/*
 * Saves, restores and clears a dock manager's layout in its component settings, and checks that
 * SaveSettings loads the layout when the host shows and saves it when the host closes. CreateHost
 * builds each manager on a fresh form and records it in managers, so Dispose can clear the shared
 * key and dispose every manager. Pane and SideOf look panes up by key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace Tests.Win.UltraWinDock
{
	// Managers made in code, with no Site, on forms with a left and a bottom area; each test keeps its
	// layouts in the component settings under a key of its own.
	public class ComponentSettingsTests : IDisposable
	{
		/// <summary>
		/// A fresh GUID per test instance keeps the stored layouts of separate tests apart; every
		/// manager within one test shares it, so what one saves another loads.
		/// </summary>
		private string key = "tests-" + Guid.NewGuid().ToString( "N" );
		private List<UltraDockManager> managers = new List<UltraDockManager>();

		public void Dispose()
		{
			// All managers here share the key, so resetting through the first one clears the
			// stored layout for all of them before they are disposed.
			this.managers[ 0 ].ResetComponentSettings();
			this.managers.ForEach( manager => manager.Dispose() );
		}

		// A form whose manager docks "solution" on the left and "output" at the bottom.
		private Form CreateHost( bool saveSettings, out UltraDockManager manager )
		{
			Form form = new Form { ClientSize = new Size( 500, 400 ) };
			DockAreaPane left = new DockAreaPane( DockedLocation.DockedLeft );
			DockAreaPane bottom = new DockAreaPane( DockedLocation.DockedBottom );
			left.Panes.Add( new DockableControlPane( "solution", new TextBox { Name = "solutionControl", Multiline = true } ) );
			bottom.Panes.Add( new DockableControlPane( "output", new ListBox { Name = "outputControl" } ) );

			manager = DockManagers.Create();
			this.managers.Add( manager );
			manager.SettingsKey = this.key;
			manager.SaveSettings = saveSettings;
			manager.DockAreas.Add( left );
			manager.DockAreas.Add( bottom );
			manager.HostControl = form;
			return form;
		}

		/// <summary>
		/// Returns null when no pane has the key, in which case SideOf throws a
		/// NullReferenceException.
		/// </summary>
		private static DockableControlPane Pane( UltraDockManager manager, string key )
		{
			foreach ( DockableControlPane pane in manager.ControlPanes )
			{
				if ( pane.Key == key )
					return pane;
			}

			return null;
		}

		private static DockedLocation SideOf( UltraDockManager manager, string key )
		{
			return Pane( manager, key ).DockAreaPane.DockedLocation;
		}

		[Fact]
		public void AManagerWithNoSiteSavesAndLoadsItsLayoutInTheComponentSettings()
		{
			UltraDockManager manager;
			using ( Form form = this.CreateHost( false, out manager ) )
			{
				Assert.Null( manager.Site );
				manager.SaveComponentSettings();
				Assert.Contains( "outputControl", manager.Settings.XmlData );

				// Inserting output at index 0 of the left area moves it out of the bottom one, so
				// the live layout now differs from the saved one.
				Pane( manager, "output" ).RepositionToGroup( Pane( manager, "solution" ).DockAreaPane, 0 );
				Assert.Equal( DockedLocation.DockedLeft, SideOf( manager, "output" ) );

				manager.LoadComponentSettings();
				Assert.Equal( DockedLocation.DockedBottom, SideOf( manager, "output" ) );

				// Reset, nothing is saved under the key.
				manager.ResetComponentSettings();
				Assert.Equal( "", manager.Settings.XmlData );
			}
		}

		[Fact]
		public void SaveSettingsLoadsTheLayoutWhenTheHostLoadsAndSavesItWhenItCloses()
		{
			UltraDockManager manager;
			Form form = this.CreateHost( true, out manager );
			form.Show();
			Desktop.Pump();
			Pane( manager, "output" ).RepositionToGroup( Pane( manager, "solution" ).DockAreaPane, 0 );
			// Closing the host with SaveSettings on stores the moved layout under the key.
			form.Close();
			Desktop.Pump();

			// Without SaveSettings, a new form keeps its own layout.
			using ( form = this.CreateHost( false, out manager ) )
			{
				form.Show();
				Desktop.Pump();
				Assert.Equal( DockedLocation.DockedBottom, SideOf( manager, "output" ) );
			}

			using ( form = this.CreateHost( true, out manager ) )
			{
				// Before the host shows, the built layout stands; the stored layout applies only
				// once the form is shown.
				Assert.Equal( DockedLocation.DockedBottom, SideOf( manager, "output" ) );
				form.Show();
				Desktop.Pump();
				Assert.Equal( DockedLocation.DockedLeft, SideOf( manager, "output" ) );
				Assert.True( DockManagers.IsShown( Pane( manager, "output" ).Control ) );
			}
		}
	}
}
