using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
    /// <summary>
    /// An object that is used to provide an <see cref="AppearanceData"/> object to its owner.
    /// </summary>
    public class IGMenuResolveAppearanceEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IGMenuResolveAppearanceEventArgs()
        {
            // Starts with an empty appearance and all render properties requested, so handlers
            // fill in values instead of creating the object.
            this.Appearance = new AppearanceData();
            this.RequestedProps = AppearancePropFlags.AllRender;
        }

        /// <summary>
        /// Returns or sets the appearance to use.
        /// </summary>
        public AppearanceData Appearance { get; set; }

        /// <summary>
        /// Returns the requested properties.
        /// </summary>
        public AppearancePropFlags RequestedProps { get; set; }
    }

    /// <summary>
    /// An object that provides the appearance data of a menu item being drawn.
    /// </summary>
    public class IGMenuItemResolveAppearanceEventArgs : IGMenuResolveAppearanceEventArgs
    {
        private readonly DrawItemEventArgs drawItemArgs;
        private readonly MenuItem item;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="drawItemArgs"></param>
        /// <param name="item"></param>
        public IGMenuItemResolveAppearanceEventArgs(
            DrawItemEventArgs drawItemArgs, MenuItem item)
        {
            // The draw arguments are kept and read lazily; Bounds, Index and State throw if null
            // was passed.
            this.drawItemArgs = drawItemArgs;
            this.item = item;
        }

        /// <summary>
        /// Return or sets the border style of the menu item.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// Returns the bounds of the item.
        /// </summary>
        public Rectangle Bounds
        {
            get { return drawItemArgs.Bounds; }
        }

        /// <summary>
        /// Returns the zero-based index of the item to be drawn.
        /// </summary>
        public int Index
        {
            get { return drawItemArgs.Index; }
        }

        /// <summary>
        /// Returns the menu item to be drawn.
        /// </summary>
        public MenuItem Item
        {
            get { return this.item; }
        }

        /// <summary>
        /// Returns the state of the item to be drawn.
        /// </summary>
        public DrawItemState State
        {
            get { return drawItemArgs.State; }
        }
    }

    /// <summary>
    /// The menu that a <see cref="ContextMenuManager"/> attaches to controls, carrying the
    /// manager's settings. With the System style it shows as the platform's menu; with any other
    /// style it shows as a ToolStrip drop-down built from the manager's items and drawn by a
    /// ContextMenuManagerToolStripRenderer.
    /// </summary>
    public class IGContextMenu : ContextMenu
    {
        private Point? showPosition;
        private ToolStripDropDownDirection showDirection = ToolStripDropDownDirection.Right;
        private MenuItem[] hiddenItems;
        internal ContextMenuStrip dropDown;

        /// <summary>
        /// Whether disabled items are highlighted under the mouse.
        /// </summary>
        public DefaultableBoolean HighlightDisableItems { get; set; }

        /// <summary>
        /// The image list of the items' images.
        /// </summary>
        public ImageList ImageList { get; set; }

        /// <summary>
        /// The size of the items' images.
        /// </summary>
        public Size ImageSize { get; set; } = ContextMenuManager.ImageSizeDefault;

        /// <summary>
        /// The style the menu is shown with.
        /// </summary>
        public MenuStyle Style { get; set; } = MenuStyle.OfficeXP;

        /// <summary>
        /// Whether shortcut keys are shown.
        /// </summary>
        public bool ShowShortcuts { get; set; }

        /// <summary>
        /// Whether touch metrics are used.
        /// </summary>
        public bool TouchMetricsEnabled { get; set; }

        /// <summary>
        /// The zoom factor of the menu.
        /// </summary>
        public float? ZoomFactor { get; set; } = 1;

        /// <summary>
        /// Occurs when the appearance of an owner-styled menu is resolved.
        /// </summary>
        public event EventHandler<IGMenuResolveAppearanceEventArgs> ResolveOwnerStyledMenuAppearance;

        /// <summary>
        /// Occurs when the appearance of an owner-styled menu item is resolved.
        /// </summary>
        public event EventHandler<IGMenuItemResolveAppearanceEventArgs> ResolveOwnerStyledMenuItemAppearance;

        /// <summary>
        /// Shows the menu at the given client position of the control.
        /// </summary>
        public new void Show(Control control, Point pos, LeftRightAlignment alignment)
        {
            this.showPosition = control.PointToScreen(pos);
            this.showDirection = ContextMenuManager.GetToolStripDropDownDirection(alignment);

            try
            {
                base.Show(control, pos, alignment);
            }
            finally
            {
                this.showPosition = null;
                this.showDirection = ToolStripDropDownDirection.Right;
            }
        }

        /// <summary>
        /// Raises Popup; then, for a drawn style, shows the drop-down in place of the platform's menu.
        /// </summary>
        protected override void OnPopup(EventArgs e)
        {
            base.OnPopup(e);

            if (this.Style == MenuStyle.System || this.MenuItems.Count == 0)
                return;

            ContextMenuManager manager = ((ContextMenuItem)this.MenuItems[0].Tag).Manager;
            ContextMenuManagerToolStripRenderer renderer = new ContextMenuManagerToolStripRenderer(manager);
            renderer.Style = manager.Style;

            if (this.dropDown != null)
                this.dropDown.Dispose();

            this.dropDown = new ContextMenuStrip();
            this.dropDown.RightToLeft = manager.RightToLeft;
            AddToolStripItems(this.dropDown, manager.MenuItems, renderer, manager);
            this.dropDown.Closed += delegate { base.OnCollapse(EventArgs.Empty); };

            // The platform's menu shows nothing while it has no items; OnCollapse puts them back.
            this.hiddenItems = new MenuItem[this.MenuItems.Count];
            this.MenuItems.CopyTo(this.hiddenItems, 0);
            this.MenuItems.Clear();

            this.dropDown.Show(this.showPosition ?? Control.MousePosition, this.showDirection);
        }

        /// <summary>
        /// Raises Collapse; a drawn menu raises it when its drop-down closes instead.
        /// </summary>
        protected override void OnCollapse(EventArgs e)
        {
            if (this.hiddenItems != null)
            {
                this.MenuItems.AddRange(this.hiddenItems);
                this.hiddenItems = null;
                return;
            }

            base.OnCollapse(e);
        }

        private static void AddToolStripItems(ToolStripDropDown dropDown, ContextMenuItemCollection items, ToolStripRenderer renderer, ContextMenuManager manager)
        {
            dropDown.Renderer = renderer;
            dropDown.ImageList = manager.ImageList;

            foreach (ContextMenuItem item in items)
            {
                if (item.IsSeparator)
                {
                    dropDown.Items.Add(new IGToolStripSeparator(item));
                    dropDown.Items[dropDown.Items.Count - 1].Available = item.Visible;
                    continue;
                }

                IGToolStripMenuItem toolItem = new IGToolStripMenuItem(item);
                dropDown.Items.Add(toolItem);
                toolItem.Text = item.Text;
                toolItem.Available = item.Visible;
                toolItem.Enabled = item.Enabled;
                toolItem.Checked = item.Checked;
                toolItem.Image = item.Image;
                if (item.ImageIndex >= 0)
                    toolItem.ImageIndex = item.ImageIndex;
                if (item.Shortcut != Shortcut.None)
                    toolItem.ShortcutKeys = ContextMenuManager.GetShortcutKeys(item.Shortcut);
                toolItem.ShowShortcutKeys = manager.ShowShortcuts;

                if (item.MenuItems.Count > 0)
                {
                    AddToolStripItems(toolItem.DropDown, item.MenuItems, renderer, manager);
                    toolItem.DropDownOpening += delegate
                    {
                        // The submenu's Popup handlers may change its items, so they are built anew.
                        item.OnPopup();
                        toolItem.DropDownItems.Clear();
                        AddToolStripItems(toolItem.DropDown, item.MenuItems, renderer, manager);
                    };
                }
                else
                    toolItem.Click += delegate { item.PerformClick(); };
            }
        }

        /// <summary>
        /// Disposes of the menu and its last drop-down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.dropDown != null)
                this.dropDown.Dispose();

            base.Dispose(disposing);
        }
    }
}
