using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>
	/// A tool tip shown on demand beside the mouse over a control. It hands the showing on to a
	/// System.Windows.Forms.ToolTip.
	/// </summary>
	public class ToolTip : IDisposable
	{
		#region Private Members

		private Control control;
		private System.Windows.Forms.ToolTip toolTip;
		private string toolTipText;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates a tool tip for a control.
		/// </summary>
		/// <param name="control">The control over which the tip is shown.</param>
		/// <param name="role">The styling role of the owning component; no style library is loaded
		/// here, so it sets no values.</param>
		public ToolTip( Control control, ComponentRole role )
		{
			this.control = control;
		}

		#endregion //Constructor

		#region ToolTipText

		/// <summary>
		/// Returns or sets the text of the tip.
		/// </summary>
		public string ToolTipText
		{
			get { return this.toolTipText; }
			set { this.toolTipText = value; }
		}

		#endregion //ToolTipText

		#region Show

		/// <summary>
		/// Shows the text below the mouse position over the control. Does nothing without text or
		/// when the control is gone.
		/// </summary>
		public void Show()
		{
			if ( this.control == null || this.control.IsDisposed || string.IsNullOrEmpty( this.toolTipText ) )
				return;

			if ( this.toolTip == null )
				this.toolTip = new System.Windows.Forms.ToolTip();

			Point location = this.control.PointToClient( Cursor.Position );
			location.Y += SystemInformation.CursorSize.Height / 2;

			this.toolTip.Show( this.toolTipText, this.control, location );
		}

		#endregion //Show

		#region Hide

		/// <summary>
		/// Hides the tip.
		/// </summary>
		public void Hide()
		{
			if ( this.toolTip != null && this.control != null && !this.control.IsDisposed )
				this.toolTip.Hide( this.control );
		}

		#endregion //Hide

		#region Dispose

		/// <summary>
		/// Hides the tip and releases it.
		/// </summary>
		public void Dispose()
		{
			if ( this.toolTip == null )
				return;

			this.Hide();
			this.toolTip.Dispose();
			this.toolTip = null;
		}

		#endregion //Dispose
	}
}
