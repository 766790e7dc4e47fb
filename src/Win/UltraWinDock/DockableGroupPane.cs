using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// A pane that arranges child panes: side by side, stacked, as tabs or as sliding headers.
	/// </summary>
	[Serializable]
	public class DockableGroupPane : DockablePaneBase
	{
		#region Private Members

		private DockablePanesCollection panes;
		private ChildPaneStyle childPaneStyle = ChildPaneStyle.HorizontalSplit;
		private GroupSettings groupSettings;
		private GroupSettingsResolved groupSettingsResolved;
		private DockablePaneBase selectedTabPane;
		private int serializedSelectedIndex = -1;

		[NonSerialized]
		private GroupTabManager tabManager;

		#endregion //Private Members

		#region Constructors

		/// <summary>
		/// Creates an empty group pane.
		/// </summary>
		public DockableGroupPane() : this( null )
		{
		}

		/// <summary>
		/// Creates an empty group pane with the key.
		/// </summary>
		public DockableGroupPane( string key ) : base( key )
		{
		}

		/// <summary>
		/// Creates an empty group pane with the key and the arrangement of its children.
		/// </summary>
		public DockableGroupPane( string key, ChildPaneStyle childPaneStyle ) : base( key )
		{
			this.childPaneStyle = childPaneStyle;
		}

		/// <summary>
		/// Restores a group pane and its children from serialized data.
		/// </summary>
		protected DockableGroupPane( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "Panes":
						this.panes = (DockablePanesCollection)Utils.DeserializeProperty( entry, typeof( DockablePanesCollection ), null );
						break;
					case "ChildPaneStyle":
						this.childPaneStyle = (ChildPaneStyle)Utils.DeserializeProperty( entry, typeof( ChildPaneStyle ), this.childPaneStyle );
						break;
					case "GroupSettings":
						this.groupSettings = (GroupSettings)Utils.DeserializeProperty( entry, typeof( GroupSettings ), null );
						break;
					case "SelectedTabIndex":
						this.serializedSelectedIndex = (int)Utils.DeserializeProperty( entry, typeof( int ), -1 );
						break;
				}
			}
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// The child panes.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public DockablePanesCollection Panes
		{
			get
			{
				if ( this.panes == null )
					this.panes = new DockablePanesCollection( this );

				return this.panes;
			}
		}

		/// <summary>
		/// How the child panes are arranged.
		/// </summary>
		public ChildPaneStyle ChildPaneStyle
		{
			get { return this.childPaneStyle; }
			set
			{
				if ( this.childPaneStyle == value )
					return;

				Infragistics.Win.Utilities.VerifyEnumIsValid( value, "ChildPaneStyle" );

				this.childPaneStyle = value;
				this.OnPanesChanged();
			}
		}

		/// <summary>
		/// The settings of the group, created on first use.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public GroupSettings GroupSettings
		{
			get
			{
				if ( this.groupSettings == null )
				{
					this.groupSettings = new GroupSettings();
					this.HookGroupSettings();
				}

				return this.groupSettings;
			}
		}

		/// <summary>
		/// Returns true if the group settings have been created.
		/// </summary>
		[Browsable( false )]
		public bool HasGroupSettings
		{
			get { return this.groupSettings != null; }
		}

		/// <summary>
		/// The group settings resolved with the manager's default group settings.
		/// </summary>
		[Browsable( false )]
		public GroupSettingsResolved GroupSettingsResolved
		{
			get
			{
				if ( this.groupSettingsResolved == null )
					this.groupSettingsResolved = new GroupSettingsResolved( this );

				return this.groupSettingsResolved;
			}
		}

		/// <summary>
		/// The child shown in a tab or sliding group: the one selected, else the first visible one.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DockablePaneBase SelectedTabPane
		{
			get
			{
				if ( this.selectedTabPane != null && this.Panes.Contains( this.selectedTabPane ) && this.selectedTabPane.IsVisibleInDockArea )
					return this.selectedTabPane;

				return this.FirstVisiblePane;
			}
			set
			{
				if ( this.selectedTabPane == value )
					return;

				this.selectedTabPane = value;

				if ( this.tabManager != null && ( value == null || this.tabManager.Tabs.Contains( value ) ) )
					this.tabManager.SelectedTab = value;

				this.VerifyIsInViewState( true );
				this.DirtyUIElement();
			}
		}

		/// <summary>
		/// The first child shown in the dock area, or null.
		/// </summary>
		[Browsable( false )]
		public DockablePaneBase FirstVisiblePane
		{
			get
			{
				foreach ( DockablePaneBase pane in this.Panes )
				{
					if ( pane.IsVisibleInDockArea )
						return pane;
				}

				return null;
			}
		}

		/// <summary>
		/// True if a control pane in the group, at any depth, is shown in the dock area.
		/// </summary>
		internal bool HasVisibleControlPane
		{
			get
			{
				foreach ( DockablePaneBase pane in this.Panes )
				{
					if ( pane.IsVisibleInDockArea && ( pane is DockableControlPane || ( (DockableGroupPane)pane ).HasVisibleControlPane ) )
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// The visible child that is maximized, or null.
		/// </summary>
		[Browsable( false )]
		public DockablePaneBase MaximizedChild
		{
			get
			{
				foreach ( DockablePaneBase pane in this.Panes )
				{
					if ( pane.IsVisibleInDockArea && pane.MaximizedResolved )
						return pane;
				}

				return null;
			}
		}

		/// <summary>
		/// True if a child is active.
		/// </summary>
		public override bool IsActive
		{
			get
			{
				foreach ( DockablePaneBase pane in this.Panes )
				{
					if ( pane.IsActive )
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// True if the group is open and a child is visible.
		/// </summary>
		public override bool IsVisible
		{
			get
			{
				if ( this.Closed || this.IsAncestorClosed )
					return false;

				foreach ( DockablePaneBase pane in this.Panes )
				{
					if ( pane.IsVisible )
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// The dock window that shows the group.
		/// </summary>
		protected internal override DockControlBase ContainingControl
		{
			get { return this.Manager == null ? null : this.Manager.GetContainingControl( this ); }
		}

		/// <summary>
		/// The styling role of the sliding headers of the children.
		/// </summary>
		internal UIRole UIRoleChildSlidingGroupHeader
		{
			get { return StyleUtils.GetRole( this.Manager, StyleUtils.Role.SlidingGroupHeader ); }
		}

		/// <summary>
		/// The tabs of the children when they are shown as a tab group.
		/// </summary>
		internal TabManagerBase TabManager
		{
			get
			{
				if ( this.childPaneStyle != ChildPaneStyle.TabGroup )
					return null;

				if ( this.tabManager == null )
				{
					this.tabManager = new GroupTabManager( this );
					this.tabManager.SyncTabs();
				}

				return this.tabManager;
			}
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Activates the selected child, or the first visible child.
		/// </summary>
		public override bool Activate()
		{
			DockablePaneBase pane = this.SelectedTabPane;
			return pane != null && pane.Activate();
		}

		/// <summary>
		/// Creates an empty group pane.
		/// </summary>
		protected internal override DockablePaneBase CreateNewPane()
		{
			DockableGroupPane pane = new DockableGroupPane();
			pane.childPaneStyle = this.childPaneStyle;
			return pane;
		}

		/// <summary>
		/// Hides the controls of every child.
		/// </summary>
		protected internal override void HideControls()
		{
			foreach ( DockablePaneBase pane in this.Panes )
				pane.HideControls();
		}

		/// <summary>
		/// A group takes any pane but a dock area, itself or one of its ancestors.
		/// </summary>
		protected internal override bool CanParent( DockablePaneBase pane )
		{
			if ( pane == null || pane is DockAreaPane )
				return false;

			for ( DockableGroupPane group = this; group != null; group = group.Parent )
			{
				if ( group == pane )
					return false;
			}

			return true;
		}

		/// <summary>
		/// Hands the manager on to the settings and the children.
		/// </summary>
		protected internal override void InitControl( UltraDockManager manager )
		{
			base.InitControl( manager );

			if ( this.groupSettings != null )
				this.groupSettings.InitControl( manager );

			foreach ( DockablePaneBase pane in this.Panes )
				pane.InitControl( manager );
		}

		/// <summary>
		/// Returns the next visible child after the pane, or null.
		/// </summary>
		internal DockablePaneBase GetNextVisiblePane( DockablePaneBase pane )
		{
			for ( int i = this.Panes.IndexOf( pane ) + 1; i < this.Panes.Count; i++ )
			{
				if ( this.Panes[ i ].IsVisibleInDockArea )
					return this.Panes[ i ];
			}

			return null;
		}

		/// <summary>
		/// A child is shown minimized beside another visible child that is maximized, or when it is
		/// minimized and another visible child is not.
		/// </summary>
		internal bool IsPaneMinimized( DockablePaneBase pane )
		{
			foreach ( DockablePaneBase other in this.Panes )
			{
				if ( other != pane && other.IsVisibleInDockArea && !other.Minimized && ( pane.Minimized || other.Maximized ) )
					return true;
			}

			return false;
		}

		/// <summary>
		/// A child can be maximized in a split group with more than one visible child.
		/// </summary>
		internal bool CanMaximizePane( DockablePaneBase pane )
		{
			if ( this.childPaneStyle != ChildPaneStyle.HorizontalSplit && this.childPaneStyle != ChildPaneStyle.VerticalSplit )
				return false;

			return this.Panes.GetVisibleCount() > 1;
		}

		/// <summary>
		/// Marks the tabs of the group, and of the child groups when recursive, for the change.
		/// </summary>
		internal void DirtyTabInfo( Utilities.TabManagerChangeType changeType, bool recursive )
		{
			if ( this.tabManager != null )
				this.tabManager.DirtyTabInfo( changeType );

			if ( !recursive )
				return;

			foreach ( DockablePaneBase pane in this.Panes )
			{
				if ( pane is DockableGroupPane )
					( (DockableGroupPane)pane ).DirtyTabInfo( changeType, true );
			}
		}

		/// <summary>
		/// Returns how far the splitter between two children may move: towards the start until the
		/// first reaches its minimum, towards the end until the second does. Children of a vertical
		/// split are side by side, so their splitter moves left and right.
		/// </summary>
		internal void GetSplitterRange( DockablePaneBase before, DockablePaneBase after, out int maxDeltaLeftUp, out int maxDeltaRightDown )
		{
			bool horizontal = this.childPaneStyle == ChildPaneStyle.VerticalSplit;

			maxDeltaLeftUp = Math.Max( 0, Extent( before.Size, horizontal ) - Extent( before.MinimumSizeResolved, horizontal ) );
			maxDeltaRightDown = Math.Max( 0, Extent( after.Size, horizontal ) - Extent( after.MinimumSizeResolved, horizontal ) );

			int maxBefore = Extent( before.MaximumSizeResolved, horizontal );
			if ( maxBefore > 0 )
				maxDeltaRightDown = Math.Min( maxDeltaRightDown, Math.Max( 0, maxBefore - Extent( before.Size, horizontal ) ) );

			int maxAfter = Extent( after.MaximumSizeResolved, horizontal );
			if ( maxAfter > 0 )
				maxDeltaLeftUp = Math.Min( maxDeltaLeftUp, Math.Max( 0, maxAfter - Extent( after.Size, horizontal ) ) );
		}

		/// <summary>
		/// Moves the splitter between two children: the first grows by the delta, the second shrinks.
		/// </summary>
		internal void SplitterBarMoved( DockablePaneBase before, DockablePaneBase after, Point delta )
		{
			bool horizontal = this.childPaneStyle == ChildPaneStyle.VerticalSplit;
			int d = horizontal ? delta.X : delta.Y;

			Size beforeSize = before.Size;
			Size afterSize = after.Size;

			if ( horizontal )
			{
				beforeSize.Width += d;
				afterSize.Width -= d;
			}
			else
			{
				beforeSize.Height += d;
				afterSize.Height -= d;
			}

			before.Size = beforeSize;
			after.Size = afterSize;
			this.DirtyUIElement();
		}

		internal static int Extent( Size size, bool horizontal )
		{
			return horizontal ? size.Width : size.Height;
		}

		/// <summary>
		/// Called when a child is added or removed or the arrangement changes.
		/// </summary>
		internal void OnPanesChanged()
		{
			if ( this.tabManager != null )
				this.tabManager.SyncTabs();

			if ( this.Manager != null )
				this.Manager.OnLayoutChanged();

			this.VerifyIsInViewState( true );
			this.DirtyUIElement();
		}

		private void HookGroupSettings()
		{
			if ( this.Manager != null )
				this.groupSettings.InitControl( this.Manager );

			this.groupSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		/// <summary>
		/// A change of the group settings is a change of the group's settings.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			if ( this.groupSettings != null && propChange.Source == this.groupSettings )
			{
				this.DirtyTabInfo( Utilities.GetTabChangeType( PropertyIds.Settings, propChange ), false );
				this.NotifyPropChange( PropertyIds.Settings, propChange );
				this.DirtyUIElement();
				return;
			}

			base.OnSubObjectPropChanged( propChange );
		}

		/// <summary>
		/// Joins the children to this group again after loading.
		/// </summary>
		protected internal override void DeserializationCallback( DockableGroupPane parentPane )
		{
			base.DeserializationCallback( parentPane );

			this.Panes.InitializeGroup( this );

			foreach ( DockablePaneBase pane in this.Panes )
				pane.DeserializationCallback( this );

			if ( this.serializedSelectedIndex >= 0 && this.serializedSelectedIndex < this.Panes.Count )
				this.selectedTabPane = this.Panes[ this.serializedSelectedIndex ];
		}

		/// <summary>
		/// Hooks the loaded group settings.
		/// </summary>
		protected override void OnDeserializationCallback()
		{
			base.OnDeserializationCallback();

			if ( this.groupSettings != null )
				this.groupSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		/// <summary>
		/// Writes the group and its children.
		/// </summary>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			base.GetObjectData( info, context );

			Utils.SerializeProperty( info, "Panes", this.Panes );
			Utils.SerializeProperty( info, "ChildPaneStyle", this.childPaneStyle );

			if ( this.groupSettings != null && this.groupSettings.ShouldSerialize() )
				Utils.SerializeProperty( info, "GroupSettings", this.groupSettings );

			if ( this.selectedTabPane != null && this.Panes.Contains( this.selectedTabPane ) )
				Utils.SerializeProperty( info, "SelectedTabIndex", this.Panes.IndexOf( this.selectedTabPane ) );
		}

		#endregion //Methods

		#region GroupTabManager

		/// <summary>
		/// The tabs of a tab group: one for each child pane.
		/// </summary>
		private class GroupTabManager : TabManagerBase
		{
			private DockableGroupPane group;

			internal GroupTabManager( DockableGroupPane group )
			{
				this.group = group;
			}

			internal void SyncTabs()
			{
				this.Tabs.Clear();

				foreach ( DockablePaneBase pane in this.group.Panes )
				{
					if ( !pane.IsUnpinned )
						this.Tabs.Add( pane );
				}

				this.SelectedTab = this.group.SelectedTabPane;
			}

			public override System.Windows.Forms.ImageList ImageList
			{
				get { return this.group.Manager == null ? null : this.group.Manager.ImageList; }
			}

			// A click on a tab selects its pane and activates it.
			protected internal override void OnTabClick( ITabItem tab )
			{
				DockablePaneBase pane = (DockablePaneBase)tab;
				pane.IsSelectedTab = true;
				pane.Activate();
			}

			// The tabs show the TabClose button when the group's close buttons are on its tabs.
			protected internal override bool ShowTabCloseButton( ITabItem tab )
			{
				UltraDockManager manager = this.group.Manager;

				return manager != null && manager.ShowCloseButton
					&& ( this.group.GroupSettingsResolved.CloseButtonLocation & CloseButtonLocation.Tab ) != 0
					&& ( manager.ShowDisabledButtons || ( (DockablePaneBase)tab ).IsButtonEnabled( PaneButton.TabClose ) );
			}

			protected internal override void OnTabCloseButtonClick( ITabItem tab )
			{
				DockablePaneBase pane = (DockablePaneBase)tab;

				if ( pane.IsButtonEnabled( PaneButton.TabClose ) )
					pane.ProcessButtonClick( PaneButton.TabClose, null );
			}
		}

		#endregion //GroupTabManager
	}
}
