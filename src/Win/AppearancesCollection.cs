using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// The appearances a component shares among its elements, by key. A change of an appearance in
	/// the collection is reported through <see cref="SubObjectPropChanged"/>.
	/// </summary>
	[Serializable]
	public class AppearancesCollection : KeyedSubObjectsCollectionBase, ISerializable
	{
		#region Private Members

		[NonSerialized]
		private object owner;

		[NonSerialized]
		private SubObjectPropChangeEventHandler appearanceChangeHandler;

		#endregion //Private Members

		#region Constructors

		/// <summary>
		/// Creates an empty collection.
		/// </summary>
		/// <param name="owner">The component the collection belongs to.</param>
		public AppearancesCollection( object owner )
		{
			this.owner = owner;
		}

		/// <summary>
		/// Creates a collection from its serialized appearances.
		/// </summary>
		/// <param name="info">The serialized appearances.</param>
		/// <param name="context">The serialization context; not used.</param>
		protected AppearancesCollection( SerializationInfo info, StreamingContext context )
		{
			int count = info.GetInt32( "Count" );

			for ( int i = 0; i < count; i++ )
			{
				Appearance appearance = (Appearance)info.GetValue( "Item" + i, typeof( Appearance ) );

				if ( appearance != null )
					this.AddAppearance( appearance );
			}
		}

		#endregion //Constructors

		#region Events

		/// <summary>
		/// Occurs when a property of an appearance in the collection has changed. The collection is
		/// the source, the property id is the appearance's and the appearance's change is the
		/// trigger.
		/// </summary>
		[field: NonSerialized]
		public event SubObjectPropChangeEventHandler SubObjectPropChanged;

		#endregion //Events

		#region Properties

		/// <summary>
		/// The component the collection belongs to; null after deserialization.
		/// </summary>
		public object Owner
		{
			get { return this.owner; }
		}

		/// <summary>
		/// Returns the appearance at the index.
		/// </summary>
		/// <param name="index">The index of the appearance.</param>
		/// <exception cref="ArgumentOutOfRangeException">The index is outside the collection.</exception>
		public Appearance this[ int index ]
		{
			get { return (Appearance)this.GetItem( index ); }
		}

		/// <summary>
		/// Returns the appearance that has the key.
		/// </summary>
		/// <param name="key">The key of the appearance.</param>
		/// <exception cref="ArgumentException">No appearance has the key.</exception>
		public Appearance this[ string key ]
		{
			get { return (Appearance)this.GetItem( key ); }
		}

		private SubObjectPropChangeEventHandler AppearanceChangeHandler
		{
			get
			{
				if ( this.appearanceChangeHandler == null )
					this.appearanceChangeHandler = new SubObjectPropChangeEventHandler( this.OnAppearancePropChanged );

				return this.appearanceChangeHandler;
			}
		}

		#endregion //Properties

		#region Methods

		#region Add

		/// <summary>
		/// Adds a new appearance with the key.
		/// </summary>
		/// <param name="key">The key of the new appearance.</param>
		/// <returns>The new appearance.</returns>
		/// <exception cref="ArgumentException">Another appearance has the key.</exception>
		public Appearance Add( string key )
		{
			Appearance appearance = new Appearance( key );

			this.AddAppearance( appearance );

			return appearance;
		}

		private void AddAppearance( Appearance appearance )
		{
			this.InternalAdd( appearance );

			appearance.SubObjectPropChanged += this.AppearanceChangeHandler;
		}

		#endregion //Add

		#region Remove

		/// <summary>
		/// Removes the appearance from the collection. Holders that use it keep it.
		/// </summary>
		/// <param name="appearance">The appearance to remove.</param>
		public void Remove( Appearance appearance )
		{
			if ( this.InternalRemove( appearance ) )
				appearance.SubObjectPropChanged -= this.AppearanceChangeHandler;
		}

		#endregion //Remove

		#region Clear

		/// <summary>
		/// Removes every appearance from the collection.
		/// </summary>
		public void Clear()
		{
			foreach ( Appearance appearance in this )
				appearance.SubObjectPropChanged -= this.AppearanceChangeHandler;

			this.InternalClear();
		}

		#endregion //Clear

		#region OnAppearancePropChanged

		private void OnAppearancePropChanged( PropChangeInfo propChange )
		{
			SubObjectPropChangeEventHandler handler = this.SubObjectPropChanged;

			if ( handler != null )
				handler( new PropChangeInfo( this, propChange.PropId, propChange ) );
		}

		#endregion //OnAppearancePropChanged

		#region GetObjectData

		/// <summary>
		/// Writes the appearances in their order.
		/// </summary>
		/// <param name="info">The serialization info to write to.</param>
		/// <param name="context">The serialization context; not used.</param>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			info.AddValue( "Count", this.Count );

			for ( int i = 0; i < this.Count; i++ )
				info.AddValue( "Item" + i, this[ i ] );
		}

		#endregion //GetObjectData

		#endregion //Methods
	}
}
