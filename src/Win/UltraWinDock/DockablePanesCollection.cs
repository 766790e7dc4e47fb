using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The child panes of a <see cref="DockableGroupPane"/>.
	/// </summary>
	[Serializable]
	public class DockablePanesCollection : KeyedSubObjectsCollectionBase, ISerializable
	{
		#region Private Members

		[NonSerialized]
		private DockableGroupPane group;

		#endregion //Private Members

		#region Constructors

		internal DockablePanesCollection( DockableGroupPane group )
		{
			this.group = group;
		}

		/// <summary>
		/// Restores the panes in their saved order; their group is joined again after loading.
		/// </summary>
		protected DockablePanesCollection( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				if ( entry.Value is DockablePaneBase )
					this.List.Add( entry.Value );
			}
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// The group pane whose children these are.
		/// </summary>
		public DockableGroupPane Group
		{
			get { return this.group; }
		}

		/// <summary>
		/// Returns the pane at the index.
		/// </summary>
		public DockablePaneBase this[ int index ]
		{
			get { return (DockablePaneBase)this.GetItem( index ); }
		}

		/// <summary>
		/// Returns the pane with the key.
		/// </summary>
		public DockablePaneBase this[ string key ]
		{
			get { return (DockablePaneBase)this.GetItem( key ); }
		}

		/// <summary>
		/// Panes may share a key.
		/// </summary>
		protected override bool AllowDuplicateKeys
		{
			get { return true; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Returns true if the pane is in the collection.
		/// </summary>
		public bool Contains( DockablePaneBase pane )
		{
			return base.Contains( pane );
		}

		/// <summary>
		/// Returns the index of the pane, or -1.
		/// </summary>
		public int IndexOf( DockablePaneBase pane )
		{
			return base.IndexOf( pane );
		}

		/// <summary>
		/// Returns the number of panes that are shown in the dock area.
		/// </summary>
		public int GetVisibleCount()
		{
			int count = 0;

			foreach ( DockablePaneBase pane in this )
			{
				if ( pane.IsVisibleInDockArea )
					count++;
			}

			return count;
		}

		/// <summary>
		/// Adds the pane as the last child of the group, taking it from its old group.
		/// </summary>
		public void Add( DockablePaneBase pane )
		{
			this.Insert( this.Count, pane );
		}

		/// <summary>
		/// Inserts the pane as a child of the group, taking it from its old group first; the index
		/// counts the children without the pane.
		/// </summary>
		public void Insert( int index, DockablePaneBase pane )
		{
			if ( pane == null )
				throw new ArgumentNullException( "pane" );

			if ( !pane.CanParentTo( this.group ) )
				throw new NotSupportedException( ResourceStrings.GetString( "LE_V2_Exception_60" ) );

			DockableGroupPane oldGroup = pane.Parent;

			if ( oldGroup != null )
				oldGroup.Panes.Remove( pane );

			this.InternalInsert( Math.Min( index, this.Count ), pane );

			if ( this.group.Manager != null )
				this.group.Manager.JoinPane( pane );

			this.group.OnPanesChanged();
		}

		/// <summary>
		/// Removes the pane from the group.
		/// </summary>
		public void Remove( DockablePaneBase pane )
		{
			if ( this.InternalRemove( pane ) )
				this.group.OnPanesChanged();
		}

		/// <summary>
		/// Returns the panes in an array.
		/// </summary>
		internal DockablePaneBase[] ToArray()
		{
			DockablePaneBase[] panes = new DockablePaneBase[ this.Count ];
			this.List.CopyTo( panes, 0 );
			return panes;
		}

		internal void InitializeGroup( DockableGroupPane group )
		{
			this.group = group;
		}

		[SecurityPermission( SecurityAction.LinkDemand, SerializationFormatter = true )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.Count; i++ )
				info.AddValue( "Item" + i, this[ i ] );
		}

		#endregion //Methods
	}
}
