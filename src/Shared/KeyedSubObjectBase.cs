using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// A sub object with a key, by which the collections that hold it can find it.
	/// </summary>
	[Serializable]
	public abstract class KeyedSubObjectBase : SubObjectBase
	{
		#region Members

		private string key;

		[NonSerialized]
		private KeyedSubObjectsCollectionBase primaryCollection;

		#endregion //Members

		#region Constructors

		/// <summary>
		/// Creates an object without a key.
		/// </summary>
		protected KeyedSubObjectBase()
		{
		}

		/// <summary>
		/// Creates an object with a key.
		/// </summary>
		/// <param name="key">The key, or null.</param>
		protected KeyedSubObjectBase( string key )
		{
			this.key = key;
		}

		#endregion //Constructors

		#region Properties

		#region Key

		/// <summary>
		/// Returns or sets the key of the object. Within its <see cref="PrimaryCollection"/> a key
		/// that is not empty belongs to one object only, unless the collection allows duplicates.
		/// </summary>
		/// <exception cref="ArgumentException">Another object of the primary collection has that key.</exception>
		public string Key
		{
			get { return this.key; }
			set
			{
				if ( value == this.key )
					return;

				KeyedSubObjectsCollectionBase collection = this.primaryCollection;

				if ( collection != null && !collection.AllowDuplicateKeysInternal && !string.IsNullOrEmpty( value ) )
				{
					KeyedSubObjectBase other = collection.FindItem( value );

					if ( other != null && other != this )
						throw new ArgumentException( ResourceStrings.GetString( "LE_KeyedSubObjectsCollectionBase_DuplicateKey", value ), "value" );
				}

				this.key = value;
			}
		}

		/// <summary>
		/// Returns true when a key is set.
		/// </summary>
		protected bool ShouldSerializeKey()
		{
			return !string.IsNullOrEmpty( this.key );
		}

		/// <summary>
		/// Clears the key.
		/// </summary>
		protected void ResetKey()
		{
			this.key = null;
		}

		#endregion //Key

		#region PrimaryCollection

		/// <summary>
		/// Returns the collection the object belongs to: the first collection it was added to, until
		/// it is removed from it.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public KeyedSubObjectsCollectionBase PrimaryCollection
		{
			get { return this.primaryCollection; }
		}

		#endregion //PrimaryCollection

		#endregion //Properties

		#region Methods

		#region OnAddedToCollection

		/// <summary>
		/// Called when the object has been added to a collection. Makes that collection the
		/// <see cref="PrimaryCollection"/> when the object has none.
		/// </summary>
		/// <param name="primaryCollection">The collection the object was added to.</param>
		protected virtual void OnAddedToCollection( KeyedSubObjectsCollectionBase primaryCollection )
		{
			if ( this.primaryCollection == null )
				this.primaryCollection = primaryCollection;
		}

		#endregion //OnAddedToCollection

		#region OnRemovedFromCollection

		/// <summary>
		/// Called when the object has been removed from a collection. Clears the
		/// <see cref="PrimaryCollection"/> when it is that collection.
		/// </summary>
		/// <param name="primaryCollection">The collection the object was removed from.</param>
		protected virtual void OnRemovedFromCollection( KeyedSubObjectsCollectionBase primaryCollection )
		{
			if ( this.primaryCollection == primaryCollection )
				this.primaryCollection = null;
		}

		#endregion //OnRemovedFromCollection

		#region Collection notifications

		// The collection calls these; the protected virtuals cannot be reached from it directly.
		internal void NotifyAddedToCollection( KeyedSubObjectsCollectionBase collection )
		{
			this.OnAddedToCollection( collection );
		}

		internal void NotifyRemovedFromCollection( KeyedSubObjectsCollectionBase collection )
		{
			this.OnRemovedFromCollection( collection );
		}

		#endregion //Collection notifications

		#endregion //Methods
	}
}
