using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
	/// <summary>
	/// Base of the menu manager and its items: an object that holds a collection of menu items.
	/// </summary>
	public abstract class ContextMenuItemBase : Component
	{
		#region Private Members

		private ContextMenuItemCollection menuItems;
		private bool isDisposed;

		#endregion //Private Members

		#region Events

		/// <summary>
		/// Occurs before the items of this object are shown.
		/// </summary>
		public event EventHandler Popup;

		#endregion //Events

		#region Properties

		/// <summary>
		/// Returns the <see cref="ContextMenuManager"/> this object belongs to.
		/// </summary>
		public abstract ContextMenuManager Manager { get; }

		/// <summary>
		/// Returns the menu items of this object.
		/// </summary>
		public ContextMenuItemCollection MenuItems
		{
			get
			{
				// Created on first use, so no virtual member runs during construction.
				if ( this.menuItems == null )
					this.menuItems = new ContextMenuItemCollection( this );

				return this.menuItems;
			}
		}

		/// <summary>
		/// The items of the shown menu that stand for this object's items.
		/// </summary>
		internal abstract Menu.MenuItemCollection ViewItems { get; }

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Hooks or unhooks the popup event of the shown menu.
		/// </summary>
		internal abstract void HookPopupEvent( bool hook );

		/// <summary>
		/// Raises the <see cref="Popup"/> event.
		/// </summary>
		internal void OnPopup()
		{
			if ( this.Popup != null )
				this.Popup( this, EventArgs.Empty );
		}

		/// <summary>
		/// Called once when the object is disposed of.
		/// </summary>
		protected virtual void OnDispose()
		{
		}

		/// <summary>
		/// Disposes of the object; <see cref="OnDispose"/> runs once, even when it calls Dispose again.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && !this.isDisposed )
			{
				this.isDisposed = true;
				this.OnDispose();
			}

			base.Dispose( disposing );
		}

		#endregion //Methods
	}
}
