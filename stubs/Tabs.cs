// Stand-in for the library's tab engine: a tab manager with its list of tabs, a record of what must
// be recalculated (Dirty, DirtyTabItem, DirtyTabInfo) that a later layout consumes (VerifyLayout),
// and a selected tab; the tab item interface, the tab row element and the tab enums. Painting is
// left to the derived managers and is plain.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win
{
	/// <summary>Stand-in: keeps a list of tabs, what of them must be recalculated, and the selected tab.</summary>
	public abstract class TabManagerBase
	{
		#region Private Members

		private Infragistics.Win.UltraWinDock.TabsCollection tabs;
		private ITabItem selectedTab;
		private bool tabListDirty = true;
		private bool layoutDirty = true;
		private HashSet<ITabItem> dirtyTabItems = new HashSet<ITabItem>();

		#endregion //Private Members

		protected TabManagerBase()
		{
			this.tabs = new Infragistics.Win.UltraWinDock.TabsCollection( this );
		}

		#region Properties

		// The tabs, in order. Changing the list dirties the manager.
		public Infragistics.Win.UltraWinDock.TabsCollection Tabs
		{
			get { return this.tabs; }
		}

		// True when the list of tabs (or their metrics) changed since the last layout.
		public bool IsTabListDirty
		{
			get { return this.tabListDirty; }
		}

		// True when the tabs must be laid out again.
		public bool IsLayoutDirty
		{
			get { return this.layoutDirty; }
		}

		// The selected tab: one of Tabs, or null.
		public ITabItem SelectedTab
		{
			get { return this.selectedTab; }
			set
			{
				if ( value != null && !this.tabs.Contains( value ) )
					throw new ArgumentException( "The tab is not in the tab manager's Tabs.", "value" );

				if ( this.selectedTab == value )
					return;

				this.selectedTab = value;
				this.OnSelectedTabChanged();
				this.Dirty( false, false, true );
			}
		}

		#endregion //Properties

		#region Dirty

		// Records a change: tabsChanged for the list of tabs or their metrics (it implies a new layout),
		// layoutChanged for their positions, invalidate to draw them again. A selected tab that left
		// the list is unselected.
		public void Dirty( bool tabsChanged, bool layoutChanged, bool invalidate )
		{
			if ( tabsChanged )
			{
				this.tabListDirty = true;
				this.layoutDirty = true;

				if ( this.selectedTab != null && !this.tabs.Contains( this.selectedTab ) )
				{
					this.selectedTab = null;
					this.OnSelectedTabChanged();
				}
			}

			if ( layoutChanged )
				this.layoutDirty = true;

			this.OnDirty( tabsChanged, layoutChanged, invalidate );
		}

		// Records a change of one tab: sizeChanged to measure it again (and lay out the tabs),
		// layoutChanged for the positions, invalidate to draw again.
		public void DirtyTabItem( ITabItem item, bool sizeChanged, bool layoutChanged, bool invalidate )
		{
			if ( item == null )
				throw new ArgumentNullException( "item" );

			if ( sizeChanged )
				this.dirtyTabItems.Add( item );

			this.Dirty( false, sizeChanged || layoutChanged, invalidate );
		}

		// Records a change of the dock settings that show in the tabs: Layout lays them out again,
		// Appearance draws them again, None does nothing.
		internal void DirtyTabInfo( Infragistics.Win.UltraWinDock.Utilities.TabManagerChangeType changeType )
		{
			bool layout = ( changeType & Infragistics.Win.UltraWinDock.Utilities.TabManagerChangeType.Layout ) != 0;
			bool appearance = ( changeType & Infragistics.Win.UltraWinDock.Utilities.TabManagerChangeType.Appearance ) != 0;

			if ( layout || appearance )
				this.Dirty( false, layout, appearance );
		}

		// True when the tab was dirtied with sizeChanged since the last layout.
		public bool IsTabItemDirty( ITabItem item )
		{
			return item != null && this.dirtyTabItems.Contains( item );
		}

		// Called by every Dirty; the base does nothing. Derived managers invalidate their control here.
		protected virtual void OnDirty( bool tabsChanged, bool layoutChanged, bool invalidate )
		{
		}

		// Called when SelectedTab changes.
		protected virtual void OnSelectedTabChanged()
		{
		}

		#endregion //Dirty

		#region Layout

		// Runs PerformLayout when anything was dirtied, then clears the record.
		public void VerifyLayout()
		{
			if ( !this.tabListDirty && !this.layoutDirty && this.dirtyTabItems.Count == 0 )
				return;

			bool tabListChanged = this.tabListDirty;
			this.tabListDirty = false;
			this.layoutDirty = false;

			try
			{
				this.PerformLayout( tabListChanged );
			}
			finally
			{
				this.dirtyTabItems.Clear();
			}
		}

		// Measures and places the tabs; IsTabItemDirty tells which tabs to measure again.
		protected virtual void PerformLayout( bool tabListChanged )
		{
		}

		#endregion //Layout
	}
}

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>Stand-in: what a tab manager asks of the object a tab shows.</summary>
	public interface ITabItem
	{
		bool Visible { get; }
		bool AllowMoving { get; }
		bool Enabled { get; }
		int FixedWidth { get; }
		bool HotTrack { get; }
		Size ImageSize { get; }
		int Index { get; }
		object Tag { get; set; }
		string Text { get; }
		string ToolTipText { get; }
		void ResolveAppearance( TabState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps );
		AccessibleObject AccessibilityObject { get; }
	}

	/// <summary>Stand-in: the element of a row of tabs.</summary>
	public class TabRowUIElement : UIElement
	{
		public TabRowUIElement( UIElement parent )
			: base( parent )
		{
		}
	}

	/// <summary>Stand-in: the state a tab is drawn in.</summary>
	[Flags]
	public enum TabState
	{
		Normal = 0,
		Hot = 1,
		Selected = 2,
		Active = 4,
	}

	/// <summary>Stand-in: the look of tabs.</summary>
	public enum TabStyle
	{
		Default,
		Standard,
		Flat,
		VisualStudio,
	}

	/// <summary>Stand-in: how the width of tabs is worked out.</summary>
	public enum TabSizing
	{
		Default,
		AutoSize,
		Fixed,
		Justified,
	}
}
