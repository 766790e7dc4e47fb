using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
	/// <summary>
	/// An item of a context menu, with its own submenu items.
	/// </summary>
	public class ContextMenuItem : ContextMenuItemBase
	{
		#region Private Members

		// The item of the shown menu that stands for this one; it points back here through its Tag.
		private MenuItem view;
		private bool isSeparator;
		private object tag;
		private Image image;
		private int imageIndex = -1;
		private bool makeImageTransparent = true;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates an item with the given text, or a separator.
		/// </summary>
		/// <param name="text">The text of the item.</param>
		/// <param name="isSeparator">True to create a separator, whose text is ignored.</param>
		public ContextMenuItem( string text, bool isSeparator )
		{
			this.isSeparator = isSeparator;
			this.view = new MenuItem( isSeparator ? ContextMenuManager.CONTEXTMENUITEM_SEPARATOR_TEXT : text );
			this.view.Tag = this;
			this.view.Click += new EventHandler( this.OnViewClick );
			this.HookPopupEvent( true );
		}

		#endregion //Constructor

		#region Events

		/// <summary>
		/// Occurs when the item is clicked; the sender is the item.
		/// </summary>
		public event EventHandler Click;

		#endregion //Events

		#region Properties

		/// <summary>
		/// The text of the item.
		/// </summary>
		public string Text
		{
			get { return this.view.Text; }
			set { this.view.Text = value; }
		}

		/// <summary>
		/// Whether the item can be clicked.
		/// </summary>
		public bool Enabled
		{
			get { return this.view.Enabled; }
			set { this.view.Enabled = value; }
		}

		/// <summary>
		/// Whether the item is shown.
		/// </summary>
		public bool Visible
		{
			get { return this.view.Visible; }
			set { this.view.Visible = value; }
		}

		/// <summary>
		/// Whether the item shows a check mark.
		/// </summary>
		public bool Checked
		{
			get { return this.view.Checked; }
			set { this.view.Checked = value; }
		}

		/// <summary>
		/// The shortcut key shown beside the item.
		/// </summary>
		public Shortcut Shortcut
		{
			get { return this.view.Shortcut; }
			set { this.view.Shortcut = value; }
		}

		/// <summary>
		/// An image shown beside the item; it takes priority over <see cref="ImageIndex"/>.
		/// </summary>
		public Image Image
		{
			get { return this.image; }
			set { this.image = value; }
		}

		/// <summary>
		/// The index of the item's image in the manager's ImageList, or -1.
		/// </summary>
		public int ImageIndex
		{
			get { return this.imageIndex; }
			set { this.imageIndex = value; }
		}

		/// <summary>
		/// Whether the background of the item's image is drawn transparent.
		/// </summary>
		public bool MakeImageTransparent
		{
			get { return this.makeImageTransparent; }
			set { this.makeImageTransparent = value; }
		}

		/// <summary>
		/// Data of the caller's choice.
		/// </summary>
		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		/// <summary>
		/// Whether the item is a separator.
		/// </summary>
		public bool IsSeparator
		{
			get { return this.isSeparator; }
		}

		/// <summary>
		/// The collection that holds the item, or null.
		/// </summary>
		public ContextMenuItemCollection ParentCollection { get; internal set; }

		/// <summary>
		/// The manager or item whose collection holds the item, or null.
		/// </summary>
		public object Owner
		{
			get { return this.ParentCollection == null ? null : this.ParentCollection.Owner; }
		}

		/// <summary>
		/// Returns the <see cref="ContextMenuManager"/> the item belongs to, or null.
		/// </summary>
		public override ContextMenuManager Manager
		{
			get
			{
				ContextMenuItemBase owner = this.Owner as ContextMenuItemBase;
				return owner == null ? null : owner.Manager;
			}
		}

		internal MenuItem View
		{
			get { return this.view; }
		}

		internal override Menu.MenuItemCollection ViewItems
		{
			get { return this.view.MenuItems; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Clicks the item.
		/// </summary>
		public void PerformClick()
		{
			this.view.PerformClick();
		}

		internal override void HookPopupEvent( bool hook )
		{
			if ( hook )
				this.view.Popup += new EventHandler( this.OnViewPopup );
			else
				this.view.Popup -= new EventHandler( this.OnViewPopup );
		}

		private void OnViewClick( object sender, EventArgs e )
		{
			if ( this.Click != null )
				this.Click( this, e );
		}

		private void OnViewPopup( object sender, EventArgs e )
		{
			this.OnPopup();
		}

		/// <summary>
		/// Removes the item from its collection and releases the item of the shown menu.
		/// </summary>
		protected override void OnDispose()
		{
			if ( this.ParentCollection != null )
				this.ParentCollection.RemoveAt( this.ParentCollection.IndexOf( this ) );

			this.HookPopupEvent( false );
			this.view.Click -= new EventHandler( this.OnViewClick );
			this.view.Dispose();

			base.OnDispose();
		}

		#endregion //Methods
	}
}
