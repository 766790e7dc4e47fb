using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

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

		/// <summary>
		/// The manager's images.
		/// </summary>
		public override ImageList ImageList
		{
			get { return this.area.Manager.ImageList; }
		}

		#endregion //Properties

		#region Tab notifications

		/// <summary>
		/// A click on a tab flies its pane out and activates it.
		/// </summary>
		protected internal override void OnTabClick( ITabItem tab )
		{
			this.area.Manager.ShowFlyout( (DockableControlPane)tab, true );
		}

		/// <summary>
		/// Resting on a tab flies its pane out after the manager's AutoHideDelay.
		/// </summary>
		protected internal override void OnTabMouseEnter( ITabItem tab )
		{
			this.area.Manager.AutoHideControl.StartHover( (DockableControlPane)tab );
		}

		/// <summary>
		/// Leaving a tab stops the wait and hides its tooltip.
		/// </summary>
		protected internal override void OnTabMouseLeave( ITabItem tab )
		{
			this.area.Manager.AutoHideControl.StopHover();
			this.area.Manager.HideToolTip();
		}

		/// <summary>
		/// Shows the tab's tooltip.
		/// </summary>
		protected internal override void OnTabHover( ITabItem tab )
		{
			this.area.Manager.ShowUnpinnedToolTip( (DockableControlPane)tab, tab.ToolTipText );
		}

		#endregion //Tab notifications
	}
}
