// Stand-in for the library's tab engine: a tab manager with its list of tabs, a record of what must
// be recalculated (Dirty, DirtyTabItem, DirtyTabInfo) that a later layout consumes (VerifyLayout),
// a selected tab and the notifications of its tabs (click, mouse, close button); the tab item
// interface, the tab row element that lays out, draws and hit-tests the tabs, and the tab enums.
// Painting is plain.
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

		#region Tab notifications

		// The images of the tabs' appearances that are image indexes.
		public virtual ImageList ImageList
		{
			get { return null; }
		}

		// A tab was clicked; the base selects it.
		protected internal virtual void OnTabClick( ITabItem tab )
		{
			this.SelectedTab = tab;
		}

		// The mouse entered, left or rested on a tab.
		protected internal virtual void OnTabMouseEnter( ITabItem tab )
		{
		}

		protected internal virtual void OnTabMouseLeave( ITabItem tab )
		{
		}

		protected internal virtual void OnTabHover( ITabItem tab )
		{
		}

		// True if the tab shows a close button; the base shows none.
		protected internal virtual bool ShowTabCloseButton( ITabItem tab )
		{
			return false;
		}

		// The close button of a tab was clicked.
		protected internal virtual void OnTabCloseButtonClick( ITabItem tab )
		{
		}

		#endregion //Tab notifications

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

	/// <summary>Stand-in: a row of the tabs of a tab manager, one element for each visible tab, laid
	/// out from the start of the row.</summary>
	public class TabRowUIElement : UIElement
	{
		private TabManagerBase tabManager;
		private bool vertical;

		public TabRowUIElement( UIElement parent, TabManagerBase tabManager, bool vertical )
			: base( parent )
		{
			this.tabManager = tabManager;
			this.vertical = vertical;
		}

		public TabManagerBase TabManager
		{
			get { return this.tabManager; }
		}

		// The thickness of a row: a line of text in the font and a margin.
		public static int GetThickness( Font font )
		{
			return font.Height + 8;
		}

		// The length of the tab along the row: its fixed width, else its text, image and close button.
		private int GetTabExtent( ITabItem tab, Font font )
		{
			if ( tab.FixedWidth > 0 )
				return tab.FixedWidth;

			int extent = TextRenderer.MeasureText( tab.Text ?? string.Empty, font ).Width + 8;

			if ( tab.ImageSize.Width > 0 )
				extent += ( this.vertical ? tab.ImageSize.Height : tab.ImageSize.Width ) + 2;

			if ( this.tabManager.ShowTabCloseButton( tab ) )
				extent += GetThickness( font );

			return extent;
		}

		// The length of all the visible tabs along the row.
		public int GetTabsExtent()
		{
			int extent = 0;

			foreach ( ITabItem tab in this.tabManager.Tabs )
			{
				if ( tab.Visible )
					extent += this.GetTabExtent( tab, this.Control.Font );
			}

			return extent;
		}

		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			this.tabManager.VerifyLayout();

			Rectangle rect = this.Rect;
			int offset = this.vertical ? rect.Y : rect.X;

			foreach ( ITabItem tab in this.tabManager.Tabs )
			{
				if ( !tab.Visible )
					continue;

				int extent = this.GetTabExtent( tab, this.Control.Font );
				TabItemUIElement element = new TabItemUIElement( this, tab );
				element.Rect = this.vertical ? new Rectangle( rect.X, offset, rect.Width, extent ) : new Rectangle( offset, rect.Y, extent, rect.Height );
				this.ChildElements.Add( element );
				offset += extent;
			}
		}

		#region TabItemUIElement

		// A tab: its image and text, a close button when the manager shows one, the tab's appearance
		// in its state; mouse notifications and clicks go to the tab manager.
		private class TabItemUIElement : UIElement
		{
			private ITabItem tab;
			private bool hot;

			internal TabItemUIElement( TabRowUIElement row, ITabItem tab )
				: base( row )
			{
				this.tab = tab;
				this.PrimaryContext = tab;
			}

			private TabRowUIElement Row
			{
				get { return (TabRowUIElement)this.Parent; }
			}

			protected override bool WantsMouseHoverNotification
			{
				get { return true; }
			}

			protected override Padding BorderWidths
			{
				get { return new Padding( 1 ); }
			}

			protected override void PositionChildElements()
			{
				this.ChildElements.Clear();

				TabManagerBase tabManager = this.Row.tabManager;
				Rectangle rect = this.RectInsideBorders;

				if ( tabManager.ShowTabCloseButton( this.tab ) )
				{
					int extent = this.Row.vertical ? rect.Width : rect.Height;
					TabCloseButtonUIElement button = new TabCloseButtonUIElement( this, this.tab );
					button.Rect = this.Row.vertical ? new Rectangle( rect.X, rect.Bottom - extent, extent, extent ) : new Rectangle( rect.Right - extent, rect.Y, extent, extent );
					this.ChildElements.Add( button );

					if ( this.Row.vertical )
						rect.Height -= extent;
					else
						rect.Width -= extent;
				}

				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags requestedProps = AppearancePropFlags.Image;
				this.tab.ResolveAppearance( TabState.Normal, ref appearance, ref requestedProps );

				ImageAndTextUIElement content = new ImageAndTextUIElement( this );
				content.Image = appearance.GetImage( tabManager.ImageList );
				content.Text = this.tab.Text;
				content.Vertical = this.Row.vertical;
				content.RotateText = this.Row.vertical;
				content.Rect = rect;
				this.ChildElements.Add( content );
			}

			protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
			{
				bool selected = this.Row.tabManager.SelectedTab == this.tab;
				TabState state = ( selected ? TabState.Selected : TabState.Normal ) | ( this.hot ? TabState.Hot : TabState.Normal );
				this.tab.ResolveAppearance( state, ref appearance, ref requestedProps );

				if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					appearance.BackColor = selected ? SystemColors.Window : SystemColors.Control;
			}

			protected internal override void OnMouseEnter()
			{
				this.hot = true;
				this.Invalidate();
				this.Row.tabManager.OnTabMouseEnter( this.tab );
			}

			protected internal override void OnMouseLeave()
			{
				this.hot = false;
				this.Invalidate();
				this.Row.tabManager.OnTabMouseLeave( this.tab );
			}

			protected internal override void OnMouseHover()
			{
				this.Row.tabManager.OnTabHover( this.tab );
			}

			protected internal override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
			{
				if ( e.Button != MouseButtons.Left )
					return false;

				this.Row.tabManager.OnTabClick( this.tab );
				return true;
			}
		}

		// The close button of a tab.
		private class TabCloseButtonUIElement : ButtonUIElementBase
		{
			private ITabItem tab;

			internal TabCloseButtonUIElement( TabItemUIElement parent, ITabItem tab )
				: base( parent )
			{
				this.tab = tab;
			}

			protected internal override void OnClick()
			{
				( (TabRowUIElement)this.Parent.Parent ).tabManager.OnTabCloseButtonClick( this.tab );
			}

			// The caption button's close glyph, in place of the button's borders.
			protected override void DrawBorders( Graphics g, ref AppearanceData appearance )
			{
				Rectangle rect = this.Rect;
				rect.Inflate( -2, -2 );
				ControlPaint.DrawCaptionButton( g, rect, CaptionButton.Close, ButtonState.Flat | ( this.IsPressed ? ButtonState.Pushed : 0 ) );
			}
		}

		#endregion //TabItemUIElement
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
