using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>
	/// Base of the components that manage controls on a host (such as the dock manager): the
	/// settings they share, the report of property changes and the holding back of IsInView events.
	/// </summary>
	public abstract class UltraComponentControlManagerBase : Component
	{
		#region ComponentPropertyIds

		/// <summary>
		/// Identifies the properties of this class in change notifications.
		/// </summary>
		public enum ComponentPropertyIds
		{
			/// <summary>
			/// The <see cref="AlphaBlendMode"/> property.
			/// </summary>
			AlphaBlendMode,

			/// <summary>
			/// The <see cref="Cursor"/> property.
			/// </summary>
			Cursor,

			/// <summary>
			/// The <see cref="Enabled"/> property.
			/// </summary>
			Enabled,

			/// <summary>
			/// The <see cref="UseFlatMode"/> property.
			/// </summary>
			UseFlatMode,

			/// <summary>
			/// The <see cref="UseOsThemes"/> property.
			/// </summary>
			UseOsThemes,
		}

		#endregion //ComponentPropertyIds

		#region Private Members

		private AlphaBlendMode alphaBlendMode = AlphaBlendMode.Optimized;
		private Cursor cursor;
		private bool enabled = true;
		private DefaultableBoolean useFlatMode = DefaultableBoolean.Default;
		private DefaultableBoolean useOsThemes = DefaultableBoolean.Default;
		private ComponentRole componentRole;
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;
		private int isInViewEventsSuspendCount;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the component.
		/// </summary>
		protected UltraComponentControlManagerBase()
		{
		}

		#endregion //Constructor

		#region Events

		/// <summary>
		/// Occurs when a property of the component, or of one of its sub objects, has changed.
		/// </summary>
		public event EventHandler<PropertyChangedEventArgs> PropertyChanged;

		#endregion //Events

		#region Properties

		#region AlphaBlendMode

		/// <summary>
		/// Returns or sets how semi-transparent drawing is done. Optimized by default.
		/// </summary>
		/// <exception cref="InvalidEnumArgumentException">The value is not a member of the enum.</exception>
		[DefaultValue( AlphaBlendMode.Optimized )]
		public AlphaBlendMode AlphaBlendMode
		{
			get { return this.alphaBlendMode; }
			set
			{
				if ( value == this.alphaBlendMode )
					return;

				Utilities.VerifyEnumIsValid( value, "AlphaBlendMode" );

				this.alphaBlendMode = value;
				this.NotifyPropChange( ComponentPropertyIds.AlphaBlendMode );
			}
		}

		#endregion //AlphaBlendMode

		#region Cursor

		/// <summary>
		/// Returns or sets the cursor shown over the managed controls, or null for their own.
		/// </summary>
		[DefaultValue( null )]
		public Cursor Cursor
		{
			get { return this.cursor; }
			set
			{
				if ( value == this.cursor )
					return;

				this.cursor = value;
				this.NotifyPropChange( ComponentPropertyIds.Cursor );
			}
		}

		#endregion //Cursor

		#region Enabled

		/// <summary>
		/// Returns or sets whether the managed controls respond to the user. True by default.
		/// </summary>
		[DefaultValue( true )]
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if ( value == this.enabled )
					return;

				this.enabled = value;
				this.NotifyPropChange( ComponentPropertyIds.Enabled );
			}
		}

		#endregion //Enabled

		#region UseFlatMode

		/// <summary>
		/// Returns or sets whether borders are drawn flat. Default means not flat.
		/// </summary>
		/// <exception cref="InvalidEnumArgumentException">The value is not a member of the enum.</exception>
		[DefaultValue( DefaultableBoolean.Default )]
		public DefaultableBoolean UseFlatMode
		{
			get { return this.useFlatMode; }
			set
			{
				if ( value == this.useFlatMode )
					return;

				Utilities.VerifyEnumIsValid( value, "UseFlatMode" );

				this.useFlatMode = value;
				this.NotifyPropChange( ComponentPropertyIds.UseFlatMode );
			}
		}

		/// <summary>
		/// Returns true when <see cref="UseFlatMode"/> is True.
		/// </summary>
		[Browsable( false )]
		public bool UseFlatModeResolved
		{
			get { return this.useFlatMode == DefaultableBoolean.True; }
		}

		#endregion //UseFlatMode

		#region UseOsThemes

		/// <summary>
		/// Returns or sets whether the operating system's themes are used for drawing.
		/// </summary>
		/// <exception cref="InvalidEnumArgumentException">The value is not a member of the enum.</exception>
		[DefaultValue( DefaultableBoolean.Default )]
		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set
			{
				if ( value == this.useOsThemes )
					return;

				Utilities.VerifyEnumIsValid( value, "UseOsThemes" );

				this.useOsThemes = value;
				this.NotifyPropChange( ComponentPropertyIds.UseOsThemes );
			}
		}

		#endregion //UseOsThemes

		#region ComponentRole

		/// <summary>
		/// Returns the styling role of the component, named after its type.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ComponentRole ComponentRole
		{
			get
			{
				if ( this.componentRole == null )
					this.componentRole = new ComponentRole( this.GetType().Name );

				return this.componentRole;
			}
		}

		#endregion //ComponentRole

		#region SubObjectPropChangeHandler

		/// <summary>
		/// A handler that passes the change notifications of a sub object to
		/// <see cref="OnSubObjectPropChanged"/>. It is always the same delegate, so it can be added to
		/// and removed from a sub object's SubObjectPropChanged event.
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

		#region IsInViewEventsSuspended

		/// <summary>
		/// True while IsInView events are held back.
		/// </summary>
		internal bool IsInViewEventsSuspended
		{
			get { return this.isInViewEventsSuspendCount > 0; }
		}

		#endregion //IsInViewEventsSuspended

		#endregion //Properties

		#region Methods

		#region NotifyPropChange

		/// <summary>
		/// Reports a change of one of the component's properties through
		/// <see cref="OnPropertyChanged"/>.
		/// </summary>
		/// <param name="propId">The property that changed.</param>
		protected void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		/// <summary>
		/// Reports a change of one of the component's properties, caused by a change of a sub
		/// object, through <see cref="OnPropertyChanged"/>.
		/// </summary>
		/// <param name="propId">The property that changed.</param>
		/// <param name="trigger">The change of the sub object, or null.</param>
		protected void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			this.OnPropertyChanged( new PropertyChangedEventArgs( new PropChangeInfo( this, propId, trigger ) ) );
		}

		#endregion //NotifyPropChange

		#region OnPropertyChanged

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="e">The description of the change.</param>
		protected virtual void OnPropertyChanged( PropertyChangedEventArgs e )
		{
			EventHandler<PropertyChangedEventArgs> handler = this.PropertyChanged;

			if ( handler != null )
				handler( this, e );
		}

		#endregion //OnPropertyChanged

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a sub object hooked with <see cref="SubObjectPropChangeHandler"/> reports a
		/// change. By default the change becomes a change of the component with the same property
		/// id and the sub object's change as its trigger.
		/// </summary>
		/// <param name="propChange">The change of the sub object.</param>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			object propId = propChange != null ? propChange.PropId : null;

			this.OnPropertyChanged( new PropertyChangedEventArgs( new PropChangeInfo( this, propId, propChange ) ) );
		}

		#endregion //OnSubObjectPropChanged

		#region IsInView events

		/// <summary>
		/// Holds back IsInView events until the matching <see cref="ResumeIsInViewEvents"/>. Calls
		/// nest.
		/// </summary>
		internal void SuspendIsInViewEvents()
		{
			this.isInViewEventsSuspendCount++;
		}

		/// <summary>
		/// Ends one <see cref="SuspendIsInViewEvents"/>; when the last one ends,
		/// <see cref="OnIsInViewEventsResumed"/> is called with the flag of this call. A call without
		/// a matching suspend does nothing.
		/// </summary>
		/// <param name="fireEvents">True to fire the events held back.</param>
		internal void ResumeIsInViewEvents( bool fireEvents )
		{
			if ( this.isInViewEventsSuspendCount == 0 )
				return;

			this.isInViewEventsSuspendCount--;

			if ( this.isInViewEventsSuspendCount == 0 )
				this.OnIsInViewEventsResumed( fireEvents );
		}

		/// <summary>
		/// Called when IsInView events are no longer held back. Does nothing by default.
		/// </summary>
		/// <param name="fireEvents">True to fire the events held back.</param>
		protected virtual void OnIsInViewEventsResumed( bool fireEvents )
		{
		}

		#endregion //IsInView events

		#endregion //Methods
	}
}
