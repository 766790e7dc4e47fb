/*
 * Checks pane, group and navigator settings objects. Out-of-range values are rejected, accepted
 * changes are reported to the owning pane or group and on to the manager, and resolved settings
 * reflect them. Each object also survives a serialization round trip, cloning and Reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace Tests.Win.UltraWinDock
{
	public class SettingsTests
	{
		[Fact]
		public void PaneSettingsValidateNotifyTheirPaneAndTheManagerAndRoundTrip()
		{
			UltraDockManager manager = DockManagers.Create();
			List<PropChangeInfo> managerChanges = new List<PropChangeInfo>();
			manager.PropertyChanged += delegate( object sender, Infragistics.Win.PropertyChangedEventArgs e ) { managerChanges.Add( e.ChangeInfo ); };
			DockableControlPane pane = new DockableControlPane( "pane", new TextBox() );
			manager.ControlPanes.Add( pane );
			List<PropChangeInfo> paneChanges = new List<PropChangeInfo>();
			pane.SubObjectPropChanged += paneChanges.Add;

			pane.Settings.AllowClose = DefaultableBoolean.False;
			// One change reaches the pane, with PropId Settings and, as its Trigger, the
			// AllowClose change on the settings object. The manager's single change has that pane
			// change as its Trigger, so the chain runs settings, pane, manager.
			PropChangeInfo paneChange = Assert.Single( paneChanges );
			Assert.Equal( PropertyIds.Settings, paneChange.PropId );
			Assert.Same( pane.Settings, paneChange.Trigger.Source );
			Assert.Equal( PropertyIds.AllowClose, paneChange.Trigger.PropId );
			Assert.Same( paneChange, Assert.Single( managerChanges ).Trigger );
			Assert.Equal( DefaultableBoolean.False, pane.SettingsResolved.AllowClose );

			// -1 is the lowest value accepted, so -2 throws.
			ArgumentOutOfRangeException error = Assert.Throws<ArgumentOutOfRangeException>( () => pane.Settings.PaddingLeft = -2 );
			Assert.Contains( "The value cannot be less than -1.", error.Message );
			pane.Settings.PaddingTop = 3;
			pane.Settings.CaptionAppearance.BackColor = System.Drawing.Color.Red;
			pane.Settings.SelectedTabAppearance.BackColor = System.Drawing.Color.Blue;
			// Each appearance change is reported with the appearance's own PropId; the last one
			// recorded is SelectedTabAppearance.
			Assert.Equal( PropertyIds.SelectedTabAppearance, paneChanges[ paneChanges.Count - 1 ].Trigger.PropId );

			PaneSettings loaded = DockManagers.RoundTrip( pane.Settings );
			Assert.Equal( DefaultableBoolean.False, loaded.AllowClose );
			Assert.Equal( 3, loaded.PaddingTop );
			Assert.Equal( System.Drawing.Color.Red, loaded.CaptionAppearance.BackColor );

			PaneSettings copy = (PaneSettings)pane.Settings.Clone();
			Assert.Equal( 3, copy.PaddingTop );
			// Clone copies the set values and gives the copy its own appearance object rather than
			// sharing the original's.
			Assert.NotSame( pane.Settings.CaptionAppearance, copy.CaptionAppearance );
			Assert.True( copy.ShouldSerialize() );
			// Reset clears every set value, so nothing is left to serialize and AllowClose goes
			// back to Default.
			copy.Reset();
			Assert.False( copy.ShouldSerialize() );
			Assert.Equal( DefaultableBoolean.Default, copy.AllowClose );
		}

		[Fact]
		public void GroupSettingsValidateNotifyTheirGroupAndRoundTrip()
		{
			UltraDockManager manager = DockManagers.Create();
			DockAreaPane area = new DockAreaPane( DockedLocation.DockedLeft );
			DockableGroupPane group = new DockableGroupPane( "group", ChildPaneStyle.TabGroup );
			manager.DockAreas.Add( area );
			area.Panes.Add( group );
			List<PropChangeInfo> groupChanges = new List<PropChangeInfo>();
			group.SubObjectPropChanged += groupChanges.Add;

			// A value outside Location is rejected; the single change recorded afterwards shows
			// the rejected set reported nothing.
			Assert.Throws<InvalidEnumArgumentException>( () => group.GroupSettings.CaptionLocation = (Location)99 );
			group.GroupSettings.CaptionLocation = Location.Left;
			Assert.Equal( PropertyIds.CaptionLocation, Assert.Single( groupChanges ).Trigger.PropId );
			Assert.Equal( Location.Left, group.GroupSettingsResolved.CaptionLocation );

			// The group leaves PinButtonBehavior unset, so its resolved value comes from the
			// manager's default group settings.
			manager.DefaultGroupSettings.PinButtonBehavior = PinButtonBehavior.PinTabGroup;
			Assert.Equal( PinButtonBehavior.PinTabGroup, group.GroupSettingsResolved.PinButtonBehavior );

			GroupSettings loaded = DockManagers.RoundTrip( group.GroupSettings );
			Assert.Equal( Location.Left, loaded.CaptionLocation );
			GroupSettings copy = (GroupSettings)group.GroupSettings.Clone();
			Assert.Equal( Location.Left, copy.CaptionLocation );
			copy.Reset();
			Assert.False( copy.ShouldSerialize() );
		}

		[Fact]
		public void NavigatorSettingsValidateNotifyTheManagerAndRoundTrip()
		{
			UltraDockManager manager = DockManagers.Create();
			List<PropChangeInfo> managerChanges = new List<PropChangeInfo>();
			manager.PropertyChanged += delegate( object sender, Infragistics.Win.PropertyChangedEventArgs e ) { managerChanges.Add( e.ChangeInfo ); };
			NavigatorSettings settings = manager.NavigatorSettings;

			// Zero throws and 1 is the minimum; only the later set to 5 is reported, as one
			// manager change with NavigatorMaxItemsPerColumn.
			ArgumentOutOfRangeException error = Assert.Throws<ArgumentOutOfRangeException>( () => settings.MaxItemsPerColumn = 0 );
			Assert.Contains( "MaxItemsPerColumn must be 1 or more.", error.Message );
			settings.MaxItemsPerColumn = 5;
			Assert.Equal( PropertyIds.NavigatorMaxItemsPerColumn, Assert.Single( managerChanges ).Trigger.PropId );
			Assert.Equal( "Active Files", settings.MdiListCaption );
			settings.MdiListCaption = "Documents";

			NavigatorSettings loaded = DockManagers.RoundTrip( settings );
			Assert.Equal( 5, loaded.MaxItemsPerColumn );
			Assert.Equal( "Documents", loaded.MdiListCaption );
			// Reset clears both set values and restores the default caption.
			settings.Reset();
			Assert.False( settings.ShouldSerialize() );
			Assert.Equal( "Active Files", settings.MdiListCaption );
		}
	}
}
