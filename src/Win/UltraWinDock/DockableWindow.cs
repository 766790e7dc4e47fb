using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The window that holds the control of a control pane where the pane's element places it.
	/// </summary>
	public class DockableWindow : DockControlBase
	{
		#region Private Members

		private DockableControlPane pane;

		#endregion //Private Members

		#region Constructor

		internal DockableWindow( UltraDockManager manager, DockableControlPane pane ) : base( manager )
		{
			this.pane = pane;
			this.Visible = false;
			this.MainUIElement.PrimaryContext = pane;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The control pane the window shows.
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
		/// Moves the pane's control into the window.
		/// </summary>
		internal override void SyncLayout()
		{
			Utilities.HoldControl( this, this.pane.Control );
			base.SyncLayout();
		}

		/// <summary>
		/// Places the window at the rectangle of the control that shows it, and shows it with the
		/// pane's control laid out in it.
		/// </summary>
		internal void PlaceIn( Control host, System.Drawing.Rectangle bounds )
		{
			if ( this.Parent != host )
				host.Controls.Add( this );

			this.Bounds = bounds;

			if ( this.pane.Control != null && this.pane.Control.Parent == this )
				this.pane.Control.Visible = true;

			this.Visible = true;
			this.PerformLayout();
		}

		/// <summary>
		/// The focus entering the pane's control makes the pane the active pane.
		/// </summary>
		protected override void OnEnter( System.EventArgs e )
		{
			base.OnEnter( e );
			this.Manager.SetActivePane( this.pane );
		}

		/// <summary>
		/// The window has no elements of its own besides its root.
		/// </summary>
		protected override void PositionElements( UIElement root )
		{
			root.ChildElements.Clear();
		}

		/// <summary>
		/// Gives the pane's control back to no parent before the window goes.
		/// </summary>
		internal override void Release()
		{
			Utilities.ReleaseControl( this, this.pane.Control );

			base.Release();
		}

		#endregion //Methods
	}
}
