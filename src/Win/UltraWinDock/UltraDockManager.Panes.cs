using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The dock manager's properties, layout operations, events, saving and loading.
	/// </summary>
	public partial class UltraDockManager : IMessageFilter
	{
		#region MenuItemAction and MenuItemInfo

		/// <summary>
		/// What an item of the default context menu does to its pane.
		/// </summary>
		internal enum MenuItemAction
		{
			Hide,
			Float,
			AutoHide,
			Activate,
			MdiChild,
		}

		/// <summary>
		/// The pane and action of an item of the default context menu.
		/// </summary>
		internal class MenuItemInfo
		{
			internal DockablePaneBase pane;
			internal MenuItemAction action;

			internal MenuItemInfo( DockablePaneBase pane, MenuItemAction action )
			{
				this.pane = pane;
				this.action = action;
			}
		}

		#endregion //MenuItemAction and MenuItemInfo

		#region Private Members

		private bool visible = true;
		private List<DockablePaneBase> panesInViewChanged = new List<DockablePaneBase>();

		#endregion //Private Members

		#region Events

		/// <summary>Occurs after a pane was docked, floated or moved.</summary>
		public event EventHandler<PaneEventArgs> AfterDockChange { add { this.Events.AddHandler( EventAfterDockChange, value ); } remove { this.Events.RemoveHandler( EventAfterDockChange, value ); } }

		/// <summary>Occurs before a pane is docked, floated or moved.</summary>
		public event EventHandler<CancelablePaneEventArgs> BeforeDockChange { add { this.Events.AddHandler( EventBeforeDockChange, value ); } remove { this.Events.RemoveHandler( EventBeforeDockChange, value ); } }

		/// <summary>Occurs before the user starts to drag a pane.</summary>
		public event EventHandler<CancelablePaneEventArgs> BeforeDockChangeStart { add { this.Events.AddHandler( EventBeforeDockChangeStart, value ); } remove { this.Events.RemoveHandler( EventBeforeDockChangeStart, value ); } }

		/// <summary>Occurs after a caption button of a pane was clicked.</summary>
		public event EventHandler<PaneButtonEventArgs> AfterPaneButtonClick { add { this.Events.AddHandler( EventAfterPaneButtonClick, value ); } remove { this.Events.RemoveHandler( EventAfterPaneButtonClick, value ); } }

		/// <summary>Occurs before the click of a caption button of a pane is processed.</summary>
		public event EventHandler<CancelablePaneButtonEventArgs> BeforePaneButtonClick { add { this.Events.AddHandler( EventBeforePaneButtonClick, value ); } remove { this.Events.RemoveHandler( EventBeforePaneButtonClick, value ); } }

		/// <summary>Occurs after a splitter bar was dragged.</summary>
		public event EventHandler<PanesEventArgs> AfterSplitterDrag { add { this.Events.AddHandler( EventAfterSplitterDrag, value ); } remove { this.Events.RemoveHandler( EventAfterSplitterDrag, value ); } }

		/// <summary>Occurs before a splitter bar is dragged.</summary>
		public event EventHandler<CancelablePanesEventArgs> BeforeSplitterDrag { add { this.Events.AddHandler( EventBeforeSplitterDrag, value ); } remove { this.Events.RemoveHandler( EventBeforeSplitterDrag, value ); } }

		/// <summary>Occurs when a splitter bar is double-clicked.</summary>
		public event EventHandler<PanesEventArgs> DoubleClickSplitterBar { add { this.Events.AddHandler( EventDoubleClickSplitterBar, value ); } remove { this.Events.RemoveHandler( EventDoubleClickSplitterBar, value ); } }

		/// <summary>Occurs when a pane joins the manager.</summary>
		public event EventHandler<PaneEventArgs> InitializePane { add { this.Events.AddHandler( EventInitializePane, value ); } remove { this.Events.RemoveHandler( EventInitializePane, value ); } }

		/// <summary>Occurs when a pane becomes the active pane.</summary>
		public event EventHandler<PaneEventArgs> PaneActivate { add { this.Events.AddHandler( EventPaneActivate, value ); } remove { this.Events.RemoveHandler( EventPaneActivate, value ); } }

		/// <summary>Occurs when a pane stops being the active pane.</summary>
		public event EventHandler<PaneEventArgs> PaneDeactivate { add { this.Events.AddHandler( EventPaneDeactivate, value ); } remove { this.Events.RemoveHandler( EventPaneDeactivate, value ); } }

		/// <summary>Occurs before a pane toggles between docked and floating.</summary>
		public event EventHandler<CancelablePaneEventArgs> BeforeToggleDockState { add { this.Events.AddHandler( EventBeforeToggleDockState, value ); } remove { this.Events.RemoveHandler( EventBeforeToggleDockState, value ); } }

		/// <summary>Occurs after a pane toggled between docked and floating.</summary>
		public event EventHandler<PaneEventArgs> AfterToggleDockState { add { this.Events.AddHandler( EventAfterToggleDockState, value ); } remove { this.Events.RemoveHandler( EventAfterToggleDockState, value ); } }

		/// <summary>Occurs before an unpinned pane flies out.</summary>
		public event EventHandler<CancelablePaneEventArgs> BeforeShowFlyout { add { this.Events.AddHandler( EventBeforeShowFlyout, value ); } remove { this.Events.RemoveHandler( EventBeforeShowFlyout, value ); } }

		/// <summary>Occurs after a flown-out pane was hidden.</summary>
		public event EventHandler<PaneEventArgs> AfterHideFlyout { add { this.Events.AddHandler( EventAfterHideFlyout, value ); } remove { this.Events.RemoveHandler( EventAfterHideFlyout, value ); } }

		/// <summary>Occurs before the navigator is shown.</summary>
		public event CancelEventHandler BeforeNavigatorDisplayed { add { this.Events.AddHandler( EventBeforeNavigatorDisplayed, value ); } remove { this.Events.RemoveHandler( EventBeforeNavigatorDisplayed, value ); } }

		/// <summary>Occurs when the navigator lists a pane or an MDI child form.</summary>
		public event EventHandler<NavigatorItemEventArgs> InitializeNavigatorItem { add { this.Events.AddHandler( EventInitializeNavigatorItem, value ); } remove { this.Events.RemoveHandler( EventInitializeNavigatorItem, value ); } }

		/// <summary>Occurs when the navigator describes its selected item.</summary>
		public event EventHandler<NavigatorItemEventArgs> InitializeNavigatorItemDescription { add { this.Events.AddHandler( EventInitializeNavigatorItemDescription, value ); } remove { this.Events.RemoveHandler( EventInitializeNavigatorItemDescription, value ); } }

		/// <summary>Occurs after the navigator was closed.</summary>
		public event EventHandler AfterNavigatorClosed { add { this.Events.AddHandler( EventAfterNavigatorClosed, value ); } remove { this.Events.RemoveHandler( EventAfterNavigatorClosed, value ); } }

		/// <summary>Occurs when a pane comes into view.</summary>
		public event EventHandler<PaneEventArgs> PaneDisplayed { add { this.Events.AddHandler( EventPaneDisplayed, value ); } remove { this.Events.RemoveHandler( EventPaneDisplayed, value ); } }

		/// <summary>Occurs when a pane goes out of view.</summary>
		public event EventHandler<PaneEventArgs> PaneHidden { add { this.Events.AddHandler( EventPaneHidden, value ); } remove { this.Events.RemoveHandler( EventPaneHidden, value ); } }

		private object GetEventKey( DockManagerEventIds id )
		{
			switch ( id )
			{
				case DockManagerEventIds.AfterDockChange: return EventAfterDockChange;
				case DockManagerEventIds.AfterPaneButtonClick: return EventAfterPaneButtonClick;
				case DockManagerEventIds.AfterSplitterDrag: return EventAfterSplitterDrag;
				case DockManagerEventIds.BeforeDockChange: return EventBeforeDockChange;
				case DockManagerEventIds.BeforeDockChangeStart: return EventBeforeDockChangeStart;
				case DockManagerEventIds.BeforePaneButtonClick: return EventBeforePaneButtonClick;
				case DockManagerEventIds.BeforeSplitterDrag: return EventBeforeSplitterDrag;
				case DockManagerEventIds.DoubleClickSplitterBar: return EventDoubleClickSplitterBar;
				case DockManagerEventIds.InitializePane: return EventInitializePane;
				case DockManagerEventIds.PaneActivate: return EventPaneActivate;
				case DockManagerEventIds.PaneDeactivate: return EventPaneDeactivate;
				case DockManagerEventIds.BeforeToggleDockState: return EventBeforeToggleDockState;
				case DockManagerEventIds.AfterToggleDockState: return EventAfterToggleDockState;
				case DockManagerEventIds.BeforeShowFlyout: return EventBeforeShowFlyout;
				case DockManagerEventIds.AfterHideFlyout: return EventAfterHideFlyout;
				case DockManagerEventIds.BeforeNavigatorDisplayed: return EventBeforeNavigatorDisplayed;
				case DockManagerEventIds.InitializeNavigatorItem: return EventInitializeNavigatorItem;
				case DockManagerEventIds.InitializeNavigatorItemDescription: return EventInitializeNavigatorItemDescription;
				case DockManagerEventIds.AfterNavigatorClosed: return EventAfterNavigatorClosed;
				case DockManagerEventIds.PaneDisplayed: return EventPaneDisplayed;
				default: return EventPaneHidden;
			}
		}

		/// <summary>
		/// Turns the manager's events on and off.
		/// </summary>
		[Browsable( false )]
		public DockEventManager EventManager
		{
			get
			{
				if ( this.eventManager == null )
					this.eventManager = new DockEventManager();

				return this.eventManager;
			}
		}

		/// <summary>
		/// Raises the event with the arguments, unless it is turned off.
		/// </summary>
		internal void FireEvent( DockManagerEventIds id, EventArgs e )
		{
			Delegate handler = this.Events[ this.GetEventKey( id ) ];

			if ( handler == null || !this.EventManager.IsEnabled( id ) )
				return;

			this.EventManager.BeginEvent( id );
			try
			{
				handler.DynamicInvoke( this, e );
			}
			catch ( TargetInvocationException ex )
			{
				ExceptionDispatchInfo.Capture( ex.InnerException ).Throw();
			}
			finally
			{
				this.EventManager.EndEvent( id );
			}
		}

		#endregion //Events

		#region Collections and settings

		/// <summary>
		/// The dock areas, docked and floating.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public DockAreasCollection DockAreas
		{
			get
			{
				if ( this.dockAreas == null )
					this.dockAreas = new DockAreasCollection( this );

				return this.dockAreas;
			}
		}

		/// <summary>
		/// Every control pane of the manager.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public DockableControlPanesCollection ControlPanes
		{
			get
			{
				if ( this.controlPanes == null )
					this.controlPanes = new DockableControlPanesCollection( this );

				return this.controlPanes;
			}
		}

		/// <summary>
		/// The pane settings that panes fall back to.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public PaneSettings DefaultPaneSettings
		{
			get
			{
				if ( this.defaultPaneSettings == null )
					this.HookSettings( this.defaultPaneSettings = new PaneSettings() );

				return this.defaultPaneSettings;
			}
		}

		/// <summary>
		/// The group settings that group panes fall back to.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public GroupSettings DefaultGroupSettings
		{
			get
			{
				if ( this.defaultGroupSettings == null )
					this.HookSettings( this.defaultGroupSettings = new GroupSettings() );

				return this.defaultGroupSettings;
			}
		}

		/// <summary>
		/// The settings of the navigator.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public NavigatorSettings NavigatorSettings
		{
			get
			{
				if ( this.navigatorSettings == null )
					this.HookSettings( this.navigatorSettings = new NavigatorSettings() );

				return this.navigatorSettings;
			}
		}

		private void HookSettings( SubObjectBase settings )
		{
			if ( settings is PaneSettings )
				( (PaneSettings)settings ).InitControl( this );
			else if ( settings is GroupSettings )
				( (GroupSettings)settings ).InitControl( this );
			else
				( (NavigatorSettings)settings ).InitControl( this );

			settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		/// <summary>
		/// A change of the default settings is a change of the manager; every pane is drawn again.
		/// A pane's own change lays the dock windows out again.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			base.OnSubObjectPropChanged( propChange );

			if ( propChange.Source == this.defaultPaneSettings || propChange.Source == this.defaultGroupSettings )
			{
				this.DirtyTabManagers( Utilities.GetTabChangeType( PropertyIds.Settings, propChange ) );
				this.DirtyChildElements();
			}
			else if ( propChange.Source is DockablePaneBase )
				this.DirtyChildElements();
		}

		/// <summary>
		/// The application settings in which the layout is saved under <see cref="SettingsKey"/>.
		/// </summary>
		[Browsable( false )]
		public UltraDockManagerApplicationSettings Settings
		{
			get
			{
				if ( this.settings == null )
					this.settings = this.Site == null
						? new UltraDockManagerApplicationSettings( this.SettingsKey )
						: new UltraDockManagerApplicationSettings( this, this.SettingsKey );

				return this.settings;
			}
		}

		#endregion //Collections and settings

		#region Properties

		/// <summary>
		/// The form or container control that the panes dock to.
		/// </summary>
		[DefaultValue( null )]
		public ContainerControl HostControl
		{
			get { return this.hostControl; }
			set
			{
				if ( this.hostControl == value )
					return;

				this.UnhookHostControl();
				this.hostControl = value;

				if ( value != null )
				{
					value.RightToLeftChanged += this.OnHostRightToLeftChanged;
					this.parentManager = new ControlParentManager( value, delegate { this.HookHostControlForm(); this.OnLayoutChanged(); } );
					this.HookHostControlForm();
					this.OnLayoutChanged();
				}
			}
		}

		/// <summary>
		/// The images of the panes' appearances.
		/// </summary>
		[DefaultValue( null )]
		public ImageList ImageList
		{
			get { return this.imageList; }
			set
			{
				if ( this.imageList == value )
					return;

				this.imageList = value;
				this.DirtyChildElements();
			}
		}

		/// <summary>Whether pane images are scaled to the image size.</summary>
		public ScaleImage ScaleImages
		{
			get { return this.scaleImages; }
			set { this.scaleImages = value; this.DirtyChildElements(); }
		}

		/// <summary>The size of caption images, or -1 x -1 for the default.</summary>
		public Size ImageSizeCaption
		{
			get { return this.imageSizeCaption; }
			set { this.imageSizeCaption = value; this.DirtyChildElements(); }
		}

		/// <summary>The size of tab images, or -1 x -1 for the default.</summary>
		public Size ImageSizeTab
		{
			get { return this.imageSizeTab; }
			set { this.imageSizeTab = value; this.DirtyTabManagers( Utilities.TabManagerChangeType.Layout ); }
		}

		/// <summary>The size of caption images in use.</summary>
		[Browsable( false )]
		public Size ImageSizeCaptionResolved
		{
			get { return this.imageSizeCaption == DefaultImageSize ? DefaultResolvedImageSize : this.imageSizeCaption; }
		}

		/// <summary>The size of tab images in use.</summary>
		[Browsable( false )]
		public Size ImageSizeTabResolved
		{
			get { return this.imageSizeTab == DefaultImageSize ? DefaultResolvedImageSize : this.imageSizeTab; }
		}

		/// <summary>The width of the splitter bars between panes.</summary>
		[DefaultValue( SplitterBarWidthDefault )]
		public int SplitterBarWidth
		{
			get { return this.splitterBarWidth; }
			set
			{
				if ( this.splitterBarWidth == value )
					return;

				this.splitterBarWidth = Math.Max( 1, value );
				this.DirtyChildElements();
			}
		}

		/// <summary>Whether pane captions show a close button.</summary>
		[DefaultValue( ShowCloseButtonDefault )]
		public bool ShowCloseButton
		{
			get { return this.showCloseButton; }
			set { this.SetButtonFlag( ref this.showCloseButton, value, PropertyIds.ShowCloseButton ); }
		}

		/// <summary>Whether pane captions show a maximize button.</summary>
		[DefaultValue( ShowMaximizeButtonDefault )]
		public bool ShowMaximizeButton
		{
			get { return this.showMaximizeButton; }
			set { this.SetButtonFlag( ref this.showMaximizeButton, value, PropertyIds.ShowMaximizeButton ); }
		}

		/// <summary>Whether pane captions show a minimize button.</summary>
		[DefaultValue( ShowMinimizeButtonDefault )]
		public bool ShowMinimizeButton
		{
			get { return this.showMinimizeButton; }
			set { this.SetButtonFlag( ref this.showMinimizeButton, value, PropertyIds.ShowMinimizeButton ); }
		}

		/// <summary>Whether pane captions show a pin button.</summary>
		[DefaultValue( ShowPinButtonDefault )]
		public bool ShowPinButton
		{
			get { return this.showPinButton; }
			set { this.SetButtonFlag( ref this.showPinButton, value, PropertyIds.ShowPinButton ); }
		}

		/// <summary>Whether disabled caption buttons are shown.</summary>
		[DefaultValue( ShowDisabledButtonsDefault )]
		public bool ShowDisabledButtons
		{
			get { return this.showDisabledButtons; }
			set { this.SetButtonFlag( ref this.showDisabledButtons, value, PropertyIds.ShowDisabledButtons ); }
		}

		/// <summary>Whether pane captions show a menu button; Default resolves from the window style.</summary>
		public DefaultableBoolean ShowMenuButton
		{
			get { return this.showMenuButton; }
			set
			{
				if ( this.showMenuButton == value )
					return;

				Infragistics.Win.Utilities.VerifyEnumIsValid( value, "ShowMenuButton" );
				this.showMenuButton = value;
				this.DirtyChildElements();
				this.NotifyPropChange( PropertyIds.ShowMenuButton );
			}
		}

		/// <summary>Whether pane captions show a menu button: set explicitly, or by the Visual Studio 2005 and 2008 styles.</summary>
		[Browsable( false )]
		public bool ShowMenuButtonResolved
		{
			get
			{
				if ( this.showMenuButton != DefaultableBoolean.Default )
					return this.showMenuButton == DefaultableBoolean.True;

				WindowStyle style = this.WindowStyleResolved;
				return style == WindowStyle.VisualStudio2005 || style == WindowStyle.VisualStudio2008;
			}
		}

		/// <summary>Whether the dock windows accept data dropped on them.</summary>
		[DefaultValue( AllowDropDefault )]
		public bool AllowDrop
		{
			get { return this.allowDrop; }
			set
			{
				if ( this.allowDrop == value )
					return;

				this.allowDrop = value;
				this.InitializeAllowDrop( value );
			}
		}

		/// <summary>What resting the mouse on an unpinned tab does.</summary>
		[DefaultValue( UnpinnedTabHoverActionDefault )]
		public UnpinnedTabHoverAction UnpinnedTabHoverAction
		{
			get { return this.unpinnedTabHoverAction; }
			set
			{
				Infragistics.Win.Utilities.VerifyEnumIsValid( value, "UnpinnedTabHoverAction" );
				this.unpinnedTabHoverAction = value;
			}
		}

		/// <summary>Whether tooltips are shown for captions and tabs.</summary>
		[DefaultValue( ShowToolTipsDefault )]
		public bool ShowToolTips
		{
			get { return this.showToolTips; }
			set
			{
				this.showToolTips = value;

				if ( !value )
					this.HideToolTip();
			}
		}

		/// <summary>The look of the dock windows.</summary>
		[DefaultValue( WindowStyleDefault )]
		public WindowStyle WindowStyle
		{
			get { return this.windowStyle; }
			set
			{
				if ( this.windowStyle == value )
					return;

				Infragistics.Win.Utilities.VerifyEnumIsValid( value, "WindowStyle" );
				this.windowStyle = value;
				this.DirtyChildElements();
				this.NotifyPropChange( PropertyIds.WindowStyle );
			}
		}

		/// <summary>The look of the dock windows in use; Default is the Visual Studio 2005 look.</summary>
		[Browsable( false )]
		public WindowStyle WindowStyleResolved
		{
			get { return this.windowStyle == WindowStyle.Default ? WindowStyle.VisualStudio2005 : this.windowStyle; }
		}

		/// <summary>The look of pane captions; Default follows the window style.</summary>
		public CaptionStyle CaptionStyle
		{
			get { return this.captionStyle; }
			set
			{
				if ( this.captionStyle == value )
					return;

				Infragistics.Win.Utilities.VerifyEnumIsValid( value, "CaptionStyle" );
				this.captionStyle = value;
				this.DirtyChildElements();
				this.NotifyPropChange( PropertyIds.CaptionStyle );
			}
		}

		/// <summary>The look of pane captions in use.</summary>
		[Browsable( false )]
		public CaptionStyle CaptionStyleResolved
		{
			get
			{
				if ( this.captionStyle != CaptionStyle.Default )
					return this.captionStyle;

				switch ( this.WindowStyleResolved )
				{
					case WindowStyle.Office2003:
						return CaptionStyle.Office2003;
					case WindowStyle.VisualStudio2005:
						return CaptionStyle.VisualStudio2005;
					case WindowStyle.VisualStudio2008:
						return CaptionStyle.VisualStudio2008;
					default:
						return CaptionStyle.Default;
				}
			}
		}

		/// <summary>How docked areas share the edges of the host.</summary>
		[Browsable( false )]
		public DockAreaLayoutStyle LayoutStyle
		{
			get { return this.layoutStyle; }
		}

		/// <summary>Whether the dock windows are shown.</summary>
		[DefaultValue( true )]
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if ( this.visible == value )
					return;

				this.visible = value;
				this.OnLayoutChanged();

				foreach ( DockAreaPane area in this.DockAreas )
					area.VerifyIsInViewState( true );
			}
		}

		/// <summary>The active control pane, kept without searching for one.</summary>
		internal DockableControlPane ActivePaneInternal
		{
			get { return this.activePane; }
		}

		internal static bool IsVistaOS
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6; }
		}

		// Touch mode is not offered by this manager.
		internal bool AreTouchMetricsEnabled
		{
			get { return false; }
		}

		internal bool CanCreateMdiChildForms
		{
			get
			{
				Form form = this.hostControl as Form;
				return form != null && form.IsMdiContainer && !this.IsDesignMode;
			}
		}

		internal bool IsDesignMode
		{
			get { return this.Site != null && this.Site.DesignMode; }
		}

		internal bool IsDisposing
		{
			get { return this.isDisposing; }
		}

		internal bool IsHostRightToLeft
		{
			get { return this.hostControl != null && this.hostControl.RightToLeft == RightToLeft.Yes; }
		}

		internal bool IsInitializing
		{
			get { return this.initializing; }
		}

		internal bool IsInitialized
		{
			get { return !this.initializing; }
		}

		internal bool IsLayoutSuspended
		{
			get { return this.layoutSuspendCount > 0; }
		}

		internal bool IsUnhooking
		{
			get { return this.isUnhooking; }
		}

		internal ArrayList WindowDockingAreas
		{
			get { return this.windowDockingAreas ?? ( this.windowDockingAreas = new ArrayList() ); }
		}

		internal ArrayList DockableWindows
		{
			get { return this.dockableWindows ?? ( this.dockableWindows = new ArrayList() ); }
		}

		internal ArrayList FloatingWindows
		{
			get { return this.floatingWindows ?? ( this.floatingWindows = new ArrayList() ); }
		}

		internal ArrayList MdiChildForms
		{
			get { return this.mdiChildForms ?? ( this.mdiChildForms = new ArrayList() ); }
		}

		/// <summary>The unpinned tab areas that exist, one for each side at most.</summary>
		internal UnpinnedTabArea[] UnpinnedTabAreas
		{
			get { return Array.FindAll( this.tabAreas, area => area != null ); }
		}

		internal AutoHideControl AutoHideControl
		{
			get
			{
				if ( this.autoHideControl == null && this.hostControl != null )
				{
					this.autoHideControl = new AutoHideControl( this );
					this.hostControl.Controls.Add( this.autoHideControl );
				}

				return this.autoHideControl;
			}
		}

		internal DragManager DragManager
		{
			get { return this.dragManager ?? ( this.dragManager = new DragManager( this ) ); }
		}

		private void SetButtonFlag( ref bool field, bool value, PropertyIds propId )
		{
			if ( field == value )
				return;

			field = value;
			this.DirtyChildElements();
			this.NotifyPropChange( propId );
		}

		#endregion //Properties

		#region Joining panes

		/// <summary>
		/// Makes the pane and its children the manager's: they take its settings, their changes
		/// reach the manager's PropertyChanged, and each control pane is in ControlPanes.
		/// </summary>
		internal void JoinPane( DockablePaneBase pane )
		{
			pane.InitControl( this );
			pane.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			pane.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( pane is DockableControlPane )
				this.ControlPanes.Add( (DockableControlPane)pane );

			if ( pane is DockableGroupPane )
			{
				foreach ( DockablePaneBase child in ( (DockableGroupPane)pane ).Panes )
					this.JoinPane( child );
			}
		}

		#endregion //Joining panes

		#region Active pane

		/// <summary>
		/// Makes the pane the active pane, raising PaneDeactivate and PaneActivate.
		/// </summary>
		internal void SetActivePane( DockableControlPane pane )
		{
			if ( this.activePane == pane )
				return;

			DockableControlPane oldPane = this.activePane;
			this.activePane = pane;

			if ( oldPane != null )
			{
				oldPane.InvalidateUIElement();
				this.FireEvent( DockManagerEventIds.PaneDeactivate, new PaneEventArgs( oldPane ) );
			}

			if ( pane != null )
			{
				pane.InvalidateUIElement();
				this.FireEvent( DockManagerEventIds.PaneActivate, new PaneEventArgs( pane ) );
			}
		}

		// The pane whose control holds the focus becomes the active pane.
		private void NotifyPossibleActivePaneChange()
		{
			if ( this.controlPanes == null )
				return;

			foreach ( DockableControlPane pane in this.controlPanes )
			{
				if ( pane.Control != null && pane.Control.ContainsFocus )
				{
					this.SetActivePane( pane );
					return;
				}
			}
		}

		#endregion //Active pane

		#region Navigator

		private const int WM_KEYDOWN = 0x0100;

		/// <summary>
		/// Shows the navigator over the host: it lists the visible control panes and the host form's
		/// MDI child forms, and the item chosen in it is activated when it closes. Nothing is shown
		/// while the navigator shows already, or when a BeforeNavigatorDisplayed handler cancels.
		/// The method works whatever <see cref="Infragistics.Win.UltraWinDock.NavigatorSettings.Enabled"/> says.
		/// </summary>
		public void ShowNavigator()
		{
			if ( this.isShowingNavigator || this.hostControl == null )
				return;

			CancelEventArgs e = new CancelEventArgs();
			this.FireEvent( DockManagerEventIds.BeforeNavigatorDisplayed, e );

			if ( e.Cancel )
				return;

			this.isShowingNavigator = true;
			this.navigatorForm = new NavigatorForm( this );
			this.navigatorForm.FormClosed += this.OnNavigatorClosed;
			this.navigatorForm.ShowOver( this.hostControl );
		}

		// Activates the chosen pane or MDI child form, then raises AfterNavigatorClosed.
		private void OnNavigatorClosed( object sender, FormClosedEventArgs e )
		{
			NavigatorItemEventArgs chosen = this.navigatorForm.ChosenItem;

			this.navigatorForm.FormClosed -= this.OnNavigatorClosed;
			this.navigatorForm = null;
			this.isShowingNavigator = false;

			if ( chosen != null && chosen.Pane != null )
				chosen.Pane.Activate();
			else if ( chosen != null )
				chosen.MdiChildForm.Activate();

			this.FireEvent( DockManagerEventIds.AfterNavigatorClosed, EventArgs.Empty );
		}

		/// <summary>
		/// Ctrl+Tab, or Ctrl+Shift+Tab, shows the navigator when its settings enable it, with the
		/// selection moved on from the active item, or back.
		/// </summary>
		bool IMessageFilter.PreFilterMessage( ref Message m )
		{
			if ( m.Msg != WM_KEYDOWN || ( (Keys)(int)m.WParam & Keys.KeyCode ) != Keys.Tab || ( Control.ModifierKeys & Keys.Control ) == 0 )
				return false;

			if ( !this.NavigatorSettings.Enabled || this.isShowingNavigator )
				return false;

			this.ShowNavigator();

			if ( this.navigatorForm == null )
				return false;

			this.navigatorForm.MoveSelection( ( Control.ModifierKeys & Keys.Shift ) != 0 ? -1 : 1 );
			return true;
		}

		// Follows the activation of the host's form: the message filter that turns Ctrl+Tab into
		// the navigator is in place only while that form is active.
		private void HookHostControlForm()
		{
			Form form = this.hostControl == null ? null : this.hostControl.FindForm();

			if ( form == this.hookedHostControlForm )
				return;

			this.UnhookHostControlForm();

			if ( form == null )
				return;

			if ( this.formActivateHandler == null )
			{
				this.formActivateHandler = this.OnHostFormActivate;
				this.formDeactivateHandler = this.OnHostFormDeactivate;
			}

			if ( this.formLoadHandler == null )
				this.formLoadHandler = this.OnHostFormLoad;

			this.hookedHostControlForm = form;
			form.Activated += this.formActivateHandler;
			form.Deactivate += this.formDeactivateHandler;
			form.Load += this.formLoadHandler;
			form.FormClosed += this.OnHostFormClosed;
			this.isHostFormActive = Form.ActiveForm == form;
			this.VerifyMessageFilter();
		}

		private void UnhookHostControlForm()
		{
			if ( this.hookedHostControlForm != null )
			{
				this.hookedHostControlForm.Activated -= this.formActivateHandler;
				this.hookedHostControlForm.Deactivate -= this.formDeactivateHandler;
				this.hookedHostControlForm.Load -= this.formLoadHandler;
				this.hookedHostControlForm.FormClosed -= this.OnHostFormClosed;
				this.hookedHostControlForm = null;
			}

			this.isHostFormActive = false;
			this.VerifyMessageFilter();
		}

		// With SaveSettings, the layout comes from the component settings when the host form loads,
		// and goes back to them once when it closes.
		private void OnHostFormLoad( object sender, EventArgs e )
		{
			this.saveComponentSettingsAlreadyTriggered = false;

			if ( this.SaveSettings )
				this.LoadComponentSettings();
		}

		private void OnHostFormClosed( object sender, FormClosedEventArgs e )
		{
			if ( !this.SaveSettings || this.saveComponentSettingsAlreadyTriggered )
				return;

			this.saveComponentSettingsAlreadyTriggered = true;
			this.SaveComponentSettings();
		}

		private void OnHostFormActivate( object sender, EventArgs e )
		{
			this.isHostFormActive = true;
			this.VerifyMessageFilter();
		}

		private void OnHostFormDeactivate( object sender, EventArgs e )
		{
			this.isHostFormActive = false;
			this.VerifyMessageFilter();
		}

		// Adds the message filter while the host form is active, and removes it otherwise.
		private void VerifyMessageFilter()
		{
			if ( this.isHostFormActive == this.messageFilterActive )
				return;

			this.messageFilterActive = this.isHostFormActive;

			if ( this.messageFilterActive )
				Application.AddMessageFilter( this );
			else
				Application.RemoveMessageFilter( this );
		}

		#endregion //Navigator

		#region Pane operations

		/// <summary>
		/// Docks the pane to the side: back into its last docked group when asked and that group is
		/// still docked, else into the side's dock area, which is created when there is none.
		/// </summary>
		internal DockAreaPane DockPane( DockablePaneBase pane, bool maintainPreviousState, DockedSide side, Size size )
		{
			CancelablePaneEventArgs before = new CancelablePaneEventArgs( pane );
			this.FireEvent( DockManagerEventIds.BeforeDockChange, before );

			if ( before.Cancel )
				return pane.DockAreaPane;

			this.SuspendLayout();
			try
			{
				DockableGroupPane oldParent = pane.Parent;
				bool wasFloating = pane.DockAreaPane != null && pane.DockAreaPane.DockedLocation == DockedLocation.DockedFloating;

				pane.StoreCurrentIndexes();

				DockableGroupPane target = null;
				DockableGroupPane previous = pane.ParentDocked;

				if ( maintainPreviousState && previous != null && previous.DockAreaPane != null
					&& previous.DockAreaPane.DockedLocation != DockedLocation.DockedFloating
					&& this.DockAreas.Contains( previous.DockAreaPane.TopLevelParent ) )
					target = previous;

				if ( pane is DockAreaPane )
				{
					// A floating dock area becomes a docked one by handing its children over.
					DockAreaPane area = this.GetDockArea( side, true );
					foreach ( DockablePaneBase child in ( (DockAreaPane)pane ).Panes.ToArray() )
						area.Panes.Add( child );

					this.DockAreas.Remove( (DockAreaPane)pane );
					return area;
				}

				if ( target == null )
					target = this.GetDockArea( side, true );

				int index = target == previous ? Math.Max( 0, pane.ParentDockedIndex ) : target.Panes.Count;

				if ( wasFloating )
					pane.SetParentFloating( oldParent );

				if ( !size.IsEmpty && target != previous )
					pane.InitializeSize( size );

				target.Panes.Insert( index, pane );
				pane.SetParentDocked( target );
				this.RemoveEmptyGroups( oldParent );
				this.RemoveEmptyGroups( previous );

				this.FireEvent( DockManagerEventIds.AfterDockChange, new PaneEventArgs( pane ) );
				return pane.DockAreaPane;
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Floats the pane: back into its last floating group when asked and that group still floats,
		/// else in a new floating dock area with the bounds.
		/// </summary>
		internal void FloatPane( DockablePaneBase pane, bool maintainPreviousState, Rectangle rect )
		{
			CancelablePaneEventArgs before = new CancelablePaneEventArgs( pane );
			this.FireEvent( DockManagerEventIds.BeforeDockChange, before );

			if ( before.Cancel )
				return;

			this.SuspendLayout();
			try
			{
				DockableGroupPane oldParent = pane.Parent;
				bool wasDocked = pane.DockAreaPane != null && pane.DockAreaPane.DockedLocation != DockedLocation.DockedFloating;

				pane.StoreCurrentIndexes();

				DockableGroupPane previous = pane.ParentFloating;
				DockableGroupPane target;

				if ( maintainPreviousState && previous != null && previous.DockAreaPane != null
					&& previous.DockAreaPane.DockedLocation == DockedLocation.DockedFloating
					&& this.DockAreas.Contains( previous.DockAreaPane ) )
				{
					target = previous;
				}
				else
				{
					DockAreaPane area = new DockAreaPane( DockedLocation.DockedFloating );
					area.FloatingLocation = rect.Location;
					area.InitializeSize( rect.Size );
					this.DockAreas.Add( area );
					target = area;
				}

				if ( wasDocked )
					pane.SetParentDocked( oldParent );

				if ( pane is DockAreaPane )
				{
					foreach ( DockablePaneBase child in ( (DockAreaPane)pane ).Panes.ToArray() )
						target.Panes.Add( child );

					this.DockAreas.Remove( (DockAreaPane)pane );
				}
				else
				{
					int index = target == previous ? Math.Max( 0, pane.ParentFloatingIndex ) : target.Panes.Count;
					target.Panes.Insert( index, pane );
					pane.SetParentFloating( target );
					this.RemoveEmptyGroups( oldParent );
					this.RemoveEmptyGroups( previous );
				}

				this.FireEvent( DockManagerEventIds.AfterDockChange, new PaneEventArgs( pane ) );
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Moves the pane into the group at the index, which counts the group's panes without it.
		/// </summary>
		internal void MovePanes( DockablePaneBase pane, DockableGroupPane newGroup, int newIndex, bool fireEvents )
		{
			if ( fireEvents )
			{
				CancelablePaneEventArgs before = new CancelablePaneEventArgs( pane );
				this.FireEvent( DockManagerEventIds.BeforeDockChange, before );

				if ( before.Cancel )
					return;
			}

			DockableGroupPane oldParent = pane.Parent;

			pane.IsBeingRepositioned = true;
			try
			{
				newGroup.Panes.Insert( newIndex, pane );
			}
			finally
			{
				pane.IsBeingRepositioned = false;
			}

			if ( oldParent != newGroup )
				this.RemoveEmptyGroups( oldParent );

			if ( fireEvents )
				this.FireEvent( DockManagerEventIds.AfterDockChange, new PaneEventArgs( pane ) );
		}

		/// <summary>
		/// Returns the docked area of the side, creating it when asked.
		/// </summary>
		private DockAreaPane GetDockArea( DockedSide side, bool create )
		{
			DockedLocation location = DockAreaPane.DockedSideToDockedLocation( side );

			foreach ( DockAreaPane area in this.DockAreas )
			{
				if ( area.DockedLocation == location )
					return area;
			}

			if ( !create )
				return null;

			DockAreaPane newArea = new DockAreaPane( location );
			this.DockAreas.Add( newArea );
			return newArea;
		}

		// A group left without panes is removed from its parent, and a dock area from the manager,
		// unless a pane goes back to it when it docks or floats again.
		private void RemoveEmptyGroups( DockableGroupPane group )
		{
			while ( group != null && group.Panes.Count == 0 && !this.IsPreviousParent( group ) )
			{
				DockableGroupPane parent = group.Parent;

				if ( group is DockAreaPane )
					this.DockAreas.Remove( (DockAreaPane)group );
				else if ( parent != null )
					parent.Panes.Remove( group );

				group = parent;
			}
		}

		// True if a control pane goes back to the group when it docks or floats again.
		private bool IsPreviousParent( DockableGroupPane group )
		{
			foreach ( DockableControlPane pane in this.ControlPanes )
			{
				if ( pane.ParentDocked == group || pane.ParentFloating == group )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Called after a pane was closed or opened.
		/// </summary>
		internal void OnPaneClosed( DockablePaneBase pane )
		{
			if ( pane.Closed && this.activePane != null && ( this.activePane == pane || this.activePane.IsAncestorClosed ) )
				this.SetActivePane( null );

			this.OnLayoutChanged();
		}

		/// <summary>
		/// Shows the control of a reopened pane that HideControls hid; OnPaneClosed, which follows,
		/// lays the windows out.
		/// </summary>
		internal void UpdateControlPaneVisibility( DockablePaneBase pane )
		{
			DockableControlPane controlPane = pane as DockableControlPane;

			if ( controlPane != null && controlPane.Control != null )
				controlPane.Control.Visible = controlPane.IsVisibleInDockArea || controlPane.IsUnpinned;
		}

		/// <summary>
		/// Returns the pane with the id, or null.
		/// </summary>
		internal DockablePaneBase PaneFromId( Guid id )
		{
			this.UpdatePanesCollection();

			if ( this.panesCollection == null )
				return null;

			return this.panesCollection[ id.ToString() ] as DockablePaneBase;
		}

		/// <summary>
		/// Returns the tab manager that shows the pane's tab, or null.
		/// </summary>
		internal TabManagerBase GetOwningTabInfo( DockablePaneBase pane )
		{
			if ( pane.IsUnpinned )
			{
				UnpinnedTabArea area = this.GetUnpinnedAreaForPane( pane as DockableControlPane );
				return area == null ? null : area.GetTabManager( pane );
			}

			return pane.Parent == null ? null : pane.Parent.TabManager;
		}

		/// <summary>
		/// Returns the unpinned tab area of the pane's side, or null.
		/// </summary>
		internal UnpinnedTabArea GetUnpinnedAreaForPane( DockableControlPane pane )
		{
			if ( pane == null || pane.DockAreaPane == null )
				return null;

			return this.tabAreas[ (int)DockAreaPane.DockedLocationToDockedSide( pane.DockAreaPane.DockedLocation ) ];
		}

		/// <summary>
		/// Marks every tab manager for the change.
		/// </summary>
		internal void DirtyTabManagers( Utilities.TabManagerChangeType changeType )
		{
			if ( this.dockAreas != null )
			{
				foreach ( DockAreaPane area in this.dockAreas )
					area.DirtyTabInfo( changeType, true );
			}

			foreach ( UnpinnedTabArea area in this.UnpinnedTabAreas )
			{
				foreach ( TabManagerBase tabManager in area.TabGroups )
					tabManager.DirtyTabInfo( changeType );
			}
		}

		/// <summary>
		/// Shows the unpinned pane flown out beside its unpinned tab area.
		/// </summary>
		internal void ShowFlyout( DockableControlPane pane, bool activate )
		{
			CancelablePaneEventArgs e = new CancelablePaneEventArgs( pane );
			this.FireEvent( DockManagerEventIds.BeforeShowFlyout, e );

			if ( e.Cancel || this.AutoHideControl == null )
				return;

			this.AutoHideControl.ShowPane( pane );

			if ( activate && pane.Control != null && pane.Control.CanFocus )
				pane.Control.Focus();
		}

		internal bool IsFloatingDockAreaCaption( DockablePaneBase pane )
		{
			return pane is DockAreaPane && ( (DockAreaPane)pane ).DockedLocation == DockedLocation.DockedFloating;
		}

		internal bool IsHotTracking( DockablePaneBase pane, HotTrackPaneArea area )
		{
			return this.hotTracking && this.hotTrackingPane == pane && this.hotTrackingArea == area;
		}

		#endregion //Pane operations

		#region Layout

		/// <summary>
		/// Holds back the layout of the dock windows until ResumeLayout.
		/// </summary>
		internal void SuspendLayout()
		{
			this.layoutSuspendCount++;
		}

		/// <summary>
		/// Lays the dock windows out when the last suspension ends.
		/// </summary>
		internal void ResumeLayout()
		{
			if ( this.layoutSuspendCount > 0 && --this.layoutSuspendCount == 0 )
				this.OnLayoutChanged();
		}

		/// <summary>
		/// Called when the panes or their places change: the lookup by id is renewed and the dock
		/// windows follow the panes.
		/// </summary>
		internal void OnLayoutChanged()
		{
			this.IncrementPanesCollectionVersion();

			if ( this.IsLayoutSuspended || this.isLoadingFromStream || this.isUnhooking || this.isDisposing )
				return;

			this.SyncDockWindows();
		}

		/// <summary>
		/// Marks the elements of every dock window for layout and draws them again.
		/// </summary>
		internal void DirtyChildElements()
		{
			if ( this.IsInitializing )
				return;

			foreach ( DockControlBase window in this.AllDockWindows )
				this.InvalidateUIElements( window, true, false, false );
		}

		/// <summary>
		/// Marks the elements of the control for layout when asked and draws it again.
		/// </summary>
		internal void InvalidateUIElements( Control control, bool dirtyChildElements, bool recalculate, bool invalidateChildControls )
		{
			if ( control == null || control.IsDisposed )
				return;

			DockControlBase window = control as DockControlBase;

			if ( dirtyChildElements && window != null && window.MainUIElement != null )
				window.MainUIElement.DirtyChildElements( false );

			control.Invalidate( invalidateChildControls );
		}

		/// <summary>
		/// Makes the elements of the window that shows the control be laid out again.
		/// </summary>
		internal void VerifyPaneControlElements( Control control )
		{
			this.InvalidateUIElements( control, true, false, false );
		}

		/// <summary>
		/// Returns the element that shows the pane, or null.
		/// </summary>
		internal PaneUIElement GetPaneUIElement( DockablePaneBase pane, bool create )
		{
			foreach ( DockControlBase window in this.AllDockWindows )
			{
				PaneUIElement element = window.FindPaneElement( pane );
				if ( element != null )
					return element;
			}

			return null;
		}

		/// <summary>
		/// Returns the dock window that shows the pane, or null.
		/// </summary>
		internal DockControlBase GetContainingControl( DockablePaneBase pane )
		{
			if ( pane.IsUnpinned )
				return this.autoHideControl;

			DockAreaPane area = pane.DockAreaPane;
			return area == null ? null : this.GetDockAreaContainer( area ) as DockControlBase;
		}

		/// <summary>
		/// Returns the window that shows the dock area, or null.
		/// </summary>
		internal Control GetDockAreaContainer( DockAreaPane area )
		{
			foreach ( WindowDockingArea window in this.WindowDockingAreas )
			{
				if ( window.Pane == area )
					return window;
			}

			foreach ( FloatingWindowContainer window in this.FloatingWindows )
			{
				if ( window.Pane == area )
					return window;
			}

			return null;
		}

		/// <summary>
		/// Returns the window that holds the control of the pane, or null.
		/// </summary>
		internal DockableWindow GetDockableWindow( DockableControlPane pane )
		{
			foreach ( DockableWindow window in this.DockableWindows )
			{
				if ( window.Pane == pane )
					return window;
			}

			return null;
		}

		private IEnumerable<DockControlBase> AllDockWindows
		{
			get
			{
				foreach ( DockControlBase window in this.WindowDockingAreas )
					yield return window;

				foreach ( DockControlBase window in this.FloatingWindows )
					yield return window;

				foreach ( DockControlBase window in this.UnpinnedTabAreas )
					yield return window;
			}
		}

		/// <summary>
		/// Makes the dock windows follow the panes: a docking area on the host for each docked area,
		/// a floating window for each floating one, a window for each control pane shown, an MDI
		/// child form for each MDI child pane, and an unpinned tab area for each side with unpinned panes.
		/// </summary>
		private void SyncDockWindows()
		{
			if ( this.hostControl == null || this.hostControl.IsDisposed )
				return;

			// A flown-out pane that was pinned, closed or taken away slides back in.
			if ( this.autoHideControl != null && this.autoHideControl.Pane != null
				&& !( this.autoHideControl.Pane.IsVisibleInUnpinnedTabArea && this.ControlPanes.Contains( this.autoHideControl.Pane ) ) )
				this.autoHideControl.HidePane();

			this.hostControl.SuspendLayout();
			try
			{
				List<DockAreaPane> docked = new List<DockAreaPane>();
				List<DockAreaPane> floating = new List<DockAreaPane>();

				foreach ( DockAreaPane area in this.DockAreas )
				{
					if ( !this.visible || !area.IsVisibleInDockArea || !area.HasVisibleControlPane )
						continue;

					if ( area.DockedLocation == DockedLocation.DockedFloating )
					{
						if ( this.showFloatingWindows )
							floating.Add( area );
					}
					else
						docked.Add( area );
				}

				SyncWindows( this.WindowDockingAreas, docked, area => new WindowDockingArea( this, area ) );
				SyncWindows( this.FloatingWindows, floating, area => new FloatingWindowContainer( this, area ) );

				List<DockableControlPane> shown = new List<DockableControlPane>();
				List<DockableControlPane> mdiChildren = new List<DockableControlPane>();
				foreach ( DockableControlPane pane in this.ControlPanes )
				{
					if ( pane.Control != null && ( pane.IsVisibleInDockArea || pane.IsUnpinned ) && pane.DockAreaPane != null && this.visible )
						shown.Add( pane );
					else if ( pane.Control != null && pane.IsVisibleInMdiChild && this.CanCreateMdiChildForms && this.visible )
						mdiChildren.Add( pane );
					else if ( pane.Control != null )
						pane.Control.Visible = false;
				}

				SyncWindows( this.DockableWindows, shown, pane => new DockableWindow( this, pane ) );
				this.SyncMdiChildForms( mdiChildren );

				for ( int i = 0; i < this.tabAreas.Length; i++ )
					this.SyncUnpinnedTabArea( (DockedSide)i );

				// Docking areas earlier in DockAreas are nearer their edge: docked controls are laid
				// out from the last one added, so they are sent to the back in reverse order.
				for ( int i = docked.Count - 1; i >= 0; i-- )
				{
					Control window = this.GetDockAreaContainer( docked[ i ] );
					if ( window != null )
						window.SendToBack();
				}

				foreach ( UnpinnedTabArea area in this.UnpinnedTabAreas )
					area.SendToBack();

				foreach ( DockControlBase window in this.AllDockWindows )
					window.SyncLayout();

				foreach ( DockableWindow window in this.DockableWindows )
					window.SyncLayout();

				this.InitializeContextMenus();
				this.InitializeAllowDrop( this.allowDrop );
			}
			finally
			{
				this.hostControl.ResumeLayout( true );
			}
		}

		// Keeps one window for each item, creating the missing and disposing of the surplus.
		private static void SyncWindows<T>( ArrayList windows, List<T> items, Func<T, DockControlBase> create )
		{
			foreach ( DockControlBase window in new ArrayList( windows ) )
			{
				if ( !items.Contains( (T)(object)window.PaneObject ) )
				{
					windows.Remove( window );
					window.Release();
				}
			}

			foreach ( T item in items )
			{
				bool found = false;
				foreach ( DockControlBase window in windows )
					found |= object.Equals( window.PaneObject, item );

				if ( !found )
					windows.Add( create( item ) );
			}
		}

		private void SyncUnpinnedTabArea( DockedSide side )
		{
			bool hasUnpinned = false;

			foreach ( DockableControlPane pane in this.ControlPanes )
			{
				if ( pane.IsVisibleInUnpinnedTabArea && pane.DockAreaPane != null
					&& DockAreaPane.DockedLocationToDockedSide( pane.DockAreaPane.DockedLocation ) == side )
					hasUnpinned = true;
			}

			UnpinnedTabArea area = this.tabAreas[ (int)side ];

			if ( hasUnpinned && this.visible && area == null )
				this.tabAreas[ (int)side ] = area = new UnpinnedTabArea( this, side );
			else if ( ( !hasUnpinned || !this.visible ) && area != null )
			{
				this.tabAreas[ (int)side ] = null;
				area.Release();
				return;
			}

			if ( area != null )
				area.SyncTabs();
		}

		#endregion //Layout

		#region MDI child forms

		// Shows the control of each pane of the list in an MDI child form of the host form, and
		// closes the forms of the other panes after taking their controls out.
		private void SyncMdiChildForms( List<DockableControlPane> panes )
		{
			foreach ( MdiChildFormBase form in new ArrayList( this.MdiChildForms ) )
			{
				if ( panes.Contains( form.Pane ) )
					continue;

				this.MdiChildForms.Remove( form );

				// The form closes because its pane left it, which does not close the pane.
				this.isTogglingMdiChildState = true;
				try
				{
					form.Release();
				}
				finally
				{
					this.isTogglingMdiChildState = false;
				}
			}

			foreach ( DockableControlPane pane in panes )
			{
				bool found = false;
				foreach ( MdiChildFormBase form in this.MdiChildForms )
					found |= form.Pane == pane;

				if ( found )
					continue;

				MdiChildFormBase newForm = new MdiChildFormBase( pane );
				newForm.MdiParent = (Form)this.hostControl;
				this.MdiChildForms.Add( newForm );
				newForm.SyncLayout();

				// A form is shown once its MDI parent shows.
				if ( newForm.MdiParent.Visible )
					newForm.Show();
				else
					this.ShowWhenMdiParentShows( newForm );
			}

			foreach ( MdiChildFormBase form in this.MdiChildForms )
				form.SyncLayout();
		}

		private void ShowWhenMdiParentShows( MdiChildFormBase form )
		{
			if ( this.hookedMdiParent == null )
			{
				this.hookedMdiParent = form.MdiParent;
				this.hookedMdiParent.VisibleChanged += this.OnMdiParentVisibleChanged;
				this.childFormsToShow = new List<MdiChildFormBase>();
			}

			this.childFormsToShow.Add( form );
		}

		private void OnMdiParentVisibleChanged( object sender, EventArgs e )
		{
			if ( !this.hookedMdiParent.Visible )
				return;

			List<MdiChildFormBase> forms = this.childFormsToShow;
			this.UnhookMdiParent();

			foreach ( MdiChildFormBase form in forms )
			{
				if ( this.MdiChildForms.Contains( form ) )
					form.Show();
			}
		}

		private void UnhookMdiParent()
		{
			if ( this.hookedMdiParent != null )
				this.hookedMdiParent.VisibleChanged -= this.OnMdiParentVisibleChanged;

			this.hookedMdiParent = null;
			this.childFormsToShow = null;
		}

		/// <summary>
		/// Called when the user closes an MDI child form: the pane closes; its control is taken out
		/// first, so that the form's disposal spares it.
		/// </summary>
		internal void OnMdiChildFormClosing( MdiChildFormBase form )
		{
			if ( this.isTogglingMdiChildState )
				return;

			this.MdiChildForms.Remove( form );
			form.ReleaseControl();
			form.Pane.Close();
		}

		#endregion //MDI child forms

		#region Look

		/// <summary>
		/// The border style of the splitter bars of the role.
		/// </summary>
		internal UIElementBorderStyle GetBorderStyleSplitterResolved( StyleUtils.SplitterRole role )
		{
			return this.BorderStyleSplitterBarsResolved;
		}

		/// <summary>
		/// Resolves the appearance of the splitter bars.
		/// </summary>
		internal void ResolveSplitterBarAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, Orientation orientation, StyleUtils.SplitterRole role )
		{
			if ( this.splitterBarAppearanceHolder != null && this.splitterBarAppearanceHolder.HasAppearance )
				this.splitterBarAppearanceHolder.Appearance.MergeData( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Returns the colour map that makes the image transparent colour transparent, or null.
		/// </summary>
		internal Hashtable GetImageColorMapTable( object image )
		{
			if ( image == null || this.imageTransparentColor == Color.Transparent )
				return null;

			Hashtable table = new Hashtable();
			table[ this.imageTransparentColor ] = Color.Transparent;
			return table;
		}

		// The pointer is looked at afresh for the next hover.
		internal void ResetCursorPosition()
		{
			this.elementFromPoint = null;
		}

		private void OnOffice2007ColorSchemeChanged( object sender, EventArgs e )
		{
			this.DirtyChildElements();
		}

		private void OnHostRightToLeftChanged( object sender, EventArgs e )
		{
			this.DirtyChildElements();
		}

		#endregion //Look

		#region IsInView events

		/// <summary>
		/// Called when a pane comes into or goes out of view: PaneDisplayed or PaneHidden is raised,
		/// or held back while the IsInView events are suspended.
		/// </summary>
		internal void OnPaneIsInViewChanged( DockablePaneBase pane )
		{
			if ( this.IsInViewEventsSuspended )
			{
				if ( !this.panesInViewChanged.Contains( pane ) )
					this.panesInViewChanged.Add( pane );

				return;
			}

			this.FireEvent( pane.IsInViewInternal ? DockManagerEventIds.PaneDisplayed : DockManagerEventIds.PaneHidden, new PaneEventArgs( pane ) );
		}

		/// <summary>
		/// Raises the held-back PaneDisplayed and PaneHidden events when asked, else drops them.
		/// </summary>
		protected override void OnIsInViewEventsResumed( bool fireEvents )
		{
			DockablePaneBase[] panes = this.panesInViewChanged.ToArray();
			this.panesInViewChanged.Clear();

			if ( !fireEvents )
				return;

			foreach ( DockablePaneBase pane in panes )
				this.OnPaneIsInViewChanged( pane );
		}

		#endregion //IsInView events

		#region Initialization and disposal

		void ISupportInitialize.BeginInit()
		{
			this.initializing = true;
			this.timeOfPrevBeginInit = DateTime.Now;
		}

		void ISupportInitialize.EndInit()
		{
			this.initializing = false;
			this.OnLayoutChanged();
		}

		private void UnhookHostControl()
		{
			if ( this.hostControl == null )
				return;

			this.isUnhooking = true;
			try
			{
				this.hostControl.RightToLeftChanged -= this.OnHostRightToLeftChanged;
				this.UnhookHostControlForm();
				this.parentManager.Dispose();
				this.parentManager = null;

				foreach ( ArrayList windows in new[] { this.WindowDockingAreas, this.FloatingWindows, this.DockableWindows } )
				{
					foreach ( DockControlBase window in windows )
						window.Release();

					windows.Clear();
				}

				this.SyncMdiChildForms( new List<DockableControlPane>() );
				this.UnhookMdiParent();

				for ( int i = 0; i < this.tabAreas.Length; i++ )
				{
					if ( this.tabAreas[ i ] != null )
						this.tabAreas[ i ].Release();

					this.tabAreas[ i ] = null;
				}

				if ( this.autoHideControl != null )
				{
					this.autoHideControl.Dispose();
					this.autoHideControl = null;
				}
			}
			finally
			{
				this.isUnhooking = false;
			}
		}

		/// <summary>
		/// Releases the dock windows and the settings.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && !this.isDisposing )
			{
				this.isDisposing = true;
				Office2007ColorTable.ColorSchemeChanged -= this.OnOffice2007ColorSchemeChanged;
				this.HideToolTip();
				this.UnhookHostControl();

				if ( this.contextMenuManager != null )
					this.contextMenuManager.Dispose();
			}

			base.Dispose( disposing );
		}

		#endregion //Initialization and disposal

		#region Saving and loading

		/// <summary>
		/// Writes the manager's settings and layout.
		/// </summary>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.isSerializing = true;
			try
			{
				if ( this.autoHideDelay != AutoHideDelayDefault )
					Utils.SerializeProperty( info, "AutoHideDelay", this.autoHideDelay );
				if ( this.borderStyleSplitterBars != BorderStyleSplitterBarsDefault )
					Utils.SerializeProperty( info, "BorderStyleSplitterBars", this.borderStyleSplitterBars );
				if ( this.borderStyleUnpinnedTabArea != BorderStyleUnpinnedTabAreaDefault )
					Utils.SerializeProperty( info, "BorderStyleUnpinnedTabArea", this.borderStyleUnpinnedTabArea );
				if ( this.ShouldSerializeAppearances() )
					Utils.SerializeProperty( info, "Appearances", this.appearances );

				Utils.SerializeProperty( info, "ControlPanes", this.ControlPanes );
				Utils.SerializeProperty( info, "DockAreas", this.DockAreas );

				if ( this.defaultGroupSettings != null && this.defaultGroupSettings.ShouldSerialize() )
					Utils.SerializeProperty( info, "DefaultGroupSettings", this.defaultGroupSettings );
				if ( this.defaultPaneSettings != null && this.defaultPaneSettings.ShouldSerialize() )
					Utils.SerializeProperty( info, "DefaultPaneSettings", this.defaultPaneSettings );
				if ( this.navigatorSettings != null && this.navigatorSettings.ShouldSerialize() )
					Utils.SerializeProperty( info, "NavigatorSettings", this.navigatorSettings );
				if ( this.splitterBarAppearanceHolder != null && this.splitterBarAppearanceHolder.ShouldSerialize() )
					Utils.SerializeProperty( info, "SplitterBarAppearance", this.splitterBarAppearanceHolder );
				if ( this.unpinnedTabAreaAppearanceHolder != null && this.unpinnedTabAreaAppearanceHolder.ShouldSerialize() )
					Utils.SerializeProperty( info, "UnpinnedTabAreaAppearance", this.unpinnedTabAreaAppearanceHolder );

				SerializeIfChanged( info, "DragWindowStyle", this.dragWindowStyle, DragWindowStyleDefault );
				SerializeIfChanged( info, "ImageSizeCaption", this.imageSizeCaption, DefaultImageSize );
				SerializeIfChanged( info, "ImageSizeTab", this.imageSizeTab, DefaultImageSize );
				SerializeIfChanged( info, "ScaleImages", this.scaleImages, ScaleImagesDefault );
				SerializeIfChanged( info, "ShowCloseButton", this.showCloseButton, ShowCloseButtonDefault );
				SerializeIfChanged( info, "ShowFloatingWindows", this.showFloatingWindows, ShowFloatingWindowsDefault );
				SerializeIfChanged( info, "ShowMaximizeButton", this.showMaximizeButton, ShowMaximizeButtonDefault );
				SerializeIfChanged( info, "ShowMinimizeButton", this.showMinimizeButton, ShowMinimizeButtonDefault );
				SerializeIfChanged( info, "ShowPinButton", this.showPinButton, ShowPinButtonDefault );
				SerializeIfChanged( info, "ShowToolTips", this.showToolTips, ShowToolTipsDefault );
				SerializeIfChanged( info, "SplitterBarWidth", this.splitterBarWidth, SplitterBarWidthDefault );
				SerializeIfChanged( info, "UseDefaultContextMenus", this.useDefaultContextMenus, UseDefaultContextMenusDefault );
				SerializeIfChanged( info, "ShowUnpinnedTabAreas", this.showUnpinnedTabAreas, DefaultableBoolean.Default );
				SerializeIfChanged( info, "CaptionButtonStyle", this.captionButtonStyle, UIElementButtonStyle.Default );
				SerializeIfChanged( info, "HotTracking", this.hotTracking, HotTrackingDefault );
				SerializeIfChanged( info, "DragWindowColor", this.dragWindowColor, DragWindowColorDefault );
				SerializeIfChanged( info, "DragWindowOpacity", this.dragWindowOpacity, DragWindowOpacityDefault );
				SerializeIfChanged( info, "CaptionButtonAlignment", this.captionButtonAlignment, CaptionButtonAlignmentDefault );
				SerializeIfChanged( info, "ShowDisabledButtons", this.showDisabledButtons, ShowDisabledButtonsDefault );
				SerializeIfChanged( info, "AnimationEnabled", this.animationEnabled, AnimationEnabledDefault );
				SerializeIfChanged( info, "AnimationSpeed", this.animationSpeed, AnimationSpeedDefault );
				SerializeIfChanged( info, "WindowStyle", this.windowStyle, WindowStyleDefault );
				SerializeIfChanged( info, "CaptionStyle", this.captionStyle, CaptionStyle.Default );
				SerializeIfChanged( info, "ImageTransparentColor", this.imageTransparentColor, Color.Transparent );
				SerializeIfChanged( info, "AllowDrop", this.allowDrop, AllowDropDefault );
				SerializeIfChanged( info, "UseOsThemes", this.UseOsThemes, DefaultableBoolean.Default );
				SerializeIfChanged( info, "UseFlatMode", this.UseFlatMode, DefaultableBoolean.Default );
				SerializeIfChanged( info, "AlphaBlendMode", this.AlphaBlendMode, default( AlphaBlendMode ) );
				SerializeIfChanged( info, "CompressUnpinnedTabs", this.compressUnpinnedTabs, CompressUnpinnedTabsDefault );
				SerializeIfChanged( info, "UnpinnedTabStyle", this.unpinnedTabStyle, default( TabStyle ) );
				SerializeIfChanged( info, "UnpinnedTabHoverAction", this.unpinnedTabHoverAction, UnpinnedTabHoverActionDefault );
				SerializeIfChanged( info, "LayoutStyle", this.layoutStyle, LayoutStyleDefault );
				SerializeIfChanged( info, "ShowMenuButton", this.showMenuButton, DefaultableBoolean.Default );
				SerializeIfChanged( info, "VerticalCaptionGrabHandleHeight", this.verticalCaptionGrabHandleHeight, UnsetGrabHandleExtent );
				SerializeIfChanged( info, "HorizontalCaptionGrabHandleWidth", this.horizontalCaptionGrabHandleWidth, UnsetGrabHandleExtent );
				SerializeIfChanged( info, "DragIndicatorStyle", this.dragIndicatorStyle, default( DragIndicatorStyle ) );
				SerializeIfChanged( info, "HideFloatingPanesWhenDeactivated", this.hideFloatingPanesWhenDeactivated, DefaultHideFloatingPanesWhenDeactivated );

				foreach ( UnpinnedTabArea area in this.UnpinnedTabAreas )
					Utils.SerializeProperty( info, "UnpinnedTabInfo" + (int)area.Side, area.GetInfo() );
			}
			finally
			{
				this.isSerializing = false;
			}
		}

		private static void SerializeIfChanged( SerializationInfo info, string name, object value, object defaultValue )
		{
			if ( !object.Equals( value, defaultValue ) )
				Utils.SerializeProperty( info, name, value );
		}

		/// <summary>
		/// Joins the loaded panes to their groups and to this manager.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender )
		{
			this.JoinLoadedLayout();
		}

		private void JoinLoadedLayout()
		{
			if ( this.dockAreas != null )
			{
				this.dockAreas.InitializeManager( this );

				foreach ( DockAreaPane area in this.dockAreas )
				{
					area.DeserializationCallback( null );
					this.JoinPane( area );
				}
			}

			if ( this.controlPanes != null )
			{
				this.controlPanes.InitializeManager( this );

				foreach ( DockableControlPane pane in this.controlPanes )
					this.JoinPane( pane );
			}

			foreach ( SubObjectBase settings in new SubObjectBase[] { this.defaultPaneSettings, this.defaultGroupSettings, this.navigatorSettings } )
			{
				if ( settings != null )
					this.HookSettings( settings );
			}

			if ( this.appearances != null )
				this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.IncrementPanesCollectionVersion();
		}

		/// <summary>
		/// Replaces the live layout with the one in the stream. Notifications are held back while it
		/// loads; each loaded control pane gets the host's control of its saved name.
		/// </summary>
		private void LoadHelper( Stream stream, IFormatter formatter )
		{
			UltraDockManager loaded = (UltraDockManager)formatter.Deserialize( stream );

			this.isLoadingFromStream = true;
			this.SuspendLayout();
			try
			{
				Dictionary<string, Control> controls = new Dictionary<string, Control>();
				foreach ( DockableControlPane pane in this.ControlPanes )
				{
					if ( pane.Control != null && !string.IsNullOrEmpty( pane.Control.Name ) )
						controls[ pane.Control.Name ] = pane.Control;
				}

				this.CopySettingsFrom( loaded );

				this.SetActivePane( null );
				this.dockAreas = loaded.DockAreas;
				this.controlPanes = loaded.ControlPanes;
				this.JoinLoadedLayout();

				foreach ( DockableControlPane pane in this.controlPanes )
				{
					Control control;
					string name = pane.ControlName;

					if ( !string.IsNullOrEmpty( name ) && ( controls.TryGetValue( name, out control ) || ( control = this.FindHostControl( name ) ) != null ) )
						pane.Control = control;

					this.FireEvent( DockManagerEventIds.InitializePane, new PaneEventArgs( pane ) );
				}

				this.serializedUnpinnedInfo = loaded.serializedUnpinnedInfo;
			}
			finally
			{
				this.isLoadingFromStream = false;
				this.ResumeLayout();
			}

			this.OnLayoutChanged();
		}

		// Takes the loaded manager's settings.
		private void CopySettingsFrom( UltraDockManager loaded )
		{
			this.autoHideDelay = loaded.autoHideDelay;
			this.borderStyleSplitterBars = loaded.borderStyleSplitterBars;
			this.borderStyleUnpinnedTabArea = loaded.borderStyleUnpinnedTabArea;
			this.appearances = loaded.appearances;
			this.defaultGroupSettings = loaded.defaultGroupSettings;
			this.defaultPaneSettings = loaded.defaultPaneSettings;
			this.navigatorSettings = loaded.navigatorSettings;
			this.splitterBarAppearanceHolder = loaded.splitterBarAppearanceHolder;
			this.unpinnedTabAreaAppearanceHolder = loaded.unpinnedTabAreaAppearanceHolder;
			this.dragWindowStyle = loaded.dragWindowStyle;
			this.imageSizeCaption = loaded.imageSizeCaption;
			this.imageSizeTab = loaded.imageSizeTab;
			this.scaleImages = loaded.scaleImages;
			this.showCloseButton = loaded.showCloseButton;
			this.showFloatingWindows = loaded.showFloatingWindows;
			this.showMaximizeButton = loaded.showMaximizeButton;
			this.showMinimizeButton = loaded.showMinimizeButton;
			this.showPinButton = loaded.showPinButton;
			this.showToolTips = loaded.showToolTips;
			this.splitterBarWidth = loaded.splitterBarWidth;
			this.useDefaultContextMenus = loaded.useDefaultContextMenus;
			this.showUnpinnedTabAreas = loaded.showUnpinnedTabAreas;
			this.captionButtonStyle = loaded.captionButtonStyle;
			this.hotTracking = loaded.hotTracking;
			this.dragWindowColor = loaded.dragWindowColor;
			this.dragWindowOpacity = loaded.dragWindowOpacity;
			this.captionButtonAlignment = loaded.captionButtonAlignment;
			this.showDisabledButtons = loaded.showDisabledButtons;
			this.animationEnabled = loaded.animationEnabled;
			this.animationSpeed = loaded.animationSpeed;
			this.windowStyle = loaded.windowStyle;
			this.captionStyle = loaded.captionStyle;
			this.imageTransparentColor = loaded.imageTransparentColor;
			this.allowDrop = loaded.allowDrop;
			this.UseOsThemes = loaded.UseOsThemes;
			this.UseFlatMode = loaded.UseFlatMode;
			this.AlphaBlendMode = loaded.AlphaBlendMode;
			this.compressUnpinnedTabs = loaded.compressUnpinnedTabs;
			this.unpinnedTabStyle = loaded.unpinnedTabStyle;
			this.unpinnedTabHoverAction = loaded.unpinnedTabHoverAction;
			this.layoutStyle = loaded.layoutStyle;
			this.showMenuButton = loaded.showMenuButton;
			this.verticalCaptionGrabHandleHeight = loaded.verticalCaptionGrabHandleHeight;
			this.horizontalCaptionGrabHandleWidth = loaded.horizontalCaptionGrabHandleWidth;
			this.dragIndicatorStyle = loaded.dragIndicatorStyle;
			this.hideFloatingPanesWhenDeactivated = loaded.hideFloatingPanesWhenDeactivated;
			StyleUtils.DirtyCachedPropertyVals( this );
		}

		// The control of the name among the host's controls, at any depth, or null.
		private Control FindHostControl( string name )
		{
			if ( this.hostControl == null )
				return null;

			Control[] found = this.hostControl.Controls.Find( name, true );
			return found.Length > 0 ? found[ 0 ] : null;
		}

		#endregion //Saving and loading

		#region IPersistComponentSettings

		/// <summary>
		/// Whether the layout is saved to and loaded from the application settings.
		/// </summary>
		[DefaultValue( false )]
		public bool SaveSettings
		{
			get { return this.saveSettings; }
			set { this.saveSettings = value; }
		}

		/// <summary>
		/// The key of the application settings that hold the layout.
		/// </summary>
		[DefaultValue( "" )]
		public string SettingsKey
		{
			get { return this.settingsKey; }
			set
			{
				if ( this.settingsKey == value )
					return;

				this.settingsKey = value;
				this.settings = null;
			}
		}

		/// <summary>
		/// Loads the layout saved in the application settings, if any.
		/// </summary>
		public void LoadComponentSettings()
		{
			this.Settings.Reload();
			this.LoadComponentSettingsFromXml();
		}

		/// <summary>
		/// Saves the layout to the application settings.
		/// </summary>
		public void SaveComponentSettings()
		{
			using ( MemoryStream stream = new MemoryStream() )
			{
				this.SaveAsXML( stream );
				this.Settings.XmlData = System.Text.Encoding.UTF8.GetString( stream.ToArray() );
			}

			this.Settings.Save();
		}

		/// <summary>
		/// Clears the layout saved in the application settings.
		/// </summary>
		public void ResetComponentSettings()
		{
			this.Settings.Reset();
		}

		#endregion //IPersistComponentSettings
	}
}
