using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Base of the manager's collections of panes: the panes in order, each joined to the manager when added.
	/// </summary>
	[Serializable]
	public abstract class DockPanesCollectionBase<T> : IEnumerable, ISerializable where T : DockablePaneBase
	{
		#region Private Members

		private ArrayList list = new ArrayList();

		[NonSerialized]
		private UltraDockManager manager;

		#endregion //Private Members

		#region Constructors

		internal DockPanesCollectionBase( UltraDockManager manager )
		{
			this.manager = manager;
		}

		/// <summary>
		/// Restores the panes in their saved order.
		/// </summary>
		protected DockPanesCollectionBase( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				if ( entry.Value is T )
					this.list.Add( entry.Value );
			}
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// The number of panes.
		/// </summary>
		public int Count
		{
			get { return this.list.Count; }
		}

		/// <summary>
		/// Returns the pane at the index.
		/// </summary>
		public T this[ int index ]
		{
			get { return (T)this.list[ index ]; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Adds a pane to the manager.
		/// </summary>
		public void Add( T pane )
		{
			this.Insert( this.list.Count, pane );
		}

		/// <summary>
		/// Inserts a pane.
		/// </summary>
		public void Insert( int index, T pane )
		{
			if ( pane == null )
				throw new ArgumentNullException( "pane" );

			if ( this.list.Contains( pane ) )
				return;

			this.list.Insert( index, pane );

			if ( this.manager != null )
			{
				this.manager.JoinPane( pane );
				this.manager.OnLayoutChanged();
			}
		}

		/// <summary>
		/// Removes a pane from the manager.
		/// </summary>
		public void Remove( T pane )
		{
			if ( !this.list.Contains( pane ) )
				return;

			this.list.Remove( pane );

			if ( this.manager != null )
				this.manager.OnLayoutChanged();
		}

		/// <summary>
		/// Returns true if the pane is in the collection.
		/// </summary>
		public bool Contains( T pane )
		{
			return this.list.Contains( pane );
		}

		/// <summary>
		/// Returns the index of the pane, or -1.
		/// </summary>
		public int IndexOf( T pane )
		{
			return this.list.IndexOf( pane );
		}

		/// <summary>
		/// Returns an enumerator over the panes.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}

		internal void InitializeManager( UltraDockManager manager )
		{
			this.manager = manager;
		}

		[SecurityPermission( SecurityAction.LinkDemand, SerializationFormatter = true )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.list.Count; i++ )
				info.AddValue( "Item" + i, this.list[ i ] );
		}

		#endregion //Methods
	}
}
