namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The arguments of a cancelable event about a pane.
	/// </summary>
	public class CancelablePaneEventArgs : System.ComponentModel.CancelEventArgs
	{
		private DockablePaneBase pane;

		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public CancelablePaneEventArgs( DockablePaneBase pane )
		{
			this.pane = pane;
		}

		/// <summary>
		/// The pane.
		/// </summary>
		public DockablePaneBase Pane
		{
			get { return this.pane; }
		}
	}
}
