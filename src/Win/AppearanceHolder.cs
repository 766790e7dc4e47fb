using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// Holds the appearance of one property of an object: either an appearance of its own or a
	/// shared one of an <see cref="AppearancesCollection"/>. A shared appearance is serialized by its
	/// key (and index) and found again in the <see cref="Collection"/> after loading; an own
	/// appearance is serialized with its values. Changes of the held appearance are passed on through
	/// <see cref="SubObjectPropChanged"/>, with the appearance as their source.
	/// </summary>
	[Serializable]
	public class AppearanceHolder : ISerializable
	{
		#region Private Members

		private AppearanceBase appearance;

		[NonSerialized]
		private AppearancesCollection collection;

		// Key and index of a shared appearance that was loaded but not yet found in a collection.
		private string pendingKey;
		private int pendingIndex = -1;

		[NonSerialized]
		private SubObjectPropChangeEventHandler appearanceChangeHandler;

		#endregion //Private Members

		#region Constructors

		/// <summary>
		/// Creates a holder without an appearance.
		/// </summary>
		public AppearanceHolder()
		{
		}

		/// <summary>
		/// Creates a holder from its serialized form.
		/// </summary>
		/// <param name="info">The serialized holder.</param>
		/// <param name="context">The serialization context; not used.</param>
		protected AppearanceHolder( SerializationInfo info, StreamingContext context )
		{
			bool isShared = false;

			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "Appearance":
						this.Attach( entry.Value as AppearanceBase );
						break;
					case "SharedKey":
						this.pendingKey = (string)entry.Value;
						isShared = true;
						break;
					case "SharedIndex":
						this.pendingIndex = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( int ), -1 );
						isShared = true;
						break;
				}
			}

			if ( isShared && this.pendingKey == null )
				this.pendingKey = string.Empty;
		}

		#endregion //Constructors

		#region Events

		/// <summary>
		/// Occurs when a property of the held appearance has changed; the change is passed on as it
		/// is, so its source is the appearance.
		/// </summary>
		[field: NonSerialized]
		public event SubObjectPropChangeEventHandler SubObjectPropChanged;

		#endregion //Events

		#region Properties

		#region Appearance

		/// <summary>
		/// Returns or sets the held appearance. Reading creates an own appearance when the holder
		/// has none; setting an appearance of an <see cref="AppearancesCollection"/> shares it,
		/// setting null clears the holder.
		/// </summary>
		public AppearanceBase Appearance
		{
			get
			{
				AppearanceBase current = this.RootAppearance;

				if ( current == null && this.pendingKey == null )
				{
					current = new Appearance();
					this.Attach( current );
				}

				return current;
			}
			set
			{
				if ( value == this.appearance && this.pendingKey == null )
					return;

				this.Detach();
				this.Attach( value );
			}
		}

		#endregion //Appearance

		#region Collection

		/// <summary>
		/// Returns or sets the collection of shared appearances. A shared appearance loaded by key is
		/// looked up in it.
		/// </summary>
		public AppearancesCollection Collection
		{
			get { return this.collection; }
			set
			{
				this.collection = value;
				this.ResolvePending();
			}
		}

		#endregion //Collection

		#region HasAppearance

		/// <summary>
		/// Returns true when the holder has an appearance, own or shared; a shared one loaded by key
		/// counts before it is found.
		/// </summary>
		public bool HasAppearance
		{
			get { return this.appearance != null || this.pendingKey != null; }
		}

		#endregion //HasAppearance

		#region RootAppearance

		/// <summary>
		/// Returns the held appearance itself, without creating one; null when there is none (or a
		/// shared one loaded by key is not yet found).
		/// </summary>
		public AppearanceBase RootAppearance
		{
			get
			{
				this.ResolvePending();

				return this.appearance;
			}
		}

		#endregion //RootAppearance

		#region IsShared

		// True when the appearance is one of a collection of shared appearances.
		private bool IsShared
		{
			get { return this.appearance != null && this.appearance.PrimaryCollection is AppearancesCollection; }
		}

		#endregion //IsShared

		#endregion //Properties

		#region Methods

		#region InitializeFrom

		/// <summary>
		/// Takes the appearance of another holder: its shared appearance is shared here too, its own
		/// appearance is copied into a new own appearance. Raises no change notification.
		/// </summary>
		/// <param name="source">The holder to copy, or null to clear this one.</param>
		public void InitializeFrom( AppearanceHolder source )
		{
			if ( source == this )
				return;

			this.Detach();

			if ( source == null || !source.HasAppearance )
				return;

			AppearanceBase sourceAppearance = source.RootAppearance;

			if ( sourceAppearance == null )
			{
				// A shared appearance of the source that is not found yet: keep looking for it.
				this.pendingKey = source.pendingKey;
				this.pendingIndex = source.pendingIndex;
				this.ResolvePending();
			}
			else if ( source.IsShared )
			{
				this.Attach( sourceAppearance );
			}
			else
			{
				Appearance copy = new Appearance();
				copy.InitializeFrom( sourceAppearance );
				this.Attach( copy );
			}
		}

		#endregion //InitializeFrom

		#region Reset

		/// <summary>
		/// Clears the holder: it lets go of its appearance, which itself is left unchanged.
		/// </summary>
		public void Reset()
		{
			this.Detach();
		}

		#endregion //Reset

		#region ShouldSerialize

		/// <summary>
		/// Returns true when there is something to save: a shared appearance, or an own one with a
		/// value set.
		/// </summary>
		public bool ShouldSerialize()
		{
			if ( this.pendingKey != null || this.IsShared )
				return true;

			return this.appearance != null && this.appearance.ShouldSerialize();
		}

		#endregion //ShouldSerialize

		#region Attach / Detach

		private void Attach( AppearanceBase value )
		{
			this.appearance = value;
			this.pendingKey = null;
			this.pendingIndex = -1;

			if ( value != null )
				value.SubObjectPropChanged += this.AppearanceChangeHandler;
		}

		private void Detach()
		{
			if ( this.appearance != null )
				this.appearance.SubObjectPropChanged -= this.AppearanceChangeHandler;

			this.appearance = null;
			this.pendingKey = null;
			this.pendingIndex = -1;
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

		#endregion //Attach / Detach

		#region ResolvePending

		// Finds a shared appearance loaded by key (else by index) in the collection.
		private void ResolvePending()
		{
			if ( this.pendingKey == null || this.collection == null )
				return;

			AppearanceBase found = null;

			if ( this.pendingKey.Length > 0 && this.collection.Exists( this.pendingKey ) )
				found = this.collection[ this.pendingKey ];
			else if ( this.pendingIndex >= 0 && this.pendingIndex < this.collection.Count )
				found = this.collection[ this.pendingIndex ];

			if ( found != null )
				this.Attach( found );
		}

		#endregion //ResolvePending

		#region OnAppearancePropChanged

		private void OnAppearancePropChanged( PropChangeInfo propChange )
		{
			SubObjectPropChangeEventHandler handler = this.SubObjectPropChanged;

			if ( handler != null )
				handler( propChange );
		}

		#endregion //OnAppearancePropChanged

		#region GetObjectData

		/// <summary>
		/// Writes a shared appearance as its key and index, an own appearance with its values.
		/// </summary>
		/// <param name="info">The serialization info to write to.</param>
		/// <param name="context">The serialization context; not used.</param>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.IsShared )
			{
				info.AddValue( "SharedKey", this.appearance.Key ?? string.Empty );
				info.AddValue( "SharedIndex", this.appearance.PrimaryCollection.IndexOf( this.appearance ) );
			}
			else if ( this.pendingKey != null )
			{
				info.AddValue( "SharedKey", this.pendingKey );
				info.AddValue( "SharedIndex", this.pendingIndex );
			}
			else if ( this.appearance != null )
			{
				info.AddValue( "Appearance", this.appearance );
			}
		}

		#endregion //GetObjectData

		#endregion //Methods
	}
}
