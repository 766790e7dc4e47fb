using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The contents of a pane: the window of a control pane, or the children of a group pane laid
	/// out as splits with splitter bars between them, as a tab group or as a sliding group.
	/// </summary>
	public class PaneControlAreaUIElement : UIElement
	{
		#region Constructor

		/// <summary>
		/// Creates the contents element.
		/// </summary>
		public PaneControlAreaUIElement( UIElement parent ) : base( parent )
		{
		}

		#endregion //Constructor

		#region Methods

		/// <summary>
		/// Lays out the contents of the pane.
		/// </summary>
		protected override void PositionChildElements()
		{
			Dictionary<DockablePaneBase, PaneUIElement> oldElements = new Dictionary<DockablePaneBase, PaneUIElement>();
			foreach ( UIElement element in this.ChildElements )
			{
				PaneUIElement paneElement = element as PaneUIElement;
				if ( paneElement != null && paneElement.Pane != null )
					oldElements[ paneElement.Pane ] = paneElement;
			}

			this.ChildElements.Clear();

			PaneUIElement parent = this.Parent as PaneUIElement;
			DockablePaneBase pane = parent == null ? null : parent.Pane;

			if ( pane is DockableControlPane )
			{
				DockableWindow window = pane.Manager.GetDockableWindow( (DockableControlPane)pane );

				if ( window != null && this.Control != null && this.Rect.Width > 0 && this.Rect.Height > 0 )
					window.PlaceIn( this.Control, this.Rect );

				return;
			}

			DockableGroupPane group = pane as DockableGroupPane;

			if ( group == null )
				return;

			List<DockablePaneBase> visible = new List<DockablePaneBase>();
			foreach ( DockablePaneBase child in group.Panes )
			{
				if ( child.IsVisibleInDockArea && ( !( child is DockableGroupPane ) || ( (DockableGroupPane)child ).HasVisibleControlPane ) )
					visible.Add( child );
				else
					child.HideControls();
			}

			if ( visible.Count == 0 )
				return;

			Rectangle rect = this.Rect;

			switch ( group.ChildPaneStyle )
			{
				case ChildPaneStyle.TabGroup:
				case ChildPaneStyle.SlidingGroup:
					this.PositionSelectedChild( group, visible, rect, oldElements );
					break;
				default:
					this.PositionSplitChildren( group, visible, rect, oldElements );
					break;
			}
		}

		// Children side by side (vertical split) or stacked (horizontal split), with a splitter bar
		// between each two. A minimized child, as is every child beside a maximized one, keeps only
		// its caption; the others share the rest in proportion to their sizes, each held within its
		// minimum and maximum size as far as the space allows.
		private void PositionSplitChildren( DockableGroupPane group, List<DockablePaneBase> visible, Rectangle rect, Dictionary<DockablePaneBase, PaneUIElement> oldElements )
		{
			bool horizontal = group.ChildPaneStyle == ChildPaneStyle.VerticalSplit;
			int splitter = group.Manager.SplitterBarWidth;
			int available = ( horizontal ? rect.Width : rect.Height ) - splitter * ( visible.Count - 1 );

			int[] extents = new int[ visible.Count ];
			bool[] held = new bool[ visible.Count ];
			for ( int i = 0; i < visible.Count; i++ )
			{
				DockablePaneBase child = visible[ i ];

				if ( child.MinimizedResolved )
				{
					Margins margins = child.ContentsMargins;
					extents[ i ] = horizontal ? margins.Left + margins.Right : margins.Top + margins.Bottom;
					available -= extents[ i ];
					held[ i ] = true;
					child.HideControls();
				}
			}

			available = Math.Max( 0, available );

			// The children not held share what the held ones leave; a share outside a child's limits
			// holds that child at the limit, and the others share again.
			for ( bool changed = true; changed; )
			{
				changed = false;
				int remaining = available;
				long total = 0;
				int last = -1;
				for ( int i = 0; i < visible.Count; i++ )
				{
					if ( visible[ i ].MinimizedResolved )
						continue;

					if ( held[ i ] )
						remaining -= extents[ i ];
					else
					{
						total += Weight( visible[ i ], horizontal );
						last = i;
					}
				}

				remaining = Math.Max( 0, remaining );
				int rest = remaining;
				for ( int i = 0; i <= last; i++ )
				{
					if ( held[ i ] )
						continue;

					extents[ i ] = i == last ? rest : (int)( remaining * Weight( visible[ i ], horizontal ) / total );
					rest -= extents[ i ];
				}

				for ( int i = 0; i <= last; i++ )
				{
					if ( held[ i ] )
						continue;

					int min = DockableGroupPane.Extent( visible[ i ].MinimumSizeResolved, horizontal );
					int max = DockableGroupPane.Extent( visible[ i ].MaximumSizeResolved, horizontal );
					int limit = extents[ i ] < min ? min : ( max > min && extents[ i ] > max ? max : -1 );

					if ( limit < 0 )
						continue;

					extents[ i ] = Math.Min( limit, Math.Max( 0, remaining ) );
					remaining -= extents[ i ];
					held[ i ] = changed = true;
				}
			}

			int offset = horizontal ? rect.X : rect.Y;
			for ( int i = 0; i < visible.Count; i++ )
			{
				Rectangle childRect = horizontal
					? new Rectangle( offset, rect.Y, extents[ i ], rect.Height )
					: new Rectangle( rect.X, offset, rect.Width, extents[ i ] );

				this.AddPaneElement( visible[ i ], childRect, oldElements );
				offset += extents[ i ];

				if ( i < visible.Count - 1 )
				{
					PaneSplitterUIElement splitterElement = new PaneSplitterUIElement( this, horizontal, visible[ i ], visible[ i + 1 ] );
					splitterElement.Rect = horizontal
						? new Rectangle( offset, rect.Y, splitter, rect.Height )
						: new Rectangle( rect.X, offset, rect.Width, splitter );
					this.ChildElements.Add( splitterElement );
					offset += splitter;
				}
			}
		}

		private static long Weight( DockablePaneBase child, bool horizontal )
		{
			return Math.Max( 1, DockableGroupPane.Extent( child.Size, horizontal ) );
		}

		// The selected child takes the area; in a sliding group every child keeps its header.
		private void PositionSelectedChild( DockableGroupPane group, List<DockablePaneBase> visible, Rectangle rect, Dictionary<DockablePaneBase, PaneUIElement> oldElements )
		{
			DockablePaneBase selected = group.SelectedTabPane ?? visible[ 0 ];
			bool sliding = group.ChildPaneStyle == ChildPaneStyle.SlidingGroup;
			int header = 0;

			if ( !sliding )
				rect = this.PositionTabRow( group, rect );

			if ( sliding )
			{
				foreach ( DockablePaneBase child in visible )
					header += child.HasVerticalSlidingGroupButton ? child.Metrics.SlidingGroupSize.Width : child.Metrics.SlidingGroupSize.Height;
			}

			int offset = rect.Y;
			foreach ( DockablePaneBase child in visible )
			{
				if ( child == selected )
				{
					int height = rect.Height - header + ( sliding ? child.Metrics.SlidingGroupSize.Height : 0 );
					this.AddPaneElement( child, new Rectangle( rect.X, offset, rect.Width, Math.Max( 0, height ) ), oldElements );
					offset += height;
				}
				else
				{
					child.HideControls();

					if ( sliding )
					{
						int height = child.Metrics.SlidingGroupSize.Height;
						this.AddPaneElement( child, new Rectangle( rect.X, offset, rect.Width, height ), oldElements );
						offset += height;
					}
				}
			}
		}

		// The row of the group's tabs on the side its settings give; returns the rest of the area.
		private Rectangle PositionTabRow( DockableGroupPane group, Rectangle rect )
		{
			Location location = group.GroupSettingsResolved.TabLocation;
			int thickness = TabRowUIElement.GetThickness( this.Control.Font );
			TabRowUIElement row = new TabRowUIElement( this, group.TabManager, location == Location.Left || location == Location.Right );

			switch ( location )
			{
				case Location.Top:
					row.Rect = new Rectangle( rect.X, rect.Y, rect.Width, thickness );
					rect.Y += thickness;
					rect.Height -= thickness;
					break;
				case Location.Left:
					row.Rect = new Rectangle( rect.X, rect.Y, thickness, rect.Height );
					rect.X += thickness;
					rect.Width -= thickness;
					break;
				case Location.Right:
					row.Rect = new Rectangle( rect.Right - thickness, rect.Y, thickness, rect.Height );
					rect.Width -= thickness;
					break;
				default:
					row.Rect = new Rectangle( rect.X, rect.Bottom - thickness, rect.Width, thickness );
					rect.Height -= thickness;
					break;
			}

			this.ChildElements.Add( row );
			return rect;
		}

		private void AddPaneElement( DockablePaneBase pane, Rectangle rect, Dictionary<DockablePaneBase, PaneUIElement> oldElements )
		{
			PaneUIElement element;
			if ( !oldElements.TryGetValue( pane, out element ) )
				element = new PaneUIElement( this );

			element.Initialize( pane );
			element.Rect = rect;
			element.DirtyChildElements( false );
			this.ChildElements.Add( element );
		}

		#endregion //Methods
	}
}
