using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Drags panes from their captions and headers.
	/// </summary>
	internal class DragManager
	{
		private UltraDockManager manager;
		private UIElement element;
		private Point start;

		internal DragManager( UltraDockManager manager )
		{
			this.manager = manager;
		}

		/// <summary>
		/// Notes where a drag may begin; returns false, so the element handles the press as a click.
		/// </summary>
		internal bool ProcessMouseDown( UIElement element, MouseEventArgs e )
		{
			this.element = e.Button == MouseButtons.Left ? element : null;
			this.start = e.Location;
			return false;
		}
	}
}
