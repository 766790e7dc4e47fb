using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The strip on an edge of the host control that shows a tab for each unpinned pane of that side.
	/// </summary>
	public class UnpinnedTabArea : DockControlBase
	{
		#region Private Members

		// The space between the tabs of two groups.
		private const int GroupSpacing = 6;

		private DockedSide side;
		private List<UnpinnedTabManager> tabGroups = new List<UnpinnedTabManager>();

		#endregion //Private Members

		#region Constructor

		internal UnpinnedTabArea( UltraDockManager manager, DockedSide side ) : base( manager )
		{
			this.side = side;

			switch ( side )
			{
				case DockedSide.Left:
					this.Dock = DockStyle.Left;
					break;
				case DockedSide.Right:
					this.Dock = DockStyle.Right;
					break;
				case DockedSide.Top:
					this.Dock = DockStyle.Top;
					break;
				default:
					this.Dock = DockStyle.Bottom;
					break;
			}

			manager.HostControl.Controls.Add( this );
			this.UpdateSize();
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The tab managers of the unpinned groups, one for each group.
		/// </summary>
		public ICollection TabGroups
		{
			get { return this.tabGroups; }
		}

		/// <summary>
		/// The side of the area.
		/// </summary>
		internal DockedSide Side
		{
			get { return this.side; }
		}

		internal override object PaneObject
		{
			get { return this.side; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Makes the tabs follow the unpinned panes of the side: one tab manager for each group.
		/// </summary>
		internal void SyncTabs()
		{
			List<UnpinnedTabManager> groups = new List<UnpinnedTabManager>();

			foreach ( DockableControlPane pane in this.Manager.ControlPanes )
			{
				if ( !pane.IsVisibleInUnpinnedTabArea || pane.DockAreaPane == null
					|| DockAreaPane.DockedLocationToDockedSide( pane.DockAreaPane.DockedLocation ) != this.side )
					continue;

				UnpinnedTabManager tabManager = groups.Find( m => m.Group == pane.Parent )
					?? this.tabGroups.Find( m => m.Group == pane.Parent )
					?? new UnpinnedTabManager( this, pane.Parent );

				if ( !groups.Contains( tabManager ) )
				{
					groups.Add( tabManager );
					tabManager.Tabs.Clear();
				}

				tabManager.Tabs.Add( pane );
			}

			this.tabGroups = groups;
			this.UpdateSize();
		}

		/// <summary>
		/// Returns the tab manager that shows the pane's tab, or null.
		/// </summary>
		internal TabManagerBase GetTabManager( DockablePaneBase pane )
		{
			return this.tabGroups.Find( m => m.Tabs.Contains( pane ) );
		}

		/// <summary>
		/// Makes the strip as thick as a tab.
		/// </summary>
		internal void UpdateSize()
		{
			int thickness = TabRowUIElement.GetThickness( this.Font );

			if ( this.side == DockedSide.Left || this.side == DockedSide.Right )
				this.Width = thickness;
			else
				this.Height = thickness;
		}

		/// <summary>
		/// Returns the saved order of the unpinned panes.
		/// </summary>
		internal UnpinnedTabAreaInfo GetInfo()
		{
			List<Guid> ids = new List<Guid>();

			foreach ( UnpinnedTabManager tabManager in this.tabGroups )
			{
				foreach ( DockablePaneBase pane in tabManager.Tabs )
					ids.Add( pane.InternalId );
			}

			return new UnpinnedTabAreaInfo( this.side, ids.ToArray() );
		}

		/// <summary>
		/// A row of tabs for each group, one after the other along the strip.
		/// </summary>
		protected override void PositionElements( UIElement root )
		{
			root.ChildElements.Clear();

			bool vertical = this.side == DockedSide.Left || this.side == DockedSide.Right;
			Rectangle rect = root.Rect;
			int offset = 0;

			foreach ( UnpinnedTabManager tabManager in this.tabGroups )
			{
				TabRowUIElement row = new TabRowUIElement( root, tabManager, vertical );
				int extent = row.GetTabsExtent();
				row.Rect = vertical ? new Rectangle( rect.X, rect.Y + offset, rect.Width, extent ) : new Rectangle( rect.X + offset, rect.Y, extent, rect.Height );
				root.ChildElements.Add( row );
				offset += extent + GroupSpacing;
			}
		}

		#endregion //Methods
	}
}
