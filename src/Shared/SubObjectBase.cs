using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Shared
{
	/// <summary>
	/// Handles the disposal of a sub object.
	/// </summary>
	/// <param name="sender">The sub object that was disposed of.</param>
	public delegate void SubObjectDisposedEventHandler( SubObjectBase sender );

	/// <summary>
	/// Base of the objects that belong to a component: it carries a tag, reports the changes of its
	/// properties to its listeners and tells them when it is disposed of.
	/// </summary>
	[Serializable]
	public abstract class SubObjectBase : IDisposable
	{
		#region Constants

		/// <summary>
		/// The name under which the tag is serialized.
		/// </summary>
		protected const string TagSerializationName = "Tag";

		#endregion //Constants

		#region Members

		/// <summary>
		/// The value of the <see cref="Tag"/> property.
		/// </summary>
		protected object tagValue;

		private bool disposed;

		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;

		#endregion //Members

		#region Constructor

		/// <summary>
		/// Creates a sub object.
		/// </summary>
		protected SubObjectBase()
		{
		}

		#endregion //Constructor

		#region Events

		/// <summary>
		/// Occurs when a property of this object, or of one of its own sub objects, has changed.
		/// </summary>
		[field: NonSerialized]
		public event SubObjectPropChangeEventHandler SubObjectPropChanged;

		/// <summary>
		/// Occurs once, after the object has been disposed of.
		/// </summary>
		[field: NonSerialized]
		public event SubObjectDisposedEventHandler SubObjectDisposed;

		#endregion //Events

		#region Properties

		#region Tag

		/// <summary>
		/// Returns or sets an object of the caller's choice that is kept with this object.
		/// </summary>
		[Browsable( false )]
		public object Tag
		{
			get { return this.tagValue; }
			set { this.tagValue = value; }
		}

		/// <summary>
		/// Returns true when a tag is set.
		/// </summary>
		protected bool ShouldSerializeTag()
		{
			return this.tagValue != null;
		}

		/// <summary>
		/// Clears the tag.
		/// </summary>
		protected void ResetTag()
		{
			this.tagValue = null;
		}

		#endregion //Tag

		#region Disposed

		/// <summary>
		/// Returns true once the object has been disposed of.
		/// </summary>
		[Browsable( false )]
		public bool Disposed
		{
			get { return this.disposed; }
		}

		#endregion //Disposed

		#region SubObjectPropChangeHandler

		/// <summary>
		/// A handler that passes the change notifications of a sub object to
		/// <see cref="OnSubObjectPropChanged"/>. It is always the same delegate, so it can be added to
		/// and removed from a sub object's <see cref="SubObjectPropChanged"/> event.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( this.subObjectPropChangeHandler == null )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}

		#endregion //SubObjectPropChangeHandler

		#endregion //Properties

		#region Methods

		#region NotifyPropChange

		/// <summary>
		/// Raises <see cref="SubObjectPropChanged"/> for a change of one of this object's properties.
		/// </summary>
		/// <param name="propId">The property that changed.</param>
		protected void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		/// <summary>
		/// Raises <see cref="SubObjectPropChanged"/> for a change of one of this object's properties
		/// that a change of a sub object caused.
		/// </summary>
		/// <param name="propId">The property that changed.</param>
		/// <param name="trigger">The change of the sub object, or null.</param>
		protected void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			SubObjectPropChangeEventHandler handler = this.SubObjectPropChanged;

			if ( handler != null )
				handler( new PropChangeInfo( this, propId, trigger ) );
		}

		#endregion //NotifyPropChange

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a sub object that this object listens to through
		/// <see cref="SubObjectPropChangeHandler"/> reports a change. Does nothing by default.
		/// </summary>
		/// <param name="propChange">The change of the sub object.</param>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
		}

		#endregion //OnSubObjectPropChanged

		#region Tag serialization

		/// <summary>
		/// Writes the tag to the serialization info when it is set and can be serialized.
		/// </summary>
		/// <param name="info">The serialization info to write to.</param>
		protected void SerializeTag( SerializationInfo info )
		{
			if ( this.tagValue != null && this.tagValue.GetType().IsSerializable )
				info.AddValue( TagSerializationName, this.tagValue );
		}

		/// <summary>
		/// Reads the tag from its serialization entry.
		/// </summary>
		/// <param name="entry">The entry written by <see cref="SerializeTag"/>.</param>
		protected void DeserializeTag( SerializationEntry entry )
		{
			this.tagValue = entry.Value;
		}

		#endregion //Tag serialization

		#region Dispose

		/// <summary>
		/// Called once when the object is disposed of, to release what it holds.
		/// </summary>
		protected virtual void OnDispose()
		{
		}

		/// <summary>
		/// Disposes of the object: <see cref="OnDispose"/> runs once, even when it calls Dispose
		/// again, and then <see cref="SubObjectDisposed"/> is raised.
		/// </summary>
		public void Dispose()
		{
			if ( this.disposed )
				return;

			this.disposed = true;

			this.OnDispose();

			SubObjectDisposedEventHandler handler = this.SubObjectDisposed;

			if ( handler != null )
				handler( this );

			// A disposed object keeps no listeners alive.
			this.SubObjectDisposed = null;
			this.SubObjectPropChanged = null;
		}

		#endregion //Dispose

		#endregion //Methods
	}
}
