/*
 * Lets separators in a built drop-down report the ContextMenuItem they came from, so GetItemIndex
 * can find their position in that item's parent collection.
 */
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
    internal class IGToolStripSeparator : ToolStripSeparator, IProvideContextMenuItem
    {
        private ContextMenuItem contextMenuItem;

        public IGToolStripSeparator(ContextMenuItem contextMenuItem)
        {
            this.contextMenuItem = contextMenuItem;
        }

        #region IProvideContextMenuItem members

        public ContextMenuItem ContextMenuItem { get { return this.contextMenuItem; } }
        #endregion
    }
}
