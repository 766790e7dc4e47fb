using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The contents of the tool window in which a floating dock area floats.
	/// </summary>
	public class FloatingWindowContainer : DockControlBase
	{
		#region Private Members

		private DockAreaPane pane;
		private Form form;

		#endregion //Private Members

		#region Constructor

		internal FloatingWindowContainer( UltraDockManager manager, DockAreaPane pane ) : base( manager )
		{
			this.pane = pane;
			this.Dock = DockStyle.Fill;

			this.form = new Form();
			this.form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.form.ShowInTaskbar = false;
			this.form.StartPosition = FormStartPosition.Manual;
			this.form.ControlBox = false;
			this.form.Owner = manager.HostControl.FindForm();
			this.form.Controls.Add( this );

			Point location = pane.FloatingLocation == DockAreaPane.FloatingLocationDefault ? Cursor.Position : pane.FloatingLocation;
			this.form.Bounds = new Rectangle( location, pane.Size );
			this.form.Move += delegate { this.pane.FloatingLocation = this.form.Location; };
			this.form.Resize += delegate { this.pane.InitializeSize( this.form.Size ); };
			this.form.Show();
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The floating dock area the window shows.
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
		/// The dock area's element fills the window.
		/// </summary>
		protected override void PositionElements( UIElement root )
		{
			this.PositionPaneElement( root, this.pane );
		}

		/// <summary>
		/// Closes the tool window with the container.
		/// </summary>
		internal override void Release()
		{
			base.Release();
			this.form.Dispose();
		}

		#endregion //Methods
	}
}
