using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The splitter bar on the inner edge of a docked area's window: dragging it resizes the dock area,
	/// down to its minimum size and up to what is left of the host's client area.
	/// </summary>
	public class DockAreaSplitterUIElement : PaneSplitterUIElementBase
	{
		#region Private Members

		private DockAreaPane area;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the splitter bar of the dock area.
		/// </summary>
		public DockAreaSplitterUIElement( UIElement parent, DockAreaPane area )
			: base( parent, area.DockedLocation == DockedLocation.DockedLeft || area.DockedLocation == DockedLocation.DockedRight )
		{
			this.area = area;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The dock area the bar resizes.
		/// </summary>
		protected override DockablePaneBase[] Panes
		{
			get { return new DockablePaneBase[] { this.area }; }
		}

		internal override StyleUtils.SplitterRole Role
		{
			get { return this.IsVerticalSplitterBar ? StyleUtils.SplitterRole.GroupPaneSplitterVert : StyleUtils.SplitterRole.GroupPaneSplitterHorz; }
		}

		// True if the area grows when the bar moves right or down.
		private bool GrowsForward
		{
			get { return this.area.DockedLocation == DockedLocation.DockedLeft || this.area.DockedLocation == DockedLocation.DockedTop; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// The bar moves between the area's minimum size and the host's client area that the docked
		/// windows leave free.
		/// </summary>
		public override void GetAdjustmentRange( Point point, out UIElementAdjustmentRangeParams range )
		{
			base.GetAdjustmentRange( point, out range );

			bool vertical = this.IsVerticalSplitterBar;
			Control host = this.area.Manager.HostControl;
			int free = vertical ? host.ClientSize.Width : host.ClientSize.Height;

			foreach ( Control control in host.Controls )
			{
				if ( control.Visible && ( vertical ? control.Dock == DockStyle.Left || control.Dock == DockStyle.Right : control.Dock == DockStyle.Top || control.Dock == DockStyle.Bottom ) )
					free -= vertical ? control.Width : control.Height;
			}

			Size size = this.Control.Size;
			Size minimum = this.area.MinimumSizeResolved;
			int grow = Math.Max( 0, free );
			int shrink = Math.Max( 0, vertical ? size.Width - Math.Max( minimum.Width, this.Rect.Width ) : size.Height - Math.Max( minimum.Height, this.Rect.Height ) );

			if ( vertical )
			{
				range.maxDeltaLeft = this.GrowsForward ? shrink : grow;
				range.maxDeltaRight = this.GrowsForward ? grow : shrink;
			}
			else
			{
				range.maxDeltaUp = this.GrowsForward ? shrink : grow;
				range.maxDeltaDown = this.GrowsForward ? grow : shrink;
			}
		}

		/// <summary>
		/// Resizes the dock area by the distance the bar moved.
		/// </summary>
		public override void ApplyAdjustment( Point delta )
		{
			int change = ( this.IsVerticalSplitterBar ? delta.X : delta.Y ) * ( this.GrowsForward ? 1 : -1 );
			Size size = this.Control.Size;

			if ( this.IsVerticalSplitterBar )
				size.Width += change;
			else
				size.Height += change;

			this.area.Size = size;
			this.area.Manager.OnLayoutChanged();

			base.ApplyAdjustment( delta );
		}

		#endregion //Methods
	}
}
