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
        private readonly DrawItemEventArgs principal;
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
            this.principal = drawItemArgs;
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
            get { return principal.Bounds; }
        }

        /// <summary>
        /// Returns the zero-based index of the item to be drawn.
        /// </summary>
        public int Index
        {
            get { return principal.Index; }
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
            get { return principal.State; }
        }
    }
}
