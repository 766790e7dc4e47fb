using System;
using System.Collections;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base of the collections of <see cref="KeyedSubObjectBase"/> objects: an ordered list whose
	/// items can be found by index or by key. Keys are compared without regard to case; empty keys
	/// are never looked up. Derived classes add and remove items through the protected Internal
	/// methods, which tell the items about it.
	/// </summary>
	[Serializable]
	public abstract class KeyedSubObjectsCollectionBase : IEnumerable
	{
		#region Members

		private ArrayList list;

		#endregion //Members

		#region Constructor

		/// <summary>
		/// Creates an empty collection.
		/// </summary>
		protected KeyedSubObjectsCollectionBase()
		{
		}

		#endregion //Constructor

		#region Properties

		#region Count

		/// <summary>
		/// Returns the number of items.
		/// </summary>
		public int Count
		{
			get { return this.list == null ? 0 : this.list.Count; }
		}

		#endregion //Count

		#region List

		/// <summary>
		/// The list of items. Derived classes read it; changes go through the Internal methods.
		/// </summary>
		protected IList List
		{
			get
			{
				if ( this.list == null )
					this.list = new ArrayList();

				return this.list;
			}
		}

		#endregion //List

		#region AllowDuplicateKeys

		/// <summary>
		/// Returns true when two items may have the same key. False by default.
		/// </summary>
		protected virtual bool AllowDuplicateKeys
		{
			get { return false; }
		}

		internal bool AllowDuplicateKeysInternal
		{
			get { return this.AllowDuplicateKeys; }
		}

		#endregion //AllowDuplicateKeys

		#endregion //Properties

		#region Methods

		#region Lookup

		/// <summary>
		/// Returns true when an item has the key.
		/// </summary>
		/// <param name="key">The key to look for.</param>
		public bool Exists( string key )
		{
			return this.IndexOf( key ) >= 0;
		}

		/// <summary>
		/// Returns the index of the first item that has the key, or -1.
		/// </summary>
		/// <param name="key">The key to look for.</param>
		public int IndexOf( string key )
		{
			if ( string.IsNullOrEmpty( key ) || this.list == null )
				return -1;

			for ( int i = 0; i < this.list.Count; i++ )
			{
				KeyedSubObjectBase item = (KeyedSubObjectBase)this.list[ i ];

				if ( string.Equals( item.Key, key, StringComparison.OrdinalIgnoreCase ) )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Returns the index of the item, or -1 when it is not in the collection.
		/// </summary>
		/// <param name="item">The item to look for.</param>
		public int IndexOf( KeyedSubObjectBase item )
		{
			return this.list == null ? -1 : this.list.IndexOf( item );
		}

		/// <summary>
		/// Returns true when the item is in the collection.
		/// </summary>
		/// <param name="item">The item to look for.</param>
		public bool Contains( KeyedSubObjectBase item )
		{
			return this.IndexOf( item ) >= 0;
		}

		/// <summary>
		/// Returns the item at the index.
		/// </summary>
		/// <param name="index">The index of the item.</param>
		/// <exception cref="ArgumentOutOfRangeException">The index is outside the collection.</exception>
		public KeyedSubObjectBase GetItem( int index )
		{
			if ( index < 0 || index >= this.Count )
				throw new ArgumentOutOfRangeException( "index" );

			return (KeyedSubObjectBase)this.list[ index ];
		}

		/// <summary>
		/// Returns the first item that has the key.
		/// </summary>
		/// <param name="key">The key of the item.</param>
		/// <exception cref="ArgumentException">No item has the key; use <see cref="Exists"/> to test first.</exception>
		public KeyedSubObjectBase GetItem( string key )
		{
			KeyedSubObjectBase item = this.FindItem( key );

			if ( item == null )
				throw new ArgumentException( ResourceStrings.GetString( "LE_KeyedSubObjectsCollectionBase_KeyNotFound", key ), "key" );

			return item;
		}

		internal KeyedSubObjectBase FindItem( string key )
		{
			int index = this.IndexOf( key );

			return index < 0 ? null : (KeyedSubObjectBase)this.list[ index ];
		}

		#endregion //Lookup

		#region InternalAdd

		/// <summary>
		/// Adds the item at the end and tells it so. An item already in the collection stays where
		/// it is.
		/// </summary>
		/// <param name="item">The item to add.</param>
		/// <returns>The index of the item.</returns>
		/// <exception cref="ArgumentNullException">The item is null.</exception>
		/// <exception cref="ArgumentException">Another item has the same key.</exception>
		protected int InternalAdd( KeyedSubObjectBase item )
		{
			return this.InternalInsert( this.Count, item );
		}

		#endregion //InternalAdd

		#region InternalInsert

		/// <summary>
		/// Inserts the item at the index and tells it so. An item already in the collection stays
		/// where it is.
		/// </summary>
		/// <param name="index">The index at which the item is inserted.</param>
		/// <param name="item">The item to insert.</param>
		/// <returns>The index of the item.</returns>
		/// <exception cref="ArgumentNullException">The item is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">The index is outside 0..Count.</exception>
		/// <exception cref="ArgumentException">Another item has the same key.</exception>
		protected int InternalInsert( int index, KeyedSubObjectBase item )
		{
			if ( item == null )
				throw new ArgumentNullException( "item" );

			int existing = this.IndexOf( item );

			if ( existing >= 0 )
				return existing;

			if ( index < 0 || index > this.Count )
				throw new ArgumentOutOfRangeException( "index" );

			if ( !this.AllowDuplicateKeys && this.Exists( item.Key ) )
				throw new ArgumentException( ResourceStrings.GetString( "LE_KeyedSubObjectsCollectionBase_DuplicateKey", item.Key ), "item" );

			this.List.Insert( index, item );

			item.NotifyAddedToCollection( this );

			return index;
		}

		#endregion //InternalInsert

		#region InternalRemove

		/// <summary>
		/// Removes the item and tells it so.
		/// </summary>
		/// <param name="item">The item to remove.</param>
		/// <returns>True when the item was in the collection.</returns>
		protected bool InternalRemove( KeyedSubObjectBase item )
		{
			int index = this.IndexOf( item );

			if ( index < 0 )
				return false;

			this.list.RemoveAt( index );

			item.NotifyRemovedFromCollection( this );

			return true;
		}

		#endregion //InternalRemove

		#region InternalClear

		/// <summary>
		/// Removes every item and tells each one so.
		/// </summary>
		protected void InternalClear()
		{
			if ( this.list == null || this.list.Count == 0 )
				return;

			KeyedSubObjectBase[] items = new KeyedSubObjectBase[ this.list.Count ];
			this.list.CopyTo( items );
			this.list.Clear();

			foreach ( KeyedSubObjectBase item in items )
				item.NotifyRemovedFromCollection( this );
		}

		#endregion //InternalClear

		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator over the items.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.List.GetEnumerator();
		}

		#endregion //GetEnumerator

		#endregion //Methods
	}
}
