namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The arguments of a cancelable event about panes.
	/// </summary>
	public class CancelablePanesEventArgs : System.ComponentModel.CancelEventArgs
	{
		private DockablePaneBase[] panes;

		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public CancelablePanesEventArgs( DockablePaneBase[] panes )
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
