using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinDock.Design;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UIAutomation;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinDock
{
    public partial class UltraDockManager : Infragistics.Win.UltraComponentControlManagerBase,
		IUltraLicensedComponent,
		ISupportInitialize,
		ISerializable, IDeserializationCallback,
		IImageListProvider,
		IPersistComponentSettings
	{
		#region Invalidation and Activation

		/// <summary>
		/// Invalidates the unpinned region.
		/// </summary>
		/// <param name="dirtyChildElements">True to dirty child elements.</param>
		/// <param name="recalculateSize">True to recalculate size.</param>
		private void InvalidateUnpinnedTabAreas( bool dirtyChildElements, bool recalculateSize )
		{
			// While initializing, nothing is invalidated.
			if ( this.IsInitializing )
				return;

			UnpinnedTabArea[] unpinnedTabAreas = this.UnpinnedTabAreas;
			for ( int i = 0; i < unpinnedTabAreas.Length; i++ )
			{
				UnpinnedTabArea area = unpinnedTabAreas[i];
				if ( recalculateSize )
				{
					if ( area == null )
						continue;

					// Tab managers are dirtied before UpdateSize, so the new size is worked out
					// from fresh tab metrics.
					foreach ( UnpinnedTabManager tabManager in area.TabGroups )
						tabManager.Dirty( true, false, true );

					area.UpdateSize( );
				}

				// Dirty and Invalidate.
				//
				this.InvalidateUIElements( area, dirtyChildElements, false, false );
			}

		}

		/// <summary>
		/// Invalidates the pane controls.
		/// </summary>
		/// <param name="dirtyChildElements">True to dirty child elements.</param>
		/// <param name="invalidateChildControls">True to invalidate child controls.</param>
		/// <param name="includeDockableWindows">True to include dockable windows.</param>
		private void InvalidatePaneControls( bool dirtyChildElements,
			bool invalidateChildControls,
			bool includeDockableWindows )
		{
			if ( this.IsInitializing )
				return;

			// Dirty and Invalidate.
			//
			foreach ( WindowDockingArea area in this.WindowDockingAreas )
			{
				this.InvalidateUIElements( area, dirtyChildElements, false, invalidateChildControls );
			}

			foreach ( FloatingWindowContainer floatingContainer in this.FloatingWindows )
			{
				this.InvalidateUIElements( floatingContainer, dirtyChildElements, false, invalidateChildControls );
			}

			// Optionally dirty all the dockable windows as well.
			//
			if ( includeDockableWindows )
			{
				foreach ( DockableWindow dockableWindow in this.DockableWindows )
				{
					this.InvalidateUIElements( dockableWindow, dirtyChildElements, false, invalidateChildControls );
				}
			}
		}

		#endregion Invalidation and Activation

		#region Internal Helpers
		
		#region UI Utils

		#region GetPanesCollection

		private void IncrementPanesCollectionVersion( )
		{
			// The counter is only ever compared for equality, so at int.MaxValue it wraps to
			// int.MinValue instead of overflowing; each bump still yields a value that differs
			// from the one last checked.
			if ( this.panesCollectionVersion == int.MaxValue )
				this.panesCollectionVersion = int.MinValue;
			else
				this.panesCollectionVersion++;

			// Emptying the cached lookup here means no stale pane entries are served between the
			// version bump and the next rebuild.
			if ( this.panesCollection != null )
				this.panesCollection.Clear( );
		}

		private void UpdatePanesCollection( )
		{
			// While the manager is unhooking, the lookup is left as it is rather than rebuilt from
			// collections being torn down.
			if ( this.IsUnhooking )
				return;

			// The lookup is rebuilt only when the version has changed since the last rebuild;
			// otherwise the existing entries are kept.
			if ( this.lastCheckedPanesCollectionVersion == this.panesCollectionVersion )
				return;

			this.lastCheckedPanesCollectionVersion = this.panesCollectionVersion;

			// The dictionary is keyed by each pane's InternalIdString and is case-sensitive (the
			// false argument); it is reused and cleared on later rebuilds.
			if ( this.panesCollection == null )
				this.panesCollection = new HybridDictionary( 10, false );
			else
				this.panesCollection.Clear( );

			if ( this.dockAreas != null )
			{
				foreach ( DockAreaPane dockAreaPane in this.DockAreas )
				{
					// HybridDictionary.Add throws on a duplicate key, so every dock area and
					// nested pane must have a distinct id string.
					this.panesCollection.Add( dockAreaPane.InternalIdString, dockAreaPane );

					if ( dockAreaPane.HasChildPanes( ) )
						AddChildPanes( dockAreaPane );
				}
			}

			if ( this.controlPanes != null )
			{
				// Control panes already reached through the dock area tree are skipped; this loop
				// only adds panes that are in no dock area, which would otherwise be missing from
				// the lookup.
				foreach ( DockableControlPane pane in this.controlPanes )
				{
					if ( !this.panesCollection.Contains( pane.InternalIdString ) )
						this.panesCollection.Add( pane.InternalIdString, pane );
				}
			}

			// Check for null parents for all the floating and docked panes.
			// Loop over all the panes and check to see that their parent
			// panes are in some dock area otherwise set their parent ids
			// to null.
			//
			IDictionaryEnumerator panesEnum = this.panesCollection.GetEnumerator( );

			while ( panesEnum.MoveNext( ) )
			{
				DictionaryEntry entry = (DictionaryEntry)panesEnum.Current;

				// Every value added above derives from DockablePaneBase, so this cast does not
				// yield null.
				DockablePaneBase pane = entry.Value as DockablePaneBase;

				// Dock area panes shouldn't have any parents.
				//
				if ( pane is DockAreaPane )
					continue;

				// Panes with no dock area are left untouched, so their parent ids are not checked
				// here.
				DockAreaPane dockAreaPane = pane.DockAreaPane;
				if ( dockAreaPane == null )
					continue;

				// A docked pane's parent is checked through ParentDockedId; a pane in any other
				// state is checked through ParentFloatingId.
				if ( dockAreaPane.DockedState == DockedState.Docked )
				{
					// Check parent docked. 
					//
					if ( pane.ParentDockedId != Guid.Empty &&
						!this.panesCollection.Contains( pane.ParentDockedId.ToString( ) ) )
					{
						// The parent id names a pane that is not in the lookup, so the pane is
						// detached from that parent.
						pane.SetParentDocked( null );
					}
				}
				else
				{
					// Check parent floating. 
					//
					if ( pane.ParentFloatingId != Guid.Empty &&
						!this.panesCollection.Contains( pane.ParentFloatingId.ToString( ) ) )
					{
						pane.SetParentFloating( null );
					}
				}

			}

		}// UpdatePanesCollection()

		/// <summary>
		/// Internal method that recusively iterates the members of the collection looking for child panes
		/// </summary>
		/// <param name="group">The group pane whose child panes are added.</param>
		private void AddChildPanes( DockableGroupPane group )
		{
			if ( null == group )
				return;

			// Depth-first walk: each child is added before its own children, and nested groups are
			// walked at any depth.
			foreach ( DockablePaneBase childPane in group.Panes )
			{
				this.panesCollection.Add( childPane.InternalIdString, childPane );

				if ( childPane is DockableGroupPane )
					AddChildPanes( (DockableGroupPane)childPane );
			}
		}

		/// <summary>
		/// Internal property used to check if panes collection is obsolete.
		/// </summary>
		private int PanesCollectionVersion
		{
			get
			{
				return this.panesCollectionVersion;
			}
		}

		/// <summary>
		/// Internal property used to check if panes collection is obsolete.
		/// </summary>
		private int LastCheckedPanesCollectionVersion
		{
			get
			{
				return this.lastCheckedPanesCollectionVersion;
			}
		}

		#endregion GetPanesCollection
		
		/// <summary>
		/// Internal method used by the DockableWindow to show an unpinned tooltip.
		/// </summary>
		/// <param name="pane">The DockableControlPane providing the unpinned tab tooltip</param>
		/// <param name="tooltip">The tooltip text.</param>
		internal void ShowUnpinnedToolTip( DockableControlPane pane, string tooltip )
		{
			if ( pane == null || pane.IsUnpinned == false )
				return;

			UnpinnedTabArea area = this.GetUnpinnedAreaForPane( pane );

			if ( area == null )
				return;

			this.ShowToolTip( area, tooltip, true );
		}// ShowUnpinnedToolTip()

		internal void ShowToolTip( UIElement element, string tooltip, bool showAlways )
		{
			if ( null == element )
				throw new ArgumentNullException( ResourceStrings.GetString( "LE_V2_Exception_49" ) );


            this.ShowToolTip( element != null ? element.Control : null, tooltip, showAlways );
		} // ShowToolTip()

		internal void ShowToolTip( Control control, string tooltip, bool showAlways )
		{
			if ( this.IsDesignMode )
				return;

			if ( control == null )
				return;

			// The current tooltip is always hidden and disposed first, so at most one tooltip
			// exists and empty text or disabled tooltips leave none showing.
			this.HideToolTip( );

            if (!this.ShowToolTips)
                return;

			if ( tooltip == null || tooltip.Length == 0 )
				return;


			// With showAlways, the tooltip appears only while some form of the application is
			// active; Form.ActiveForm needs window permission, so it is asserted where possible.
			// If the check throws a SecurityException, the tooltip is shown anyway.
			if ( showAlways == true )
			{
				UIPermission permission = new UIPermission( UIPermissionWindow.AllWindows );
				try
				{
					if ( Infragistics.Win.Utilities.CanAssert )
						permission.Assert( );

					if ( Form.ActiveForm == null )
						return;

					CodeAccessPermission.RevertAssert( );
				}
				catch ( System.Security.SecurityException ) { }
			}

			// HideToolTip disposes the instance, so a new ToolTip is created here on each show and
			// bound to the control passed in.
			if ( this.tooltip == null )
				this.tooltip = new ToolTip( control, this.ComponentRole );

			this.tooltip.ToolTipText = tooltip;

			this.tooltip.Show( );

			this.ResetCursorPosition( );
		} // ShowToolTip()

		internal void HideToolTip( )
		{
			if ( this.IsDesignMode )
				return;

			if ( this.tooltip == null )
				return;

			this.tooltip.Hide( );
			this.tooltip.Dispose( );
			this.tooltip = null;
		} // HideToolTip()

		#region ContextMenu
		internal Infragistics.Win.IGControls.ContextMenuManager ContextMenu
		{
			get
			{
				// The menu manager is created once and Popup is hooked only on creation, so
				// repeated gets do not add handlers.
				if ( contextMenuManager == null )
				{
					contextMenuManager = new ContextMenuManager();
					contextMenuManager.Popup += new EventHandler(this.OnMenuPopup);
				}

				// Touch metrics, style and right-to-left are reapplied on every get, so changes to
				// these settings take effect the next time the menu is used.
				contextMenuManager.TouchMetricsEnabled = this.AreTouchMetricsEnabled;


                WindowStyle windowStyle = this.WindowStyleResolved;

				if (windowStyle == Infragistics.Win.UltraWinDock.WindowStyle.Office2003)
					contextMenuManager.Style = MenuStyle.Office2003;
				else if (windowStyle == Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2005)
					contextMenuManager.Style = MenuStyle.VisualStudio2005;
				else if (windowStyle == Infragistics.Win.UltraWinDock.WindowStyle.Office2007)
					contextMenuManager.Style = MenuStyle.Office2007;
				else if (windowStyle == Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2008)
					contextMenuManager.Style = MenuStyle.VisualStudio2008;
				else
					contextMenuManager.Style = MenuStyle.OfficeXP;

				contextMenuManager.RightToLeft = this.IsHostRightToLeft ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;

				return contextMenuManager;
			}
		}

		private void AddContextMenu(Control control)
		{
			if(this.IsDesignMode)
				return;
			if (control == null)
				return;

			this.ContextMenu.ApplyToControl(control);
		}

		private void RemoveContextMenu(Control control)
		{
			if(this.IsDesignMode)
				return;

			if(control != null)
				this.ContextMenu.RemoveFromControlIfNeeded(control);
		}
		
		private void InitializeContextMenu(Control control)
		{
			// Depending on useDefaultContextMenus, the menu is either attached to the control or
			// detached from it.
			if(this.useDefaultContextMenus)
				this.AddContextMenu(control);
			else
				this.RemoveContextMenu( control );
		}

		private void InitializeContextMenus()
		{
			if(this.IsDesignMode)
				return;

			UnpinnedTabArea[] unpinnedTabAreas = this.UnpinnedTabAreas;
			for ( int i = 0; i < unpinnedTabAreas.Length; i++ )
			{
				this.InitializeContextMenu( unpinnedTabAreas[i] );
			}

			foreach ( DockableWindow dockableWindow in this.DockableWindows )
			{
                this.InitializeContextMenu( dockableWindow );
			}

			foreach(WindowDockingArea windowDockingArea in this.WindowDockingAreas)
			{
				this.InitializeContextMenu(windowDockingArea);
			}

			foreach(FloatingWindowContainer floatingContainer in this.FloatingWindows)
			{
				this.InitializeContextMenu(floatingContainer);
			}

			foreach(MdiChildFormBase mdiChildFormActual in this.MdiChildForms)
			{
				this.InitializeContextMenu(mdiChildFormActual);
			}
		}

		private EventHandler MenuItemClickHandler
		{
			get
			{
				// One cached delegate is shared by every menu item built in OnMenuPopup.
				if(menuItemClickHandler == null)
					menuItemClickHandler = new EventHandler(this.OnMenuItemClick);
				return menuItemClickHandler;
			}
		}

		private void OnMenuItemClick(object sender, System.EventArgs e)
		{
			Infragistics.Win.IGControls.ContextMenuItem item = sender as Infragistics.Win.IGControls.ContextMenuItem;

			if(item == null)
				return;

			try
			{
				// IsInView events are held back while the pane changes state and are resumed in
				// finally even if the action throws; any exception from the action is swallowed.
				base.SuspendIsInViewEvents();

				// Every item built in OnMenuPopup carries a MenuItemInfo in Tag.
				MenuItemInfo menuItemInfo = (MenuItemInfo)item.Tag;

				DockablePaneBase pane = menuItemInfo.pane;
				MenuItemAction menuItemAction = menuItemInfo.action;

				switch(menuItemAction)
				{
					case MenuItemAction.Hide:
					{
                        pane.ProcessButtonClick( PaneButton.Close, null );
						break;
					}
					case MenuItemAction.Float:
					{
						pane.ToggleDockState();
						break;
					}
					case MenuItemAction.AutoHide:
					{
                        pane.ProcessButtonClick( PaneButton.Pin, null );
						break;
					}
					case MenuItemAction.Activate:
					{
						DockableControlPane dockControlPane = pane as DockableControlPane;
						// If the pane in an unpinned pane, then flyout the pane and select
						// the tab. When we call activate below, it restores the pinned state
						// of the child. 
						//
						if ( null != dockControlPane && dockControlPane.IsUnpinned )
						{
							// Flyout shows the unpinned pane and selects its tab; Activate would
							// restore the pane's pinned state instead.
							dockControlPane.Flyout( true, true );
						}
						else
							pane.Activate();
						break;
					}
					case MenuItemAction.MdiChild:
					{
						DockableControlPane dockControlPane = pane as DockableControlPane;
						if ( null != dockControlPane )
							dockControlPane.IsMdiChild = !dockControlPane.IsMdiChild;
						else
						{
							System.Diagnostics.Debug.Fail("Expecting a DockableControlPane when Action == MenuItemAction.MdiChild");
						}

						break;
					}
				}
			}
			catch
			{
			}
			finally
			{
				base.ResumeIsInViewEvents( true );
			}
		}

		private void OnMenuPopup(object sender, EventArgs e)
		{
			// The mouse position is in screen coordinates here; it is converted to the control's
			// client coordinates further down.
			Point location = Control.MousePosition;
			Control control = ContextMenu.SourceControl;

			// Items are rebuilt on every popup and cleared before the source is checked, so a
			// disposed or missing source gets an empty menu rather than stale items.
			this.ContextMenu.MenuItems.Clear();

			if (control == null || control.IsDisposed)
				return;

			// We don't know what panes belongs to what window dock area, 
			// so we right just give these context options to all panes no
			// matter what DockArea they are in
			if (control is MdiChildFormBase)
			{
				// An MDI child form gets Hide, Floating and Dockable items only; it has no Auto
				// Hide item.
				DockableControlPane pane = ((MdiChildFormBase)control).Pane;
				Infragistics.Win.IGControls.ContextMenuItem hideMenuItem = this.ContextMenu.MenuItems.Add();
				Infragistics.Win.IGControls.ContextMenuItem floatingMenuItem = this.ContextMenu.MenuItems.Add();
				Infragistics.Win.IGControls.ContextMenuItem dockableMenuItem = this.ContextMenu.MenuItems.Add();

				hideMenuItem.Text = ResourceStrings.GetString("ContextMenuHide");
				floatingMenuItem.Text = ResourceStrings.GetString("ContextMenuFloating");
				dockableMenuItem.Text = ResourceStrings.GetString("ContextMenuDockable");

				hideMenuItem.Click += this.MenuItemClickHandler;
				floatingMenuItem.Click += this.MenuItemClickHandler;
				dockableMenuItem.Click += this.MenuItemClickHandler;

				hideMenuItem.Tag = new MenuItemInfo(pane, MenuItemAction.Hide);
				floatingMenuItem.Tag = new MenuItemInfo(pane, MenuItemAction.Float);
				dockableMenuItem.Tag = new MenuItemInfo(pane, MenuItemAction.MdiChild);

                hideMenuItem.Enabled = pane.IsButtonEnabled( PaneButton.Close );
				floatingMenuItem.Enabled = pane.SettingsResolved.AllowFloating == DefaultableBoolean.True;

				return;
			}

			location = control.PointToClient(location);

			// If the mouse is over a visible child control, no items are added and the menu stays
			// empty, so it never shows for a pane that is not under the mouse.
			if(control.ClientRectangle.Contains(location))
			{
				try
				{
					UIPermission permission = new UIPermission( UIPermissionWindow.AllWindows );

					if ( Infragistics.Win.Utilities.CanAssert )
						permission.Assert( );

					// check for child controls at current window
					Control childControl = control.GetChildAtPoint(location, GetChildAtPointSkip.Invisible);
					
					// if there are child controls, the context menu is not shown for the pane,
					// otherwise it would show for a pane that doesn't belong to the window
					// that is currently under the mouse.
					if(childControl != null)
						return;

					CodeAccessPermission.RevertAssert( );
				}
				catch(System.Security.SecurityException)
				{
				}
			}
				
			if(control is UnpinnedTabArea)
			{
				UnpinnedTabArea unpinnedTabArea = (UnpinnedTabArea)control;
				foreach(UnpinnedTabManager manager in unpinnedTabArea.TabGroups)
				{
					foreach(ITabItem tab in manager.Tabs)
					{
						DockablePaneBase pane = tab as DockablePaneBase;

						Infragistics.Win.IGControls.ContextMenuItem menuItem = this.ContextMenu.MenuItems.Add();
						menuItem.Text = tab.Text;
						menuItem.Tag  = new MenuItemInfo(pane, MenuItemAction.Activate);
						menuItem.Click += this.MenuItemClickHandler;
					}
				}
			}
			else if(control is WindowDockingArea || control is DockableWindow || control is FloatingWindowContainer)
			{
				UIElement mainElement;
				
				if ( control is WindowDockingArea )
					mainElement = ((WindowDockingArea)control).MainUIElement;
				else if ( control is FloatingWindowContainer )
					mainElement = ((FloatingWindowContainer)control).MainUIElement;
				else
					mainElement = ((DockableWindow)control).MainUIElement;

				// The location is now in client coordinates, as ElementFromPoint expects.
				UIElement element = mainElement.ElementFromPoint(location);

				if (element == null)
					return;

				// Right-clicking a splitter bar gives no menu.
				if (element is PaneSplitterUIElementBase)
					return;

				// Get the pane attached to the ui element.
				//
				DockablePaneBase pane = element.GetContext( typeof( DockablePaneBase ) ) as DockablePaneBase;

				if ( null == pane )
					return;

				// If the element is within a tab row, then the tab ui may have the group
				// (DockableGroupPane) and not the pane (DockableControlPane) set as context,
				// so use the selected tab pane of the group.
				//
				Infragistics.Win.UltraWinTabs.TabRowUIElement tabRowUI = element.GetAncestor( typeof( Infragistics.Win.UltraWinTabs.TabRowUIElement ) )
					as Infragistics.Win.UltraWinTabs.TabRowUIElement;

				if ( null != tabRowUI && pane is DockableGroupPane )
				{
					DockableGroupPane group = (DockableGroupPane)pane;
					pane = group.SelectedTabPane;
				}

				Infragistics.Win.IGControls.ContextMenuItem hideMenuItem = this.ContextMenu.MenuItems.Add();
				Infragistics.Win.IGControls.ContextMenuItem floatingMenuItem = this.ContextMenu.MenuItems.Add();
				Infragistics.Win.IGControls.ContextMenuItem autoHideMenuItem = null;

				bool floating = pane.DockedState == DockedState.Floating;

				hideMenuItem.Text = ResourceStrings.GetString("ContextMenuHide");
				floatingMenuItem.Text = ResourceStrings.GetString("ContextMenuFloating");

				hideMenuItem.Click += this.MenuItemClickHandler;
				floatingMenuItem.Click += this.MenuItemClickHandler;

				hideMenuItem.Tag = new MenuItemInfo(pane, MenuItemAction.Hide);
				floatingMenuItem.Tag = new MenuItemInfo(pane, MenuItemAction.Float);

				if (this.CanCreateMdiChildForms && pane is DockableControlPane && pane.SettingsResolved.CanDisplayAsMdiChild == DefaultableBoolean.True)
				{
					Infragistics.Win.IGControls.ContextMenuItem dockableMenuItem = this.ContextMenu.MenuItems.Add();
					dockableMenuItem.Text = ResourceStrings.GetString("ContextMenuDockable");
					dockableMenuItem.Click += this.MenuItemClickHandler;
					dockableMenuItem.Tag = new MenuItemInfo(pane, MenuItemAction.MdiChild);
					// The Dockable item is checked because this pane is shown in a dock area
					// rather than as an MDI child; clicking it toggles IsMdiChild.
					dockableMenuItem.Checked = true;
					if (pane.IsUnpinned)
						dockableMenuItem.Enabled = false;
				}

				// Disable Hide and Float menu items for unpinned panes.
				// 
				if ( pane.IsUnpinned )
				{
					hideMenuItem.Enabled = false;
					floatingMenuItem.Enabled = false;
				}
				else
				{
					hideMenuItem.Enabled = pane.IsButtonEnabled( PaneButton.Close );

					// Only enable floating menu if allow floating resolves to true.
					// 
					if ( !floating )
						floatingMenuItem.Enabled = pane.SettingsResolved.AllowFloating == DefaultableBoolean.True;
				}

				floatingMenuItem.Checked = floating;

				// Auto Hide is offered only for panes that are not floating, and only when pin
				// buttons are shown.
				if(!floating && this.ShowPinButton)
				{
					autoHideMenuItem = this.ContextMenu.MenuItems.Add();
					autoHideMenuItem.Text = ResourceStrings.GetString("ContextMenuAutoHide");
					autoHideMenuItem.Click += this.MenuItemClickHandler;
					autoHideMenuItem.Tag = new MenuItemInfo(pane, MenuItemAction.AutoHide);
					autoHideMenuItem.Checked = pane.IsUnpinned;
					autoHideMenuItem.Enabled = pane.IsButtonEnabled(PaneButton.Pin);
				}
			}
		}
		#endregion ContextMenu

		#endregion UI Utils

		#region OnPropertyChanged

		/// <summary>
		/// Invoked when a property of the component has changed.
		/// </summary>
		/// <param name="e">The event arguments describing the change.</param>
		protected override void OnPropertyChanged( PropertyChangedEventArgs e )
		{
			// Style-related changes dirty the cached values before any of the checks below, so the
			// cache is refreshed even when the notification itself is suppressed.
			if ( e.ChangeInfo.PropId is PropertyIds )
			{
				switch ( (PropertyIds)e.ChangeInfo.PropId )
				{
					case PropertyIds.BorderStyleUnpinnedTabArea:
					case PropertyIds.BorderStyleSplitterBars:
					case PropertyIds.CaptionButtonStyle:
					case PropertyIds.WindowStyle:
					case PropertyIds.CaptionStyle:
					case PropertyIds.UnpinnedTabStyle:
					case PropertyIds.ShowMaximizeButton:
					case PropertyIds.ShowMinimizeButton:
					case PropertyIds.ShowMenuButton:
						StyleUtils.DirtyCachedPropertyVals( this );
						break;
					case PropertyIds.ShowCloseButton:
						this.DirtyTabManagers( Utilities.GetTabChangeType( PropertyIds.ShowCloseButton ) );
						break;
				}
			}

			// The notification is not passed on during design-time initialization, while
			// disposing, or while loading from a stream.
			if ( this.IsDesignMode && this.initializingComponent )
				return;

			if ( this.IsDisposing )
				return;

			if ( this.isLoadingFromStream )
				return;

			base.OnPropertyChanged( e );
		}

		#endregion // OnPropertyChanged

		/// <summary>
		/// For use with developers.
		/// </summary>
		/// <param name="message"></param>
		[ System.Diagnostics.Conditional( "DEBUG" ) ]
		internal static void LogEvent( string message )
		{
		} // LogEvent()
		
		#endregion Internal Helpers

		#region Instance Props/Methods


		#region ProcessMnemonic

		// Implement mnemonic processing functionality for the dockable panes.
		//
		/// <summary>
		/// Invoked to check if a certain key input was meant to be a mnemonic for this control.
		/// </summary>
		/// <param name="charCode">The character code of the mnemonic.</param>
		/// <param name="control">The control to invoke mnemonic for.</param>
		/// <returns>True if the mnemonic was used.</returns> 
		protected internal virtual bool ProcessMnemonic( char charCode, Control control )
		{
			if ( null == control || !control.Visible )
				return false;

			if ( !this.Enabled || !this.Visible )
				return false;

			// For the auto-hide control, only unpinned panes that belong to a dock area are tried;
			// the first pane that matches the mnemonic handles it.
			if ( control is AutoHideControl )
			{
				// First try the unpinned panes.
				//
				foreach ( DockableControlPane pane in this.ControlPanes )
				{
					if ( null != pane.DockAreaPane && pane.IsUnpinned && pane.IsMnemonic( charCode ) )
						return pane.ProcessMnemonic( charCode );
				}
			}
			else if ( control is DockableWindow )
			{
				DockableWindow window = (DockableWindow)control;
				DockablePaneBase pane = window.Pane;

				if ( null == pane )
					return false;

				return pane.ProcessMnemonic( charCode );
			}
			else if ( control is UnpinnedTabArea )
			{
				UnpinnedTabArea area = (UnpinnedTabArea)control;

				foreach ( UnpinnedTabManager manager in area.TabGroups )
				{
					foreach ( object o in manager.Tabs )
					{
						DockablePaneBase pane = o as DockablePaneBase;

						if ( null != pane && pane.IsMnemonic( charCode ) )
							return pane.ProcessMnemonic( charCode );
					}
				}
			}
			else if ( control is WindowDockingArea )
			{
				// Go through the child groups in the wda.
				//
				WindowDockingArea wda = (WindowDockingArea)control;

				// The search goes into the window docking area's root group and its nested groups.
				return this.ProcessMnemonic( charCode, (DockableGroupPane)wda.Pane );
			}

			return false;
		}

		private bool ProcessMnemonic( char charCode, DockableGroupPane group )
		{
			if ( null == group )
				return false;

			foreach ( DockablePaneBase pane in group.Panes )
			{
				// A nested group's children are tried before that group's own mnemonic; the first
				// match ends the search.
				if ( pane is DockableGroupPane && this.ProcessMnemonic( charCode, (DockableGroupPane)pane ) )
					return true;

				if ( pane.IsMnemonic( charCode ) )
					return pane.ProcessMnemonic( charCode );
			}

			// If no child matches, the group itself gets the mnemonic.
			return group.ProcessMnemonic( charCode );
		}

		#endregion // ProcessMnemonic
		#region AllowDrop

		
		private void InitializeAllowDrop( bool value )
		{
			// Before initialization completes, nothing is changed here.
			if ( !this.IsInitialized )
				return;

			// If the mode is MTA then drag and drop will not work at all. The application
			// must set the mode to STA for drag and drop to work. So there is no need 
			// to call the windows api functions below.
			// 
			if ( !this.CanSetAllowDrop )
				return;

			try
			{
				UIPermission permission = new UIPermission( UIPermissionClipboard.AllClipboard );
				// Demand throws a SecurityException when clipboard permission is not granted; it
				// is swallowed, and then no AllowDrop value is changed.
				permission.Demand( );

				UnpinnedTabArea[] unpinnedTabAreas = this.UnpinnedTabAreas;
				for ( int i = 0; i < unpinnedTabAreas.Length; i++ )
					unpinnedTabAreas[i].AllowDrop = value;

				foreach ( WindowDockingArea area in this.WindowDockingAreas )
					area.AllowDrop = value;

				foreach ( DockableWindow dockableWindow in this.DockableWindows )
					dockableWindow.AllowDrop = value;

				foreach ( FloatingWindowContainer floatingContainer in this.FloatingWindows )
					floatingContainer.AllowDrop = value;

				if ( null != this.AutoHideControl )
					this.AutoHideControl.AllowDrop = value;
			}
			catch ( System.Security.SecurityException ) { }
		}

		private void InitializeAllowDrop( System.Windows.Forms.Control control, bool value )
		{
			try
			{
				UIPermission permission = new UIPermission( UIPermissionClipboard.AllClipboard );
				permission.Demand( );

				control.AllowDrop = value;
			}
			catch ( System.Security.SecurityException ) { }
		}
 
        
        private bool CanSetAllowDrop
        {
            get
            {
                // OLE drag and drop needs a single-threaded apartment, so AllowDrop is only set on
                // an STA thread.
                return System.Threading.ApartmentState.STA == System.Threading.Thread.CurrentThread.GetApartmentState( );
            }
        }
		#endregion // AllowDrop

		#region Other

		#region RectangleToScreen

		/// <summary>
		/// Converts a rectangle relative to the HostControl's coordinates to screen coordinates
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		internal Rectangle RectangleToScreen(Rectangle rect)
		{
			// With no host control the rectangle is returned unchanged, so no coordinate
			// conversion takes place.
			if ( this.HostControl == null )
				return rect;

			return this.HostControl.RectangleToScreen(rect);
		}
		#endregion	//RectangleToScreen

		#region RectangleToClient

		/// <summary>
		/// Converts a rectangle relative from the screen coordinates to coordinates relative to the HostControl 
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		internal Rectangle RectangleToClient(Rectangle rect)
		{
			if ( this.HostControl == null )
				return rect;

			return this.HostControl.RectangleToClient(rect);
		}
		#endregion	//RectangleToClient

		#endregion Other

		#endregion Instance Props/Methods
		
	}// eof UltraDockManager
}
