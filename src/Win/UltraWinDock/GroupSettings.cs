using System;
using System.Runtime.Serialization;


using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinDock
{

    /// <summary>
    /// The GroupSettings class provides the settings used for a tabgroup.
    /// </summary>
    [Serializable()]
    [ TypeConverter( typeof( ExpandableObjectConverter )) ]
    public class GroupSettings : SubObjectBase, System.Runtime.Serialization.ISerializable, System.Runtime.Serialization.IDeserializationCallback
    {
        #region Constructors

		/// <summary>
		/// Creates a GroupSettings object.
		/// </summary>
        public GroupSettings() 
            : base()
		{
		}


        #endregion Constructors

        #region Deserialization Constructor

        // We need to take over the deserialization since a UIElementButton's default value 
        // may be different depending on the location and when it's deserialized
        //
        /// <summary>
        /// Initializes a new instance of this class from the specified <see cref="SerializationInfo"/> and <see cref="StreamingContext"/>
        /// </summary>
        /// <param name="info">An instance of <see cref="SerializationInfo"/> that contains the data for this instance</param>
        /// <param name="context">An instance of <see cref="StreamingContext"/> that contains context data.</param>
        protected GroupSettings(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Iterate all of the entries instead of relying on specific tags
            SerializationInfoEnumerator e = info.GetEnumerator();

            // Entries are matched by name rather than read by fixed key. Only non-default values
            // are written, so any entry may be absent, and absent entries keep their field
            // defaults. Unknown names are ignored.
            while (e.MoveNext())
            {
                SerializationEntry entry = e.Current;

                switch (entry.Name)
                {
                    case "CaptionLocation":
						// The current field value is passed as the fallback, which here is the
						// field default.
						this.captionLocation = (Infragistics.Win.UltraWinDock.Location)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinDock.Location ), this.captionLocation);
                        break;
					case "CloseButtonBehavior":
						this.closeButtonBehavior = (Infragistics.Win.UltraWinDock.CloseButtonBehavior)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinDock.CloseButtonBehavior ), this.closeButtonBehavior);
                        break;
					case "PinButtonBehavior":
						this.pinButtonBehavior = (Infragistics.Win.UltraWinDock.PinButtonBehavior)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinDock.PinButtonBehavior ), this.pinButtonBehavior );
                        break;
					case "TabAreaAppearance":
						this.tabAreaAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.AppearanceHolder ), this.tabAreaAppearanceHolder );
                        break;
					// The tag uses the base class's serialization name and is read by the base
					// class's own helper.
					case TagSerializationName:
                        DeserializeTag( entry );
                        break;
					// The stored name "SlidingButtonGroupStyle" differs from the property name
					// SlidingGroupButtonStyle. It must match the name written in GetObjectData, or
					// saved values will be lost on load.
					case "SlidingButtonGroupStyle":
						this.slidingGroupButtonStyle = (UIElementButtonStyle)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( UIElementButtonStyle ), this.slidingGroupButtonStyle );
                        break;
					case "SlidingGroupOrientation":
						this.slidingGroupOrientation = (Infragistics.Shared.DefaultableOrientation)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Shared.DefaultableOrientation ), this.slidingGroupOrientation );
                        break;
					case "TabLocation":
						this.tabLocation = (Infragistics.Win.UltraWinDock.Location)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinDock.Location ), this.tabLocation );
                        break;
					case "TabSizing":
						this.tabSizing = (Infragistics.Win.UltraWinTabs.TabSizing)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinTabs.TabSizing ), this.tabSizing );
                        break;
					case "TabStyle":
						this.tabStyle = (Infragistics.Win.UltraWinTabs.TabStyle)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinTabs.TabStyle ), this.tabStyle );
                        break;
                    // A stored value here is not checked with Enum.IsDefined. The
                    // CloseButtonLocation setter does not check it either.
                    case "CloseButtonLocation":
						this.closeButtonLocation = (CloseButtonLocation)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinDock.CloseButtonLocation ), this.closeButtonLocation );
                        break;
                }
            }
        }

        /// <summary>
        /// Populates a SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The SerializationInfo to populate with data.</param>
        /// <param name="context">The destination for this serialization. (This parameter is not used.)</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, SerializationFormatter=true)]
        void System.Runtime.Serialization.ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // Only serialize each value if they differ from their default value
            //
            if (this.captionLocation != Location.Default)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CaptionLocation", this.captionLocation );

            if (this.closeButtonBehavior != CloseButtonBehavior.Default)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CloseButtonBehavior", this.closeButtonBehavior );

            if (this.pinButtonBehavior != PinButtonBehavior.Default)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "PinButtonBehavior", this.pinButtonBehavior );

            if (this.ShouldSerializeTabAreaAppearance())
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TabAreaAppearance", this.tabAreaAppearanceHolder );

            // The tag is written by the base class helper. Its name must match the case handled in
            // the deserialization constructor.
            this.SerializeTag( info );

            if (this.slidingGroupButtonStyle != UIElementButtonStyle.Default)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SlidingButtonGroupStyle", this.slidingGroupButtonStyle );

            if (this.slidingGroupOrientation != DefaultableOrientation.Default)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SlidingGroupOrientation", this.slidingGroupOrientation );

            if (this.tabLocation != Location.Default)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TabLocation", this.tabLocation );

            if (this.tabSizing != Infragistics.Win.UltraWinTabs.TabSizing.Default)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TabSizing", this.tabSizing );

            if (this.tabStyle != Infragistics.Win.UltraWinTabs.TabStyle.Default)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TabStyle", this.tabStyle );

            if (this.closeButtonLocation != CloseButtonLocation.Default)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "CloseButtonLocation", this.closeButtonLocation);

            // Derived classes add their own entries through the virtual GetObjectData after all of
            // this class's entries have been written.
            this.GetObjectData( info, context );
        }

        #endregion Deserialization Constructor		

        #region Clone

        /// <summary>
        /// Creates a copy of the current GroupSettings object.
        /// </summary>
        public object Clone()
        {
            // Copies are made through InitializeFrom, so the clone gets its own appearance holder
            // and is not attached to any manager.
            GroupSettings clone = new GroupSettings();
            clone.InitializeFrom(this);
            return clone;
        }

        #endregion Clone

        #region CaptionLocation

        /// <summary>
        /// Determines the location of the tab group caption. Setting this property to <b>Default</b> will 
        /// inherit the value from the owning dock area.
        /// </summary>
		[LocalizedDescription("LD_GroupSettings_P_CaptionLocation")] 
		[LocalizedCategory("LC_Appearance")]
		[ DefaultValue(Location.Default) ]
		public Location CaptionLocation
		{
			get
			{
				return this.captionLocation;
			}

			set
			{
				if (this.captionLocation != value)
				{
					// The check runs only when the value actually changes. Assigning the current
					// value, even an undefined one, neither throws nor notifies.
					if (!Enum.IsDefined(typeof(Location), value))
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(Location));

					this.captionLocation = value;

					// Listeners are notified only after the field holds the new value.
					this.NotifyPropChange( PropertyIds.CaptionLocation );
				}
			}
		}

		#endregion // CaptionLocation

		#region CloseButtonBehavior

		/// <summary>
		/// Determines whether close buttons will appear in the top right corner of a dock tab's tab item area. Setting this property to <b>Default</b> will inherit the value from the owning dock area.
		/// </summary>
		[LocalizedDescription("LD_GroupSettings_P_CloseButtonBehavior")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(CloseButtonBehavior.Default)]
		public CloseButtonBehavior CloseButtonBehavior
		{
			get
			{
				return this.closeButtonBehavior;
			}

			set
			{
				if (this.closeButtonBehavior != value)
				{
					if (!Enum.IsDefined(typeof(CloseButtonBehavior), value))
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(CloseButtonBehavior));

					this.closeButtonBehavior = value;

					this.NotifyPropChange( PropertyIds.CloseButtonBehavior );
				}
			}
		}

        #endregion // CloseButtonBehavior

        #region ForceSerialization

        /// <summary>
        /// Used by the designer to force the serialization of the defaults associated with the control.
        /// </summary>
		[Browsable(false)]		
		[EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [DefaultValue( false )]	
		public bool ForceSerialization
		{
			get
			{
                // Forcing Visual Studio to serialize the DefaultGroupSettings when they are 
                // inherited in the base form, since we know these are rarely going to be what
                // we want to ship with.
                // We will only do this, however, if the user has never set anything on this
                // group settings.
                //
                if (this.manager != null && this.manager.IsDesignMode)
                {
                    // This is reference equality, so a copy with the same values does not qualify.
                    if (this == this.manager.DefaultGroupSettings)
                    {
                        System.ComponentModel.InheritanceAttribute inheritedAttribute = Infragistics.Win.Utilities.GetInheritanceAttribute(this.manager);
                        if (inheritedAttribute != null && inheritedAttribute.InheritanceLevel == System.ComponentModel.InheritanceLevel.Inherited)
                        {
                            // This returns true only while nothing on the default group settings
                            // differs from its default. It applies only in design mode, when these
                            // are the manager's DefaultGroupSettings and the manager is inherited
                            // from a base form. Once any value is set, normal serialization takes
                            // over.
                            return !this.ShouldSerialize();
                        }
                    }
                }

				return false;
			}

			// The setter does nothing because the value is always computed by the getter. It
			// exists so the designer can treat the property as read/write.
			set
			{
			}
		}

		#endregion // ForceSerialization

		#region PinButtonBehavior

		/// <summary>
		/// Determines whether pin buttons will appear in the top right corner of a dock tab's tab item area. Setting this property to <b>Default</b> will inherit the value from the owning dock area.
		/// </summary>
		[LocalizedDescription("LD_GroupSettings_P_PinButtonBehavior")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(PinButtonBehavior.Default)]
		public PinButtonBehavior PinButtonBehavior
		{
			get
			{
				return this.pinButtonBehavior;
			}

			set
			{
				if (this.pinButtonBehavior != value)
				{
					if (!Enum.IsDefined(typeof(PinButtonBehavior), value))
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(PinButtonBehavior));

					this.pinButtonBehavior = value;

					this.NotifyPropChange( PropertyIds.PinButtonBehavior );
				}
			}
		}

		#endregion // PinButtonBehavior

		#region SlidingGroupButtonStyle

		/// <summary>
		/// Determines the 3d effects of the close and pin buttons within this tab group for any dock tabs using auto hide.
		/// </summary>
		[LocalizedDescription("LD_GroupSettings_P_SlidingGroupButtonStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(UIElementButtonStyle.Default)]
		public UIElementButtonStyle SlidingGroupButtonStyle
		{
			get
			{
				return this.slidingGroupButtonStyle;
			}

			set
			{
				if (this.slidingGroupButtonStyle != value)
				{
					if ( ! Enum.IsDefined( typeof( UIElementButtonStyle ), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException( "value", (int)value, typeof( UIElementButtonStyle ) );

					this.slidingGroupButtonStyle = value;

					this.NotifyPropChange( PropertyIds.SlidingGroupButtonStyle );
				}
			}
		}

		#endregion // SlidingGroupButtonStyle

		#region SlidingGroupOrientation

		/// <summary>
		/// Determines the sliding orientation of this group when using auto hide. Setting this property to <b>Default</b> will inherit the value from the owning dock area.
		/// </summary>
		/// <remarks>
		/// <para class="body">For a dock area with its <see cref="UltraDockArea.Location"/> property of <b>DockTop</b> or <b>DockBottom</b>, this property is automatically set to <b>Vertical</b> 
		/// so that the group will slide out toggle into view from the left or right according to the <see cref="CaptionLocation"/> property. Similarly for an area with a 
		/// <b>DockLeft</b> or <b>DockRight</b> location, this property is set to <b>Horizontal</b> so the group will slide into view from the top or bottom.</para>
		/// </remarks>
		[LocalizedDescription("LD_GroupSettings_P_SlidingGroupOrientation")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DefaultableOrientation.Default)]
		public DefaultableOrientation SlidingGroupOrientation
		{
			get
			{
				return this.slidingGroupOrientation;
			}

			set
			{
				if (this.slidingGroupOrientation != value)
				{
					if ( ! Enum.IsDefined( typeof( DefaultableOrientation ), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableOrientation));

					this.slidingGroupOrientation = value;

					this.NotifyPropChange( PropertyIds.SlidingGroupOrientation );
				}
			}
		}

		#endregion // SlidingGroupOrientation

		#region TabAreaAppearance

		/// <summary>
        /// Returns or sets the appearance settings used to customize the appearance of the tabs in 
		/// the dock tab group.
		/// </summary>
		/// <seealso cref="HasTabAreaAppearance"/>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[LocalizedDescription("LD_GroupSettings_P_TabAreaAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase TabAreaAppearance
		{
			get
			{
				// The holder is created lazily on first read, so reading this property is enough
				// to make HasTabAreaAppearance true.
				if ( null == this.tabAreaAppearanceHolder )
				{
					this.tabAreaAppearanceHolder = new AppearanceHolder();
					// Create a listener for the Appearance 
					//
					this.tabAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Hook the holder up to the manager's Appearances collection so that
				// appearances can be resolved through the manager.
				// 
				if ( null != this.manager )
					this.tabAreaAppearanceHolder.Collection = this.manager.Appearances;

				return this.tabAreaAppearanceHolder.Appearance; 
			}

			set 
			{
				// An assignment is applied when there is no holder yet, when the holder has no
				// appearance, or when the new value differs. Assigning the same appearance again
				// does nothing.
				if ( null == this.tabAreaAppearanceHolder || !this.tabAreaAppearanceHolder.HasAppearance || value != this.tabAreaAppearanceHolder.Appearance )
				{
					if ( null == this.tabAreaAppearanceHolder )
					{
						this.tabAreaAppearanceHolder = new AppearanceHolder();
						// Create a listener for the Appearance 
						//
						this.tabAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Hook the holder up to the manager's Appearances collection so that
					// appearances can be resolved through the manager.
					// 
					if ( null != this.manager )
						this.tabAreaAppearanceHolder.Collection = this.manager.Appearances;

					// The holder is updated before the notification so that listeners see the new
					// appearance.
					this.tabAreaAppearanceHolder.Appearance = value;

					// Notify property change
					//
					this.NotifyPropChange( PropertyIds.TabAreaAppearance );
				}
			}
		}
		
		/// <summary>
		/// Indicates whether the object has an appearance.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool HasTabAreaAppearance
		{
			get
			{
				// This is false until the appearance has been read or assigned. Use it to test for
				// an appearance without creating one.
				return ( null != this.tabAreaAppearanceHolder ) && 
					this.tabAreaAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Indicates whether the Appearance property should be persisted.
		/// </summary>
		/// <returns><b>true</b> if the Appearance property should be persisted; otherwise <b>false</b>.</returns>
		protected bool ShouldSerializeTabAreaAppearance() 
		{
			if (this.HasTabAreaAppearance)
			{
				// A holder can exist with an appearance but still have nothing worth saving. The
				// holder itself decides.
				return this.tabAreaAppearanceHolder.ShouldSerialize();
			}	

			return false;
		}

		/// <summary>
		/// Resets the Appearance property to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetTabAreaAppearance() 
		{
			// When there is no appearance there is nothing to reset and no notification is raised.
			if (this.HasTabAreaAppearance)
			{
				this.tabAreaAppearanceHolder.Reset();
				// Notify property change
				//
				this.NotifyPropChange( PropertyIds.TabAreaAppearance );
			}
		}

		#endregion // TabAreaAppearance

		#region TabLocation

		/// <summary>
		/// Specifies a Location to override the tabs' location relative to the dock tab group display area. 
		/// Setting this property to <b>Default</b> will inherit the value from the owning dock area.
		/// </summary>
		[LocalizedDescription("LD_GroupSettings_P_TabLocation")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(Location.Default)]
		public Location TabLocation
		{
			get
			{
				return this.tabLocation;
			}

			set
			{
				if (this.tabLocation != value)
				{
					if (!Enum.IsDefined(typeof(Location), value))
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(Location));

					this.tabLocation = value;

					this.NotifyPropChange( PropertyIds.TabLocation );
				}
			}
		}
		#endregion // TabLocation

		#region TabSizing

		/// <summary>
        /// Indicates how tabs in the dock tab group will be sized. Setting this property to <b>Default</b> will inherit the value from the owning dock area.
        /// </summary>
		[LocalizedDescription("LD_GroupSettings_P_TabSizing")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(TabSizing.Default)]
		public TabSizing TabSizing
		{
			get
			{
				return this.tabSizing;
			}

			set
			{
				if (this.tabSizing != value)
				{
					if (!Enum.IsDefined(typeof(TabSizing), value))
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(TabSizing));

					this.tabSizing = value;

					this.NotifyPropChange( PropertyIds.TabSizing );
				}
			}
		}
		#endregion // TabSizing

		#region TabStyle

		/// <summary>
		/// Determines the overall look and feel of the tabs. Setting this property to <b>Default</b> will inherit the value from the owning dock area.
		/// </summary>
		[LocalizedDescription("LD_GroupSettings_P_TabStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(TabStyle.Default)]
		public TabStyle TabStyle
		{
			get
			{
				return this.tabStyle;
			}

			set
			{
				if (this.tabStyle != value)
				{
					if (!Enum.IsDefined(typeof(TabStyle), value))
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(TabStyle));

					this.tabStyle = value;

					this.NotifyPropChange( PropertyIds.TabStyle );
				}
			}
		}

		#endregion // TabStyle

        #region CloseButtonLocation
        /// <summary>
        /// Determines the location of the close buttons for tab groups in this dock area's tab groups. Setting this property to <b>Default</b> will inherit the value from the owning dock area.
        /// </summary>
        [LocalizedDescription("LD_GroupSettings_P_CloseButtonLocation")]
        [LocalizedCategory("LC_Behavior")]
        [Editor(typeof(Infragistics.Win.Design.DefaultableFlagsEnumerationUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public CloseButtonLocation CloseButtonLocation
        {
            get
            {
                return this.closeButtonLocation;
            }
            set
            {
                // Unlike the other enum setters, this one accepts any value because
                // CloseButtonLocation is edited as a flags enumeration.
                if (this.closeButtonLocation != value)
                {
                    this.closeButtonLocation = value;
                    this.NotifyPropChange(PropertyIds.CloseButtonLocation);
                }
            }
        }
        /// <summary>
        /// Determines if the <see cref="CloseButtonLocation"/> property should be serialized.
        /// </summary>
        /// <returns>True if the property should be serialized; otherwise false.</returns>
        protected bool ShouldSerializeCloseButtonLocation()
        {
            return CloseButtonLocation.Default != this.CloseButtonLocation;
        }

        /// <summary>
        /// Resets the <see cref="CloseButtonLocation"/> to its default value (CloseButtonLocation.Default)
        /// </summary>
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void ResetCloseButtonLocation()
        {
            this.CloseButtonLocation = CloseButtonLocation.Default;
        }
        #endregion //CloseButtonLocation

        #region ShouldSerialize
		/// <summary>
		/// Indicates if any properties are set.
		/// </summary>
		/// <returns><b>true</b> if one or more properties are set; otherwise <b>false</b>.</returns>
		public bool ShouldSerialize()
		{
            // This must list every persisted value. A property left out here would be ignored by
            // ForceSerialization and by callers that skip saving empty settings. The tag is not
            // part of this test.
            return
                this.CaptionLocation != Location.Default
                || this.CloseButtonBehavior != CloseButtonBehavior.Default
                || this.PinButtonBehavior != PinButtonBehavior.Default
                || this.SlidingGroupButtonStyle != UIElementButtonStyle.Default
                || this.TabLocation != Location.Default
                || this.TabSizing != TabSizing.Default
                || this.ShouldSerializeTabAreaAppearance()
                || this.SlidingGroupOrientation != DefaultableOrientation.Default
                || this.TabStyle != TabStyle.Default
                || this.ShouldSerializeCloseButtonLocation();
		}
		#endregion // ShouldSerialize

		#region Reset
		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void Reset( )
		{
			// Each reset goes through its property setter or reset method, so one notification is
			// raised for each value that actually changes. Values already at their defaults raise
			// nothing.
			this.ResetTabAreaAppearance( );
			this.ResetTag( );

			this.CaptionLocation = Location.Default;
			this.CloseButtonBehavior = CloseButtonBehavior.Default;
			this.PinButtonBehavior = PinButtonBehavior.Default;
			this.SlidingGroupButtonStyle = UIElementButtonStyle.Default;
			this.SlidingGroupOrientation = DefaultableOrientation.Default;
			this.TabLocation = Location.Default;
			this.TabSizing = TabSizing.Default;
			this.TabStyle = TabStyle.Default;
            this.ResetCloseButtonLocation();
        }
		#endregion // Reset

        #region InitControl

        internal void InitControl(UltraDockManager manager)
        {
            // Reassigning the same manager returns early. The appearance holder picks up a new
            // manager's Appearances on its next access.
            if (this.manager == manager)
                return;

            this.manager = manager;
        }

        #endregion // InitControl

        #region InitializeFrom
        /// <summary>
        /// Initializes the object with the settings from the specified <paramref name="source"/>.
        /// </summary>
        /// <param name="source">Object whose settings we want to initialize this instance with.</param>
        protected internal void InitializeFrom(GroupSettings source)
        {
            // Resetting first means that a null source leaves every value at its default,
            // including the tag and appearance.
            this.Reset();

            if (source == null)
                return;

            if (source.HasTabAreaAppearance)
            {
                // Reading TabAreaAppearance is what creates the holder, hooks its change listener
                // and attaches it to the manager's Appearances. Without this read,
                // tabAreaAppearanceHolder could still be null on the next line.
                AppearanceBase appearance = this.TabAreaAppearance;
                this.tabAreaAppearanceHolder.InitializeFrom(source.tabAreaAppearanceHolder);
            }
            else if (this.HasTabAreaAppearance)
                this.tabAreaAppearanceHolder.Reset();

            // Fields are assigned directly, so copying values raises no property change
            // notifications beyond those raised by the Reset above.
            this.captionLocation = source.CaptionLocation;
            this.closeButtonBehavior = source.CloseButtonBehavior;
            this.closeButtonLocation = source.CloseButtonLocation;
            this.pinButtonBehavior = source.PinButtonBehavior;
            this.slidingGroupButtonStyle = source.SlidingGroupButtonStyle;
            this.slidingGroupOrientation = source.SlidingGroupOrientation;
            this.tabLocation = source.TabLocation;
            this.tabSizing = source.TabSizing;
            this.tabStyle = source.TabStyle;

            // The tag is copied only when the source has one. The Reset above has already cleared
            // this instance's tag.
            if (source.ShouldSerializeTag())
                this.tagValue = source.Tag;
        }
        #endregion // InitializeFrom
        
        #region OnSubObjectPropChanged
        /// <summary>
        /// Invoked when a notification is received from a subobject.
        /// </summary>
        /// <param name="propChange">A <see cref="PropChangeInfo"/> instance containing information regarding the notification.</param>
        protected override void OnSubObjectPropChanged(	Infragistics.Shared.PropChangeInfo propChange )
        {
            // Only changes coming from the root appearance of this holder are forwarded, and they
            // are forwarded as TabAreaAppearance changes with the original change chained.
            if (this.HasTabAreaAppearance && propChange.Source == this.tabAreaAppearanceHolder.RootAppearance)
            {
                this.NotifyPropChange(PropertyIds.TabAreaAppearance, propChange);
            }
        }
        #endregion
        
        #region OnDispose
        /// <summary>
        /// Called when the object is about to be disposed.
        /// </summary>
        protected override void OnDispose()
        {
            // The manager is released first so that no later appearance access hooks the holder
            // back into the manager's Appearances.
            this.manager = null;

            // Clean up the appearances
            //
            if (this.tabAreaAppearanceHolder != null)
            {
                // The listener is removed before the reset so that resetting the holder during
                // disposal raises no notification on this object.
                this.tabAreaAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.tabAreaAppearanceHolder.Reset();
                this.tabAreaAppearanceHolder = null;
            }

            base.OnDispose();
        }
        #endregion // OnDispose

        #region GetObjectData
        /// <summary>
		/// Returns information about the object
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, SerializationFormatter = true)]
		protected virtual void GetObjectData( SerializationInfo info, StreamingContext context ) { }
		#endregion // GetObjectData

		#region OnDeserialization
		/// <summary>
		/// Invoked when the deserialization of the object has completed.
		/// </summary>
		/// <param name="sender">The source of the deserialization event. If a callback method was passed to the System.Runtime.Serialization.SerializationInfo.SetDeserializationCallback(System.Runtime.Serialization.IDeserializationCallback) method, sender must be that SerializationInfo object. If the call was made by the .NET Framework remoting system, sender can be null.</param>
		protected virtual void OnDeserialization( object sender ) { }
		#endregion // OnDeserialization

		#region Private/Internal variables
		/// <summary>
		/// The manager is set through InitControl and cleared on dispose. It may be null, and every
		/// use checks for that.
		/// </summary>
		private UltraDockManager manager;
		/// <summary>
		/// Every enum field starts at its Default value, meaning the value is inherited from the
		/// owning dock area. Only values that differ from Default are serialized.
		/// </summary>
		private Location captionLocation;
		private CloseButtonBehavior closeButtonBehavior;
		private PinButtonBehavior pinButtonBehavior;
		private UIElementButtonStyle slidingGroupButtonStyle;
		private DefaultableOrientation slidingGroupOrientation;
		private AppearanceHolder tabAreaAppearanceHolder;
		private Location tabLocation;
		private TabSizing tabSizing;
		private TabStyle tabStyle;
        private CloseButtonLocation closeButtonLocation;
		#endregion
		#region IDeserializationCallback Members

		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Event subscriptions are not restored by the deserialization constructor, so the
			// holder's listener is attached again here. Without it, later changes to a
			// deserialized tab area appearance would never raise a TabAreaAppearance notification.
			if (this.tabAreaAppearanceHolder != null)
				this.tabAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.OnDeserialization( sender );
		}

	
		#endregion
	}
}
