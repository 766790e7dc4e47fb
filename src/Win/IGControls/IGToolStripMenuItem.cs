/*
 * Links each drop-down item that IGContextMenu builds back to its source ContextMenuItem, which
 * GetMakeTransparent and GetItemIndex read through IProvideContextMenuItem.
 */
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
    internal class IGToolStripMenuItem : ToolStripMenuItem, IProvideContextMenuItem
    {
        private ContextMenuItem contextMenuItem;

        public IGToolStripMenuItem(ContextMenuItem contextMenuItem)
        {
            this.contextMenuItem = contextMenuItem;
        }

        #region IProvideContextMenuItem members

        /// <summary>
        /// GetMakeTransparent returns true when this is null.
        /// </summary>
        public ContextMenuItem ContextMenuItem { get { return this.contextMenuItem; } }
        #endregion
    }
}
