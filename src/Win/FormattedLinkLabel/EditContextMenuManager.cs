/*
 * Builds and runs the right-click menu of a formatted-text editor from a flat table of six-slot
 * rows. Each row holds a resource prefix, a resource name, a hide flag, a tag, a
 * FormattedTextMenuItems bit and an optional list of submenu tags. The constructor walks the table
 * once to create the items. Each popup records the mouse position, replaces the spell-checker
 * items, and calls ProcessMenuItemClickHelper in check-only mode to set each item's Enabled and
 * Visible state. A click runs the same helper for real, so that one method both decides
 * applicability and performs the work: an editor action, a spell-checker item, or a dialog loaded
 * by reflection whose results are written back into document nodes.
 */
namespace Infragistics.Win.FormattedLinkLabel
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Text;
	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinSpellChecker;
	using Infragistics.Win.IGControls;

	#region EditContextMenuManager Class

	// ContextMenuManager which manages showing of Edit control context menu.
	//
	internal class EditContextMenuManager : ContextMenuManager
	{
		#region MenuItemTags Enum

		/// <summary>
		/// Tags for items that have no FormattedLinkEditorAction. They fall to the MenuItemTags
		/// branch of ProcessMenuItemClickHelperHelper, where they open a support dialog or apply a
		/// text-align style.
		/// </summary>
		internal enum MenuItemTags
		{
			ChangeFont,
			ImageSettings,
			InsertImage,
			InsertLink,
			CreateLink,
			LinkSettings,
			ParagraphSettings,
			LineAlignment,
			LineAlignment_Left,
			LineAlignment_Center,
			LineAlignment_Right,
			LineAlignment_Justify,
			LineAlignment_Distributed
		}

		#endregion // MenuItemTags Enum

		// A base context menu such as "Paste" is excluded from the table if the FormattedTextMenuItems
		// bit doesn't match.
		//
		private const int TABLE_RESOURCE_PREFX				= 0;
		/// <summary>
		/// Slot offsets within each row of MenuItemsTable. Slot 0, the resource prefix, is read as
		/// menuItemsTable[i] directly. TABLE_STEP must equal the slot count of a row, because every
		/// loop over the table advances by it; a different value would read every later row
		/// misaligned.
		/// </summary>
		private const int TABLE_RESOURCE_NAME				= 1;
		private const int TABLE_HIDE_IF_NOT_APPLICABLE		= 2;
		private const int TABLE_TAG							= 3;
		private const int TABLE_MENU_ITEM_FLAG				= 4;
		private const int TABLE_SUB_MENU_ITEMS				= 5;
		private const int TABLE_STEP							= 6;
		/// <summary>
		/// Marks where the top-level rows end and the submenu rows begin. It is matched by
		/// reference, and its row holds null in every other slot. Because top-level creation
		/// returns when it reaches this row, the rows after it are reached only through a parent
		/// row's submenu tag list.
		/// </summary>
		private object TABLE_SUBMENUS_SEPARATOR_TAG = new object( );

		/// <summary>
		/// The owning editor. It supplies the ContextMenuItems bits and the EditInfo that every
		/// check and action works on.
		/// </summary>
		private FormattedLinkEditor editor;
		/// <summary>
		/// Cache behind MenuItemsTable. It is built on first use and reused by both CreateMenuItems
		/// and HideIfNotApplicable.
		/// </summary>
		private object[] menuItemsTable;
		/// <summary>
		/// A single delegate instance. It is attached to every created item, including
		/// spell-checker items, and detached again in ClearMenuItems.
		/// </summary>
		private System.EventHandler contextMenuItemClickHandler;

		// If a menu is invoked by right clicking on the text editor, the menu item click handlers
		// need to know where the drop location was for the menu. This is necessary, we we can't
		// use the current mouse position as the right click could have been on the text that
		// doesn't have a control element, can't get the control's basic style and attribute which
		// is necessary for the styles dialog.
		//
		private Point lastMenuDropLocation = Point.Empty;

		/// <summary>
		/// Builds the items right away from the editor's current ContextMenuItems value. In this
		/// class, CreateMenuItems runs only here, so the set of items is fixed once the manager
		/// exists; only their Enabled and Visible state changes on each popup.
		/// </summary>
		internal EditContextMenuManager( FormattedLinkEditor editor ) : base( )
		{
			if ( null == editor )
				throw new ArgumentNullException( );

			this.editor = editor;
			this.CreateMenuItems( );

            // Hooking Popup means applicability is re-evaluated every time the menu opens, against
            // the current selection and mouse position.
            this.Popup += new System.EventHandler( this.OnPopup ); 
		}

		/// <summary>
		/// Detaches the shared click handler from the top-level items before clearing them. Items
		/// inside submenus are not visited here.
		/// </summary>
		private void ClearMenuItems( )
		{
			foreach ( ContextMenuItem item in this.MenuItems )
				item.Click -= this.ContextMenuItemClickHandler;

			this.MenuItems.Clear( );
		}

		/// <summary>
		/// Sentinel for "no drop location". When ProcessMenuItemClickHelperHelper receives it, it
		/// finds its target nodes from the selection instead of from a point.
		/// </summary>
		internal static Point NULL_POINT
		{
			get { return FormattedTextUtils.NullPoint; }
		}

		#region MenuItemsTable

		private object[] MenuItemsTable
		{
			get
			{
				if ( null != this.menuItemsTable )
					return this.menuItemsTable;
				// Each row is six slots. For example, the Cut row is: prefix null, name "Cut",
				// hide false, tag FormattedLinkEditorAction.Cut, bit Cut, no submenu. Because hide
				// is false, Cut stays visible but disabled when it doesn't apply. Separator rows
				// use "-" as both name and tag, with the bit None. Submenu rows carry the prefix
				// "LineAlignment_", so their resource name ends in, for example,
				// LineAlignment_Left.
				object[] table = 
					new object[] 
					{
						// cut
						null, "Cut", false, 
							FormattedLinkEditorAction.Cut, 
							FormattedTextMenuItems.Cut,
							null,

						// copy
						null, "Copy", false, 
							FormattedLinkEditorAction.Copy,
							FormattedTextMenuItems.Copy,
							null,

						// paste
						null, "Paste", false, 
							FormattedLinkEditorAction.Paste,
							FormattedTextMenuItems.Paste,
							null,

						// delete
						null, "Delete", true, 
							FormattedLinkEditorAction.Delete, 
							FormattedTextMenuItems.Delete,
							null,

						// separator - 0
						null, "-", true, 
							"-", 
							FormattedTextMenuItems.None,
							null,

						// select all
						null, "SelectAll", true,
							FormattedLinkEditorAction.SelectAll, 
							FormattedTextMenuItems.SelectAll,
							null,

						// separator 1
						null, "-", true, 
							"-", 
							FormattedTextMenuItems.None,
							null,

						// undo
						null, "Undo", false,
							FormattedLinkEditorAction.Undo,
							FormattedTextMenuItems.Undo,
							null,

						// redo
						null, "Redo", false,
							FormattedLinkEditorAction.Redo,
							FormattedTextMenuItems.Redo,
							null,

						// separator 2
						null, "-", true, 
							"-", 
							FormattedTextMenuItems.None,
							null,

						// formatting
						null, "Bold", true,
							FormattedLinkEditorAction.ToggleBold,
							FormattedTextMenuItems.Bold,
							null,

						// formatting
						null, "Italics", true,
							FormattedLinkEditorAction.ToggleItalics,
							FormattedTextMenuItems.Italics,
							null,

						// formatting
						null, "Underline", true,
							FormattedLinkEditorAction.ToggleUnderline,
							FormattedTextMenuItems.Underline,
							null,

						// formatting
						null, "Strikeout", true,
							FormattedLinkEditorAction.ToggleStrikeout,
							FormattedTextMenuItems.Strikeout,
							null,

						// formatting
						null, "Subscript", true,
							FormattedLinkEditorAction.ToggleSubscript,
							FormattedTextMenuItems.Subscript,
							null,

						// formatting
						null, "Superscript", true,
							FormattedLinkEditorAction.ToggleSuperscript,
							FormattedTextMenuItems.Superscript,
							null,

						// separator 3
						null, "-", true, 
							"-", 
							FormattedTextMenuItems.None,
							null,

						// change font
						null, "ChangeFont", true, 
							MenuItemTags.ChangeFont, 
							FormattedTextMenuItems.Font,
							null,

						// image
						null, "InsertImage", true, 
							MenuItemTags.InsertImage, 
							FormattedTextMenuItems.Image,
							null,

						// image settings
						null, "ImageSettings", true, 
							MenuItemTags.ImageSettings, 
							FormattedTextMenuItems.Image,
							null,

						// hyperlink
						null, "InsertLink", true, 
							MenuItemTags.InsertLink, 
							FormattedTextMenuItems.Link,
							null,

						// hyperlink settings
						null, "LinkSettings", true, 
							MenuItemTags.LinkSettings, 
							FormattedTextMenuItems.Link,
							null,

						// make html link
						null, "CreateLink", true,
							MenuItemTags.CreateLink, 
							FormattedTextMenuItems.Link,
							null,

						// text alignment
						null, "LineAlignment", true, MenuItemTags.LineAlignment, FormattedTextMenuItems.LineAlignment,					
							new object[]
						{
							MenuItemTags.LineAlignment_Left,
							MenuItemTags.LineAlignment_Center,
							MenuItemTags.LineAlignment_Right,
							MenuItemTags.LineAlignment_Justify,
							MenuItemTags.LineAlignment_Distributed
						},

						// paragraph
						null, "ParagraphSettings", true, 
							MenuItemTags.ParagraphSettings, 
							FormattedTextMenuItems.Paragraph,
							null,

						null, null, null, TABLE_SUBMENUS_SEPARATOR_TAG, null, null,

							"LineAlignment_", "Left", true, 
								MenuItemTags.LineAlignment_Left, 
								FormattedTextMenuItems.None,
								null,

							"LineAlignment_", "Center", true, 
								MenuItemTags.LineAlignment_Center,
								FormattedTextMenuItems.None,
								null,

							"LineAlignment_", "Right", true,
								MenuItemTags.LineAlignment_Right, 
								FormattedTextMenuItems.None,
								null,

							"LineAlignment_", "Justify", true, 
								MenuItemTags.LineAlignment_Justify, 
								FormattedTextMenuItems.None,
								null,

							"LineAlignment_", "Distributed", true,
								MenuItemTags.LineAlignment_Distributed, 
								FormattedTextMenuItems.None,
								null
					};

				// The cached table is returned on every later access, so changes to the literal
				// above take effect only for newly created managers.
				this.menuItemsTable = table;

				return table;
			}
		}
		#endregion // MenuItemsTable

		#region CreateMenuItems

		/// <summary>
		/// Clears, then builds the top level. A null matchTags means "take rows in order until the
		/// sentinel".
		/// </summary>
		private void CreateMenuItems( )
		{
			this.ClearMenuItems( );
			this.CreateMenuItems( this.MenuItems, null );
		}

		/// <summary>
		/// Recursive builder. With matchTags null it adds top-level rows and returns at the
		/// sentinel. With matchTags set it keeps only rows whose tag appears in that list and steps
		/// past the sentinel. Array.IndexOf compares with Equals, so boxed enum tags match by
		/// value. Example: the LineAlignment row's five-tag list makes the recursive call add the
		/// Left, Center, Right, Justify and Distributed rows under that item.
		/// </summary>
		private void CreateMenuItems( ContextMenuItemCollection parentCollection, object[] matchTags )
		{
			// A separator is deferred until the next real item is added. Several separators in a
			// row produce one, and a separator with no item after it is never added.
			bool addSeparator = false;
			
			FormattedTextMenuItems contextMenuItems = this.editor.ContextMenuItems;
			// Default expands to Cut, Copy, Paste, Undo, Redo and SelectAll. Traced through the
			// table, this gives Cut, Copy, Paste, separator, SelectAll, separator, Undo, Redo.
			// Delete is skipped, and separator 2 stays pending because no later row passes the bit
			// check.
			if ( FormattedTextMenuItems.Default == contextMenuItems )
				contextMenuItems = FormattedTextMenuItems.Cut | FormattedTextMenuItems.Copy
					| FormattedTextMenuItems.Paste 
					| FormattedTextMenuItems.Undo | FormattedTextMenuItems.Redo | FormattedTextMenuItems.SelectAll;

			object[] menuItemsTable = this.MenuItemsTable;
			for ( int i = 0; i < menuItemsTable.Length; i += TABLE_STEP )
			{
				object tag = menuItemsTable[ i + TABLE_TAG ];

				// A base context menu such as "Paste" is excluded from the table if the FormattedTextMenuItems
				// bit doesn't match.
				//
				if ( null == matchTags || -1 != Array.IndexOf( matchTags, tag ) )
				{
					// At the top level the sentinel ends the walk. Inside a submenu it is skipped,
					// because the submenu rows lie after it.
					if ( this.TABLE_SUBMENUS_SEPARATOR_TAG == tag )
					{
						if ( null != matchTags )
							continue;
						return;
					}

					string prefix = Parser.ToString( menuItemsTable[ i ] );
					string resName = Parser.ToString( menuItemsTable[ i + TABLE_RESOURCE_NAME ] );
					FormattedTextMenuItems menuItemFlag = (FormattedTextMenuItems)menuItemsTable[ i + TABLE_MENU_ITEM_FLAG ];
					object[] subMenuItems = (object[])menuItemsTable[ i + TABLE_SUB_MENU_ITEMS ];

					// A row passes only if every bit of its flag is set in contextMenuItems. A
					// flag of None (0) always passes, so separators and submenu rows are never
					// filtered here.
					if ( (int)menuItemFlag == ( (int)contextMenuItems & (int)menuItemFlag ) )
					{
						if ( "-" == resName )
						{
							addSeparator = true;
							continue;
						}

						// If the resource is not excluded then add it as a separate menu item. Also
						// insert the separator if above.
						//
						
							resName = "FormattedTextEditor_EditContextMenu_" + prefix + resName;

							string text = Infragistics.Shared.ResourceStrings.GetString( resName );

							// Rows whose resource string is missing or empty are dropped, and any
							// pending separator stays pending for the next item that is added.
							if ( null != text && text.Length > 0 )
							{
								if ( addSeparator )
								{
									parentCollection.AddSeparator( );
									addSeparator = false;
								}

								ContextMenuItem newMenuItem = parentCollection.Add( text, this.ContextMenuItemClickHandler );

								// The tag drives everything later: it is the key for
								// ProcessMenuItemClickHelper and for HideIfNotApplicable.
								newMenuItem.Tag = tag;

								// Add sub menus recursively.
								//
								if ( null != subMenuItems && subMenuItems.Length > 0 )
									this.CreateMenuItems( newMenuItem.MenuItems, subMenuItems );
							}
					}
				}
			}
		}
		#endregion // CreateMenuItems

		#region ContextMenuItemClickHandler

		/// <summary>
		/// Created once, so the same delegate instance is both attached and later removed.
		/// </summary>
		private EventHandler ContextMenuItemClickHandler 
		{
			get
			{
				if ( null == this.contextMenuItemClickHandler )
					this.contextMenuItemClickHandler = new EventHandler( this.OnContextMenuItemClicked );

				return this.contextMenuItemClickHandler;
			}
		}

		/// <summary>
		/// Runs the item's tag through ProcessMenuItemClickHelper with the location saved at popup
		/// time. Any exception thrown by the action or its dialog is caught and dropped here, so it
		/// does not leave the menu click.
		/// </summary>
		private void OnContextMenuItemClicked( object sender, EventArgs e )
		{
			ContextMenuItem item = (ContextMenuItem)sender;
			if ( item.IsSeparator )
				return;

			object menuItemTag = null == item ? null : item.Tag;
			if ( null != menuItemTag && ! item.IsSeparator )
			{
				try
				{
					this.ProcessMenuItemClickHelper( menuItemTag, false, this.lastMenuDropLocation );
				}
				catch ( Exception )
				{
				}
			}
		}
		#endregion // ContextMenuItemClickHandler	
		#region AddSpellCheckerMenuItems
		
		/// <summary>
		/// Adds items only when the edit info has a spell-checker target, the SpellChecker bit is
		/// set in the editor's ContextMenuItems, and the owner returns a checker. The checker
		/// supplies item definitions for the given point, and they share the common click handler.
		/// RemoveSpellcheckerMenuItems later recognizes these items by a MenuItemDefinition tag.
		/// </summary>
		private void AddSpellCheckerMenuItems( Point location )
		{
			FormattedTextEditInfo editInfo = this.EditInfo;
			IUltraSpellChecker spellChecker;

			if ( null != editInfo && editInfo.HasSpellCheckerTarget 
				&& 0 != ( (int)FormattedTextMenuItems.SpellChecker & (int)this.editor.ContextMenuItems ) 
				&& null != ( spellChecker = editInfo.Owner.GetSpellChecker( editInfo.OwnerContext ) ) )
			{
				MenuItemDefinition[] spellCheckerMenuItems = spellChecker.GetContextMenuItemsAt( 
					FormattedTextUtils.GetSpellCheckerTarget( editInfo ),
					location );

				if ( null != spellCheckerMenuItems && spellCheckerMenuItems.Length > 0 )
					MenuItemDefinition.CreateMenuItems( 
						this.MenuItems, spellCheckerMenuItems, this.ContextMenuItemClickHandler, true );
			}
		} 
		#endregion // AddSpellCheckerMenuItems

		#region RemoveSpellcheckerMenuItems
		
		/// <summary>
		/// Walks backward so that RemoveAt does not shift items still to be visited. Each removed
		/// spell-checker item is disposed.
		/// </summary>
		private void RemoveSpellcheckerMenuItems( )
		{
			for ( int i = this.MenuItems.Count - 1; i >= 0; i-- )
			{
				ContextMenuItem menuItem = this.MenuItems[i];
				if ( menuItem.Tag is MenuItemDefinition )
				{
					this.MenuItems.RemoveAt( i );

					menuItem.Dispose( );
				}
			}

			// Remove the separator items from the start.
			//
			while ( this.MenuItems.Count > 0 )
			{
				// Separators left at the start after the removal are stripped, so the menu never
				// opens with a leading separator from a previous popup.
				ContextMenuItem menuItem = this.MenuItems[0];
				if ( ! menuItem.IsSeparator )
					break;
				
				this.MenuItems.RemoveAt( 0 );
			}
		}
		#endregion // RemoveSpellcheckerMenuItems

		#region InitializeStyle

		/// <summary>
		/// Maps the owner's display style to a menu style. Without edit info it leaves the current
		/// style unchanged.
		/// </summary>
		internal void InitializeStyle( )
		{
			FormattedTextEditInfo editInfo = this.EditInfo;
			if ( null != editInfo )
			{
				EmbeddableElementDisplayStyle displayStyle = editInfo.Owner.GetDisplayStyle( editInfo.OwnerContext );
				this.Style = ContextMenuManager.DisplayStyleToMenuStyle( displayStyle );
			}
		}
		#endregion // InitializeStyle

		#region OnPopup
		
		/// <summary>
		/// The order of steps matters. The style and mouse position are set first, then old
		/// spell-checker items are removed before new ones are added, so items from earlier popups
		/// don't pile up. The visibility pass runs last, so that it covers the new spell-checker
		/// items as well.
		/// </summary>
		private void OnPopup( object sender, EventArgs e )
		{
			// Intialize the visibility and the enabled state of the menu items.
			//
			FormattedTextEditInfo editInfo = this.EditInfo;

			// If editInfo is null then bail. This can happen when the owning editor is disposed
			// however the context menu is up.
			//
			if ( null == editInfo )
				return;

			this.InitializeStyle( );

			// If a menu is invoked by right clicking on the text editor, the menu item click handlers
			// need to know where the drop location was for the menu. This is necessary, we we can't
			// use the current mouse position as the right click could have been on the text that
			// doesn't have a control element, can't get the control's basic style and attribute which
			// is necessary for the styles dialog.
			//
			System.Drawing.Point mouseLocation = editInfo.FormattedTextElem.UIStateInfo.GetCurrMousePos( );
			// Saved because the click arrives later, when the mouse has moved onto the menu.
			// OnContextMenuItemClicked passes this point, not the current one.
			this.lastMenuDropLocation = mouseLocation;

			this.RemoveSpellcheckerMenuItems( );
			this.AddSpellCheckerMenuItems( mouseLocation );

			// Used to hide a separator that would follow another visible separator or start the
			// menu.
			ContextMenuItem lastVisibleMenuItem = null;
			foreach ( object item in this.MenuItems )
			{
				ContextMenuItem menuItem = item as ContextMenuItem;

				if ( null != menuItem )
				{
					// If the action is not applicable then exclude the item from begin
					// shown. Also, don't show the seperators if appropriate.
					//
					bool visible = true;
					bool enabled = true;
					if ( ! menuItem.IsSeparator )
					{
						// An item is enabled only if it applies. When it doesn't apply, it stays
						// visible (disabled) only if its row's hide flag is false. For example,
						// Paste with nothing pasteable is shown disabled, while Delete is hidden.
						// Spell-checker tags aren't in the table, so they count as
						// hide-if-not-applicable.
						bool isApplicable = this.IsActionApplicable( menuItem.Tag, mouseLocation );
						enabled = isApplicable;
						visible = isApplicable || ! this.HideIfNotApplicable( menuItem.Tag );
					}
					else
						visible = null != lastVisibleMenuItem && ! lastVisibleMenuItem.IsSeparator;

					menuItem.Enabled = enabled;
					menuItem.Visible = visible;
					
					if ( visible )
						lastVisibleMenuItem = menuItem;
				}
			}

			// A separator that ends up as the last visible item is hidden.
			if ( null != lastVisibleMenuItem && lastVisibleMenuItem.IsSeparator )
				lastVisibleMenuItem.Visible = false;
		}

		#endregion // OnPopup

		#region CreateDialog

		/// <summary>
		/// Builds an assembly-qualified name from a fixed namespace and a fixed assembly identity.
		/// Type.GetType returns null when that type can't be found, which makes the dependent menu
		/// items inapplicable.
		/// </summary>
		private static string FullyQualifiedClassName( string className )
		{
			
				string dialogTypeName = "Infragistics.Win.SupportDialogs.FormattedTextEditor." + className;
				return Assembly.CreateQualifiedName( "Infragistics4.Win.SupportDialogs.v20.1, Version=20.1.20201.12, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", dialogTypeName );
		}

		/// <summary>
		/// Returns false for a null or empty name, a type that can't be found, or a type that isn't
		/// an ISupportDialog. In check-only mode it returns true without creating anything.
		/// Otherwise it creates the dialog through its parameterless constructor.
		/// </summary>
		private static bool CreateDialogHelper( string dialogClassName, bool onlyCheckForExistence, out ISupportDialog dlg )
		{
			dlg = null;
			if ( null == dialogClassName || dialogClassName.Length <= 0 )
				return false;
			
			Type dialogType = Type.GetType( EditContextMenuManager.FullyQualifiedClassName( dialogClassName ) );
			if ( null == dialogType || ! FormattedTextUtils.IsObjectOfType( dialogType, typeof( ISupportDialog ) ) )
				return false;
			if ( onlyCheckForExistence ) 
				return true;

			dlg = Activator.CreateInstance( dialogType ) as ISupportDialog;

			return null != dlg;
		}

		#endregion // CreateDialog

		#region ProcessMenuItemClickHelper (internal)

		/// <summary>
		/// Wraps the work in an atomic operation on the edit info. BeginAtomicOperation receives
		/// true only for a real run, and EndAtomicOperation receives true only when that real run
		/// returned true. The finally block ensures End runs even when the helper throws;
		/// exceptions still reach the callers, which catch them.
		/// </summary>
		internal bool ProcessMenuItemClickHelper( object menuItemTag, bool justCheckIfActionCanBePerformed, Point menuDropLocation )
		{
			FormattedTextEditInfo editInfo = this.EditInfo;
			if ( null == editInfo )
				return false;

			bool retVal = false;
			bool beganOperation = ! justCheckIfActionCanBePerformed;
			editInfo.BeginAtomicOperation( beganOperation );
			try
			{
				retVal = this.ProcessMenuItemClickHelperHelper( editInfo, menuItemTag, justCheckIfActionCanBePerformed, menuDropLocation );
			}
			finally
			{
				editInfo.EndAtomicOperation( beganOperation && retVal );
			}
			
			return retVal;
		}

		/// <summary>
		/// Dispatches on the runtime type of the tag. Spell-checker definitions and MenuItemTags
		/// are refused on read-only content. Editor actions go through CanPerformAction and then
		/// PerformAction. Any other tag type, such as a separator's "-", returns false.
		/// </summary>
		private bool ProcessMenuItemClickHelperHelper( 
			FormattedTextEditInfo editInfo, object menuItemTag, bool justCheckIfActionCanBePerformed, Point menuDropLocation )
		{
			if ( menuItemTag is MenuItemDefinition )
			{
				if ( editInfo.ReadOnly )
					return false;

				if ( ! justCheckIfActionCanBePerformed )
					((MenuItemDefinition)menuItemTag).OnClick( );
				return true;
			}
			else if ( menuItemTag is FormattedLinkEditorAction )
			{
				FormattedLinkEditorAction action = (FormattedLinkEditorAction)menuItemTag;
				if ( ! editInfo.CanPerformAction( action, false, false, true ) )
					return false;

				if ( ! justCheckIfActionCanBePerformed )
					return editInfo.PerformAction( action );

				return true;
			}
			else if ( menuItemTag is MenuItemTags )
			{
				if ( editInfo.ReadOnly )
					return false;
				
				MenuItemTags tag = (MenuItemTags)menuItemTag;

				NodeBlock blockNode = null;
				NodeImage imageNode = null;
				NodeAnchor anchorNode = null;
				NodeHR hrNode = null;

				// Use the last drop location if it's non-zero, otherwise use the selection.
				//
				if ( NULL_POINT != menuDropLocation )
				{
					// The four node kinds are looked up independently at the same point, so more
					// than one of them may be non-null.
					blockNode = (NodeBlock)editInfo.GetNodeFromPoint( menuDropLocation, typeof( NodeBlock ) );
					imageNode = (NodeImage)editInfo.GetNodeFromPoint( menuDropLocation, typeof( NodeImage ) );
					anchorNode = (NodeAnchor)editInfo.GetNodeFromPoint( menuDropLocation, typeof( NodeAnchor ) );
					hrNode = (NodeHR)editInfo.GetNodeFromPoint( menuDropLocation, typeof( NodeHR ) );
				}
				else
				{
					// Formatting nodes are filtered out before the common ancestor is taken. When
					// no common ancestor is found, all four nodes stay null, and every item that
					// needs one reports that it doesn't apply.
					IEnumerable<NodeBase> selectionNodes = editInfo.GetSelectedNodes( true );
					if ( null != selectionNodes )
						selectionNodes = FormattedTextUtils.FilterOut<NodeBase>( selectionNodes, new FormattedTextEditInfo.FilterFormattingNodes( ) );

					NodeBase commonAncestor = null == selectionNodes ? null : NodeBase.GetCommonAncestor( selectionNodes );
                    if (commonAncestor != null)
                    {
                        blockNode = commonAncestor.BlockNode;
                        anchorNode = (NodeAnchor)commonAncestor.GetAncestor(typeof(NodeAnchor));
                        imageNode = FormattedTextUtils.GetFirstAndOnlyFirstItem(selectionNodes) as NodeImage;
                        hrNode = FormattedTextUtils.GetFirstAndOnlyFirstItem(selectionNodes) as NodeHR;
                    }
				}

				bool hasSelection = editInfo.HasSelection;
				bool selectionContainsAnyText = editInfo.DoesSelectionHaveContentOfType( FormattedTextEditInfo.ContentType.Text );

				StyleInfo tagStyle = editInfo.GetCurrentStyle( );

				// The owner form is looked up only on a real run, since check mode never shows a
				// dialog.
				Form editorForm = null;
				if ( ! justCheckIfActionCanBePerformed && null != this.SourceControl )
					editorForm = this.SourceControl.FindForm( );

				switch ( tag )
				{
					// Needs text in the selection. The dialog receives the current style. On OK, a
					// returned style is parsed and applied, and any listed attributes are cleared.
					// The case returns true only if at least one of these two steps ran.
					case MenuItemTags.ChangeFont:
					{
						if ( ! selectionContainsAnyText )
							return false;

						ISupportDialog dlg;
						bool canCreateDlg = EditContextMenuManager.CreateDialogHelper( "FontDialog", justCheckIfActionCanBePerformed, out dlg );

						if ( justCheckIfActionCanBePerformed )
							return canCreateDlg;

						if ( canCreateDlg && null != dlg )
						{
							Hashtable tbl = new Hashtable( );
							tbl[ "source_editor" ] = this.editor;
							tbl[ "style" ] = tagStyle;
							tbl[ "preview_visible" ] = false;

							dlg.Initialize( tbl, null );
							DialogResult result = dlg.ShowDialog( editorForm );
							if ( DialogResult.OK == result )
							{
								tbl = dlg.Result;
								dlg.Dispose( );

								// A missing or non-bool "modified" value counts as modified. For
								// example, a result of {"modified": false} applies nothing and
								// falls through to break, which makes the method return false.
								bool modified = ! ( tbl[ "modified" ] is bool ) || (bool)tbl[ "modified" ];
								if ( modified )
								{
									canCreateDlg = false;

									if ( null != tbl[ "style" ] )
									{
										StyleInfo newStyle = StyleInfo.Parse( tbl[ "style" ].ToString( ) );
										editInfo.ApplyStyle( newStyle.ToString( ), false );
										canCreateDlg = true;
									}

									string[] clearStyleAttribs = tbl[ "clear_style_attributes" ] as string[];
									if ( null != clearStyleAttribs && clearStyleAttribs.Length > 0 )
									{
										editInfo.ClearStyleAttributes( clearStyleAttribs );
										canCreateDlg = true;
									}

									return canCreateDlg;
								}
							}
							else
								dlg.Dispose( );
						}
						break;
					}
					// Needs an image node at the point or in the selection. On OK, the URL, title
					// and embedded flag are written back; a non-bool "embedded" becomes false. The
					// image is replaced only when the node is embedded. The element is then
					// dirtied and the image scrolled into view.
					case MenuItemTags.ImageSettings:
					{
						if ( null == imageNode )
							return false;

						ISupportDialog dlg;
						bool canCreateDlg = EditContextMenuManager.CreateDialogHelper( "ImageDialog", justCheckIfActionCanBePerformed, out dlg );

						if ( justCheckIfActionCanBePerformed )
							return canCreateDlg;

						if ( canCreateDlg && null != dlg )
						{
							Hashtable tbl = new Hashtable( );
							tbl[ "source_editor" ] = this.editor;
							tbl[ "url" ] = imageNode.ImageURI;
							tbl[ "image" ] = imageNode.Image;
							tbl[ "embedded" ] = imageNode.ImageEmbedded;
							tbl[ "style" ] = imageNode.Style.Clone( );
							tbl[ "preview_visible" ] = true;
							tbl[ "advanced_settings_visible" ] = true;
							tbl[ "tooltip_text" ] = imageNode.Title;

							dlg.Initialize( tbl, null );
							DialogResult result = dlg.ShowDialog( editorForm );
							if ( DialogResult.OK == result )
							{
								tbl = dlg.Result;
								dlg.Dispose( );

								bool modified = ! ( tbl[ "modified" ] is bool ) || (bool)tbl[ "modified" ];
								if ( modified )
								{
									imageNode.ImageURI = tbl[ "url" ] as string;
									imageNode.Title = tbl[ "tooltip_text" ] as string;
									imageNode.ImageEmbedded = tbl[ "embedded" ] is bool && (bool)tbl[ "embedded" ];
									if ( imageNode.ImageEmbedded )
										imageNode.Image = tbl[ "image" ] as Image;

									if ( null != tbl[ "style" ] )
										imageNode.Style = StyleInfo.Parse( tbl[ "style" ].ToString( ) );

									editInfo.DirtyElem( false, true );
									editInfo.ScrollNodeIntoView( imageNode, true );

									return true;
								}

							}
							else
								dlg.Dispose( );
						}
						break;
					}
					// image
					case MenuItemTags.InsertImage:
					{
						// If the selection is not empty and not anchor and not image then bail.
						if ( justCheckIfActionCanBePerformed 
							&& ( null != imageNode || null != anchorNode || null != hrNode || hasSelection ) )
							return false;

						// In check mode the item doesn't apply when an image, link or rule is
						// found or text is selected. A real run skips that test and goes straight
						// to the dialog.
						ISupportDialog dlg;
						bool canCreateDlg = EditContextMenuManager.CreateDialogHelper( "ImageDialog", justCheckIfActionCanBePerformed, out dlg );

						if ( justCheckIfActionCanBePerformed )
							return canCreateDlg;

						if ( canCreateDlg && null != dlg )
						{
							Hashtable tbl = new Hashtable( );
							tbl[ "source_editor" ] = this.editor;
							tbl[ "preview_visible" ] = true;
							tbl[ "advanced_settings_visible" ] = true;

							dlg.Initialize( tbl, null );
							DialogResult result = dlg.ShowDialog( editorForm );
							if ( DialogResult.OK == result )
							{
								tbl = dlg.Result;
								dlg.Dispose( );

								bool modified = ! ( tbl[ "modified" ] is bool ) || (bool)tbl[ "modified" ];
								if ( modified )
								{
									// The dialog returns markup, which is parsed into an image
									// node. The node is inserted only if it parses to an image;
									// otherwise the case falls through to false.
									string imageTag = tbl[ "image_tag" ] as string;
									if ( null != imageTag && imageTag.Length > 0 )
									{
										imageNode = FormattedTextUtils.ParseToNode( imageTag ) as NodeImage;
										if ( null != imageNode )
										{
											if ( tbl[ "embedded" ] is bool 
												&& (bool)tbl[ "embedded" ] )
											{
												imageNode.ImageEmbedded = true;
											}
											editInfo.InsertValue( imageNode, true );
											return true;
										}
									}
								}

							}
							else
								dlg.Dispose( );
						}
						break;
					}
					case MenuItemTags.InsertLink:
					{
						// If the selection is not empty and not anchor and not image then bail.
						if ( justCheckIfActionCanBePerformed 
							&& ( null != imageNode || null != anchorNode || null != hrNode || hasSelection ) )
							return false;
						
						ISupportDialog dlg;
						bool canCreateDlg = EditContextMenuManager.CreateDialogHelper( "HyperLinkDialog", justCheckIfActionCanBePerformed, out dlg );

						if ( justCheckIfActionCanBePerformed )
							return canCreateDlg;

						if ( canCreateDlg && null != dlg )
						{
							Hashtable tbl = new Hashtable( );
							tbl[ "source_editor" ] = this.editor;
							tbl[ "preview_visible" ] = false;

							dlg.Initialize( tbl, null );
							DialogResult result = dlg.ShowDialog( editorForm );
							if ( DialogResult.OK == result )
							{
								tbl = dlg.Result;
								dlg.Dispose( );

								bool modified = ! ( tbl[ "modified" ] is bool ) || (bool)tbl[ "modified" ];
								if ( modified )
								{
									// The anchor markup is inserted as a string. An empty or
									// missing value means nothing is inserted.
									string anchorTag = tbl[ "anchor_tag" ] as string;
									if ( null != anchorTag && anchorTag.Length > 0 )
									{
										editInfo.InsertValue( anchorTag );
										return true;
									}
								}

							}
							else
								dlg.Dispose( );
						}
						break;
					}
					// Needs a selection that the edit info agrees can become a link. The
					// display-text field is hidden because the selected content becomes the link
					// text, and MakeSelectionIntoLink's result becomes the return value.
					case MenuItemTags.CreateLink:
					{
						if ( ! hasSelection || ! editInfo.CanMakeSelectionIntoLink( ) )
							return false;

						ISupportDialog dlg;
						bool canCreateDlg = EditContextMenuManager.CreateDialogHelper( "HyperLinkDialog", justCheckIfActionCanBePerformed, out dlg );

						if ( justCheckIfActionCanBePerformed )
							return canCreateDlg;

						if ( canCreateDlg && null != dlg )
						{
							Hashtable tbl = new Hashtable( );
							tbl[ "source_editor" ] = this.editor;
							tbl[ "display_text_visible" ] = false;
							tbl[ "preview_visible" ] = false;

							dlg.Initialize( tbl, null );
							DialogResult result = dlg.ShowDialog( editorForm );
							if ( DialogResult.OK == result )
							{
								tbl = dlg.Result;
								dlg.Dispose( );

								bool modified = ! ( tbl[ "modified" ] is bool ) || (bool)tbl[ "modified" ];
								if ( modified )
								{
									string anchorTag = tbl[ "anchor_tag" ] as string;
									if ( null != anchorTag && anchorTag.Length > 0 )
									{
										return editInfo.MakeSelectionIntoLink( anchorTag );
									}
								}
							}
							else
								dlg.Dispose( );
						}
						break;
					}
					// Needs an anchor node. The URL and title are always written back. The
					// children are rebuilt only when the display text changed; the new text is
					// trimmed, and a blank result falls back to the href. For example, "  "
					// becomes the link's URL. Rebuilding replaces all children with one plain text
					// node.
					case MenuItemTags.LinkSettings:
					{
						if ( null == anchorNode )
							return false;

						ISupportDialog dlg;
						bool canCreateDlg = EditContextMenuManager.CreateDialogHelper( "HyperLinkDialog", justCheckIfActionCanBePerformed, out dlg );

						if ( justCheckIfActionCanBePerformed )
							return canCreateDlg;

						if ( canCreateDlg && null != dlg )
						{
							Hashtable tbl = new Hashtable( );
							tbl[ "source_editor" ] = this.editor;
							tbl[ "preview_visible" ] = false;
							tbl[ "url" ] = anchorNode.HRef;
							tbl[ "tooltip_text" ] = anchorNode.Title;
							string displayText = anchorNode.GetText( true );
							tbl[ "display_text" ] = displayText;

							dlg.Initialize( tbl, null );
							DialogResult result = dlg.ShowDialog( editorForm );
							if ( DialogResult.OK == result )
							{
								tbl = dlg.Result;
								dlg.Dispose( );

								bool modified = ! ( tbl[ "modified" ] is bool ) || (bool)tbl[ "modified" ];
								if ( modified )
								{
									anchorNode.HRef = tbl[ "url" ] as string;
									anchorNode.Title = tbl[ "tooltip_text" ] as string;

									string newDisplayText = tbl[ "display_text" ] as string;
									if ( newDisplayText != displayText )
									{
										if ( null != newDisplayText )
											newDisplayText = newDisplayText.Trim( );

										if ( null == newDisplayText || newDisplayText.Length <= 0 )
											newDisplayText = anchorNode.HRef;

										anchorNode.ClearChildNodes( );
										anchorNode.AddChildNode( new NodeText( newDisplayText ) );
										editInfo.DirtyElem( true );
									}
									return true;
								}
							}
							else
								dlg.Dispose( );
						}
						break;
					}
					// Needs a block node. The result must hold a DefaultableBoolean under
					// "wrap_text"; otherwise the unboxing cast throws, and the exception reaches
					// the caller's catch.
					case MenuItemTags.ParagraphSettings:
					{
						if ( null == blockNode )
							return false;

						ISupportDialog dlg;
						bool canCreateDlg = EditContextMenuManager.CreateDialogHelper( "ParagraphDialog", justCheckIfActionCanBePerformed, out dlg );

						if ( justCheckIfActionCanBePerformed )
							return canCreateDlg;

						if ( canCreateDlg && null != dlg )
						{
							Hashtable tbl = new Hashtable( );
							tbl[ "source_editor" ] = this.editor;
							tbl[ "style" ] = blockNode.Style.Clone( );
							tbl[ "wrap_text" ] = blockNode.WrapText;
							tbl[ "advanced_settings_visible" ] = true;

							dlg.Initialize( tbl, null );
							DialogResult result = dlg.ShowDialog( editorForm );
							if ( DialogResult.OK == result )
							{
								tbl = dlg.Result;
								dlg.Dispose( );

								bool modified = ! ( tbl[ "modified" ] is bool ) || (bool)tbl[ "modified" ];
								if ( modified )
								{
									if ( null != tbl[ "style" ] )
										blockNode.Style = StyleInfo.Parse( tbl[ "style" ].ToString( ) );

									blockNode.WrapText = (DefaultableBoolean)tbl[ "wrap_text" ];

									editInfo.DirtyElem( false, true );

									return true;
								}
							}
							else
								dlg.Dispose( );
						}
						break;
					}
					// Check mode rejects an image, link or rule at the target. A real run maps the
					// tag to a text-align value, and the parent LineAlignment tag falls to the
					// default case, "left". For example, LineAlignment_Center applies
					// "text-align:center".
					case MenuItemTags.LineAlignment:
					case MenuItemTags.LineAlignment_Left:
					case MenuItemTags.LineAlignment_Center:
					case MenuItemTags.LineAlignment_Right:
					case MenuItemTags.LineAlignment_Justify:
					case MenuItemTags.LineAlignment_Distributed:
					{
						// Images can't have their text aligned.
						if ( justCheckIfActionCanBePerformed )
						{
							if ( null != imageNode || null != anchorNode || null != hrNode )
								return false;
						}

						if ( justCheckIfActionCanBePerformed )
							return true;

						string align = null;
						switch ( tag )
						{
							case MenuItemTags.LineAlignment_Center:
								align = "center";
								break;
							case MenuItemTags.LineAlignment_Right:
								align = "right";
								break;
							case MenuItemTags.LineAlignment_Justify:
								align = "justify";
								break;
							case MenuItemTags.LineAlignment_Distributed:
								align = "distributed";
								break;
							default:
								align = "left";
								break;
						}

						editInfo.ApplyStyle( "text-align:" + align, true );
						return true;
					}
				}
			}
			// Reached when a dialog was cancelled, reported no change, returned nothing usable, or
			// could not be created, and for tag types none of the branches handle.
			return false;
		}

		#endregion // ProcessMenuItemClickHelper (internal)

		#region IsActionApplicable

		/// <summary>
		/// Check-only evaluation for the popup. An exception thrown during the check counts as not
		/// applicable.
		/// </summary>
		private bool IsActionApplicable( object menuItemTag, Point menuDropLocation )
		{
			bool retVal;
			try
			{
				retVal = this.ProcessMenuItemClickHelper( menuItemTag, true, menuDropLocation );
			}
			catch ( Exception )
			{
				retVal = false;
			}

			return retVal;
		}
		#endregion // IsActionApplicable

		#region EditInfo
		
		/// <summary>
		/// Read through the editor on every access and may be null, for example when the editor was
		/// disposed while the menu was open, so each caller tests it.
		/// </summary>
		private FormattedTextEditInfo EditInfo
		{
			get
			{
				return this.editor.EditInfo;
			}
		}
		#endregion // EditInfo

		#region HideIfNotApplicable

		/// <summary>
		/// Linear search of the table using Equals, so boxed enum tags match by value and the first
		/// matching row wins. A tag with no row, such as a spell-checker definition, returns true
		/// and is hidden when it doesn't apply.
		/// </summary>
		private bool HideIfNotApplicable( object menuItemTag )
		{
			object[] menuItemsTable = this.MenuItemsTable;
			for ( int i = 0; i < menuItemsTable.Length; i += TABLE_STEP )
			{
				object tag = menuItemsTable[i + TABLE_TAG];
				if ( object.Equals( menuItemTag , tag ) )
					return (bool)menuItemsTable[ i + TABLE_HIDE_IF_NOT_APPLICABLE ];
			}

			return true;
		}
		#endregion // HideIfNotApplicable

	}
	#endregion // EditContextMenuManager Class
}
