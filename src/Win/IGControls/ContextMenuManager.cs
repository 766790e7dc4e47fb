using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
    /// <summary>
    /// A class that replaces the context menu and provides Infragistics capabilities
    /// to the context menu.
    /// </summary>
    public class ContextMenuManager : ContextMenuItemBase
    {
        /// <summary>
        /// A value that identifies the "separator" label.
        /// </summary>
        internal const string CONTEXTMENUITEM_SEPARATOR_TEXT = "-";

        /// <summary>
        /// The one menu every control receives from ApplyToControl(control); it is created in the
        /// constructor and never replaced, so attaching it to several controls shares one instance.
        /// </summary>
        private readonly IGContextMenu contextMenu;
        private ImageList imageList;
        private RightToLeft rightToLeft;

        private bool showShortcuts = false;
        private MenuStyle style = MenuStyle.OfficeXP;
        private bool touchMetricsEnabled;
        /// <summary>
        /// Null is allowed and is passed to the menu unchanged; the starting value is 1.
        /// </summary>
        private float? zoomFactor = 1;

        private Size imageSize = ImageSizeDefault;

        /// <summary>
        /// Cached once per process; null means not yet computed.
        /// </summary>
        private static bool? windowsFormsContextMenuExists;
        /// <summary>
        /// Looked up by name, so this stays null when the ToolBar type cannot be loaded and
        /// IsWindowsFormsToolBar then returns false.
        /// </summary>
        private static Type windowsFormsToolbarType;

        private EventHandler collapseEventHandler;
        private EventHandler<IGMenuResolveAppearanceEventArgs> ResolveOwnerStyledMenuAppearanceEventHandler;
        private EventHandler<IGMenuItemResolveAppearanceEventArgs> ResolveOwnerStyledMenuItemAppearanceEventHandler;

        /// <summary>
        /// Constructor
        /// </summary>
        public ContextMenuManager()
        {
            this.contextMenu = new IGContextMenu();
            this.HookPopupEvent(true);
        }

        static ContextMenuManager()
        {
            // The assembly-qualified name uses the assembly that defines Control, so the type
            // resolves from the loaded Windows Forms assembly.
            windowsFormsToolbarType = Type.GetType("System.Windows.Forms.ToolBar, " + typeof(Control).Assembly.FullName);
        }

        #region Collapse

        /// <summary>
        /// Occurs when the context menu is closed.
        /// </summary>
        public event EventHandler Collapse
        {
            add
            {
                // Hooks the menu event only when the first handler arrives, so the inner menu is
                // not subscribed while nobody listens.
                if (this.collapseEventHandler == null)
                    this.HookCollapseEvent(true);

                this.collapseEventHandler += value;
            }

            remove
            {
                this.collapseEventHandler -= value;

                // Unhooks once the last handler is gone; removing a handler that was never added
                // can still reach this and unhook.
                if (this.collapseEventHandler == null)
                    this.HookCollapseEvent(false);
            }
        }

        private void OnCollapse()
        {
            this.OnCollapse(EventArgs.Empty);
        }

        /// <summary>
        /// Invokes collapse event handler.
        /// </summary>
        /// <param name="e">event args.</param>
        protected virtual void OnCollapse(EventArgs e)
        {
            if (this.collapseEventHandler != null)
                this.collapseEventHandler(this, e);
        }

        private void OnCollapse(object sender, EventArgs e)
        {
            this.OnCollapse();
        }

        #endregion //Collapse

        #region ResolveOwnerStyledMenuAppearance

        /// <summary>
        /// Passes this manager as the sender, whatever object raised the event on the menu.
        /// </summary>
        internal void OnResolveOwnerStyledMenuAppearance(
            object sender, IGMenuResolveAppearanceEventArgs e)
        {
            if (this.ResolveOwnerStyledMenuAppearanceEventHandler != null)
                this.ResolveOwnerStyledMenuAppearanceEventHandler(this, e);
        }

        /// <summary>
        /// Occurs when the appearance of the object should be resolved from the
        /// <see cref="ContextMenuManager"/>. (When its <see cref="Style"/> is
        /// set to style supported by IG.)
        /// </summary>
        public event EventHandler<IGMenuResolveAppearanceEventArgs> ResolveOwnerStyledMenuAppearance
        {
            add
            {
                if (this.ResolveOwnerStyledMenuAppearanceEventHandler == null)
                    this.HookResolveOwnerStyledMenuAppearanceEvent(true);

                this.ResolveOwnerStyledMenuAppearanceEventHandler += value;
            }

            remove
            {
                this.ResolveOwnerStyledMenuAppearanceEventHandler -= value;

                if (this.ResolveOwnerStyledMenuAppearanceEventHandler == null)
                    this.HookResolveOwnerStyledMenuAppearanceEvent(false);
            }
        }

        #endregion //ResolveOwnerStyledMenuAppearance

        #region ResolveOwnerStyledMenuItemAppearance

        private void OnResolveOwnerStyledMenuItemAppearance(
            object sender, IGMenuItemResolveAppearanceEventArgs e)
        {
            // Unlike the menu-level handler, this passes the original sender on.
            if (this.ResolveOwnerStyledMenuItemAppearanceEventHandler != null)
                this.ResolveOwnerStyledMenuItemAppearanceEventHandler(sender, e);
        }

        /// <summary>
        /// Occurs when the appearance of the object should be resolved from the
        /// <see cref="ContextMenuManager"/>. (When its <see cref="Style"/> is
        /// set to style supported by IG.)
        /// </summary>
        public event EventHandler<IGMenuItemResolveAppearanceEventArgs> ResolveOwnerStyledMenuItemAppearance
        {
            add
            {
                if (this.ResolveOwnerStyledMenuItemAppearanceEventHandler == null)
                    this.HookResolveOwnerStyledMenuItemAppearanceEvent(true);

                this.ResolveOwnerStyledMenuItemAppearanceEventHandler += value;
            }

            remove
            {
                this.ResolveOwnerStyledMenuItemAppearanceEventHandler -= value;

                if (this.ResolveOwnerStyledMenuItemAppearanceEventHandler == null)
                    this.HookResolveOwnerStyledMenuItemAppearanceEvent(false);
            }
        }

        #endregion //ResolveOwnerStyledMenuItemAppearance

        /// <summary>
        /// Returns the <see cref="ContextMenuManager"/>.
        /// </summary>
        public override ContextMenuManager Manager
        {
            // The manager is the root of its own item tree, so items that walk up to their Manager
            // stop here.
            get { return this; }
        }

        internal override Menu.MenuItemCollection ViewItems
        {
            get { return this.contextMenu.MenuItems; }
        }

        /// <summary>
        /// Every display style missing from this switch asserts in debug builds and falls back to
        /// System.
        /// </summary>
        internal static MenuStyle DisplayStyleToMenuStyle(EmbeddableElementDisplayStyle displayStyle)
        {
            switch (displayStyle)
            {
                case EmbeddableElementDisplayStyle.Default:
                    return MenuStyle.System;
                case EmbeddableElementDisplayStyle.Office2000:
                    return MenuStyle.Office2000;
                case EmbeddableElementDisplayStyle.OfficeXP:
                    return MenuStyle.OfficeXP;
                case EmbeddableElementDisplayStyle.Office2003:
                    return MenuStyle.Office2003;
                case EmbeddableElementDisplayStyle.VisualStudio2005:
                    return MenuStyle.VisualStudio2005;
                case EmbeddableElementDisplayStyle.Standard:
                    return MenuStyle.Standard;
                case EmbeddableElementDisplayStyle.Office2007:
                    return MenuStyle.Office2007;
                case EmbeddableElementDisplayStyle.WindowsVista:
                    return MenuStyle.WindowsVistaToolbar;
                case EmbeddableElementDisplayStyle.ScenicRibbon:
                    return MenuStyle.ScenicRibbon;
                case EmbeddableElementDisplayStyle.Office2010:
                    return MenuStyle.Office2010;
                case EmbeddableElementDisplayStyle.Office2013:
                    return MenuStyle.Office2013;
                default:
                    Debug.Assert(false);
                    return MenuStyle.System;
            }
        }

        /// <summary>
        /// The handler may replace the Appearance object, so the value read after the call is
        /// returned, not the instance created here.
        /// </summary>
        internal AppearanceData FireResolveOwnerStyledMenuAppearanceEvent()
        {
            IGMenuResolveAppearanceEventArgs e = new IGMenuResolveAppearanceEventArgs();
            this.OnResolveOwnerStyledMenuAppearance(this, e);
            return e.Appearance;
        }

        internal AppearanceData FireResolveOwnerStyledMenuItemAppearanceEvent(
            DrawItemEventArgs args, MenuItem item, ref UIElementBorderStyle borderStyle)
        {
            IGMenuItemResolveAppearanceEventArgs e =
                new IGMenuItemResolveAppearanceEventArgs(args, item);

            // Item handlers run first, then menu handlers on the same args, so a menu-level
            // handler sees and can override what an item handler set.
            this.OnResolveOwnerStyledMenuItemAppearance(this, e);
            this.OnResolveOwnerStyledMenuAppearance(this, e);

            // Only the border style handlers leave on the args reaches the caller; the caller's
            // own value is overwritten.
            borderStyle = e.BorderStyle;

            return e.Appearance;
        }

        /// <summary>
        /// Returns null for ToolStrip items that do not come from this library.
        /// </summary>
        internal static ContextMenuItem GetContextMenuItemFromToolStripItem(ToolStripItem item)
        {
            IProvideContextMenuItem provide = item as IProvideContextMenuItem;
            return provide == null ? null : provide.ContextMenuItem;
        }

        /// <summary>
        /// An explicit Image takes priority; the ImageList is used only when the index is inside
        /// its range, e.g. index 3 with 3 images yields null.
        /// </summary>
        internal Image GetImage(ToolStripItem item)
        {
            if (item.Image != null)
                return item.Image;

            ImageList il = this.ImageList;

            if (il != null)
            {
                int imageIndex = item.ImageIndex;
                if (0 <= imageIndex && imageIndex < il.Images.Count)
                    return il.Images[imageIndex];
            }

            return null;
        }

        /// <summary>
        /// Returns -1 when the item has no owner or no parent collection. A ToolStrip item that
        /// supplies no ContextMenuItem is not handled here and fails on ci.
        /// </summary>
        internal static int GetItemIndex(ToolStripItem item)
        {
            ContextMenuItem ci = GetContextMenuItemFromToolStripItem(item);

            if (ci.Owner == null)
                return -1;

            ContextMenuItemCollection parentCollection = ci.ParentCollection;

            if (parentCollection == null)
                return -1;

            return parentCollection.IndexOf(ci);
        }

        internal static bool GetMakeTransparent(ToolStripItem item)
        {
            ContextMenuItem ci = GetContextMenuItemFromToolStripItem(item);

            // An item with no ContextMenuItem gets transparent images by default.
            if (ci == null)
                return true;

            return ci.MakeImageTransparent;
        }

        /// <summary>
        /// Returns null for items that are not menu items and an empty string when no shortcut is
        /// set; an explicit display string wins over the converted keys.
        /// </summary>
        internal static string GetShortcutKeyDisplayString(ToolStripItem item)
        {
            ToolStripMenuItem mi = item as ToolStripMenuItem;

            if (mi == null)
                return null;

            string displayString = mi.ShortcutKeyDisplayString;

            if (!string.IsNullOrEmpty(displayString))
                return displayString;

            Keys shortcutKeys = mi.ShortcutKeys;

            if (shortcutKeys == Keys.None)
                return string.Empty;

            return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(shortcutKeys);
        }

        private static object GetWindowsFormsContextMenu(Control control)
        {
            return control.ContextMenu;
        }

        internal void HookCollapseEvent(bool hook)
        {
            if (hook)
                this.contextMenu.Collapse += new EventHandler(this.OnCollapse);
            else
                this.contextMenu.Collapse -= new EventHandler(this.OnCollapse);
        }

        internal override void HookPopupEvent(bool hook)
        {
            if (hook)
                this.contextMenu.Popup += new EventHandler(this.OnPopup);
            else
                this.contextMenu.Popup -= new EventHandler(this.OnPopup);
        }

        internal void HookResolveOwnerStyledMenuAppearanceEvent(bool hook)
        {
            if (hook)
                this.contextMenu.ResolveOwnerStyledMenuAppearance +=
                    this.OnResolveOwnerStyledMenuAppearance;
            else
                this.contextMenu.ResolveOwnerStyledMenuAppearance -=
                    this.OnResolveOwnerStyledMenuAppearance;
        }

        internal void HookResolveOwnerStyledMenuItemAppearanceEvent(bool hook)
        {
            if (hook)
                this.contextMenu.ResolveOwnerStyledMenuItemAppearance +=
                    this.OnResolveOwnerStyledMenuItemAppearance;
            else
                this.contextMenu.ResolveOwnerStyledMenuItemAppearance -=
                    this.OnResolveOwnerStyledMenuItemAppearance;
        }

        internal static bool IsItemChecked(ToolStripItem item)
        {
            ToolStripMenuItem mi = item as ToolStripMenuItem;

            if (mi == null)
                return false;

            return mi.Checked;
        }

        /// <summary>
        /// Event invoked when the object is disposed of.
        /// </summary>
        protected override void OnDispose()
        {
            // Resolve-appearance hooks are not undone here; they stay until their handlers are
            // removed.
            this.HookCollapseEvent(false);
            this.HookPopupEvent(false);

            base.OnDispose();
        }

        private void OnPopup(object sender, EventArgs e)
        {
            this.OnPopup();
        }

        private static bool WindowsFormsContextMenuExists
        {
            get
            {
                if (!windowsFormsContextMenuExists.HasValue)
                {
                    // Set to true without any check, so ShowWindowsFormsContextMenu never stops at
                    // this gate.
                    windowsFormsContextMenuExists = true;
                }

                return windowsFormsContextMenuExists.Value;
            }
        }

        /// <summary>
        /// Adds the context menu to the given <see cref="Control"/>, so that it 
        /// can interact properly. 
        /// </summary>
        /// <param name="control"></param>
        public void ApplyToControl(Control control)
        {
            // Assigning the shared menu replaces whatever context menu the control had.
            ApplyToControl(control, this.contextMenu);
        }

        /// <summary>
        /// Assigns the given context menu to the given <see cref="Control"/>.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="contextMenu"></param>
        public static void ApplyToControl(Control control, ContextMenu contextMenu)
        {
            control.ContextMenu = contextMenu;
        }

        /// <summary>
        /// Assigns an empty Windows Forms context menu to the control.
        /// </summary>
        /// <param name="control"></param>
        public static void AssignEmptyWindowsFormsContextMenu(Control control)
        {
            control.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// Removes the reference to the Windows Forms context menu.  
        /// </summary>
        /// <param name="control"></param>
        public static void ClearWindowsFormsContextMenu(Control control)
        {
            control.ContextMenu = null;
        }

        /// <summary>
        /// Creates a separator.
        /// </summary>
        /// <returns></returns>
        public static ContextMenuItem CreateSeparator()
        {
            // Null text with true builds the separator item.
            return new ContextMenuItem(null, true);
        }

        /// <summary>
        /// Gets the context menu for the given <see cref="Control"/>. 
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static ContextMenu GetContextMenu(Control control)
        {
            return control.ContextMenu;
        }

        /// <summary>
        /// Maps a legacy Shortcut by its enum name: a modifier prefix is cut off, the rest is
        /// parsed as Keys, and the modifiers are OR-ed back. Example: CtrlShiftA becomes Keys.A |
        /// Keys.Shift | Keys.Control.
        /// </summary>
        internal static Keys GetShortcutKeys(Shortcut shortCut)
        {
            bool isAlt = false;
            bool isCtrl = false;
            bool isShift = false;

            string keyNameBase = shortCut.ToString();
            string keyName;
            // The order of checks matters: CtrlShift must be tested before Ctrl, or "ShiftA" would
            // be left as the key name.
            if (keyNameBase.StartsWith("Alt"))
            {
                isAlt = true;
                keyName = keyNameBase.Substring("Alt".Length);
            }
            else if (keyNameBase.StartsWith("CtrlShift"))
            {
                isCtrl = true;
                isShift = true;
                keyName = keyNameBase.Substring("CtrlShift".Length);
            }
            else if (keyNameBase.StartsWith("Shift"))
            {
                isShift = true;
                keyName = keyNameBase.Substring("Shift".Length);
            }
            else if (keyNameBase.StartsWith("Ctrl"))
            {
                isCtrl = true;
                keyName = keyNameBase.Substring("Ctrl".Length);
            }
            else
            {
                keyName = keyNameBase;
            }

            switch (keyName)
            {
                // Shortcut names digits "0".."9" while Keys names them D0..D9, so Ctrl1 becomes D1
                // | Control.
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    keyName = string.Format("D{0}", keyName);
                    break;
            }

            Keys key;
            bool succeeded = Enum.TryParse(keyName, out key);
            if (!succeeded)
            {
                // Names that Shortcut spells differently from Keys; any other unparsed name
                // asserts in debug builds and returns Keys.None without modifiers.
                switch (keyName)
                {
                    case "UpArrow":
                        key = Keys.Up;
                        break;
                    case "DownArrow":
                        key = Keys.Down;
                        break;
                    case "LeftArrow":
                        key = Keys.Left;
                        break;
                    case "RightArrow":
                        key = Keys.Right;
                        break;
                    case "Del":
                        key = Keys.Delete;
                        break;
                    case "Ins":
                        key = Keys.Insert;
                        break;
                    case "Bksp":
                        key = Keys.Back;
                        break;
                    default:
                        Debug.Assert(false);
                        return Keys.None;
                }
            }

            if (isAlt)
                key |= Keys.Alt;

            if (isShift)
                key |= Keys.Shift;

            if (isCtrl)
                key |= Keys.Control;

            return key;
        }

        internal static ToolStripDropDownDirection GetToolStripDropDownDirection(LeftRightAlignment leftRightAlignment)
        {
            // Every value except Left, including Right, opens to the right.
            switch (leftRightAlignment)
            {
                case LeftRightAlignment.Left:
                    return ToolStripDropDownDirection.Left;
                default:
                    return ToolStripDropDownDirection.Right;
            }
        }

        /// <summary>
        /// Returns true if the given <see cref="Control"/> has an assigned Context Menu. 
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool HasWindowsFormsContextMenu(Control control)
        {
            return GetWindowsFormsContextMenu(control) != null;
        }

        /// <summary>
        /// Returns true if the given <see cref="Form"/> has an assigned main menu. 
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static bool HasWindowsFormsMainMenu(Form form)
        {
            Menu menu = form.Menu;
            // A form whose main menu has no items counts as having none.
            return menu == null ? false : menu.MenuItems.Count > 0;
        }

        /// <summary>
        /// Returns true if the given <see cref="Control"/> is a Windows Forms Toolbar.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool IsWindowsFormsToolBar(Control control)
        {
            if (null == windowsFormsToolbarType)
                return false;
            else
                return windowsFormsToolbarType.IsInstanceOfType(control);
        }

        /// <summary>
        /// Removes the Context menu from the given <see cref="Control"/>, if found.  This
        /// does not destroy the context menu; it simply removes it from the given control, 
        /// if the control is associated with this instance.
        /// </summary>
        /// <param name="control"></param>
        public void RemoveFromControlIfNeeded(Control control)
        {
            // Only clears the menu when it is this manager's menu, so a menu the control got
            // elsewhere is left in place.
            if (control.ContextMenu == this.contextMenu)
                control.ContextMenu = null;
        }

        /// <summary>
        /// Shows the context menu at the given client position.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="position"></param>
        public void Show(Control control, Point position)
        {
            this.Show(control, position, LeftRightAlignment.Right);
        }

        /// <summary>
        /// Shows the context menu at the given client position.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="position"></param>
        /// <param name="leftRightAlignment"></param>
        public void Show(Control control, Point position, LeftRightAlignment leftRightAlignment)
        {
            // The menu raises Collapse when it closes, and the hook passes it on; a drawn menu
            // is still open when this call returns.
            this.contextMenu.Show(control, position, leftRightAlignment);
        }

        /// <summary>
        /// Shows the Windows Forms context menu assigned to the given control, if any.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="clientPos"></param>
        public static bool ShowWindowsFormsContextMenu(Control control, Point clientPos)
        {
            if (!ContextMenuManager.WindowsFormsContextMenuExists)
                return false;

            // The cast fails if the control holds a menu of another type than ContextMenu.
            ContextMenu contextMenu = (ContextMenu)GetWindowsFormsContextMenu(control);

            if (null != contextMenu)
            {
                contextMenu.Show(control, clientPos);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Toggles the Divider property of the given toolbar twice.
        /// </summary>
        public static void ToggleDividerProperty(Control control)
        {
            // Throws InvalidCastException for controls that are not a ToolBar; flipping twice
            // leaves Divider at its starting value.
            ToolBar tb = (ToolBar)control;
            tb.Divider = !tb.Divider;
            tb.Divider = !tb.Divider;
        }

        /// <summary>
        /// Returns the <see cref="IGContextMenu"/> in use by this manager.
        /// </summary>
        public IGContextMenu ContextMenu
        {
            get { return this.contextMenu; }
        }

        private DefaultableBoolean highlightDisableItems;

        /// <summary>
        /// Specifies whether disabled menu items should get highlighted when the mouse is over them.
        /// </summary>
        public DefaultableBoolean HighlightDisableItems
        {
            get { return this.highlightDisableItems; }

            set
            {
                this.highlightDisableItems = value;
                this.contextMenu.HighlightDisableItems = value;
            }
        }

        /// <summary>
        /// Gets the value taking into account the style.
        /// </summary>
        public DefaultableBoolean HighlightDisableItemsResolved
        {
            get
            {
                // An explicit True or False always wins; Default is resolved from Style.
                if (this.highlightDisableItems != DefaultableBoolean.Default)
                    return this.highlightDisableItems;

                // Office styles do not highlight disabled items; every other style, including
                // System, does.
                switch (this.Style)
                {
                    case MenuStyle.Office2000:
                    case MenuStyle.OfficeXP:
                    case MenuStyle.Office2007:
                    case MenuStyle.Office2010:
                    case MenuStyle.Office2013:
                    case MenuStyle.Office2016:
                        return DefaultableBoolean.False;
                }

                return DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Gets or sets a reference to the <see cref="ImageList"/> from which the object
        /// uses its images. Set to null to allow it to use an assigned ImageList.
        /// </summary>
        public ImageList ImageList
        {
            get { return this.imageList; }

            set
            {
                this.imageList = value;
                this.contextMenu.ImageList = value;
            }
        }

        /// <summary>
        /// Returns or sets the image size used by items within the object. Set to
        /// Size(0,0) to use the image's natural size.
        /// </summary>
        public Size ImageSize
        {
            get { return this.imageSize; }

            set
            {
                if (value == this.imageSize)
                    return;

                // Check values to make sure they are >= 0
                if (value.Width < 0 || value.Height < 0)
                    throw new ArgumentOutOfRangeException("Width and Height must be at least 0.");

                // The cached size and the menu's size are updated together; an equal value returns
                // early and does not reach the menu.
                this.imageSize = value;
                this.contextMenu.ImageSize = value;
            }
        }

        static internal readonly Size ImageSizeDefault = new Size(16, 16);

        /// <summary>
        /// Returns or sets the <see cref="RightToLeft"/> value in use by the manager.
        /// </summary>
        public virtual RightToLeft RightToLeft
        {
            get
            {
                return this.rightToLeft;
            }

            set
            {
                if (this.rightToLeft == value)
                    return;

                // Checked only after the equality test, so setting the current value again never
                // validates.
                Utilities.VerifyEnumIsValid(value, "RightToLeft");

                // Unlike the other settings, this value is kept on the manager and not passed to
                // the menu.
                this.rightToLeft = value;
            }
        }

        /// <summary>
        /// Returns or sets the style
        /// </summary>
        public MenuStyle Style
        {
            get { return this.style; }

            set
            {
                this.style = value;
                this.contextMenu.Style = value;
            }
        }

        /// <summary>
        /// Returns true if <see cref="RightToLeft"/> is set to Yes.
        /// </summary>
        public bool IsRightToLeft
        {
            get { return this.RightToLeft == RightToLeft.Yes; }
        }

        /// <summary>
        /// Returns or sets a value indicating whether the tool strips show shortcuts.
        /// </summary>
        public bool ShowShortcuts
        {
            get { return this.showShortcuts; }

            set
            {
                this.showShortcuts = value;
                this.contextMenu.ShowShortcuts = value;
            }
        }

        /// <summary>
        /// Returns the source control
        /// </summary>
        public Control SourceControl
        {
            get { return this.contextMenu.SourceControl; }
        }

        /// <summary>
        /// Returns or sets whether touch metrics should be used by menus, if they are
        /// not already specified on the individual menu.
        /// </summary>
        public bool TouchMetricsEnabled
        {
            get { return this.touchMetricsEnabled; }

            set
            {
                this.touchMetricsEnabled = value;
                this.contextMenu.TouchMetricsEnabled = value;
            }
        }

        /// <summary>
        /// Returns or sets an optional zoom factor which will be used to magnify all
        /// of the elements displayed by the menu, including its images.
        /// </summary>
        public float? ZoomFactor
        {
            get { return this.zoomFactor; }

            set
            {
                this.zoomFactor = value;
                this.contextMenu.ZoomFactor = value;
            }
        }
    }
}
