namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The arguments of a cancelable event about a button of a pane.
	/// </summary>
	public class CancelablePaneButtonEventArgs : System.ComponentModel.CancelEventArgs
	{
		private DockablePaneBase pane;
		private PaneButton button;

		/// <summary>
		/// Creates the arguments.
		/// </summary>
		public CancelablePaneButtonEventArgs( DockablePaneBase pane, PaneButton button )
		{
			this.pane = pane;
			this.button = button;
		}

		/// <summary>
		/// The pane.
		/// </summary>
		public DockablePaneBase Pane
		{
			get { return this.pane; }
		}

		/// <summary>
		/// The button.
		/// </summary>
		public PaneButton Button
		{
			get { return this.button; }
		}
	}
}
