using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The MDI child form in which a control pane is shown.
	/// </summary>
	public class MdiChildFormBase : Form
	{
		private DockableControlPane pane;

		internal MdiChildFormBase( DockableControlPane pane )
		{
			this.pane = pane;
			this.Text = pane.Text;
		}

		/// <summary>
		/// The pane the form shows.
		/// </summary>
		public DockableControlPane Pane
		{
			get { return this.pane; }
		}
	}
}
