/*
 * Checks that a tab group's TabManager lists its panes as tabs and marks its tab list dirty after
 * each change, whether the change comes through the group's panes or through Tabs directly.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace Tests.Win.UltraWinDock
{
	public class TabsCollectionTests
	{
		[Fact]
		public void ChangesOfTheTabsDirtyTheirTabManager()
		{
			UltraDockManager manager = DockManagers.Create();
			DockAreaPane area = new DockAreaPane( DockedLocation.DockedBottom );
			DockableGroupPane group = new DockableGroupPane( "tabs", ChildPaneStyle.TabGroup );
			DockableControlPane first = new DockableControlPane( "first", new TextBox() );
			DockableControlPane second = new DockableControlPane( "second", new TextBox() );
			manager.DockAreas.Add( area );
			area.Panes.Add( group );
			group.Panes.Add( first );

			TabManagerBase tabManager = group.TabManager;
			Assert.Same( tabManager, manager.GetOwningTabInfo( first ) );
			// VerifyLayout runs before each change, so the dirty flag checked next comes from that
			// change alone.
			tabManager.VerifyLayout();

			// Adding a pane to the group adds its tab, which dirties the manager.
			group.Panes.Add( second );
			Assert.Equal( new object[] { first, second }, tabManager.Tabs.ToArray() );
			Assert.True( tabManager.IsTabListDirty );

			tabManager.VerifyLayout();
			tabManager.Tabs.RemoveAt( 1 );
			Assert.True( tabManager.IsTabListDirty );

			tabManager.VerifyLayout();
			// Removed at index 1, then put back at index 0, so the order becomes second, first.
			tabManager.Tabs.Insert( 0, second );
			Assert.True( tabManager.IsTabListDirty );
		}
	}
}
