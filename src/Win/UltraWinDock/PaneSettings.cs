/*
 * Stores one set of pane options for the dock manager. These are sixteen appearance slots, each
 * kept in a lazily created AppearanceHolder, plus enum and integer settings that each use a
 * Default sentinel. The enum and integer setters validate their input and raise NotifyPropChange
 * with a PropertyIds entry, and changes coming from holders are relayed by OnSubObjectPropChanged
 * under the matching id. Binary serialization writes only values that differ from their defaults,
 * under fixed names that the protected constructor reads back; holders loaded that way are
 * subscribed to change events only later, in IDeserializationCallback.OnDeserialization.
 * InitControl supplies the manager whose Appearances collection every holder is attached to on
 * access, and OnDispose unhooks and clears every holder.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinDock
{
	#region PaneSettings class
	//
	/// <summary>
	/// Object that represents the dock manager's settings for panes.
	/// </summary>
	[ Serializable(), TypeConverter(typeof(ExpandableObjectConverter)) ]
	public class PaneSettings : SubObjectBase, ISerializable, IDeserializationCallback
	{
		#region Private Variables
		//
		private UltraDockManager manager;

		/// <summary>
		/// This and each AppearanceHolder field below stays null until its property getter or
		/// setter, the deserialization constructor or InitializeFrom puts a holder in it. Every
		/// reader therefore checks for null before touching the holder, and the Has… properties
		/// report false for a missing holder.
		/// </summary>
		private AppearanceHolder appearanceHolder = null;
		private AppearanceHolder activeCaptionAppearanceHolder = null;
		private AppearanceHolder activePaneAppearanceHolder = null;
		private AppearanceHolder activeTabAppearanceHolder = null;

		/// <summary>
		/// DefaultableBoolean options. The value Default means the option is not set on this
		/// object: GetObjectData skips it, ShouldSerialize does not count it, and Reset puts it
		/// back.
		/// </summary>
		private DefaultableBoolean allowPin;
		private DefaultableBoolean allowDragging;
		private DefaultableBoolean allowDockLeft;
		private DefaultableBoolean allowDockTop;
		private DefaultableBoolean allowDockRight;
		private DefaultableBoolean allowDockBottom;
		private DefaultableBoolean allowClose;
		private DefaultableBoolean allowFloating;
		private DefaultableBoolean allowMaximize;
		private DefaultableBoolean allowMinimize;
		private DefaultableBoolean allowResize;
		
		/// <summary>
		/// Border styles follow the same rule with UIElementBorderStyle.Default as the unset value,
		/// which is neither serialized nor counted by ShouldSerialize.
		/// </summary>
		private UIElementBorderStyle borderStylePane;
		private UIElementBorderStyle borderStyleCaption;
		/// <summary>
		/// Caption appearance holders; like the others they are created on first access and
		/// subscribed to SubObjectPropChangeHandler at creation or after deserialization.
		/// </summary>
		private AppearanceHolder captionAppearanceHolder;
		private AppearanceHolder hotTrackingCaptionAppearanceHolder;
        private AppearanceHolder hotTrackingTabAppearanceHolder;
		/// <summary>
		/// ShowCaption uses the same DefaultableBoolean.Default convention as the Allow… options.
		/// </summary>
		private DefaultableBoolean showCaption;
		/// <summary>
		/// -1 marks a padding side as unset, and such a side is not serialized. Because
		/// PaddingMinimum is also -1, the padding setters accept -1 and any value from 0 up, for
		/// example 0 or 5, and throw for -2 or below.
		/// </summary>
		internal const int PaddingDefault = -1;
		private const int PaddingMinimum = -1;
		/// <summary>
		/// Each side starts at the unset value, so a new object reports nothing to serialize for
		/// padding until a setter stores 0 or more.
		/// </summary>
		private int paddingLeft	= PaddingDefault;
		private int paddingRight = PaddingDefault;
		private int paddingTop = PaddingDefault;
		private int paddingBottom = PaddingDefault;
		private AppearanceHolder paneAppearanceHolder;
		private AppearanceHolder tabAppearanceHolder;
		/// <summary>
		/// -1 likewise marks the tab width as unset. TabWidthMinimum is also -1, so -1 is accepted
		/// as a reset and anything lower is rejected by the TabWidth setter.
		/// </summary>
		internal const int TabWidthDefault = -1;
		private const int TabWidthMinimum = -1;
		/// <summary>
		/// Starts unset; GetObjectData writes TabWidth only after it has been given a value other
		/// than -1.
		/// </summary>
		private int tabWidth = TabWidthDefault;
		/// <summary>
		/// Sliding group appearance holders, used for the normal, active and hot-tracked states;
		/// they share the lazy-creation and subscription pattern of the other holders.
		/// </summary>
		private AppearanceHolder activeSlidingGroupAppearanceHolder;
		private AppearanceHolder hotTrackingSlidingGroupAppearanceHolder;
		private AppearanceHolder slidingGroupAppearanceHolder;
		/// <summary>
		/// Unlike the other enum fields, this one is given its Default value explicitly in the
		/// initializer.
		/// </summary>
		private PaneDoubleClickAction doubleClickAction = PaneDoubleClickAction.Default;
		/// <summary>
		/// DefaultableBoolean option that Reset, ShouldSerialize and GetObjectData treat like the
		/// Allow… flags.
		/// </summary>
		private DefaultableBoolean canDisplayAsMdiChild;
		private AppearanceHolder selectedTabAppearanceHolder;
		private AppearanceHolder selectedSlidingGroupAppearanceHolder;
		/// <summary>
		/// Separate holders for the grab handle drawn on horizontal and on vertical captions. Each
		/// has its own PropertyIds entry and its own serialization key.
		/// </summary>
		private AppearanceHolder horizontalCaptionGrabHandleAppearanceHolder;
		private AppearanceHolder verticalCaptionGrabHandleAppearanceHolder;
		/// <summary>
		/// AllowDockAsTab and GrabHandleStyle are both serialized only when they differ from their
		/// Default members.
		/// </summary>
		private DefaultableBoolean allowDockAsTab;
		private CaptionGrabHandleStyle grabHandleStyle;
		#endregion // Private Variables

		/// <summary>
		/// Constructor
		/// </summary>
		public PaneSettings( ) : base( ) { }

		/// <summary>
		/// Deserialization ctor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PaneSettings( SerializationInfo info, StreamingContext context) : base()
		{
			// We implement our own deserialization
			
			
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			// Every entry in the stream is visited once. An entry whose name matches no case below
			// is passed over without error, and a field whose name is absent keeps its
			// field-initializer value.
			while ( enumerator.MoveNext() )
			{
				// The entry carries both the key and the stored value. The switch decides from the
				// key alone which field the value goes to.
				SerializationEntry entry = enumerator.Current; 

				#region Switch Statement for Properties
				// Each case label must equal the key used in GetObjectData. For example, the left,
				// right and top dock flags are stored as AllowDockingLeft, AllowDockingRight and
				// AllowDockingTop, so changing one side of a pair alone would make that value
				// vanish on load.
				switch ( entry.Name )
				{

					case "Appearance":
					{
						// Utils.DeserializeProperty receives the entry, the target type and the
						// current field value, and its result is cast to the field type. The
						// holder stored here is not yet subscribed to SubObjectPropChanged;
						// IDeserializationCallback.OnDeserialization adds that subscription after
						// the whole graph is read.
						this.appearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.appearanceHolder );
						break;
					}
					case "ActiveCaptionAppearance":
					{
						// The same read-and-cast pattern applies to each holder. The previous
						// value, null at this point in construction, is what is passed as the
						// third argument.
						this.activeCaptionAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.activeCaptionAppearanceHolder );
						break;
					}
					case "ActivePaneAppearance":
					{
						this.activePaneAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.activePaneAppearanceHolder );
						break;
					}
					case "ActiveTabAppearance":
					{
						this.activeTabAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.activeTabAppearanceHolder );
						break;
					}
					case "CaptionAppearance":
					{
						// CaptionAppearance is stored under the same name as its property, so this
						// key and the public name stay aligned.
						this.captionAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.captionAppearanceHolder );
						break;
					}
					case "HotTrackingCaptionAppearance":
					{
						this.hotTrackingCaptionAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.hotTrackingCaptionAppearanceHolder );
						break;
					}
					case "HotTrackingTabAppearance":
						{
							// The hot-tracked tab holder is loaded like the others and is later
							// subscribed in the deserialization callback together with them.
							this.hotTrackingTabAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.hotTrackingTabAppearanceHolder );
							break;
						}
					case "PaneAppearance":
					{
						// PaneAppearance is read into its own holder, separate from the general
						// Appearance entry above.
						this.paneAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.paneAppearanceHolder );
						break;
					}
					case "TabAppearance":
					{
						this.tabAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.tabAppearanceHolder );
						break;
					}
					case "HorizontalCaptionGrabHandleAppearance":
					{
						this.horizontalCaptionGrabHandleAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.horizontalCaptionGrabHandleAppearanceHolder );
						break;
					}
					case "VerticalCaptionGrabHandleAppearance":
					{
						// The vertical grab-handle key is the last appearance entry in this group;
						// the sliding group and selected appearances are handled further down the
						// same switch.
						this.verticalCaptionGrabHandleAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.verticalCaptionGrabHandleAppearanceHolder );
						break;
					}
				
					#region Pane Options Deserialization
					// Scalar options are written straight into fields. The property setters are
					// bypassed, so neither the Enum.IsDefined check nor NotifyPropChange runs for
					// loaded values.
					case "AllowClose":
					{
						this.allowClose = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowClose );
						break;
					}
					case "AllowDockBottom":
					{
						this.allowDockBottom = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowDockBottom );
						break;
					}
					// The key says AllowDockingLeft while the property is AllowDockLeft;
					// GetObjectData uses the same spelling, and AllowDockBottom is the one dock
					// flag whose key matches its property name.
					case "AllowDockingLeft":
					{
						this.allowDockLeft = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowDockLeft );
						break;
					}
					case "AllowDockingRight":
					{
						this.allowDockRight = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowDockRight );
						break;
					}
					case "AllowDockingTop":
					{
						// Top docking also uses the AllowDocking… spelling for its key.
						this.allowDockTop = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowDockTop );
						break;
					}
					case "AllowMinimize":
					{
						this.allowMinimize = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowMinimize );
						break;
					}
					case "AllowMaximize":
					{
						this.allowMaximize = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowMaximize );
						break;
					}
					case "AllowPin":
					{
						this.allowPin = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowPin );
						break;
					}
					case "AllowDragging":
					{
						this.allowDragging = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowDragging );
						break;
					}
					case "AllowFloating":
					{
						this.allowFloating = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowFloating );
						break;
					}
					case "AllowResize":
					{
						this.allowResize = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowResize );
						break;
					}
					case "ShowCaption":
					{
						this.showCaption = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.showCaption );
						break;
					}
					case "BorderStyleCaption":
					{
						// Border styles are cast back to UIElementBorderStyle directly; a value
						// outside the enum would be stored as-is, because the setter's check is
						// not used here.
						this.borderStyleCaption = (UIElementBorderStyle)Utils.DeserializeProperty( entry, typeof(UIElementBorderStyle), this.borderStyleCaption );
						break;
					}
					case "BorderStylePane":
					{
						this.borderStylePane = (UIElementBorderStyle)Utils.DeserializeProperty( entry, typeof(UIElementBorderStyle), this.borderStylePane );
						break;
					}
					case "PaddingBottom":
					{
						// Padding values are stored without the PaddingMinimum test that the
						// PaddingBottom setter applies; only values other than -1 were written in
						// the first place.
						this.paddingBottom = (int)Utils.DeserializeProperty( entry, typeof(int), this.paddingBottom );
						break;
					}
					case "PaddingLeft":
					{
						this.paddingLeft = (int)Utils.DeserializeProperty( entry, typeof(int), this.paddingLeft );
						break;
					}
					case "PaddingRight":
					{
						this.paddingRight = (int)Utils.DeserializeProperty( entry, typeof(int), this.paddingRight );
						break;
					}
					case "PaddingTop":
					{
						this.paddingTop = (int)Utils.DeserializeProperty( entry, typeof(int), this.paddingTop );
						break;
					}
					case "TabWidth":
					{
						// TabWidth is loaded into the field directly, bypassing the
						// TabWidthMinimum test in its setter.
						this.tabWidth = (int)Utils.DeserializeProperty( entry, typeof(int), this.tabWidth );
						break;
					}
					case "ActiveSlidingGroupAppearance":
					{
						// Sliding group holders are read here, after the scalar options, but key
						// order in the stream does not matter because every key has its own case.
						this.activeSlidingGroupAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.activeSlidingGroupAppearanceHolder );
						break;
					}
					case "HotTrackingSlidingGroupAppearance":
					{
						this.hotTrackingSlidingGroupAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.hotTrackingSlidingGroupAppearanceHolder );
						break;
					}
					case "SlidingGroupAppearance":
					{
						this.slidingGroupAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.slidingGroupAppearanceHolder );
						break;
					}
					case "DoubleClickAction":
					{
						// DoubleClickAction is cast to PaneDoubleClickAction from the stored
						// value; GetObjectData omits it when it is Default, so in that case the
						// Default field initializer stands.
						this.doubleClickAction = (PaneDoubleClickAction) Utils.DeserializeProperty( entry, typeof(PaneDoubleClickAction), this.doubleClickAction );
						break;
					}
					case "CanDisplayAsMdiChild":
					{
						// CanDisplayAsMdiChild is written from the field in GetObjectData and read
						// back into the field here.
						this.canDisplayAsMdiChild = (DefaultableBoolean) Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.canDisplayAsMdiChild );
						break;
					}
					case "SelectedSlidingGroupAppearance":
					{
						this.selectedSlidingGroupAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.selectedSlidingGroupAppearanceHolder );
						break;
					}
					case "SelectedTabAppearance":
					{
						this.selectedTabAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.selectedTabAppearanceHolder );
						break;
					}
					case "AllowDockAsTab":
						{
							// AllowDockAsTab is stored under its property name on both sides.
							this.allowDockAsTab = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowDockAsTab );
							break;
						}
					case "GrabHandleStyle":
						{
							// GrabHandleStyle is read into the field; its setter and notification
							// are not involved.
							this.grabHandleStyle = (CaptionGrabHandleStyle)Utils.DeserializeProperty( entry, typeof( CaptionGrabHandleStyle ),
								this.grabHandleStyle );
							break;
						}
					#endregion Pane Options Deserialization
					#region Base Deserialization
					case TagSerializationName:
					{
						// The tag key is the base class constant TagSerializationName, and reading
						// it is delegated to DeserializeTag, which pairs with SerializeTag in
						// GetObjectData.
						DeserializeTag(entry);
						break;
					}
					#endregion Base Deserialization
				}
				#endregion // Switch Statement for Properties

			}
		}
		#region ISerializable.GetObjectData

		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Appearance entries are written only when the holder exists, has an appearance and
			// its own ShouldSerialize is true. A slot that is omitted stays null after loading
			// until something reads or sets its property.
			if (this.ShouldSerializeAppearance())
				Utils.SerializeProperty(info, "Appearance", this.appearanceHolder);

			if (this.ShouldSerializeActiveCaptionAppearance())
				Utils.SerializeProperty(info, "ActiveCaptionAppearance", this.activeCaptionAppearanceHolder);
				
			if (this.ShouldSerializeActivePaneAppearance())
				Utils.SerializeProperty(info, "ActivePaneAppearance", this.activePaneAppearanceHolder);
				
			// The order of writes carries no meaning to the reader, which matches entries by key
			// name.
			if (this.ShouldSerializeActiveTabAppearance())
				Utils.SerializeProperty(info, "ActiveTabAppearance", this.activeTabAppearanceHolder);
				
			if ( this.ShouldSerializeCaptionAppearance( ) )
				Utils.SerializeProperty( info, "CaptionAppearance", this.captionAppearanceHolder );
			
			if ( this.ShouldSerializeHotTrackingCaptionAppearance( ) )
				Utils.SerializeProperty( info, "HotTrackingCaptionAppearance", this.hotTrackingCaptionAppearanceHolder );

            if (this.ShouldSerializeHotTrackingTabAppearance())
                Utils.SerializeProperty(info, "HotTrackingTabAppearance", this.hotTrackingTabAppearanceHolder);

			if ( this.ShouldSerializePaneAppearance() )
				Utils.SerializeProperty( info, "PaneAppearance", this.paneAppearanceHolder );
				
			if ( this.ShouldSerializeTabAppearance() )
				Utils.SerializeProperty( info, "TabAppearance", this.tabAppearanceHolder );

			// Grab-handle appearances use the same ShouldSerialize gate as the other holders, with
			// keys equal to their property names.
			if ( ShouldSerializeHorizontalCaptionGrabHandleAppearance( ) )
				Utils.SerializeProperty( info, "HorizontalCaptionGrabHandleAppearance", horizontalCaptionGrabHandleAppearanceHolder );

			if ( ShouldSerializeVerticalCaptionGrabHandleAppearance( ) )
				Utils.SerializeProperty( info, "VerticalCaptionGrabHandleAppearance", verticalCaptionGrabHandleAppearanceHolder );

			// The base tag value is added between the appearance entries and the scalar options;
			// DeserializeTag reads it back through the TagSerializationName case.
			this.SerializeTag(info);
				
			{
				// The bare braces below only form a block. Each scalar is written only when it
				// differs from its sentinel: AllowClose set to True is written, while Default is
				// left out and comes back from the field initializer on load.
				if (this.AllowClose != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowClose", this.AllowClose );

				if (this.AllowDockBottom != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowDockBottom", this.AllowDockBottom );

				// The key AllowDockingLeft differs from the property AllowDockLeft; the
				// deserialization constructor expects this spelling.
				if (this.AllowDockLeft != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowDockingLeft", this.AllowDockLeft );

				if (this.AllowDockRight != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowDockingRight", this.AllowDockRight );

				if (this.AllowDockTop != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowDockingTop", this.AllowDockTop );

				if (this.AllowMinimize != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowMinimize", this.AllowMinimize );

				if (this.AllowMaximize != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowMaximize", this.AllowMaximize );

				if (this.AllowPin != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowPin", this.AllowPin );

				if (this.AllowDragging != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowDragging", this.AllowDragging );

				if (this.AllowFloating != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowFloating", this.AllowFloating );

				if (this.AllowResize != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "AllowResize", this.AllowResize );

				if (this.ShowCaption != DefaultableBoolean.Default)
					Utils.SerializeProperty( info, "ShowCaption", this.ShowCaption );

				// Border styles are compared with UIElementBorderStyle.Default; any other defined
				// style is written.
				if (this.BorderStyleCaption != UIElementBorderStyle.Default)
					Utils.SerializeProperty( info, "BorderStyleCaption", this.BorderStyleCaption );

				if (this.BorderStylePane != UIElementBorderStyle.Default)
					Utils.SerializeProperty( info, "BorderStylePane", this.BorderStylePane );

				// Padding is written whenever it is not -1. PaddingBottom = 0 is therefore stored,
				// because 0 differs from PaddingDefault even though it means no padding.
				if ( this.PaddingBottom != PaddingDefault )
					Utils.SerializeProperty( info, "PaddingBottom", this.PaddingBottom );

				if ( this.PaddingLeft != PaddingDefault )
					Utils.SerializeProperty( info, "PaddingLeft", this.PaddingLeft );

				if ( this.PaddingRight != PaddingDefault )
					Utils.SerializeProperty( info, "PaddingRight", this.PaddingRight );

				if ( this.PaddingTop != PaddingDefault )
					Utils.SerializeProperty( info, "PaddingTop", this.PaddingTop );

				// TabWidth is written for any value from 0 up, since only -1 counts as unset.
				if ( this.TabWidth != TabWidthDefault )
					Utils.SerializeProperty( info, "TabWidth", this.TabWidth );

				// Sliding group appearances are written inside the scalar block, but they use the
				// same holder ShouldSerialize gate as the appearances above.
				if ( ShouldSerializeActiveSlidingGroupAppearance( ) )
					Utils.SerializeProperty( info, "ActiveSlidingGroupAppearance", activeSlidingGroupAppearanceHolder );

				if ( ShouldSerializeHotTrackingSlidingGroupAppearance( ) )
					Utils.SerializeProperty( info, "HotTrackingSlidingGroupAppearance", hotTrackingSlidingGroupAppearanceHolder );

				if ( ShouldSerializeSlidingGroupAppearance( ) )
					Utils.SerializeProperty( info, "SlidingGroupAppearance", slidingGroupAppearanceHolder );

				// DoubleClickAction is written through its property, which returns the field
				// unchanged.
				if ( this.DoubleClickAction != PaneDoubleClickAction.Default )
					Utils.SerializeProperty( info, "DoubleClickAction", this.DoubleClickAction );

				// The comparison reads the property while the value written comes from the field;
				// both hold the same value.
				if ( this.CanDisplayAsMdiChild != DefaultableBoolean.Default )
					Utils.SerializeProperty( info, "CanDisplayAsMdiChild", this.canDisplayAsMdiChild );

				if (ShouldSerializeSelectedSlidingGroupAppearance())
					Utils.SerializeProperty(info, "SelectedSlidingGroupAppearance", this.selectedSlidingGroupAppearanceHolder);

				if (ShouldSerializeSelectedTabAppearance())
					Utils.SerializeProperty(info, "SelectedTabAppearance", this.selectedTabAppearanceHolder);

				// AllowDockAsTab and GrabHandleStyle are the last base entries before derived
				// classes add theirs.
				if ( this.AllowDockAsTab != DefaultableBoolean.Default )
					Utils.SerializeProperty( info, "AllowDockAsTab", this.AllowDockAsTab );

				if ( this.GrabHandleStyle != CaptionGrabHandleStyle.Default )
					Utils.SerializeProperty( info, "GrabHandleStyle", this.GrabHandleStyle );
			}

			// The virtual GetObjectData runs last so that derived settings add their own entries
			// to the same SerializationInfo after the base ones. SerializationInfo.AddValue
			// rejects a name that is already present, so derived keys must not repeat any key
			// above.
			this.GetObjectData(info, context);
		}
		#endregion //ISerializable.GetObjectData

		#region Clone

		/// <summary>
		/// Creates a copy of the PaneSettings object.
		/// </summary>
		/// <returns>A copy of the PaneSettings object with the same settings.</returns>
		public object Clone()
		{
			// The clone is created with no manager. InitializeFrom copies values but not the
			// manager field, so the clone's holders get no Appearances collection until
			// InitControl is called on it.
			PaneSettings newPropSet = new PaneSettings();
			// Copying runs through InitializeFrom, which first resets the new object and then
			// takes holder contents, scalar options and the tag from this one.
			newPropSet.InitializeFrom( this );
			return newPropSet;
		}
		#endregion // Clone

		#region Appearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the caption area.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_Appearance"), LocalizedCategory("LC_Appearance")]
		public AppearanceBase Appearance
		{
			// Reading the property is enough to create the holder, so merely reading it allocates
			// state; HasAppearance and ShouldSerializeAppearance then rely on the holder's own
			// HasAppearance rather than on the holder existing.
			get
			{
				// The holder is created only once. The handler is subscribed at creation so that
				// changes inside the appearance reach OnSubObjectPropChanged.
				if (this.appearanceHolder == null)
				{
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// The collection is reattached on every read, so a holder created before
				// InitControl picks up the manager's Appearances on the next access. With no
				// manager the holder keeps whatever collection it already had.
				if (this.manager != null)
					this.appearanceHolder.Collection = this.manager.Appearances;

				// The returned object comes from the holder, so callers edit the holder's
				// appearance rather than a copy kept by this class.
				return this.appearanceHolder.Appearance;
			}
			set
			{
				// The value is stored when there is no holder, when the holder has no appearance,
				// or when the value compares unequal to the current one. Assigning the same
				// appearance twice therefore notifies only once, while assigning null to an empty
				// holder still stores it and notifies.
				if ( this.appearanceHolder == null || !this.appearanceHolder.HasAppearance || value != this.appearanceHolder.Appearance )
				{
					// The setter repeats the getter's lazy creation and subscription because it
					// may run before the property was ever read.
					if (this.appearanceHolder == null)
					{
						this.appearanceHolder = new AppearanceHolder();
						this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null)
						this.appearanceHolder.Collection = this.manager.Appearances;

					// The collection is attached before the appearance is assigned, so the holder
					// already knows the manager's Appearances when it receives the value.
					this.appearanceHolder.Appearance = value;
					// Notification comes after the assignment, so listeners reading Appearance see
					// the new value.
					this.NotifyPropChange(PropertyIds.Appearance);
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasAppearance
		{
			get
			{
				// A holder created only by reading the Appearance getter may still report no
				// appearance, so this property can be false after Appearance has been read.
				if ( this.appearanceHolder != null )
					return this.appearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeAppearance()
		{
			// The designer finds ShouldSerializeAppearance and ResetAppearance by name for the
			// Appearance property. The conditional means an absent holder is never dereferenced.
			return this.HasAppearance ? this.appearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the Appearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance()
		{
			// Nothing happens, and nothing is notified, when there is no holder or the holder has
			// no appearance.
			if (this.HasAppearance)
			{
				// Only the holder's content is reset; the holder object and its event subscription
				// stay in place for later use.
				this.appearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.Appearance);
			}
		}
		#endregion // Appearance Properties

		#region ActiveCaptionAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the caption area of the active pane.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_ActiveCaptionAppearance"), LocalizedCategory("LC_Appearance")]
		public AppearanceBase ActiveCaptionAppearance
		{
			get
			{
				// Same lazy creation as Appearance: a first read builds and subscribes the holder
				// for the active caption.
				if (this.activeCaptionAppearanceHolder == null)
				{
					this.activeCaptionAppearanceHolder = new AppearanceHolder();
					this.activeCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Reattaching on each read keeps the holder pointed at the current manager's
				// collection after InitControl changes the manager.
				if (this.manager != null)
					this.activeCaptionAppearanceHolder.Collection = this.manager.Appearances;

				return this.activeCaptionAppearanceHolder.Appearance;
			}
			set
			{
				// The setter skips work only when the holder already has an appearance that
				// compares equal to value; notification uses PropertyIds.ActiveCaptionAppearance.
				if ( this.activeCaptionAppearanceHolder == null || !this.activeCaptionAppearanceHolder.HasAppearance || value != this.activeCaptionAppearanceHolder.Appearance )
				{
					if (this.activeCaptionAppearanceHolder == null)
					{
						this.activeCaptionAppearanceHolder = new AppearanceHolder();
						this.activeCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null)
						this.activeCaptionAppearanceHolder.Collection = this.manager.Appearances;

					this.activeCaptionAppearanceHolder.Appearance = value;
					// Notification is raised after the holder has taken the value.
					this.NotifyPropChange(PropertyIds.ActiveCaptionAppearance);
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasActiveCaptionAppearance
		{
			get
			{
				// Returns false when no holder has been created, so callers need no null check of
				// their own.
				if ( this.activeCaptionAppearanceHolder != null )
					return this.activeCaptionAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeActiveCaptionAppearance()
		{
			// Used both by GetObjectData and by ShouldSerialize, so this slot is written only when
			// its holder reports content to serialize.
			return this.HasActiveCaptionAppearance ? this.activeCaptionAppearanceHolder.ShouldSerialize() : false;
		}


		/// <summary>
		/// Resets the ActiveCaptionAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveCaptionAppearance()
		{
			// Resetting an empty or missing slot raises no notification.
			if (this.HasActiveCaptionAppearance)
			{
				this.activeCaptionAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.ActiveCaptionAppearance);
			}
		}
		#endregion // ActiveCaptionAppearance Properties

		#region ActivePaneAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the active pane.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_ActivePaneAppearance"), LocalizedCategory("LC_Appearance")]
		public AppearanceBase ActivePaneAppearance
		{
			get
			{
				// The active pane holder follows the same pattern; reading ActivePaneAppearance
				// creates and subscribes it.
				if (this.activePaneAppearanceHolder == null)
				{
					this.activePaneAppearanceHolder = new AppearanceHolder();
					this.activePaneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager != null)
					this.activePaneAppearanceHolder.Collection = this.manager.Appearances;

				return this.activePaneAppearanceHolder.Appearance;
			}
			set
			{
				// A changed or first assignment goes through the holder and then raises
				// PropertyIds.ActivePaneAppearance.
				if ( this.activePaneAppearanceHolder == null || !this.activePaneAppearanceHolder.HasAppearance || value != this.activePaneAppearanceHolder.Appearance )
				{
					if (this.activePaneAppearanceHolder == null)
					{
						this.activePaneAppearanceHolder = new AppearanceHolder();
						this.activePaneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null)
						this.activePaneAppearanceHolder.Collection = this.manager.Appearances;

					this.activePaneAppearanceHolder.Appearance = value;
					// Listeners are told the active pane appearance slot changed, not which
					// property inside it changed; inner changes arrive later through
					// OnSubObjectPropChanged.
					this.NotifyPropChange(PropertyIds.ActivePaneAppearance);
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasActivePaneAppearance
		{
			get
			{
				// Existence of the holder alone is not enough; its own HasAppearance decides.
				if ( this.activePaneAppearanceHolder != null )
					return this.activePaneAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeActivePaneAppearance()
		{
			// False for a missing or empty holder; otherwise the holder's own ShouldSerialize
			// decides.
			return this.HasActivePaneAppearance ? this.activePaneAppearanceHolder.ShouldSerialize() : false;
		}


		/// <summary>
		/// Resets the ActivePaneAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActivePaneAppearance()
		{
			// Reset is routed through the holder so the holder object survives for later reads.
			if (this.HasActivePaneAppearance)
			{
				this.activePaneAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.ActivePaneAppearance);
			}
		}
		#endregion // ActivePaneAppearance Properties

		#region ActiveTabAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the tab of the active pane.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_ActiveTabAppearance"), LocalizedCategory("LC_Appearance")]
		public AppearanceBase ActiveTabAppearance
		{
			get
			{
				// First read of ActiveTabAppearance allocates and subscribes its holder.
				if (this.activeTabAppearanceHolder == null)
				{
					this.activeTabAppearanceHolder = new AppearanceHolder();
					this.activeTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager != null)
					this.activeTabAppearanceHolder.Collection = this.manager.Appearances;

				return this.activeTabAppearanceHolder.Appearance;
			}
			set
			{
				// As with the other slots, re-assigning an equal appearance is ignored, while
				// assigning to an empty holder always stores the value and notifies.
				if ( this.activeTabAppearanceHolder == null || !this.activeTabAppearanceHolder.HasAppearance || value != this.activeTabAppearanceHolder.Appearance )
				{
					if (this.activeTabAppearanceHolder == null)
					{
						this.activeTabAppearanceHolder = new AppearanceHolder();
						this.activeTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null)
						this.activeTabAppearanceHolder.Collection = this.manager.Appearances;

					this.activeTabAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.ActiveTabAppearance);
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasActiveTabAppearance
		{
			get
			{
				if ( this.activeTabAppearanceHolder != null )
					return this.activeTabAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeActiveTabAppearance()
		{
			// The active tab slot is written by GetObjectData only when this returns true.
			return this.HasActiveTabAppearance ? this.activeTabAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the ActiveTabAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveTabAppearance()
		{
			// Clears only the active tab holder's content; its PropertyIds notification is raised
			// only if there was something to clear.
			if (this.HasActiveTabAppearance)
			{
				this.activeTabAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.ActiveTabAppearance);
			}
		}
		#endregion // ActiveTabAppearance Properties

		#region CaptionAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the default caption area of the panes.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_CaptionAppearance"), LocalizedCategory("LC_Appearance") ]
		public AppearanceBase CaptionAppearance
		{
			get
			{
				// The caption holder is created on demand, exactly as for the other slots.
				if ( this.captionAppearanceHolder == null )
				{
					this.captionAppearanceHolder = new AppearanceHolder();
					this.captionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager!=null)
					this.captionAppearanceHolder.Collection = this.manager.Appearances;

				return this.captionAppearanceHolder.Appearance;
			}
			set
			{
				// The caption setter stores the value under the same three conditions as the other
				// appearance setters.
				if ( this.captionAppearanceHolder == null || !this.captionAppearanceHolder.HasAppearance || value != this.captionAppearanceHolder.Appearance )
				{
					if ( this.captionAppearanceHolder == null )
					{
						this.captionAppearanceHolder = new AppearanceHolder();
						this.captionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// The collection is attached on one line here, with the same effect as in the
					// other setters.
					if (this.manager!=null) this.captionAppearanceHolder.Collection = this.manager.Appearances;

					this.captionAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.CaptionAppearance );
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasCaptionAppearance
		{
			get
			{
				// False until a caption holder exists and holds an appearance.
				if ( this.captionAppearanceHolder != null )
					return this.captionAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeCaptionAppearance()
		{
			return this.HasCaptionAppearance ? this.captionAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the CaptionAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCaptionAppearance()
		{
			// ResetCaptionAppearance is also called by Reset, so a full Reset notifies for the
			// caption slot only if it held an appearance.
			if (this.HasCaptionAppearance)
			{
				this.captionAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.CaptionAppearance);
			}
		}
		#endregion // CaptionAppearance Properties

		#region HorizontalCaptionGrabHandleAppearance

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> used to draw horizontal caption grab bar.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_HorizontalCaptionGrabHandleAppearance"), LocalizedCategory("LC_Appearance") ]
		public AppearanceBase HorizontalCaptionGrabHandleAppearance
		{
			get
			{
				// The horizontal grab-handle holder is also created lazily; the null check is
				// written with the constant first, with the same meaning.
				if ( null == this.horizontalCaptionGrabHandleAppearanceHolder )
				{
					this.horizontalCaptionGrabHandleAppearanceHolder = new AppearanceHolder();
					this.horizontalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager!=null)
					this.horizontalCaptionGrabHandleAppearanceHolder.Collection = this.manager.Appearances;

				return this.horizontalCaptionGrabHandleAppearanceHolder.Appearance;
			}
			set
			{
				// Assigning raises PropertyIds.HorizontalCaptionGrabHandleAppearance only when the
				// value is first stored or changes.
				if ( this.horizontalCaptionGrabHandleAppearanceHolder == null || !this.horizontalCaptionGrabHandleAppearanceHolder.HasAppearance || value != this.horizontalCaptionGrabHandleAppearanceHolder.Appearance )
				{
					if (this.horizontalCaptionGrabHandleAppearanceHolder == null)
					{
						this.horizontalCaptionGrabHandleAppearanceHolder = new AppearanceHolder();
						this.horizontalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null) 
						this.horizontalCaptionGrabHandleAppearanceHolder.Collection = this.manager.Appearances;

					this.horizontalCaptionGrabHandleAppearanceHolder.Appearance = value;
					// The vertical grab handle has its own id, so listeners can tell the two
					// orientations apart.
					this.NotifyPropChange( PropertyIds.HorizontalCaptionGrabHandleAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasHorizontalCaptionGrabHandleAppearance
		{
			get
			{
				if ( this.horizontalCaptionGrabHandleAppearanceHolder != null )
					return this.horizontalCaptionGrabHandleAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeHorizontalCaptionGrabHandleAppearance()
		{
			// Gates both the per-property serialization in GetObjectData and the overall
			// ShouldSerialize result.
			return this.HasHorizontalCaptionGrabHandleAppearance ? this.horizontalCaptionGrabHandleAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the HorizontalCaptionGrabHandleAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHorizontalCaptionGrabHandleAppearance()
		{
			// Leaves the holder subscribed; only its content is reset.
			if (this.HasHorizontalCaptionGrabHandleAppearance)
			{
				this.horizontalCaptionGrabHandleAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.HorizontalCaptionGrabHandleAppearance);
			}
		}
		#endregion // HorizontalCaptionGrabHandleAppearance

		#region HotTrackingCaptionAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the caption area of the pane is under the mouse.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_HotTrackingCaptionAppearance"), LocalizedCategory("LC_Appearance") ]
		public AppearanceBase HotTrackingCaptionAppearance
		{
			get
			{
				// Hot-tracked caption holder: same creation, subscription and collection
				// attachment on read.
				if ( this.hotTrackingCaptionAppearanceHolder == null )
				{
					this.hotTrackingCaptionAppearanceHolder = new AppearanceHolder();
					this.hotTrackingCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager!=null)
					this.hotTrackingCaptionAppearanceHolder.Collection = this.manager.Appearances;

				return this.hotTrackingCaptionAppearanceHolder.Appearance;
			}
			set
			{
				// Equal re-assignment is ignored; otherwise the holder takes the value and
				// PropertyIds.HotTrackingCaptionAppearance is raised.
				if ( this.hotTrackingCaptionAppearanceHolder == null || !this.hotTrackingCaptionAppearanceHolder.HasAppearance || value != this.hotTrackingCaptionAppearanceHolder.Appearance )
				{
					if (this.hotTrackingCaptionAppearanceHolder == null)
					{
						this.hotTrackingCaptionAppearanceHolder = new AppearanceHolder();
						this.hotTrackingCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null) 
						this.hotTrackingCaptionAppearanceHolder.Collection = this.manager.Appearances;

					this.hotTrackingCaptionAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.HotTrackingCaptionAppearance );
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasHotTrackingCaptionAppearance
		{
			get
			{
				if ( this.hotTrackingCaptionAppearanceHolder != null )
					return this.hotTrackingCaptionAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeHotTrackingCaptionAppearance()
		{
			// The hot-tracked caption slot is serialized only if its holder exists, has an
			// appearance and reports content.
			return this.HasHotTrackingCaptionAppearance ? this.hotTrackingCaptionAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the HotTrackingCaptionAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHotTrackingCaptionAppearance()
		{
			// Raises a notification only when there was an appearance to clear.
			if (this.HasHotTrackingCaptionAppearance)
			{
				this.hotTrackingCaptionAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.HotTrackingCaptionAppearance);
			}
		}

		#endregion // HotTrackingCaptionAppearance Properties

		#region HotTrackingTabAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the tab area of the pane is under the mouse.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_HotTrackingTabAppearance"), LocalizedCategory("LC_Appearance")]
		public AppearanceBase HotTrackingTabAppearance
		{
			get
			{
				// The hot-tracked tab holder, like every other slot, is created and subscribed on
				// the first read.
				if (this.hotTrackingTabAppearanceHolder == null)
				{
					this.hotTrackingTabAppearanceHolder = new AppearanceHolder();
					this.hotTrackingTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager != null)
					this.hotTrackingTabAppearanceHolder.Collection = this.manager.Appearances;

				return this.hotTrackingTabAppearanceHolder.Appearance;
			}
			set
			{
				// First or changed assignments notify with PropertyIds.HotTrackingTabAppearance.
				if (this.hotTrackingTabAppearanceHolder == null || !this.hotTrackingTabAppearanceHolder.HasAppearance || value != this.hotTrackingTabAppearanceHolder.Appearance)
				{
					if (this.hotTrackingTabAppearanceHolder == null)
					{
						this.hotTrackingTabAppearanceHolder = new AppearanceHolder();
						this.hotTrackingTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager != null)
						this.hotTrackingTabAppearanceHolder.Collection = this.manager.Appearances;

					this.hotTrackingTabAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.HotTrackingTabAppearance);
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasHotTrackingTabAppearance
		{
			get
			{
				if (this.hotTrackingTabAppearanceHolder != null)
					return this.hotTrackingTabAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeHotTrackingTabAppearance()
		{
			// Same gate as the other slots, applied to the hot-tracked tab holder.
			return this.HasHotTrackingTabAppearance ? this.hotTrackingTabAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the HotTrackingTabAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHotTrackingTabAppearance()
		{
			// Reset also calls this method, so the hot-tracked tab slot is cleared together with
			// the rest.
			if (this.HasHotTrackingTabAppearance)
			{
				this.hotTrackingTabAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.HotTrackingTabAppearance);
			}
		}

		#endregion // HotTrackingTabAppearance Properties

		#region PaneAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that all panes use by default.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_PaneAppearance"), LocalizedCategory("LC_Appearance") ]
		public AppearanceBase PaneAppearance
		{
			get
			{
				// PaneAppearance has its own holder, separate from the general Appearance slot,
				// although both are created the same way.
				if ( this.paneAppearanceHolder == null )
				{
					this.paneAppearanceHolder = new AppearanceHolder();
					this.paneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager!=null)
					this.paneAppearanceHolder.Collection = this.manager.Appearances;

				return this.paneAppearanceHolder.Appearance;
			}
			set
			{
				// Storing a new pane appearance raises PropertyIds.PaneAppearance once the holder
				// has taken the value.
				if ( this.paneAppearanceHolder == null || !this.paneAppearanceHolder.HasAppearance || value != this.paneAppearanceHolder.Appearance )
				{
					if ( this.paneAppearanceHolder == null )
					{
						this.paneAppearanceHolder = new AppearanceHolder();
						this.paneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null)
						this.paneAppearanceHolder.Collection = this.manager.Appearances;

					this.paneAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.PaneAppearance );
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasPaneAppearance
		{
			get
			{
				if ( this.paneAppearanceHolder != null )
					return this.paneAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializePaneAppearance()
		{
			// The pane appearance slot is serialized only if its holder exists, has an appearance
			// and reports content.
			return this.HasPaneAppearance ? this.paneAppearanceHolder.ShouldSerialize() : false;
		}

		
		/// <summary>
		/// Resets the PaneAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPaneAppearance()
		{
			// Reset of an empty pane slot is a no-op with no notification.
			if (this.HasPaneAppearance)
			{
				this.paneAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.PaneAppearance);
			}
		}
		#endregion // PaneAppearance Properties

		#region TabAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the tab area of the pane.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_TabAppearance"), LocalizedCategory("LC_Appearance") ]
		public AppearanceBase TabAppearance
		{
			get
			{
				// The tab holder is created on first read and tied to the manager's collection
				// when a manager is known.
				if ( this.tabAppearanceHolder == null )
				{
					this.tabAppearanceHolder = new AppearanceHolder();
					this.tabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager!=null)
					this.tabAppearanceHolder.Collection = this.manager.Appearances;

				return this.tabAppearanceHolder.Appearance;
			}
			set
			{
				// Same three-way condition: no holder, empty holder, or a value that compares
				// unequal.
				if ( this.tabAppearanceHolder == null || !this.tabAppearanceHolder.HasAppearance || value !=this.tabAppearanceHolder.Appearance )
				{
					if ( this.tabAppearanceHolder == null )
					{
						this.tabAppearanceHolder = new AppearanceHolder();
						this.tabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null)
						this.tabAppearanceHolder.Collection = this.manager.Appearances;

					this.tabAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.TabAppearance );
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasTabAppearance
		{
			get
			{
				if ( this.tabAppearanceHolder != null )
					return this.tabAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeTabAppearance()
		{
			// Only holders with content to serialize are counted by ShouldSerialize and written by
			// GetObjectData.
			return this.HasTabAppearance ? this.tabAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the TabAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTabAppearance()
		{
			// Clearing the tab slot notifies with PropertyIds.TabAppearance only when it held an
			// appearance.
			if (this.HasTabAppearance)
			{
				this.tabAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.TabAppearance);
			}
		}
		#endregion // TabAppearance Properties
		#region ActiveSlidingGroupAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the sliding pane.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_ActiveSlidingGroupAppearance"), LocalizedCategory("LC_Appearance") ]
		public AppearanceBase ActiveSlidingGroupAppearance
		{
			get
			{
				// The active sliding group holder follows the lazy pattern of the other slots.
				if ( this.activeSlidingGroupAppearanceHolder == null )
				{
					this.activeSlidingGroupAppearanceHolder = new AppearanceHolder();
					this.activeSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager!=null)
					this.activeSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

				return this.activeSlidingGroupAppearanceHolder.Appearance;
			}
			set
			{
				// Assignments that change the value raise
				// PropertyIds.ActiveSlidingGroupAppearance.
				if ( this.activeSlidingGroupAppearanceHolder == null || !this.activeSlidingGroupAppearanceHolder.HasAppearance || value != this.activeSlidingGroupAppearanceHolder.Appearance )
				{
					if ( this.activeSlidingGroupAppearanceHolder == null )
					{
						this.activeSlidingGroupAppearanceHolder = new AppearanceHolder();
						this.activeSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null)
						this.activeSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

					this.activeSlidingGroupAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.ActiveSlidingGroupAppearance );
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasActiveSlidingGroupAppearance
		{
			get
			{
				if ( this.activeSlidingGroupAppearanceHolder != null )
					return this.activeSlidingGroupAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeActiveSlidingGroupAppearance()
		{
			// GetObjectData writes this holder inside the scalar block, still guarded by this
			// check.
			return this.HasActiveSlidingGroupAppearance ? this.activeSlidingGroupAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the ActiveSlidingGroupAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveSlidingGroupAppearance()
		{
			if (this.HasActiveSlidingGroupAppearance)
			{
				this.activeSlidingGroupAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.ActiveSlidingGroupAppearance);
			}
		}
		#endregion // ActiveSlidingGroupAppearance Properties
		#region HotTrackingSlidingGroupAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the sliding pane area of the pane is under the mouse.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_HotTrackingSlidingGroupAppearance"), LocalizedCategory("LC_Appearance") ]
		public AppearanceBase HotTrackingSlidingGroupAppearance
		{
			get
			{
				// The hot-tracked sliding group holder is created and subscribed on its first
				// read.
				if ( this.hotTrackingSlidingGroupAppearanceHolder == null )
				{
					this.hotTrackingSlidingGroupAppearanceHolder = new AppearanceHolder();
					this.hotTrackingSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager!=null)
					this.hotTrackingSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

				return this.hotTrackingSlidingGroupAppearanceHolder.Appearance;
			}
			set
			{
				// Ignored only when the holder already has an appearance that compares equal to
				// value.
				if ( this.hotTrackingSlidingGroupAppearanceHolder == null || !this.hotTrackingSlidingGroupAppearanceHolder.HasAppearance || value != this.hotTrackingSlidingGroupAppearanceHolder.Appearance )
				{
					if ( this.hotTrackingSlidingGroupAppearanceHolder == null )
					{
						this.hotTrackingSlidingGroupAppearanceHolder = new AppearanceHolder();
						this.hotTrackingSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null) 
						this.hotTrackingSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

					this.hotTrackingSlidingGroupAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.HotTrackingSlidingGroupAppearance );
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasHotTrackingSlidingGroupAppearance
		{
			get
			{
				if ( this.hotTrackingSlidingGroupAppearanceHolder != null )
					return this.hotTrackingSlidingGroupAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeHotTrackingSlidingGroupAppearance()
		{
			// False for a missing or empty holder, otherwise the holder's own answer.
			return this.HasHotTrackingSlidingGroupAppearance ? this.hotTrackingSlidingGroupAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the HotTrackingSlidingGroupAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHotTrackingSlidingGroupAppearance()
		{
			if (this.HasHotTrackingSlidingGroupAppearance)
			{
				this.hotTrackingSlidingGroupAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.HotTrackingSlidingGroupAppearance);
			}
		}
		#endregion // HotTrackingSlidingGroupAppearance Properties
		#region SlidingGroupAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the sliding pane.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_SlidingGroupAppearance"), LocalizedCategory("LC_Appearance") ]
		public AppearanceBase SlidingGroupAppearance
		{
			get
			{
				// The plain sliding group holder is created on its first read like the others.
				if ( this.slidingGroupAppearanceHolder == null )
				{
					this.slidingGroupAppearanceHolder = new AppearanceHolder();
					this.slidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager!=null)
					this.slidingGroupAppearanceHolder.Collection = this.manager.Appearances;

				return this.slidingGroupAppearanceHolder.Appearance;
			}
			set
			{
				// A first or changed value is stored in the holder and then notified with
				// PropertyIds.SlidingGroupAppearance.
				if ( this.slidingGroupAppearanceHolder == null || !this.slidingGroupAppearanceHolder.HasAppearance || value != this.slidingGroupAppearanceHolder.Appearance )
				{
					if ( this.slidingGroupAppearanceHolder == null )
					{
						this.slidingGroupAppearanceHolder = new AppearanceHolder();
						this.slidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null)
						this.slidingGroupAppearanceHolder.Collection = this.manager.Appearances;

					this.slidingGroupAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.SlidingGroupAppearance );
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasSlidingGroupAppearance
		{
			get
			{
				if ( this.slidingGroupAppearanceHolder != null )
					return this.slidingGroupAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeSlidingGroupAppearance()
		{
			// The sliding group slot is written only when its holder has content to serialize.
			return this.HasSlidingGroupAppearance ? this.slidingGroupAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the SlidingGroupAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSlidingGroupAppearance()
		{
			if (this.HasSlidingGroupAppearance)
			{
				this.slidingGroupAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.SlidingGroupAppearance);
			}
		}

		#endregion // SlidingGroupAppearance Properties

		#region SelectedTabAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the tab appearance for the selected pane.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_SelectedTabAppearance"), LocalizedCategory("LC_Appearance")]
		public AppearanceBase SelectedTabAppearance
		{
			get
			{
				// The selected tab holder was added in the same pattern; it is also disposed
				// through DisposeAppearanceHolder.
				if (this.selectedTabAppearanceHolder == null)
				{
					this.selectedTabAppearanceHolder = new AppearanceHolder();
					this.selectedTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager != null)
					this.selectedTabAppearanceHolder.Collection = this.manager.Appearances;

				return this.selectedTabAppearanceHolder.Appearance;
			}
			set
			{
				// Setting a first or different appearance notifies with
				// PropertyIds.SelectedTabAppearance.
				if (this.selectedTabAppearanceHolder == null || !this.selectedTabAppearanceHolder.HasAppearance || value != this.selectedTabAppearanceHolder.Appearance)
				{
					if (this.selectedTabAppearanceHolder == null)
					{
						this.selectedTabAppearanceHolder = new AppearanceHolder();
						this.selectedTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager != null)
						this.selectedTabAppearanceHolder.Collection = this.manager.Appearances;

					this.selectedTabAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.SelectedTabAppearance);
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSelectedTabAppearance
		{
			get
			{
				if (this.selectedTabAppearanceHolder != null)
					return this.selectedTabAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeSelectedTabAppearance()
		{
			// Counted in ShouldSerialize and written by GetObjectData under the key
			// SelectedTabAppearance.
			return this.HasSelectedTabAppearance ? this.selectedTabAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the SelectedTabAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedTabAppearance()
		{
			if (this.HasSelectedTabAppearance)
			{
				this.selectedTabAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.SelectedTabAppearance);
			}
		}
		#endregion // SelectedTabAppearance Properties

		#region SelectedSlidingGroupAppearance Properties

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object that the selected pane.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_SelectedSlidingGroupAppearance"), LocalizedCategory("LC_Appearance")]
		public AppearanceBase SelectedSlidingGroupAppearance
		{
			get
			{
				// The selected sliding group holder is created and subscribed on first read.
				if (this.selectedSlidingGroupAppearanceHolder == null)
				{
					this.selectedSlidingGroupAppearanceHolder = new AppearanceHolder();
					this.selectedSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager != null)
					this.selectedSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

				return this.selectedSlidingGroupAppearanceHolder.Appearance;
			}
			set
			{
				// Same skip rule as the other setters; a change notifies with
				// PropertyIds.SelectedSlidingGroupAppearance.
				if (this.selectedSlidingGroupAppearanceHolder == null || !this.selectedSlidingGroupAppearanceHolder.HasAppearance || value != this.selectedSlidingGroupAppearanceHolder.Appearance)
				{
					if (this.selectedSlidingGroupAppearanceHolder == null)
					{
						this.selectedSlidingGroupAppearanceHolder = new AppearanceHolder();
						this.selectedSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager != null)
						this.selectedSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

					this.selectedSlidingGroupAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.SelectedSlidingGroupAppearance);
				}
			}
		}
		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSelectedSlidingGroupAppearance
		{
			get
			{
				if (this.selectedSlidingGroupAppearanceHolder != null)
					return this.selectedSlidingGroupAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeSelectedSlidingGroupAppearance()
		{
			// Used by GetObjectData and ShouldSerialize for the selected sliding group slot.
			return this.HasSelectedSlidingGroupAppearance ? this.selectedSlidingGroupAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the SelectedSlidingGroupAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedSlidingGroupAppearance()
		{
			if (this.HasSelectedSlidingGroupAppearance)
			{
				this.selectedSlidingGroupAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.SelectedSlidingGroupAppearance);
			}
		}

		#endregion // SelectedSlidingGroupAppearance Properties

		#region VerticalCaptionGrabHandleAppearance

		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> used to draw vertical caption grab bar.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_PaneSettings_P_VerticalCaptionGrabHandleAppearance"), LocalizedCategory("LC_Appearance") ]
		public AppearanceBase VerticalCaptionGrabHandleAppearance
		{
			get
			{
				// The vertical grab-handle holder, created on first read in the same way as the
				// horizontal one.
				if ( null == this.verticalCaptionGrabHandleAppearanceHolder )
				{
					this.verticalCaptionGrabHandleAppearanceHolder = new AppearanceHolder();
					this.verticalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.manager!=null)
					this.verticalCaptionGrabHandleAppearanceHolder.Collection = this.manager.Appearances;

				return this.verticalCaptionGrabHandleAppearanceHolder.Appearance;
			}
			set
			{
				// Changes raise PropertyIds.VerticalCaptionGrabHandleAppearance after the holder
				// stores the value.
				if ( this.verticalCaptionGrabHandleAppearanceHolder == null || !this.verticalCaptionGrabHandleAppearanceHolder.HasAppearance || value != this.verticalCaptionGrabHandleAppearanceHolder.Appearance )
				{
					if (this.verticalCaptionGrabHandleAppearanceHolder == null)
					{
						this.verticalCaptionGrabHandleAppearanceHolder = new AppearanceHolder();
						this.verticalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.manager!=null) 
						this.verticalCaptionGrabHandleAppearanceHolder.Collection = this.manager.Appearances;

					this.verticalCaptionGrabHandleAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.VerticalCaptionGrabHandleAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if the object has an appearance or not. This property is read only.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasVerticalCaptionGrabHandleAppearance
		{
			get
			{
				if ( this.verticalCaptionGrabHandleAppearanceHolder != null )
					return this.verticalCaptionGrabHandleAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the holder has an appearance and its Appearance has properties that need to be serialized.
		/// </summary>
		/// <returns>True if the appearance need to be serialized</returns>
		protected bool ShouldSerializeVerticalCaptionGrabHandleAppearance()
		{
			// Serialization of the vertical grab-handle slot depends on this holder-level check.
			return this.HasVerticalCaptionGrabHandleAppearance ? this.verticalCaptionGrabHandleAppearanceHolder.ShouldSerialize() : false;
		}

		/// <summary>
		/// Resets the VerticalCaptionGrabHandleAppearance to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetVerticalCaptionGrabHandleAppearance()
		{
			if (this.HasVerticalCaptionGrabHandleAppearance)
			{
				this.verticalCaptionGrabHandleAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.VerticalCaptionGrabHandleAppearance);
			}
		}
		#endregion // VerticalCaptionGrabHandleAppearance

		#region AllowPin Property

		/// <summary>
		/// Determines if Pin button is enabled for the particular pane.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowPin"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowPin
		{
			get
			{
				return this.allowPin;
			}
			set
			{
				// The equality test comes first, so assigning the current value returns before
				// validation and raises no notification.
				if ( this.allowPin == value )
					return;

				// Enum.IsDefined rejects numbers that are not declared members; for example
				// (DefaultableBoolean)99 throws InvalidEnumArgumentException and the field keeps
				// its old value.
				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				// The field changes only after validation has passed, so a thrown exception leaves
				// the object unchanged.
				this.allowPin = value;

				// Raised only for real changes, with the option's own PropertyIds entry, so
				// listeners can react to AllowPin alone.
				this.NotifyPropChange( PropertyIds.AllowPin );
			}
		}
		#endregion // AllowPin Property

		#region AllowDragging Property

		/// <summary>
		/// Determines if the pane can be dragged.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowDragging"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowDragging
		{
			get
			{
				return this.allowDragging;
			}
			set
			{
				// Same sequence as AllowPin: skip if unchanged, validate, store, notify with
				// PropertyIds.AllowDragging.
				if ( this.allowDragging == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowDragging = value;

				this.NotifyPropChange( PropertyIds.AllowDragging );
			}
		}
		#endregion // AllowDragging Property

		#region AllowDockLeft Property

		/// <summary>
		/// Determines if the pane can be docked to the left of its container.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowDockLeft"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowDockLeft
		{
			get
			{
				return this.allowDockLeft;
			}
			set
			{
				// An equal value returns early; an undefined DefaultableBoolean throws before the
				// field is touched.
				if ( this.allowDockLeft == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowDockLeft = value;

				this.NotifyPropChange( PropertyIds.AllowDockLeft );
			}
		}
		#endregion // AllowDockLeft Property

		#region AllowDockTop Property

		/// <summary>
		/// Determines if the pane can be docked to the top of its container.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowDockTop"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowDockTop
		{
			get
			{
				return this.allowDockTop;
			}
			set
			{
				// Validation and notification follow the same order for the top dock flag.
				if ( this.allowDockTop == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowDockTop = value;

				this.NotifyPropChange( PropertyIds.AllowDockTop );
			}
		}
		#endregion // AllowDockTop Property

		#region AllowDockRight Property

		/// <summary>
		/// Determines if the pane can be docked to the right of its container.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowDockRight"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowDockRight
		{
			get
			{
				return this.allowDockRight;
			}
			set
			{
				// Setting the right dock flag to its current value raises nothing.
				if ( this.allowDockRight == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowDockRight = value;

				this.NotifyPropChange( PropertyIds.AllowDockRight );
			}
		}
		#endregion // AllowDockRight Property

		#region AllowDockBottom Property

		/// <summary>
		/// Determines if the pane can be docked to the bottom of its container.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowDockBottom"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowDockBottom
		{
			get
			{
				return this.allowDockBottom;
			}
			set
			{
				// The bottom dock flag uses the same early return, validation and notification
				// steps.
				if ( this.allowDockBottom == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowDockBottom = value;

				this.NotifyPropChange( PropertyIds.AllowDockBottom );
			}
		}
		#endregion // AllowDockBottom Property

		#region AllowClose Property

		/// <summary>
		/// Determines if the pane can be closed.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowClose"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowClose
		{
			get
			{
				return this.allowClose;
			}
			set
			{
				// AllowClose is checked and stored in the same way; Reset drives it back to
				// Default through this setter.
				if ( this.allowClose == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowClose = value;

				this.NotifyPropChange( PropertyIds.AllowClose );
			}
		}
		#endregion // AllowClose Property

		#region AllowFloating Property

		/// <summary>
		/// Determines if the pane can be floated inside a window outside of the container.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowFloating"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowFloating
		{
			get
			{
				return this.allowFloating;
			}
			set
			{
				// Floating permission follows the shared DefaultableBoolean setter pattern.
				if ( this.allowFloating == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowFloating = value;

				this.NotifyPropChange( PropertyIds.AllowFloating );
			}
		}
		#endregion // AllowFloating Property

		#region AllowMaximize Property

		/// <summary>
		/// Determines if the Maximize button is enabled for the particular pane.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowMaximize"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowMaximize
		{
			get
			{
				return this.allowMaximize;
			}
			set
			{
				// An unchanged value returns early; otherwise the value is validated and
				// PropertyIds.AllowMaximize is raised.
				if ( this.allowMaximize == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowMaximize = value;

				this.NotifyPropChange( PropertyIds.AllowMaximize );
			}
		}
		#endregion // AllowMaximize Property

		#region AllowMinimize Property

		/// <summary>
		/// Determines if the Minimize button is enabled for the particular pane.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowMinimize"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowMinimize
		{
			get
			{
				return this.allowMinimize;
			}
			set
			{
				// Minimize permission follows the same steps as the other flags.
				if ( this.allowMinimize == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowMinimize = value;

				this.NotifyPropChange( PropertyIds.AllowMinimize );
			}
		}
		#endregion // AllowMinimize Property

		#region AllowResize Property

		/// <summary>
		/// Determines if the pane can be resized using the mouse.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_AllowResize"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default) ]
		public DefaultableBoolean AllowResize
		{
			get
			{
				return this.allowResize;
			}
			set
			{
				// Resize permission: early return, Enum.IsDefined check, store, notify.
				if ( this.allowResize == value )
					return;

				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));


				this.allowResize = value;

				this.NotifyPropChange( PropertyIds.AllowResize );
			}
		}
		#endregion // AllowResize Property

		#region CanDisplayAsMdiChild Property

		/// <summary>
		/// Determines if the pane can be displayed as an mdi child.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_CanDisplayAsMdiChild"), LocalizedCategory("LC_Behavior"), DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean CanDisplayAsMdiChild
		{
			get
			{
				return this.canDisplayAsMdiChild;
			}
			set
			{
				// CanDisplayAsMdiChild uses the same early return on an equal value.
				if ( this.canDisplayAsMdiChild == value )
					return;

				// Undefined values throw InvalidEnumArgumentException before any state changes.
				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));

				this.canDisplayAsMdiChild = value;

				this.NotifyPropChange( PropertyIds.CanDisplayAsMdiChild );
			}
		}

		#endregion // CanDisplayAsMdiChild Property

		#region AllowDockAsTab Property

		/// <summary>
		/// Determines if the control can be docked as a tab in a tabgroup.
		/// </summary>
		[LocalizedDescription("LD_PaneSettings_P_AllowDockAsTab")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean AllowDockAsTab
		{
			get
			{
				return this.allowDockAsTab;
			}
			set
			{
				// InitializeFrom assigns AllowDockAsTab through this setter, so that copy can
				// raise a notification.
				if (this.allowDockAsTab == value)
					return;

				// Same Enum.IsDefined guard as the other flags, written here with the short
				// exception type name.
				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));

				this.allowDockAsTab = value;

				this.NotifyPropChange(PropertyIds.AllowDockAsTab);
			}
		}

		#endregion // AllowDockAsTab Property

		#region ForceSerialization Property

		/// <summary>
		/// Internal property used to force serialization of a subobject holder. This is used for sub objects
		/// that derive from PropertyChangeNotifier and have Dispose methods. 
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(false) ]
		public bool ForceSerialization
		{
			get 
			{
				// The value can be true only in design mode, only when a manager is set, and only
				// for the manager's DefaultPaneSettings object; any other case falls through to
				// false.
				if ( null != this.manager && this.manager.IsDesignMode && this == this.manager.DefaultPaneSettings )
				{
					// The manager's inheritance attribute tells whether the component comes from a
					// base form or control.
					InheritanceAttribute inheritanceAttribute = 
						Win.Utilities.GetInheritanceAttribute( this.manager );

					// For example, an inherited manager whose default settings are all at their
					// defaults returns true; once any option such as AllowClose is set,
					// ShouldSerialize is true and this returns false.
					if ( null != inheritanceAttribute 
						&& inheritanceAttribute.InheritanceLevel == InheritanceLevel.Inherited )
					{
						// Returns true exactly when ShouldSerialize would otherwise report nothing
						// to write.
						return !this.ShouldSerialize();
					}
				}
				
				// Reached outside design mode, without a manager, for any other settings object,
				// or when the manager is not inherited.
				return false;
			}
			// The setter accepts and discards any value, so code that assigns this property has no
			// effect on the object.
			set{ }
		}
		#endregion // ForceSerialization Property
		
		#region ShowCaption
		/// <summary>
		/// Determines if the caption should be displayed
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_ShowCaption"), LocalizedCategory("LC_Appearance"), DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean ShowCaption
		{
			get
			{
				return this.showCaption;
			}
			set
			{
				// An unchanged caption setting returns early without notification.
				if (this.showCaption == value)
					return;

				// Only declared DefaultableBoolean members pass; others throw
				// InvalidEnumArgumentException.
				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean)); 

				this.showCaption = value;
				this.NotifyPropChange(PropertyIds.ShowCaption);
			}
		}
		#endregion //ShowCaption

		#region BorderStylePane Property
		/// <summary>
		/// Determines the border style of the Pane.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_BorderStylePane"), LocalizedCategory("LC_Appearance"), DefaultValue(UIElementBorderStyle.Default) ]
		public UIElementBorderStyle BorderStylePane
		{
			get
			{
				return this.borderStylePane;
			}
			set
			{
				// An equal value returns early, so re-assigning the same border style is silent.
				if (this.borderStylePane == value)
					return;
				
				// Border style values are checked against UIElementBorderStyle before being
				// stored.
				if ( !Enum.IsDefined( typeof(UIElementBorderStyle), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(UIElementBorderStyle)); 


				this.borderStylePane = value;

				this.NotifyPropChange(PropertyIds.BorderStylePane);
			}
		}
		#endregion // BorderStylePane Property

		#region BorderStyleCaption Property
		/// <summary>
		/// Determines the border style of the Pane caption.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_BorderStyleCaption"), LocalizedCategory("LC_Appearance"), DefaultValue(UIElementBorderStyle.Default) ]
		public UIElementBorderStyle BorderStyleCaption
		{
			get
			{
				return this.borderStyleCaption;
			}
			set
			{
				// Same equality test and validation for the caption border as for the pane border.
				if (this.borderStyleCaption == value)
					return;

				if ( !Enum.IsDefined( typeof(UIElementBorderStyle), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(UIElementBorderStyle)); 


				this.borderStyleCaption = value;

				this.NotifyPropChange(PropertyIds.BorderStyleCaption);
			}
		}
		#endregion // BorderStyleCaption Property

		#region PaddingLeft
		/// <summary>
		/// Determines the number of pixels for the left padding of the child elements.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_PaddingLeft"), LocalizedCategory("LC_Appearance"), DefaultValue( PaddingDefault ) ]
		public int PaddingLeft
		{
			get
			{
				return this.paddingLeft;
			}
			set
			{
				// Returning early on an equal value also skips the range check.
				if (this.paddingLeft == value)
					return;

				// Any value below -1 throws ArgumentOutOfRangeException carrying a resource string
				// formatted with the minimum, so -2 fails while -1 (unset) and 0 both pass.
				if (value < PaddingMinimum)
					throw new System.ArgumentOutOfRangeException(string.Format(Shared.ResourceStrings.GetString("LE_V2_Exception_38"), PaddingMinimum));

				// The new value is stored and notified only after the range check passes.
				this.paddingLeft = value;
				this.NotifyPropChange(PropertyIds.PaddingLeft);
			}
		}
		#endregion // PaddingLeft Property

		#region PaddingRight

		/// <summary>
		/// Determines the number of pixels for the right padding of the child elements.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_PaddingRight"), LocalizedCategory("LC_Appearance"), DefaultValue( PaddingDefault ) ]
		public int PaddingRight
		{
			get
			{
				return this.paddingRight;
			}
			set
			{
				// Right padding follows the same early return and minimum check as the left side.
				if (this.paddingRight == value)
					return;
				
				// Values from -1 upward are accepted; -1 returns the side to unset and removes it
				// from serialization.
				if (value < PaddingMinimum)
					throw new System.ArgumentOutOfRangeException(string.Format(Shared.ResourceStrings.GetString("LE_V2_Exception_38"), PaddingMinimum));

				this.paddingRight = value;
				this.NotifyPropChange(PropertyIds.PaddingRight);
			}
		}

		#endregion // PaddingRight

		#region PaddingTop
		/// <summary>
		/// Determines the number of pixels for the top padding of the child elements.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_PaddingTop"), LocalizedCategory("LC_Appearance"), DefaultValue( PaddingDefault ) ]
		public int PaddingTop
		{
			get
			{
				return this.paddingTop;
			}
			set
			{
				// Top padding uses the same range rule with PaddingMinimum = -1.
				if (this.paddingTop == value)
					return;
				
				if (value < PaddingMinimum)
					throw new System.ArgumentOutOfRangeException(string.Format(Shared.ResourceStrings.GetString("LE_V2_Exception_38"), PaddingMinimum));

				this.paddingTop = value;
				this.NotifyPropChange(PropertyIds.PaddingTop);
			}
		}
		#endregion // PaddingTop Property

		#region PaddingBottom

		/// <summary>
		/// Determines the number of pixels for the bottom padding of the child elements.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_PaddingBottom"), LocalizedCategory("LC_Appearance"), DefaultValue( PaddingDefault ) ]
		public int PaddingBottom
		{
			get
			{
				return this.paddingBottom;
			}
			set
			{
				// Bottom padding uses the same rule; Reset assigns -1 through this setter.
				if (this.paddingBottom == value)
					return;

				if (value < PaddingMinimum)
					throw new System.ArgumentOutOfRangeException(string.Format(Shared.ResourceStrings.GetString("LE_V2_Exception_38"), PaddingMinimum));

				this.paddingBottom = value;
				this.NotifyPropChange(PropertyIds.PaddingBottom);
			}
		}

		#endregion // PaddingBottom
		
		#region TabWidth
		/// <summary>
		/// Determines the number of pixels for the width of each tab.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_TabWidth"), LocalizedCategory("LC_Appearance"), DefaultValue(TabWidthDefault) ]
		public int TabWidth
		{
			get
			{
				return this.tabWidth;
			}
			set
			{
				// An equal width returns before the range check.
				if (this.tabWidth == value)
					return;

				// Widths below -1 throw; -1 means unset and 0 or more is stored and serialized.
				if (value < TabWidthMinimum)
					throw new System.ArgumentOutOfRangeException(string.Format(Shared.ResourceStrings.GetString("LE_V2_Exception_38"), TabWidthMinimum));

				this.tabWidth = value;
				this.NotifyPropChange(PropertyIds.TabWidth);
			}
		}
		#endregion // TabWidth

		#region DoubleClickAction Property

		/// <summary>
		/// Determines the action performed when the mouse double-clicks on the pane.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_DoubleClickAction"), LocalizedCategory("LC_Behavior"), DefaultValue(PaneDoubleClickAction.Default) ]
		public PaneDoubleClickAction DoubleClickAction
		{
			get
			{
				return this.doubleClickAction;
			}
			set
			{
				// An unchanged action returns early without notification.
				if (this.doubleClickAction == value)
					return;

				// Only declared PaneDoubleClickAction members are accepted.
				if (!Enum.IsDefined(typeof(PaneDoubleClickAction), value))
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(PaneDoubleClickAction));

				this.doubleClickAction = value;

				this.NotifyPropChange(PropertyIds.DoubleClickAction);
			}
		}
		#endregion // DoubleClickAction Property

		#region GrabHandleStyle

		/// <summary>
		/// Determines how the grab handle is drawn on the caption.
		/// </summary>
		[ LocalizedDescription("LD_PaneSettings_P_GrabHandleStyle"), LocalizedCategory("LC_Behavior"), DefaultValue(CaptionGrabHandleStyle.Default) ]
		public CaptionGrabHandleStyle GrabHandleStyle
		{
			get
			{
				return this.grabHandleStyle;
			}
			set
			{
				// An equal grab handle style returns early.
				if ( this.grabHandleStyle == value )
					return;
				
				// Undefined CaptionGrabHandleStyle values throw before the field changes.
				if ( !Enum.IsDefined( typeof(CaptionGrabHandleStyle), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(CaptionGrabHandleStyle)); 

				this.grabHandleStyle = value;

				this.NotifyPropChange(PropertyIds.GrabHandleStyle);
			}
		}

		#endregion // GrabHandleStyle

		#region ShouldSerialize / Reset methods

		/// <summary>
		/// Returns true if any of the sub objects have changed and need to be serialized.
		/// </summary>
		/// <returns>True if the any sub objects have changed and need to be serialized.</returns>
		public bool ShouldSerialize()
		{
			// The conditions short-circuit left to right: the tag first, then every scalar against
			// its sentinel, then each appearance holder's own check. One non-default value, such
			// as PaddingTop = 0, is enough to return true. ForceSerialization negates this result
			// for inherited default settings.
			if (this.ShouldSerializeTag() ||
				this.allowClose != DefaultableBoolean.Default ||
				this.allowDockBottom != DefaultableBoolean.Default ||
				this.allowDockLeft != DefaultableBoolean.Default ||
				this.allowDockRight != DefaultableBoolean.Default ||
				this.allowDockTop != DefaultableBoolean.Default ||
				this.allowDragging != DefaultableBoolean.Default ||
				this.allowFloating != DefaultableBoolean.Default ||
				this.allowMaximize != DefaultableBoolean.Default ||
				this.allowMinimize != DefaultableBoolean.Default ||
				this.allowResize != DefaultableBoolean.Default ||
				this.allowPin != DefaultableBoolean.Default ||
				this.borderStyleCaption != UIElementBorderStyle.Default ||
				this.borderStylePane != UIElementBorderStyle.Default ||
				this.paddingBottom != PaddingDefault ||
				this.paddingLeft != PaddingDefault ||
				this.paddingRight != PaddingDefault ||
				this.paddingTop != PaddingDefault ||
				this.tabWidth != TabWidthDefault ||
				this.showCaption != DefaultableBoolean.Default ||
				this.DoubleClickAction != PaneDoubleClickAction.Default ||
				this.CanDisplayAsMdiChild != DefaultableBoolean.Default ||
				this.AllowDockAsTab != DefaultableBoolean.Default ||
				this.GrabHandleStyle != CaptionGrabHandleStyle.Default ||
				this.ShouldSerializeActiveCaptionAppearance() ||
				this.ShouldSerializeActivePaneAppearance() ||
				this.ShouldSerializeActiveTabAppearance() ||
				this.ShouldSerializeCaptionAppearance() ||
				this.ShouldSerializeHotTrackingCaptionAppearance() ||
				this.ShouldSerializeHotTrackingTabAppearance() ||
				this.ShouldSerializePaneAppearance() ||
				this.ShouldSerializeTabAppearance() ||
				this.ShouldSerializeActiveSlidingGroupAppearance() ||
				this.ShouldSerializeHotTrackingSlidingGroupAppearance() ||
				this.ShouldSerializeSlidingGroupAppearance() ||
				this.ShouldSerializeSelectedSlidingGroupAppearance() || 
				this.ShouldSerializeSelectedTabAppearance() ||
				ShouldSerializeHorizontalCaptionGrabHandleAppearance( ) ||
				ShouldSerializeVerticalCaptionGrabHandleAppearance( ))
			{
				// Any single non-default setting or serializable holder makes the whole object
				// worth serializing.
				return true;
			}

			// The general Appearance holder is tested separately, last, and decides the result
			// only when nothing else qualified.
			return this.ShouldSerializeAppearance();
		}

		/// <summary>
		/// Resets all the sub objects.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void Reset()
		{
			// Holders are reset first. Each Reset… method notifies only if its holder had an
			// appearance, so a fresh object raises no notifications from this part.
			this.ResetAppearance();
			this.ResetActiveCaptionAppearance();
			this.ResetActivePaneAppearance();
			this.ResetActiveTabAppearance();
			this.ResetCaptionAppearance();
			this.ResetHotTrackingCaptionAppearance();
			this.ResetHotTrackingTabAppearance();
			this.ResetPaneAppearance();
			this.ResetTabAppearance();
			this.ResetActiveSlidingGroupAppearance();
			this.ResetHotTrackingSlidingGroupAppearance();
			this.ResetSlidingGroupAppearance();
			// The base tag is cleared between the appearance resets and the scalar resets.
			this.ResetTag();

			// The grab-handle holders are reset here; the two selected holders follow after the
			// scalars.
			this.ResetHorizontalCaptionGrabHandleAppearance( );
			this.ResetVerticalCaptionGrabHandleAppearance( );

			// Scalars are assigned through their setters, so each one that actually changes raises
			// its own notification and one already at Default raises none.
			this.AllowClose = DefaultableBoolean.Default;
			this.AllowDockBottom = DefaultableBoolean.Default;
			this.AllowDockLeft = DefaultableBoolean.Default;
			this.AllowDockRight = DefaultableBoolean.Default;
			this.AllowDockTop = DefaultableBoolean.Default;
			this.AllowDragging = DefaultableBoolean.Default;
			this.AllowFloating = DefaultableBoolean.Default;
			this.AllowMaximize = DefaultableBoolean.Default;
			this.AllowMinimize = DefaultableBoolean.Default;
			this.AllowPin = DefaultableBoolean.Default;
			this.AllowResize = DefaultableBoolean.Default;
			this.ShowCaption = DefaultableBoolean.Default;
			this.AllowDockAsTab = DefaultableBoolean.Default;
			this.CanDisplayAsMdiChild = DefaultableBoolean.Default;
			this.BorderStyleCaption = UIElementBorderStyle.Default;
			this.BorderStylePane = UIElementBorderStyle.Default;
			this.PaddingBottom = PaddingDefault;
			this.PaddingTop = PaddingDefault;
			this.PaddingLeft = PaddingDefault;
			this.PaddingRight = PaddingDefault;
			// Using the -1 sentinel passes the TabWidthMinimum check and marks the width as unset.
			this.TabWidth = TabWidthDefault;
			this.DoubleClickAction = PaneDoubleClickAction.Default;
			this.GrabHandleStyle = CaptionGrabHandleStyle.Default;

			// Selected tab and selected sliding group holders are reset last; the order does not
			// affect the final state.
			this.ResetSelectedSlidingGroupAppearance();
			this.ResetSelectedTabAppearance();
		}
		#endregion // ShouldSerialize / Reset methods

		#region Internal Methods

		internal void InitControl(UltraDockManager manager)
		{
			// Passing the manager that is already set does nothing.
			if (manager == this.manager)
				return;
			
			// Only the reference is stored; holders pick up the new manager's Appearances
			// collection the next time their property is read or set.
			this.manager = manager;
		}

		/// <summary>
		/// Copies the contents of one instance into another
		/// </summary>
		/// <param name="source">Source object</param>
		protected internal void InitializeFrom(PaneSettings source)
		{
			// The target is reset first, so settings that the source leaves at default do not
			// survive from earlier, and notifications may fire for values that change.
			// InitializeFrom(null) therefore acts exactly like Reset.
			this.Reset();

			// With no source there is nothing more to copy after the reset.
			if ( source == null )
				return;
			
			// Appearance Sub Object
			//
			if (source.HasAppearance)
			{
				// Reading the property creates and subscribes the holder if it is missing, so the
				// next line can call InitializeFrom on it without a null check.
				AppearanceBase initVal = this.Appearance;
				// Copying goes holder to holder, so the source's holder content is given to this
				// object's existing holder rather than sharing the holder object.
				this.appearanceHolder.InitializeFrom(source.appearanceHolder);
			}
			else if (this.HasAppearance)
				this.appearanceHolder.Reset();

			// ActiveCaptionAppearance Sub Object
			//
			if (source.HasActiveCaptionAppearance)
			{
				// Each slot repeats the same steps: force this holder into existence through the
				// getter, then copy from the source holder.
				AppearanceBase initVal = this.ActiveCaptionAppearance;
				this.activeCaptionAppearanceHolder.InitializeFrom(source.activeCaptionAppearanceHolder);
			}
			else if (this.HasActiveCaptionAppearance)
				this.activeCaptionAppearanceHolder.Reset();

			// ActivePaneAppearance Sub Object
			//
			if (source.HasActivePaneAppearance)
			{
				AppearanceBase initVal = this.ActivePaneAppearance;
				this.activePaneAppearanceHolder.InitializeFrom(source.activePaneAppearanceHolder);
			}
			else if (this.HasActivePaneAppearance)
				this.activePaneAppearanceHolder.Reset();

			// ActiveSlidingGroupAppearance Sub Object
			//
			if (source.HasActiveSlidingGroupAppearance)
			{
				// Sliding group slots are copied in the same way, which covers active,
				// hot-tracked, normal and selected holders.
				AppearanceBase initVal = this.ActiveSlidingGroupAppearance;
				this.activeSlidingGroupAppearanceHolder.InitializeFrom(source.activeSlidingGroupAppearanceHolder);
			}
			else if (this.HasActiveSlidingGroupAppearance)
				this.activeSlidingGroupAppearanceHolder.Reset();

			// ActiveTabAppearance Sub Object
			//
			if (source.HasActiveTabAppearance)
			{
				AppearanceBase initVal = this.ActiveTabAppearance;
				this.activeTabAppearanceHolder.InitializeFrom(source.activeTabAppearanceHolder);
			}
			else if (this.HasActiveTabAppearance)
				this.activeTabAppearanceHolder.Reset();

			// CaptionAppearance Sub Object
			//
			if (source.HasCaptionAppearance)
			{
				// When the source has no caption appearance, the else branch resets this holder
				// instead of copying.
				AppearanceBase initVal = this.CaptionAppearance;
				this.captionAppearanceHolder.InitializeFrom(source.captionAppearanceHolder);
			}
			else if (this.HasCaptionAppearance)
				this.captionAppearanceHolder.Reset();

			// HotTrackingCaptionAppearance Sub Object
			//
			if (source.HasHotTrackingCaptionAppearance)
			{
				AppearanceBase initVal = this.HotTrackingCaptionAppearance;
				this.hotTrackingCaptionAppearanceHolder.InitializeFrom(source.hotTrackingCaptionAppearanceHolder);
			}
			else if (this.HasHotTrackingCaptionAppearance)
				this.hotTrackingCaptionAppearanceHolder.Reset();

			// HotTrackingSlidingGroupAppearance Sub Object
			//
			if (source.HasHotTrackingSlidingGroupAppearance)
			{
				AppearanceBase initVal = this.HotTrackingSlidingGroupAppearance;
				this.hotTrackingSlidingGroupAppearanceHolder.InitializeFrom(source.hotTrackingSlidingGroupAppearanceHolder);
			}
			else if (this.HasHotTrackingSlidingGroupAppearance)
				this.hotTrackingSlidingGroupAppearanceHolder.Reset();

			// HotTrackingTabAppearance Sub Object
			//
			if (source.HasHotTrackingTabAppearance)
			{
				AppearanceBase initVal = this.HotTrackingTabAppearance;
				this.hotTrackingTabAppearanceHolder.InitializeFrom(source.hotTrackingTabAppearanceHolder);
			}
			else if (this.HasHotTrackingTabAppearance)
				this.hotTrackingTabAppearanceHolder.Reset();

			// PaneAppearance Sub Object
			//
			if (source.HasPaneAppearance)
			{
				// The pane appearance holder is copied with the same get-then-copy steps.
				AppearanceBase initVal = this.PaneAppearance;
				this.paneAppearanceHolder.InitializeFrom(source.paneAppearanceHolder);
			}
			else if (this.HasPaneAppearance)
				this.paneAppearanceHolder.Reset();

			// SlidingGroupAppearance Sub Object
			//
			if (source.HasSlidingGroupAppearance)
			{
				AppearanceBase initVal = this.SlidingGroupAppearance;
				this.slidingGroupAppearanceHolder.InitializeFrom(source.slidingGroupAppearanceHolder);
			}
			else if (this.HasSlidingGroupAppearance)
				this.slidingGroupAppearanceHolder.Reset();

			// TabAppearance Sub Object
			//
			if (source.HasTabAppearance)
			{
				// The tab holder follows the same copy-or-reset choice.
				AppearanceBase initVal = this.TabAppearance;
				this.tabAppearanceHolder.InitializeFrom(source.tabAppearanceHolder);
			}
			else if (this.HasTabAppearance)
				this.tabAppearanceHolder.Reset();

			// SelectedSlidingGroupAppearance Sub Object
			//
			if (source.HasSelectedSlidingGroupAppearance)
			{
				AppearanceBase initVal = this.SelectedSlidingGroupAppearance;
				this.selectedSlidingGroupAppearanceHolder.InitializeFrom(source.selectedSlidingGroupAppearanceHolder);
			}
			else if (this.HasSelectedSlidingGroupAppearance)
				this.selectedSlidingGroupAppearanceHolder.Reset();

			// SelectedTabAppearance Sub Object
			//
			if (source.HasSelectedTabAppearance)
			{
				AppearanceBase initVal = this.SelectedTabAppearance;
				this.selectedTabAppearanceHolder.InitializeFrom(source.selectedTabAppearanceHolder);
			}
			else if (this.HasSelectedTabAppearance)
				this.selectedTabAppearanceHolder.Reset();

			// HorizontalCaptionGrabHandleAppearance Sub Object
			//
			if (source.HasHorizontalCaptionGrabHandleAppearance)
			{
				// Grab-handle holders are copied last among the appearances.
				AppearanceBase initVal = this.HorizontalCaptionGrabHandleAppearance;
				this.horizontalCaptionGrabHandleAppearanceHolder.InitializeFrom(source.horizontalCaptionGrabHandleAppearanceHolder);
			}
			else if (this.HasHorizontalCaptionGrabHandleAppearance)
				this.horizontalCaptionGrabHandleAppearanceHolder.Reset();

			// VerticalCaptionGrabHandleAppearance Sub Object
			//
			if (source.HasVerticalCaptionGrabHandleAppearance)
			{
				AppearanceBase initVal = this.VerticalCaptionGrabHandleAppearance;
				this.verticalCaptionGrabHandleAppearanceHolder.InitializeFrom(source.verticalCaptionGrabHandleAppearanceHolder);
			}
			else if (this.HasVerticalCaptionGrabHandleAppearance)
				this.verticalCaptionGrabHandleAppearanceHolder.Reset();

			// Element Sub Object
			this.allowClose							= source.AllowClose;
			// Scalars are copied straight into fields, bypassing validation and notification, so a
			// copied option changes silently.
			this.allowPin							= source.AllowPin;
			this.allowDragging						= source.AllowDragging;
			this.allowFloating						= source.AllowFloating;
			this.allowMaximize						= source.AllowMaximize;
			this.allowMinimize						= source.AllowMinimize;
			this.allowResize						= source.AllowResize;		
			this.allowDockBottom					= source.AllowDockBottom;	
			this.allowDockLeft						= source.AllowDockLeft;
			this.allowDockRight						= source.AllowDockRight;
			this.allowDockTop						= source.AllowDockTop;
			this.showCaption						= source.ShowCaption;
			this.borderStyleCaption					= source.BorderStyleCaption;
			this.borderStylePane					= source.BorderStylePane;
			this.paddingBottom						= source.PaddingBottom;
			this.paddingLeft						= source.PaddingLeft;
			this.paddingTop							= source.PaddingTop;
			this.paddingRight						= source.PaddingRight;
			// Padding and tab width are copied as-is, including the -1 unset value.
			this.tabWidth							= source.TabWidth;
			this.doubleClickAction					= source.DoubleClickAction;
			// These two are read from the source's fields rather than its properties; the values
			// are the same.
			this.canDisplayAsMdiChild				= source.canDisplayAsMdiChild;
			this.grabHandleStyle					= source.grabHandleStyle;
			// This one goes through the setter, so it raises PropertyIds.AllowDockAsTab when the
			// copied value differs from the Default left by Reset.
			this.AllowDockAsTab						= source.AllowDockAsTab;

			// The tag is copied only when the source has a tag to serialize; otherwise the tag
			// cleared by Reset stays cleared.
			if (source.ShouldSerializeTag())
				this.tagValue = source.Tag;
		}
		#endregion // Internal Methods

		#region OnSubObjectPropChanged
		/// <summary>
		/// Called when a sub object notifies of prop change.
		/// </summary>
		/// <param name="propChange">Object that describes all the details about the change.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// forward sub object prop changes as prop chages to control
			if ( this.HasAppearance 
				&& propChange.Source == this.appearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.Appearance, propChange);
			else if ( this.HasActiveCaptionAppearance 
				&& propChange.Source == this.activeCaptionAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.ActiveCaptionAppearance, propChange);
			else if ( this.HasActivePaneAppearance 
				&& propChange.Source == this.activePaneAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.ActivePaneAppearance, propChange);
			else if ( this.HasActiveTabAppearance 
				&& propChange.Source == this.activeTabAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.ActiveTabAppearance, propChange);
			else if ( this.HasCaptionAppearance 
				&& propChange.Source == this.captionAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.CaptionAppearance, propChange);
			else if ( this.HasHotTrackingCaptionAppearance 
				&& propChange.Source == this.hotTrackingCaptionAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.HotTrackingCaptionAppearance, propChange);
			else if (this.HasHotTrackingTabAppearance
				&& propChange.Source == this.hotTrackingTabAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.HotTrackingTabAppearance, propChange);
			else if (this.HasTabAppearance
				&& propChange.Source == this.tabAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.TabAppearance, propChange);
			else if ( this.HasPaneAppearance 
				&& propChange.Source == this.paneAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.PaneAppearance, propChange);
			else if ( this.HasActiveSlidingGroupAppearance 
				&& propChange.Source == this.activeSlidingGroupAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.ActiveSlidingGroupAppearance, propChange);
			else if ( this.HasHotTrackingSlidingGroupAppearance 
				&& propChange.Source == this.hotTrackingSlidingGroupAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.HotTrackingSlidingGroupAppearance, propChange);
			else if ( this.HasSlidingGroupAppearance 
				&& propChange.Source == this.slidingGroupAppearanceHolder.RootAppearance)
				this.NotifyPropChange(PropertyIds.SlidingGroupAppearance, propChange);
			else if ( this.HasHorizontalCaptionGrabHandleAppearance 
				&& propChange.Source == this.horizontalCaptionGrabHandleAppearanceHolder.RootAppearance )
				this.NotifyPropChange( PropertyIds.HorizontalCaptionGrabHandleAppearance, propChange );
			else if ( this.HasVerticalCaptionGrabHandleAppearance 
				&& propChange.Source == this.verticalCaptionGrabHandleAppearanceHolder.RootAppearance )
				this.NotifyPropChange( PropertyIds.VerticalCaptionGrabHandleAppearance, propChange );
			else if ( this.HasSelectedTabAppearance
				&& propChange.Source == this.selectedTabAppearanceHolder.RootAppearance )
				this.NotifyPropChange( PropertyIds.SelectedTabAppearance, propChange );
			else if ( this.HasSelectedSlidingGroupAppearance
				&& propChange.Source == this.selectedSlidingGroupAppearanceHolder.RootAppearance )
				this.NotifyPropChange( PropertyIds.SelectedSlidingGroupAppearance, propChange );

			// Runs whether or not a holder matched. Because of the else-if chain, at most one
			// PropertyIds entry is raised, for the first holder whose RootAppearance is the change
			// source, and the base class then sees every sub-object change.
			base.OnSubObjectPropChanged(propChange);
		}
		#endregion // OnSubObjectPropChanged
				
		#region Dispose

		/// <summary>
		/// Performs additional cleanup when the object is disposed
		/// </summary>
		protected override void OnDispose()
		{
			// The manager reference is dropped first, so no holder is attached to its collection
			// during the teardown that follows.
			this.manager = null;

			// Each holder is handled the same way: unsubscribe, reset, then clear the field.
			if ( null != this.activeCaptionAppearanceHolder )
			{
				// Unsubscribing before Reset means nothing the holder raises while resetting
				// reaches this object's handler.
				this.activeCaptionAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				// Resetting releases the holder's appearance content before the field reference is
				// dropped.
				this.activeCaptionAppearanceHolder.Reset();
				// Clearing the field makes later Has… checks return false and lets a later
				// property read build a new holder.
				this.activeCaptionAppearanceHolder = null;
			}

			if ( null != this.activePaneAppearanceHolder )
			{
				this.activePaneAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.activePaneAppearanceHolder.Reset();
				this.activePaneAppearanceHolder = null;
			}

			if ( null != this.activeTabAppearanceHolder )
			{
				this.activeTabAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.activeTabAppearanceHolder.Reset();
				this.activeTabAppearanceHolder = null;
			}

			if ( null != this.captionAppearanceHolder )
			{
				this.captionAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.captionAppearanceHolder.Reset();
				this.captionAppearanceHolder = null;
			}

			if ( null != this.hotTrackingCaptionAppearanceHolder )
			{
				this.hotTrackingCaptionAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.hotTrackingCaptionAppearanceHolder.Reset();
				this.hotTrackingCaptionAppearanceHolder = null;
			}

			// The hot-tracked tab holder is torn down with the same three steps.
			if ( null != this.hotTrackingTabAppearanceHolder )
			{
				this.hotTrackingTabAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.hotTrackingTabAppearanceHolder.Reset();
				this.hotTrackingTabAppearanceHolder = null;
			}

			if ( null != this.paneAppearanceHolder )
			{
				this.paneAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.paneAppearanceHolder.Reset();
				this.paneAppearanceHolder = null;
			}

			if ( null != this.tabAppearanceHolder )
			{
				this.tabAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.tabAppearanceHolder.Reset();
				this.tabAppearanceHolder = null;
			}

			if ( null != this.slidingGroupAppearanceHolder )
			{
				this.slidingGroupAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.slidingGroupAppearanceHolder.Reset();
				this.slidingGroupAppearanceHolder = null;
			}

			if ( null != this.activeSlidingGroupAppearanceHolder )
			{
				this.activeSlidingGroupAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.activeSlidingGroupAppearanceHolder.Reset();
				this.activeSlidingGroupAppearanceHolder = null;
			}

			if ( null != this.hotTrackingSlidingGroupAppearanceHolder )
			{
				this.hotTrackingSlidingGroupAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.hotTrackingSlidingGroupAppearanceHolder.Reset();
				this.hotTrackingSlidingGroupAppearanceHolder = null;
			}

            // These four holders go through the helper, which performs the same steps and clears
            // the field through its ref parameter.
            DisposeAppearanceHolder(ref this.horizontalCaptionGrabHandleAppearanceHolder);
            DisposeAppearanceHolder(ref this.verticalCaptionGrabHandleAppearanceHolder);
            DisposeAppearanceHolder(ref this.selectedTabAppearanceHolder);
            DisposeAppearanceHolder(ref this.selectedSlidingGroupAppearanceHolder);

            // The general Appearance holder is released last among the holders, using the same
            // steps.
            if (null != this.appearanceHolder)
            {
                this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.appearanceHolder.Reset();
                this.appearanceHolder = null;
            }

			// The base OnDispose is called after all holders are released.
			base.OnDispose();
		}
		#endregion // Dispose

		#region Serialization Methods

		/// <summary>
		/// SerializationInfo
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		protected virtual void GetObjectData( SerializationInfo info, StreamingContext context)
		{
			// Derived Pane Settings will override this method to 
			// serialize additional items not found on the base
		}

		/// <summary>
		/// Called last in deserialization to allow derived settings object
		/// to deserialize additional items
		/// </summary>
		/// <param name="sender"></param>
		/// <remarks>This method needs to be protected virtual.  Inherited Pane Settings objects override
		/// this method to deserialize additional settings.</remarks>
		protected virtual void OnDeserialization( object sender )
		{
			// Derived Pane Settings will override this method to 
			// deserialize additional items not found on the base
		}
		#endregion // Serialization Methods

		/// <summary>
		/// Takes the field by ref so that setting holder to null clears the caller's field itself,
		/// not a local copy.
		/// </summary>
		private void DisposeAppearanceHolder(ref AppearanceHolder holder)
		{
			// A holder that was never created is left alone.
			if (holder != null)
			{
				// Unsubscribing comes first so that events raised during Reset do not reach this
				// object.
				holder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				holder.Reset();
				// This assignment writes through the ref into the owning field.
				holder = null;
			}
		}

		#region IDeserializationCallback.OnDeserialization

		/// <summary>
		/// Called after the whole object graph has been deserialized. It subscribes every holder
		/// the constructor loaded and then hands control to the virtual hook.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender )
		{
			// Each holder read by the constructor is subscribed here, and a missing holder is
			// skipped; holders created later by property getters subscribe themselves.
			if ( null != this.activeCaptionAppearanceHolder )
			{
				this.activeCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.activePaneAppearanceHolder )
			{
				this.activePaneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.activeTabAppearanceHolder )
			{
				this.activeTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.captionAppearanceHolder )
			{
				this.captionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.hotTrackingCaptionAppearanceHolder )
			{
				this.hotTrackingCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.hotTrackingTabAppearanceHolder )
			{
				this.hotTrackingTabAppearanceHolder.SubObjectPropChanged +=  this.SubObjectPropChangeHandler;
			}

			if ( null != this.paneAppearanceHolder )
			{
				this.paneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.tabAppearanceHolder )
			{
				this.tabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.slidingGroupAppearanceHolder )
			{
				this.slidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.activeSlidingGroupAppearanceHolder )
			{
				this.activeSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.hotTrackingSlidingGroupAppearanceHolder )
			{
				this.hotTrackingSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			// The general Appearance holder is subscribed alongside the others; the order of
			// subscriptions has no effect.
			if (null != this.appearanceHolder)
			{
				this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if (null != this.selectedSlidingGroupAppearanceHolder)
			{
				this.selectedSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if (null != this.selectedTabAppearanceHolder)
			{
				this.selectedTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			// The grab-handle holders are the last ones subscribed.
			if ( null != this.horizontalCaptionGrabHandleAppearanceHolder )
				this.horizontalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			
			if ( null != this.verticalCaptionGrabHandleAppearanceHolder )
				this.verticalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			// The derived-class hook runs after all subscriptions are in place, so holders are
			// already wired to OnSubObjectPropChanged when an override runs.
			this.OnDeserialization( sender );
		}

		#endregion // IDeserializationCallback.OnDeserialization
	} 
	#endregion // PaneSettings
}
