namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The arguments of an event about panes.
	/// </summary>
	public class PanesEventArgs : System.EventArgs
	{
		private DockablePaneBase[] panes;

		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public PanesEventArgs( DockablePaneBase[] panes )
		{
			this.panes = panes;
		}

		/// <summary>
		/// The panes.
		/// </summary>
		public DockablePaneBase[] Panes
		{
			get { return this.panes; }
		}
	}
}
