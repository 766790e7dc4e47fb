namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The arguments of an event about a pane.
	/// </summary>
	public class PaneEventArgs : System.EventArgs
	{
		private DockablePaneBase pane;

		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public PaneEventArgs( DockablePaneBase pane )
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
