using System;
using System.Collections;

namespace Infragistics.Win.IGControls
{
	/// <summary>
	/// The menu items of a manager or of an item. Every change is made to the shown menu as well.
	/// </summary>
	public class ContextMenuItemCollection : IEnumerable
	{
		#region Private Members

		private ContextMenuItemBase owner;
		private ArrayList items = new ArrayList();

		#endregion //Private Members

		#region Constructor

		internal ContextMenuItemCollection( ContextMenuItemBase owner )
		{
			this.owner = owner;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The number of items.
		/// </summary>
		public int Count
		{
			get { return this.items.Count; }
		}

		/// <summary>
		/// Returns the item at the index.
		/// </summary>
		public ContextMenuItem this[ int index ]
		{
			get { return (ContextMenuItem)this.items[ index ]; }
		}

		/// <summary>
		/// The manager or item that holds the collection.
		/// </summary>
		internal ContextMenuItemBase Owner
		{
			get { return this.owner; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Adds an item without text.
		/// </summary>
		public ContextMenuItem Add()
		{
			return this.Add( string.Empty, null );
		}

		/// <summary>
		/// Adds an item with the text and click handler.
		/// </summary>
		/// <param name="text">The text of the item.</param>
		/// <param name="onClick">Handler of its Click event, or null.</param>
		public ContextMenuItem Add( string text, EventHandler onClick )
		{
			ContextMenuItem item = new ContextMenuItem( text, false );

			if ( onClick != null )
				item.Click += onClick;

			this.Insert( this.Count, item );
			return item;
		}

		/// <summary>
		/// Adds a separator.
		/// </summary>
		public ContextMenuItem AddSeparator()
		{
			ContextMenuItem item = ContextMenuManager.CreateSeparator();
			this.Insert( this.Count, item );
			return item;
		}

		/// <summary>
		/// Inserts an item at the index; an item held by another collection leaves it first.
		/// </summary>
		public void Insert( int index, ContextMenuItem item )
		{
			if ( item.ParentCollection != null )
				item.ParentCollection.RemoveAt( item.ParentCollection.IndexOf( item ) );

			this.items.Insert( index, item );
			this.owner.ViewItems.Add( index, item.View );
			item.ParentCollection = this;
		}

		/// <summary>
		/// Removes the item at the index.
		/// </summary>
		public void RemoveAt( int index )
		{
			ContextMenuItem item = this[ index ];

			this.items.RemoveAt( index );
			this.owner.ViewItems.Remove( item.View );
			item.ParentCollection = null;
		}

		/// <summary>
		/// Removes every item.
		/// </summary>
		public void Clear()
		{
			for ( int i = this.Count - 1; i >= 0; i-- )
				this.RemoveAt( i );
		}

		/// <summary>
		/// Returns the index of the item, or -1.
		/// </summary>
		public int IndexOf( ContextMenuItem item )
		{
			return this.items.IndexOf( item );
		}

		/// <summary>
		/// Returns an enumerator over the items.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}

		#endregion //Methods
	}
}
