namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The tabs of the unpinned panes of one group, in an unpinned tab area.
	/// </summary>
	public class UnpinnedTabManager : TabManagerBase
	{
		#region Private Members

		private UnpinnedTabArea area;
		private DockableGroupPane group;

		#endregion //Private Members

		#region Constructor

		internal UnpinnedTabManager( UnpinnedTabArea area, DockableGroupPane group )
		{
			this.area = area;
			this.group = group;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The unpinned tab area that shows the tabs.
		/// </summary>
		public UnpinnedTabArea TabArea
		{
			get { return this.area; }
		}

		/// <summary>
		/// The group whose unpinned panes the tabs are.
		/// </summary>
		public DockableGroupPane Group
		{
			get { return this.group; }
		}

		#endregion //Properties
	}
}
