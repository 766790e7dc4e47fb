using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The MDI child form in which a control pane is shown.
	/// </summary>
	public class MdiChildFormBase : Form
	{
		private DockableControlPane pane;

		internal MdiChildFormBase( DockableControlPane pane )
		{
			this.pane = pane;
			this.Text = pane.Text;
		}

		/// <summary>
		/// The pane the form shows.
		/// </summary>
		public DockableControlPane Pane
		{
			get { return this.pane; }
		}

		#region Methods

		/// <summary>
		/// Moves the pane's control into the form.
		/// </summary>
		internal void SyncLayout()
		{
			Utilities.HoldControl( this, this.pane.Control );
		}

		/// <summary>
		/// Takes the pane's control out of the form, so that the form's disposal spares it.
		/// </summary>
		internal void ReleaseControl()
		{
			Utilities.ReleaseControl( this, this.pane.Control );
		}

		/// <summary>
		/// Gives the pane's control back to no parent and closes the form.
		/// </summary>
		internal void Release()
		{
			this.ReleaseControl();
			this.Close();
		}

		/// <summary>
		/// The user closing the form closes the pane.
		/// </summary>
		protected override void OnFormClosing( FormClosingEventArgs e )
		{
			base.OnFormClosing( e );

			if ( !e.Cancel && e.CloseReason == CloseReason.UserClosing && this.pane.Manager != null )
				this.pane.Manager.OnMdiChildFormClosing( this );
		}

		/// <summary>
		/// Hands a mnemonic on to the manager, then to the form's controls.
		/// </summary>
		protected override bool ProcessMnemonic( char charCode )
		{
			UltraDockManager manager = this.pane.Manager;

			if ( manager != null && manager.ProcessMnemonic( charCode, this ) )
				return true;

			return base.ProcessMnemonic( charCode );
		}

		#endregion //Methods
	}
}
