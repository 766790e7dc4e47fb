using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The arguments of an event about an item of the navigator: a control pane or an MDI child
	/// form, with the text, image and description that the navigator shows for it.
	/// </summary>
	public class NavigatorItemEventArgs : System.EventArgs
	{
		#region Private Members

		private DockableControlPane pane;
		private Form mdiChildForm;
		private string text;
		private Image image;
		private string description;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the arguments of the item of a pane or of an MDI child form.
		/// </summary>
		public NavigatorItemEventArgs( DockableControlPane pane, Form mdiChildForm, string text, Image image, string description )
		{
			this.pane = pane;
			this.mdiChildForm = mdiChildForm;
			this.text = text;
			this.image = image;
			this.description = description;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The pane of the item, or null for an MDI child form.
		/// </summary>
		public DockableControlPane Pane
		{
			get { return this.pane; }
		}

		/// <summary>
		/// The MDI child form of the item, or null for a pane.
		/// </summary>
		public Form MdiChildForm
		{
			get { return this.mdiChildForm; }
		}

		/// <summary>
		/// The text of the item.
		/// </summary>
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		/// <summary>
		/// The image of the item, or null.
		/// </summary>
		public Image Image
		{
			get { return this.image; }
			set { this.image = value; }
		}

		/// <summary>
		/// The description of the item, shown where the navigator settings place it.
		/// </summary>
		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		#endregion //Properties
	}
}
