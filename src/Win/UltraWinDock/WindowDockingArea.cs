using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The window on an edge of the host control that shows a docked dock area.
	/// </summary>
	public class WindowDockingArea : DockControlBase
	{
		#region Private Members

		private DockAreaPane pane;

		#endregion //Private Members

		#region Constructor

		internal WindowDockingArea( UltraDockManager manager, DockAreaPane pane ) : base( manager )
		{
			this.pane = pane;
			manager.HostControl.Controls.Add( this );
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The dock area the window shows.
		/// </summary>
		public DockablePaneBase Pane
		{
			get { return this.pane; }
		}

		internal override object PaneObject
		{
			get { return this.pane; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Docks the window to the area's edge with the area's width or height.
		/// </summary>
		internal override void SyncLayout()
		{
			Size size = this.pane.Size;

			switch ( this.pane.DockedLocation )
			{
				case DockedLocation.DockedLeft:
					this.Dock = DockStyle.Left;
					this.Width = size.Width;
					break;
				case DockedLocation.DockedRight:
					this.Dock = DockStyle.Right;
					this.Width = size.Width;
					break;
				case DockedLocation.DockedTop:
					this.Dock = DockStyle.Top;
					this.Height = size.Height;
					break;
				default:
					this.Dock = DockStyle.Bottom;
					this.Height = size.Height;
					break;
			}

			base.SyncLayout();
		}

		/// <summary>
		/// The dock area's element fills the window but for the splitter bar on its inner edge.
		/// </summary>
		protected override void PositionElements( UIElement root )
		{
			Rectangle rect = root.Rect;
			Rectangle bar = rect;
			int width = this.Manager.SplitterBarWidth;

			switch ( this.pane.DockedLocation )
			{
				case DockedLocation.DockedLeft:
					bar.X = rect.Right - width;
					bar.Width = width;
					rect.Width -= width;
					break;
				case DockedLocation.DockedRight:
					bar.Width = width;
					rect.X += width;
					rect.Width -= width;
					break;
				case DockedLocation.DockedTop:
					bar.Y = rect.Bottom - width;
					bar.Height = width;
					rect.Height -= width;
					break;
				default:
					bar.Height = width;
					rect.Y += width;
					rect.Height -= width;
					break;
			}

			this.PositionPaneElement( root, this.pane );
			root.ChildElements[ 0 ].Rect = rect;

			DockAreaSplitterUIElement splitter = new DockAreaSplitterUIElement( root, this.pane );
			splitter.Rect = bar;
			root.ChildElements.Add( splitter );
		}

		#endregion //Methods
	}
}
