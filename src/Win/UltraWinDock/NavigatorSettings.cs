using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinDock
{
	#region NavigatorSettings class

	/// <summary>
	/// Specifies behavioral attributes of the Navigator dialog.
	/// </summary>
	[System.Serializable()]
	[TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class NavigatorSettings : SubObjectBase, ISerializable, IDeserializationCallback
    {
        /// <summary>
        /// These are the appearance properties listed for child elements to ignore: back colour,
        /// second back colour, gradient style and background image. Being a const, the value is
        /// compiled into any code that uses it.
        /// </summary>
        internal const AppearancePropFlags AppearancePropsToIgnoreInChildElements =
              AppearancePropFlags.BackColor |
              AppearancePropFlags.ImageBackground |
              AppearancePropFlags.BackColor2 |
              AppearancePropFlags.BackGradientStyle;

		#region Private Members
        private UltraDockManager manager;
        private AppearanceHolder appearanceHolder;
        private AppearanceHolder footerAreaAppearanceHolder;
        private AppearanceHolder headerAreaAppearanceHolder;
        private AppearanceHolder hotTrackedItemAreaAppearanceHolder;
        private DefaultableBoolean isItemIconVisibleInHeader;
        private DefaultableBoolean isPreviewVisible;
        private AppearanceHolder itemAppearanceHolder;
        private AppearanceHolder itemDescriptionAreaAppearanceHolder;
        private AppearanceHolder itemDescriptionBodyAppearanceHolder;
        private AppearanceHolder itemDescriptionHeaderAppearanceHolder;
        private NavigatorItemDescriptionLocation itemDescriptionLocation;
        private AppearanceHolder listHeaderAppearanceHolder;
        private string mdiListCaption;
        private NavigatorStyle navigatorStyle;
        private string paneListCaption;
        private AppearanceHolder selectedItemAppearanceHolder;

        /// <summary>
        /// These constants are also the values that GetObjectData, ShouldSerialize and Reset
        /// compare against. Changing one alters which stored values count as defaults.
        /// </summary>
        private const bool DEFAULT_ENABLED =  true;
		private const int DEFAULT_MAXITEMSPERCOLUMN = 15;
		private const int DEFAULT_MAXCOLUMNS = 4;
		private const bool DEFAULT_SHOWDESCRIPTIONAREA = true;
        /// <summary>
        /// The field initializers give the defaults used when a deserialized stream omits an entry.
        /// </summary>
        private bool enabled = DEFAULT_ENABLED;
		private int maxItemsPerColumn = DEFAULT_MAXITEMSPERCOLUMN;
		private int mdiListMaxColumns = DEFAULT_MAXCOLUMNS;
		private int paneListMaxColumns = DEFAULT_MAXCOLUMNS;
		#endregion // Private Members

		#region Constructors
        /// <summary>
		/// Initializes a new <see cref="NavigatorSettings"/>
		/// </summary>
		public NavigatorSettings() : base()
		{
        }

        /// <summary>
        /// OnDeserialization support.
        /// </summary>
        protected NavigatorSettings(SerializationInfo info, StreamingContext context)
        {
            // enumerate all the serializable fields and deserialize accordingly
            //
            System.Runtime.Serialization.SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                System.Runtime.Serialization.SerializationEntry entry = enumerator.Current;

                switch (entry.Name)
                {
                    case "Appearance":
                        this.appearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.appearanceHolder);
                        break;

                    case "Enabled":
                        this.enabled = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.enabled);
                        break;

                    case "FooterAreaAppearance":
                        this.footerAreaAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.footerAreaAppearanceHolder);
                        break;

                    case "HeaderAreaAppearance":
                        this.headerAreaAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.headerAreaAppearanceHolder);
                        break;

                    case "HotTrackedItemAreaAppearance":
                        this.hotTrackedItemAreaAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.hotTrackedItemAreaAppearanceHolder);
                        break;

                    case "IsItemIconVisibleInHeader":
                        this.isItemIconVisibleInHeader = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.isItemIconVisibleInHeader);
                        break;

                    case "IsPreviewVisible":
                        this.isPreviewVisible = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.isPreviewVisible);
                        break;

                    case "ItemAppearance":
                        this.itemAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.itemAppearanceHolder);
                        break;

                    case "ItemDescriptionAreaAppearance":
                        this.itemDescriptionAreaAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.itemDescriptionAreaAppearanceHolder);
                        break;

                    case "ItemDescriptionBodyAppearance":
                        this.itemDescriptionBodyAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.itemDescriptionBodyAppearanceHolder);
                        break;

                    case "ItemDescriptionHeaderAppearance":
                        this.itemDescriptionHeaderAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.itemDescriptionHeaderAppearanceHolder);
                        break;

                    case "ItemDescriptionLocation":
                        this.itemDescriptionLocation = (NavigatorItemDescriptionLocation)Utils.DeserializeProperty(entry, typeof(NavigatorItemDescriptionLocation), this.itemDescriptionLocation);
                        break;

                    case "ListHeaderAppearance":
                        this.listHeaderAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.listHeaderAppearanceHolder);
                        break;

                    case "MaxItemsPerColumn":
                        this.maxItemsPerColumn = (int)Utils.DeserializeProperty(entry, typeof(int), this.maxItemsPerColumn);
                        break;

                    case "MdiListCaption":
                        this.mdiListCaption = Utils.DeserializeProperty(entry, typeof(string), this.mdiListCaption) as string;
                        break;

                    case "MdiListMaxColumns":
                        this.mdiListMaxColumns = (int)Utils.DeserializeProperty(entry, typeof(int), this.mdiListMaxColumns);
                        break;

                    case "NavigatorStyle":
                        this.navigatorStyle = (NavigatorStyle)Utils.DeserializeProperty(entry, typeof(NavigatorStyle), this.navigatorStyle);
                        break;

                    case "PaneListCaption":
                        this.paneListCaption = Utils.DeserializeProperty(entry, typeof(string), this.paneListCaption) as string;
                        break;

                    case "PaneListMaxColumns":
                        this.paneListMaxColumns = (int)Utils.DeserializeProperty(entry, typeof(int), this.paneListMaxColumns);
                        break;

                    case "SelectedItemAppearance":
                        this.selectedItemAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.selectedItemAppearanceHolder);
                        break;

                    case "ShowDescriptionArea":
                        // The obsolete ShowDescriptionArea entry has no field of its own. A false
                        // value is turned into ItemDescriptionLocation None, and a true value
                        // leaves the location as it already is. Entries arrive in the order they
                        // were written, so an ItemDescriptionLocation entry read after this one
                        // replaces the result.
                        bool showDescriptionArea = (bool)Utils.DeserializeProperty(entry, typeof(bool), ShowDescriptionArea);
                        // Only the false case is acted on, because true matches any location other
                        // than None and needs no change.
                        if (!showDescriptionArea)
                            this.itemDescriptionLocation = NavigatorItemDescriptionLocation.None;
                        break;

                    // The tag entry is handed to the base class, which owns its format.
                    case TagSerializationName:
                        base.DeserializeTag(entry);
                        break;
                }
            }
        }
        #endregion //Constructors

        #region ISerializable Members

        /// <summary>
        /// Each value is written only when it differs from its default. This keeps the stream small
        /// and matches what ShouldSerialize reports.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
            // persist the appearance
            //
            if (this.ShouldSerializeAppearance())
                Utils.SerializeProperty(info, "Appearance", this.appearanceHolder);
            
            // Enabled defaults to true, so it is written only when it is false.
            if (!this.Enabled)
                Utils.SerializeProperty(info, "Enabled", this.enabled);

            if (this.ShouldSerializeFooterAreaAppearance())
                Utils.SerializeProperty(info, "FooterAreaAppearance", this.footerAreaAppearanceHolder);

            if (this.ShouldSerializeHeaderAreaAppearance())
                Utils.SerializeProperty(info, "HeaderAreaAppearance", this.headerAreaAppearanceHolder);

            if (this.ShouldSerializeHotTrackedItemAreaAppearance())
                Utils.SerializeProperty(info, "HotTrackedItemAreaAppearance", this.hotTrackedItemAreaAppearanceHolder);

            if (this.IsItemIconVisibleInHeader != DefaultableBoolean.Default)
                Utils.SerializeProperty(info, "IsItemIconVisibleInHeader", this.isItemIconVisibleInHeader);

            if (this.IsPreviewVisible != DefaultableBoolean.Default)
                Utils.SerializeProperty(info, "IsPreviewVisible", this.isPreviewVisible);

            if (this.ShouldSerializeItemAppearance())
                Utils.SerializeProperty(info, "ItemAppearance", this.itemAppearanceHolder);

            if (this.ShouldSerializeItemDescriptionAreaAppearance())
                Utils.SerializeProperty(info, "ItemDescriptionAreaAppearance", this.itemDescriptionAreaAppearanceHolder);

            if (this.ShouldSerializeItemDescriptionBodyAppearance())
                Utils.SerializeProperty(info, "ItemDescriptionBodyAppearance", this.itemDescriptionBodyAppearanceHolder);

            if (this.ShouldSerializeItemDescriptionHeaderAppearance())
                Utils.SerializeProperty(info, "ItemDescriptionHeaderAppearance", this.itemDescriptionHeaderAppearanceHolder);

            if (this.ItemDescriptionLocation != NavigatorItemDescriptionLocation.Default)
                Utils.SerializeProperty(info, "ItemDescriptionLocation", this.itemDescriptionLocation);

            if (this.ShouldSerializeListHeaderAppearance())
                Utils.SerializeProperty(info, "ListHeaderAppearance", this.listHeaderAppearanceHolder);

            // The int limits are compared with their constants. For example, a MaxItemsPerColumn
            // of 15 or a MdiListMaxColumns of 4 is not written.
            if (this.MaxItemsPerColumn != DEFAULT_MAXITEMSPERCOLUMN)
                Utils.SerializeProperty(info, "MaxItemsPerColumn", this.maxItemsPerColumn);

            // A caption is written only when one was set explicitly. A null field stands for the
            // localized resource text and is never stored.
            if (this.ShouldSerializeMdiListCaption())
                Utils.SerializeProperty(info, "MdiListCaption", this.mdiListCaption);

            if (this.MdiListMaxColumns != DEFAULT_MAXCOLUMNS)
                Utils.SerializeProperty(info, "MdiListMaxColumns", this.mdiListMaxColumns);

            if (this.NavigatorStyle != NavigatorStyle.Default)
                Utils.SerializeProperty(info, "NavigatorStyle", this.navigatorStyle);

            if (this.ShouldSerializePaneListCaption())
                Utils.SerializeProperty(info, "PaneListCaption", this.paneListCaption);

            if ( this.PaneListMaxColumns != DEFAULT_MAXCOLUMNS )
				Utils.SerializeProperty( info, "PaneListMaxColumns", this.paneListMaxColumns );

            if (this.ShouldSerializeSelectedItemAppearance())
                Utils.SerializeProperty(info, "SelectedItemAppearance", this.selectedItemAppearanceHolder);

            // This entry is written only when the location is None. That lets readers that only
            // know the obsolete property still see the description area as hidden.
            if ( !this.ShowDescriptionArea )
				Utils.SerializeProperty( info, "ShowDescriptionArea", this.ShowDescriptionArea );

            if ( ShouldSerializeTag( ) )
                base.SerializeTag( info );

            // The overridable GetObjectData runs after the base entries are added. This lets
            // derived classes append their own values under names distinct from those above.
            this.GetObjectData(info, context);
        }
        #endregion

        #region  IDeserializationCallback

        /// <summary>
        /// Deserialized holders never went through the property getters, so they are not yet hooked
        /// up to change notification. Subscribing here makes later changes to their appearances
        /// raise this object's notifications again.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            if (this.appearanceHolder != null)
                this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (this.footerAreaAppearanceHolder != null)
                this.footerAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (this.headerAreaAppearanceHolder != null)
                this.headerAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (this.hotTrackedItemAreaAppearanceHolder != null)
                this.hotTrackedItemAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (this.itemAppearanceHolder != null)
                this.itemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (this.itemDescriptionAreaAppearanceHolder != null)
                this.itemDescriptionAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (this.itemDescriptionBodyAppearanceHolder != null)
                this.itemDescriptionBodyAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (this.itemDescriptionHeaderAppearanceHolder != null)
                this.itemDescriptionHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (this.listHeaderAppearanceHolder != null)
                this.listHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (this.selectedItemAppearanceHolder != null)
                this.selectedItemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            // The derived-class hook runs last, after every holder is wired, so derived code sees
            // a fully connected object.
            OnDeserialization(sender);
        }
        #endregion // IDeserializationCallback

        #region ShouldSerialize

        /// <summary>
		/// Returns true if any properties are not currently set to their default settings.
		/// </summary>
		public bool ShouldSerialize()
		{
            // This must stay in step with GetObjectData and Reset. A property added to one but not
            // the others would either be lost or keep a stale value. The obsolete
            // ShowDescriptionArea is left out because ItemDescriptionLocation already covers it.
            return
                this.ShouldSerializeAppearance() ||
                this.Enabled != DEFAULT_ENABLED ||
                this.ShouldSerializeFooterAreaAppearance() ||
                this.ShouldSerializeHeaderAreaAppearance() ||
                this.ShouldSerializeHotTrackedItemAreaAppearance() ||
                this.IsItemIconVisibleInHeader != DefaultableBoolean.Default ||
                this.IsPreviewVisible != DefaultableBoolean.Default ||
                this.ShouldSerializeItemAppearance() ||
                this.ShouldSerializeItemDescriptionAreaAppearance() ||
                this.ShouldSerializeItemDescriptionBodyAppearance() ||
                this.ShouldSerializeItemDescriptionHeaderAppearance() ||
                this.ItemDescriptionLocation != NavigatorItemDescriptionLocation.Default ||
                this.ShouldSerializeListHeaderAppearance() ||
                this.MaxItemsPerColumn != DEFAULT_MAXITEMSPERCOLUMN ||
                this.ShouldSerializeMdiListCaption() ||
                this.MdiListMaxColumns != DEFAULT_MAXCOLUMNS ||
                this.NavigatorStyle != NavigatorStyle.Default ||
                this.ShouldSerializePaneListCaption() ||
                this.PaneListMaxColumns != DEFAULT_MAXCOLUMNS ||
                this.ShouldSerializeSelectedItemAppearance() ||
                this.ShouldSerializeTag();
		}
        #endregion //ShouldSerialize
		
		#region Reset
        /// <summary>
		/// This member is reserved for internal use.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public void Reset()
		{
			// Each step goes through a property setter or Reset method, so every change raises its
			// own notification. Steps whose values are already at their defaults raise none.
			this.ResetAppearance();
			this.Enabled = DEFAULT_ENABLED;
			this.ResetFooterAreaAppearance();
			this.ResetHeaderAreaAppearance();
			this.ResetHotTrackedItemAreaAppearance();
			this.IsItemIconVisibleInHeader = DefaultableBoolean.Default;
			this.IsPreviewVisible = DefaultableBoolean.Default;
			this.ResetItemAppearance();
			this.ResetItemDescriptionAreaAppearance();
			this.ResetItemDescriptionBodyAppearance();
			this.ResetItemDescriptionHeaderAppearance();
			this.ItemDescriptionLocation = NavigatorItemDescriptionLocation.Default;
			this.ResetListHeaderAppearance();
			this.MaxItemsPerColumn = DEFAULT_MAXITEMSPERCOLUMN;
			// Clearing the caption to null restores the localized resource default rather than
			// storing its text.
			this.ResetMdiListCaption();
			this.MdiListMaxColumns = DEFAULT_MAXCOLUMNS;
			this.NavigatorStyle = NavigatorStyle.Default;
			this.ResetPaneListCaption();
			this.PaneListMaxColumns = DEFAULT_MAXCOLUMNS;
			this.ResetSelectedItemAppearance();
			this.ResetTag();
        }
        #endregion // Reset
		
		#region OnDispose

        /// <summary>
		/// Disposes off the resources used by the object.
		/// </summary>
		protected override void OnDispose()
		{
			// The manager reference is dropped first, so any getter reached during teardown does
			// not attach a holder to the manager's Appearances collection.
			this.manager = null;

			// For every holder, the handler is detached before the holder is reset and released.
			// The reset then does not send change notices back into this object while it is being
			// disposed.
			if (appearanceHolder != null)
			{
				appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				appearanceHolder.Reset();
				appearanceHolder = null;
			}

			if (footerAreaAppearanceHolder != null)
			{
				footerAreaAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				footerAreaAppearanceHolder.Reset();
				footerAreaAppearanceHolder = null;
			}

			if (headerAreaAppearanceHolder != null)
			{
				headerAreaAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				headerAreaAppearanceHolder.Reset();
				headerAreaAppearanceHolder = null;
			}

			if (hotTrackedItemAreaAppearanceHolder != null)
			{
				hotTrackedItemAreaAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				hotTrackedItemAreaAppearanceHolder.Reset();
				hotTrackedItemAreaAppearanceHolder = null;
			}

			if (itemAppearanceHolder != null)
			{
				itemAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				itemAppearanceHolder.Reset();
				itemAppearanceHolder = null;
			}

			if (itemDescriptionAreaAppearanceHolder != null)
			{
				itemDescriptionAreaAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				itemDescriptionAreaAppearanceHolder.Reset();
				itemDescriptionAreaAppearanceHolder = null;
			}

			if (itemDescriptionBodyAppearanceHolder != null)
			{
				itemDescriptionBodyAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				itemDescriptionBodyAppearanceHolder.Reset();
				itemDescriptionBodyAppearanceHolder = null;
			}

			if (itemDescriptionHeaderAppearanceHolder != null)
			{
				itemDescriptionHeaderAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				itemDescriptionHeaderAppearanceHolder.Reset();
				itemDescriptionHeaderAppearanceHolder = null;
			}

			if (listHeaderAppearanceHolder != null)
			{
				listHeaderAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				listHeaderAppearanceHolder.Reset();
				listHeaderAppearanceHolder = null;
			}

			if (selectedItemAppearanceHolder != null)
			{
				selectedItemAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				selectedItemAppearanceHolder.Reset();
				selectedItemAppearanceHolder = null;
			}

			base.OnDispose();
		}
        #endregion // OnDispose
		
		#region GetObjectData

		[SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter )]
        protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
        {
		}
        #endregion // GetObjectData
        
        #region InitializeFrom
        /// <summary>
        /// Initializes this instance based on the specified settings.
        /// </summary>
        /// <param name="source">the source object from which properties will be initialized. null if no settings will be copied.</param>
        protected internal virtual void InitializeFrom(NavigatorSettings source)
        {
        	// Reset first, so every property the copy skips ends up at its default. A null source
        	// therefore leaves this object fully reset.
        	this.Reset();
        
            if (null == source)
                return;
            
            // A source appearance is copied only when the source holder actually holds one.
            // Otherwise this side's holder is cleared, so no appearance from before survives the
            // copy.
            if (source.HasAppearance)
            {
                // Reading the property creates the holder when it is null and attaches the
                // manager's Appearances collection. That happens before InitializeFrom is called
                // on the field, so the field is never null at that point.
                AppearanceBase appBase = this.Appearance;
                this.appearanceHolder.InitializeFrom(source.appearanceHolder);
            }
            else if (this.HasAppearance)
				this.appearanceHolder.Reset();

            if (source.HasFooterAreaAppearance)
            {
                AppearanceBase appBase = this.FooterAreaAppearance;
                this.footerAreaAppearanceHolder.InitializeFrom(source.footerAreaAppearanceHolder);
            }
            else if (this.HasFooterAreaAppearance)
				this.footerAreaAppearanceHolder.Reset();

            if (source.HasHeaderAreaAppearance)
            {
                AppearanceBase appBase = this.HeaderAreaAppearance;
                this.headerAreaAppearanceHolder.InitializeFrom(source.headerAreaAppearanceHolder);
            }
            else if (this.HasHeaderAreaAppearance)
				this.headerAreaAppearanceHolder.Reset();

            if (source.HasHotTrackedItemAreaAppearance)
            {
                AppearanceBase appBase = this.HotTrackedItemAreaAppearance;
                this.hotTrackedItemAreaAppearanceHolder.InitializeFrom(source.hotTrackedItemAreaAppearanceHolder);
            }
            else if (this.HasHotTrackedItemAreaAppearance)
				this.hotTrackedItemAreaAppearanceHolder.Reset();

            if (source.HasItemAppearance)
            {
                AppearanceBase appBase = this.ItemAppearance;
                this.itemAppearanceHolder.InitializeFrom(source.itemAppearanceHolder);
            }
            else if (this.HasItemAppearance)
				this.itemAppearanceHolder.Reset();

            if (source.HasItemDescriptionAreaAppearance)
            {
                AppearanceBase appBase = this.ItemDescriptionAreaAppearance;
                this.itemDescriptionAreaAppearanceHolder.InitializeFrom(source.itemDescriptionAreaAppearanceHolder);
            }
            else if (this.HasItemDescriptionAreaAppearance)
				this.itemDescriptionAreaAppearanceHolder.Reset();

            if (source.HasItemDescriptionBodyAppearance)
            {
                AppearanceBase appBase = this.ItemDescriptionBodyAppearance;
                this.itemDescriptionBodyAppearanceHolder.InitializeFrom(source.itemDescriptionBodyAppearanceHolder);
            }
            else if (this.HasItemDescriptionBodyAppearance)
				this.itemDescriptionBodyAppearanceHolder.Reset();

            if (source.HasItemDescriptionHeaderAppearance)
            {
                AppearanceBase appBase = this.ItemDescriptionHeaderAppearance;
                this.itemDescriptionHeaderAppearanceHolder.InitializeFrom(source.itemDescriptionHeaderAppearanceHolder);
            }
            else if (this.HasItemDescriptionHeaderAppearance)
				this.itemDescriptionHeaderAppearanceHolder.Reset();

            if (source.HasListHeaderAppearance)
            {
                AppearanceBase appBase = this.ListHeaderAppearance;
                this.listHeaderAppearanceHolder.InitializeFrom(source.listHeaderAppearanceHolder);
            }
            else if (this.HasListHeaderAppearance)
				this.listHeaderAppearanceHolder.Reset();

            if (source.HasSelectedItemAppearance)
            {
                AppearanceBase appBase = this.SelectedItemAppearance;
                this.selectedItemAppearanceHolder.InitializeFrom(source.selectedItemAppearanceHolder);
            }
            else if (this.HasSelectedItemAppearance)
				this.selectedItemAppearanceHolder.Reset();

            // Plain fields are assigned directly, without going through the setters. No
            // per-property notification or validation runs for them. The source's values already
            // passed validation when they were set.
            this.enabled = source.enabled;
            this.isItemIconVisibleInHeader = source.isItemIconVisibleInHeader;
            this.isPreviewVisible = source.isPreviewVisible;
            this.itemDescriptionLocation = source.itemDescriptionLocation;
            this.maxItemsPerColumn = source.maxItemsPerColumn;
            // The caption fields are copied raw, so a null source caption stays null. It still
            // reads as the resource default rather than being fixed to the current text.
            this.mdiListCaption = source.mdiListCaption;
            this.mdiListMaxColumns = source.mdiListMaxColumns;
            this.navigatorStyle = source.navigatorStyle;
            this.paneListCaption = source.paneListCaption;
            this.paneListMaxColumns = source.paneListMaxColumns;
            // The tag is copied only when the source would serialize one. Otherwise the value left
            // by ResetTag above is kept.
            if (source.ShouldSerializeTag())
            {
                this.tagValue = source.Tag;
            }
        }
        #endregion // InitializeFrom

        #region OnDeserialization
        
        /// <summary>
        /// Allows data to be loaded for the derived classes.
        /// </summary>
        /// <param name="sender">The sender</param>
        protected virtual void OnDeserialization(object sender)
		{
		}
        #endregion // OnDeserialization

		#region On...Changed
		
		
		#region OnSubObjectPropChanged

        /// <summary>
		/// Called when a sub object's property has been changed.
		/// </summary>
		/// <param name="propChange">Object that encapsulates information about the property change that occurred.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{ 
			// The first holder whose root appearance is the source maps the change to that
			// property's id and stops. A change from any other sub object goes to the base class.
			if (this.HasAppearance && this.appearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorAppearance);
				return;
			}

			if (this.HasFooterAreaAppearance && this.footerAreaAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorFooterAreaAppearance);
				return;
			}

			if (this.HasHeaderAreaAppearance && this.headerAreaAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorHeaderAreaAppearance);
				return;
			}

			if (this.HasHotTrackedItemAreaAppearance && this.hotTrackedItemAreaAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorHotTrackedItemAreaAppearance);
				return;
			}

			if (this.HasItemAppearance && this.itemAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorItemAppearance);
				return;
			}

			if (this.HasItemDescriptionAreaAppearance && this.itemDescriptionAreaAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorItemDescriptionAreaAppearance);
				return;
			}

			if (this.HasItemDescriptionBodyAppearance && this.itemDescriptionBodyAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorItemDescriptionBodyAppearance);
				return;
			}

			if (this.HasItemDescriptionHeaderAppearance && this.itemDescriptionHeaderAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorItemDescriptionHeaderAppearance);
				return;
			}

			if (this.HasListHeaderAppearance && this.listHeaderAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorListHeaderAppearance);
				return;
			}
			
			if (this.HasSelectedItemAppearance && this.selectedItemAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.NavigatorSelectedItemAppearance);
				return;
			}

			// Changes not tied to any of this object's holders keep the base class's default
			// handling.
			base.OnSubObjectPropChanged(propChange);
		}
		#endregion // OnSubObjectPropChanged

        #endregion //On...Changed

        #region InitControl
        /// <summary>
        /// This links the settings to a manager so the appearance getters and setters can bind
        /// holders to the manager's Appearances collection, and so NavigatorStyleResolved can read
        /// the window style. It can be called again with another manager. Holders are rebound on
        /// their next access.
        /// </summary>
        internal void InitControl( UltraDockManager manager )
		{
			this.manager = manager;
        }
        #endregion // InitControl

        #region Appearance

        #region Appearance
        /// <summary>
		/// Determines how the navigator is drawn when one or more of its compunents do not have appearance settings.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, images, and fonts used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font image and borderstyle attributes.
		/// </p>
		/// </remarks>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		LocalizedDescription("LD_NavigatorSettings_P_Appearance"),
		LocalizedCategory("LC_Appearance")
		]
		public AppearanceBase Appearance
		{
			// The holder is created on first read, so reading Appearance makes it exist. Reading
			// alone does not make HasAppearance true; that depends on the holder.
			get
			{
				if ( this.appearanceHolder == null )
				{
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// The collection is reassigned on every read, so the holder follows whichever
				// manager was attached last by InitControl.
				if ( this.manager != null )
					this.appearanceHolder.Collection = this.manager.Appearances;
 
				return this.appearanceHolder.Appearance;
			}
			
			set
			{
				// A write is skipped only when the same appearance is already held. Assigning the
				// current appearance again raises no notification.
				if ( this.appearanceHolder == null || !this.appearanceHolder.HasAppearance || value != this.appearanceHolder.Appearance)
				{
					if ( this.appearanceHolder == null )
					{
						this.appearanceHolder = new AppearanceHolder();
						this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.appearanceHolder.Collection = this.manager.Appearances;

					this.appearanceHolder.Appearance = value;
					// The notification is raised only after the holder has the new value, so
					// listeners read the updated appearance.
					this.NotifyPropChange( PropertyIds.NavigatorAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public bool HasAppearance
		{
			get
			{
				// HasAppearance never creates a holder. It is the side-effect-free check used
				// before touching the field.
				if (this.appearanceHolder != null)
					return this.appearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeAppearance()
		{
			if (this.HasAppearance)
				return this.appearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance()
		{
			// Resetting when no appearance exists does nothing and raises no notification.
			if (this.HasAppearance)
			{
				this.appearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorAppearance );
			}
		}
		#endregion // Appearance


		#region Behavior

		#region Enabled

        /// <summary>
        /// Determines whether the <see cref="UltraDockManager"/> allows the end user to invoke the <see cref="UltraDockManager.ShowNavigator()"/> in the user interface.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Invokes the <see cref="UltraDockManager.ShowNavigator()"/> method to display the navigator. Note that you do not have to enable it to use the <see cref="UltraDockManager.ShowNavigator()"/> method programmatically. If the <b>Enabled</b> property of the navigator is set to <b>False</b>, the <b>UltraDockManager</b> does not allow the end user to show the navigator. If this property is set to <b>True</b> and the <b>Visible</b> property of the <b>UltraDockManager</b> is set to <b>False</b>, the end user presses the accelerator key Ctrl+Tab to show the navigator. By default, this property is set to <b>True</b>.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_Enabled"),
		LocalizedCategory("LC_Behavior"),
		DefaultValue(DEFAULT_ENABLED)
		]
		public bool Enabled
		{
			get
			{
                return this.enabled;
			}
			set
			{
				// The notification fires only on an actual change. This setter has no validation
				// because any bool is valid.
				if ( this.enabled != value )
				{
                    this.enabled = value;
					this.NotifyPropChange( PropertyIds.NavigatorEnabled );
				}
			}
		}
		#endregion // Enabled

		#endregion // Behavior

		#region FooterAreaAppearance
        /// <summary>
		/// determines the appearance for the footer area.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, fonts, images and styles used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font, and image.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_FooterAreaAppearance"),
		LocalizedCategory("LC_Appearance"),
		]
		public AppearanceBase FooterAreaAppearance
		{
			get
			{
				// This works the same way as Appearance: the holder is created on first read and
				// rebound to the current manager's collection each time.
				if ( this.footerAreaAppearanceHolder == null )
				{
					this.footerAreaAppearanceHolder = new AppearanceHolder();
					this.footerAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.manager != null )
					this.footerAreaAppearanceHolder.Collection = this.manager.Appearances;
 
				return this.footerAreaAppearanceHolder.Appearance;
			}
			
			set
			{
				// The same rule applies: assigning the appearance already held is a no-op.
				if ( this.footerAreaAppearanceHolder == null || !this.footerAreaAppearanceHolder.HasAppearance || value != this.footerAreaAppearanceHolder.Appearance)
				{
					if ( this.footerAreaAppearanceHolder == null )
					{
						this.footerAreaAppearanceHolder = new AppearanceHolder();
						this.footerAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.footerAreaAppearanceHolder.Collection = this.manager.Appearances;

					this.footerAreaAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.NavigatorFooterAreaAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasFooterAreaAppearance
		{
			get
			{
				if (this.footerAreaAppearanceHolder != null)
					return this.footerAreaAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeFooterAreaAppearance()
		{
			if (this.HasFooterAreaAppearance)
				return this.footerAreaAppearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFooterAreaAppearance()
		{
			// Nothing happens, and nothing is notified, when there is no appearance to reset.
			if (this.HasFooterAreaAppearance)
			{
				this.footerAreaAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorFooterAreaAppearance );
			}
		}
		#endregion // FooterAreaAppearance

		#region HeaderAreaAppearance
        /// <summary>
		/// determines the appearance for the header area.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, images, and fonts used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font, and image.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_HeaderAreaAppearance"),
		LocalizedCategory("LC_Appearance"),
		]
		public AppearanceBase HeaderAreaAppearance
		{
			get
			{
				if ( this.headerAreaAppearanceHolder == null )
				{
					this.headerAreaAppearanceHolder = new AppearanceHolder();
					this.headerAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.manager != null )
					this.headerAreaAppearanceHolder.Collection = this.manager.Appearances;
 
				return this.headerAreaAppearanceHolder.Appearance;
			}
			
			set
			{
				if ( this.headerAreaAppearanceHolder == null || !this.headerAreaAppearanceHolder.HasAppearance || value != this.headerAreaAppearanceHolder.Appearance)
				{
					if ( this.headerAreaAppearanceHolder == null )
					{
						this.headerAreaAppearanceHolder = new AppearanceHolder();
						this.headerAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.headerAreaAppearanceHolder.Collection = this.manager.Appearances;

					this.headerAreaAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.NavigatorHeaderAreaAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasHeaderAreaAppearance
		{
			get
			{
				if (this.headerAreaAppearanceHolder != null)
					return this.headerAreaAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeHeaderAreaAppearance()
		{
			if (this.HasHeaderAreaAppearance)
				return this.headerAreaAppearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHeaderAreaAppearance()
		{
			if (this.HasHeaderAreaAppearance)
			{
				this.headerAreaAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorHeaderAreaAppearance );
			}
		}
		#endregion // HeaderAreaAppearance

		#region HotTrackedItemAreaAppearance
        /// <summary>
		/// determines the appearance for the hot tracked item area.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, images, and fonts used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font, and image.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_HotTrackedItemAreaAppearance"),
		LocalizedCategory("LC_Appearance"),
		]
		public AppearanceBase HotTrackedItemAreaAppearance
		{
			get
			{
				if ( this.hotTrackedItemAreaAppearanceHolder == null )
				{
					this.hotTrackedItemAreaAppearanceHolder = new AppearanceHolder();
					this.hotTrackedItemAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.manager != null )
					this.hotTrackedItemAreaAppearanceHolder.Collection = this.manager.Appearances;
 
				return this.hotTrackedItemAreaAppearanceHolder.Appearance;
			}
			
			set
			{
				if ( this.hotTrackedItemAreaAppearanceHolder == null || !this.hotTrackedItemAreaAppearanceHolder.HasAppearance || value != this.hotTrackedItemAreaAppearanceHolder.Appearance)
				{
					if ( this.hotTrackedItemAreaAppearanceHolder == null )
					{
						this.hotTrackedItemAreaAppearanceHolder = new AppearanceHolder();
						this.hotTrackedItemAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.hotTrackedItemAreaAppearanceHolder.Collection = this.manager.Appearances;

					this.hotTrackedItemAreaAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.NavigatorHotTrackedItemAreaAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasHotTrackedItemAreaAppearance
		{
			get
			{
				if (this.hotTrackedItemAreaAppearanceHolder != null)
					return this.hotTrackedItemAreaAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeHotTrackedItemAreaAppearance()
		{
			if (this.HasHotTrackedItemAreaAppearance)
				return this.hotTrackedItemAreaAppearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHotTrackedItemAreaAppearance()
		{
			if (this.HasHotTrackedItemAreaAppearance)
			{
				this.hotTrackedItemAreaAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorHotTrackedItemAreaAppearance );
			}
		}
		#endregion // HotTrackedItemAreaAppearance

        #region IsItemIconVisibleInHeader

        /// <summary>
        /// Specifies whether the icon for the selected view will be visible in the Navigator header. The appearance of the icon will be specified by the Navigator's HeaderAreaAppearance and its associated property values.
        /// Note that, at design time, if the property value will be set to Default, nothing will appear in the designer.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// After the end user hovers the mouse over the item, the selected view's icon appears and the item view gets an Etched border, configurable using the Appearance Property and its corresponding BorderStyle subproperty. When the item view loses the mouse focus, the icon will disappear and the header is hidden. When the Visual Studio style Navigator is invoked, the header shows the currently highlighted item view.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_NavigatorSettings_P_IsItemIconVisibleInHeader")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultableBoolean.Default)]
        public DefaultableBoolean IsItemIconVisibleInHeader
        {
            get
            {
                return this.isItemIconVisibleInHeader;
            }
            set
            {
                // Assigning the current value returns before validation, so no notification is
                // raised and no exception can be thrown for it.
                if (this.isItemIconVisibleInHeader != value)
                {
                    // Validate the enum as the property may be set from the designer.
                    if (!System.Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));

                    this.isItemIconVisibleInHeader = value;
                    this.NotifyPropChange(PropertyIds.NavigatorIsItemIconVisibleInHeader);
                }
            }
        }

        /// <summary>
        /// Returns the resolved value of <see cref="NavigatorSettings.IsItemIconVisibleInHeader"/> property.
        /// Returns true if the header is visible.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsItemIconVisibleInHeaderResolved
        {
            get 
            {
                // An explicit True or False always wins. Only Default falls back to the style, so
                // a designer choice survives later style changes.
                if (this.IsItemIconVisibleInHeader != DefaultableBoolean.Default)
                    return this.IsItemIconVisibleInHeader == DefaultableBoolean.True;

                // Both VisualStudio2008 styles show the item icon in the header by default. Every
                // other resolved style hides it.
                switch (this.NavigatorStyleResolved)
                {
                    case NavigatorStyle.VisualStudio2008XP:
                    case NavigatorStyle.VisualStudio2008Vista:
                        return true;
                    default:
                        return false;
                }
            }
        } // IsItemIconVisibleInHeaderResolved

        #endregion // IsItemIconVisibleInHeader

        #region IsPreviewVisible

        /// <summary>
        /// This property determines whether the preview for the specified view will be shown when the view is hot.
        /// </summary>        
        [LocalizedDescription("LD_NavigatorSettings_P_IsPreviewVisible")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultableBoolean.Default)]
        public DefaultableBoolean IsPreviewVisible
        {
            get
            {
                return this.isPreviewVisible;
            }
            set
            {
                // As with IsItemIconVisibleInHeader, an unchanged value skips both the check and
                // the notification.
                if (this.isPreviewVisible != value)
                {
                    // Validate the enum as the property may be set from the designer.
                    if (!System.Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(DefaultableBoolean));

                    this.isPreviewVisible = value;
                    this.NotifyPropChange(PropertyIds.NavigatorIsPreviewVisible);
                }
            }
        }

        /// <summary>
        /// Returns the resolved value of <see cref="NavigatorSettings.IsPreviewVisible"/> property.
        /// Returns true if the preview is visible.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsPreviewVisibleResolved
        {
            get
            {
                // As with the header icon, an explicit value overrides the style-based default.
                if (this.IsPreviewVisible != DefaultableBoolean.Default)
                    return this.IsPreviewVisible == DefaultableBoolean.True;

                // The preview is on by default only for the two VisualStudio2008 styles. For
                // example, Default with a VisualStudio2005 manager resolves to false.
                switch (this.NavigatorStyleResolved)
                {
                    case NavigatorStyle.VisualStudio2008XP:
                    case NavigatorStyle.VisualStudio2008Vista:
                        return true;
                    default:
                        return false;
                }
            }
        } // IsPreviewVisibleResolved

        #endregion // IsPreviewVisible

        #region ItemAppearance
        /// <summary>
		/// determines the appearance for items in the corresponding lists in navigator, except for selected item and hot tracked item.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, images, and fonts used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font, and image.
		/// </p>
		/// </remarks>
		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedDescription("LD_NavigatorSettings_P_ItemAppearance"),
		LocalizedCategory("LC_Appearance"),
		]
		public AppearanceBase ItemAppearance
		{
			get
			{
				if ( this.itemAppearanceHolder == null )
				{
					this.itemAppearanceHolder = new AppearanceHolder();
					this.itemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.manager != null )
					this.itemAppearanceHolder.Collection = this.manager.Appearances;
 
				return this.itemAppearanceHolder.Appearance;
			}
			
			set
			{
				if ( this.itemAppearanceHolder == null || !this.itemAppearanceHolder.HasAppearance || value != this.itemAppearanceHolder.Appearance)
				{
					if ( this.itemAppearanceHolder == null )
					{
						this.itemAppearanceHolder = new AppearanceHolder();
						this.itemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.itemAppearanceHolder.Collection = this.manager.Appearances;

					this.itemAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.NavigatorItemAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasItemAppearance
		{
			get
			{
				if (this.itemAppearanceHolder != null)
					return this.itemAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeItemAppearance()
		{
			if (this.HasItemAppearance)
				return this.itemAppearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetItemAppearance()
		{
			if (this.HasItemAppearance)
			{
				this.itemAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorItemAppearance );
			}
		}
		#endregion // ItemAppearance

		#region ItemDescriptionAreaAppearance
        /// <summary>
		/// determines the appearance for the item description area.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, images, and fonts used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font, and image.
		/// </p>
		/// </remarks>
		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedDescription("LD_NavigatorSettings_P_ItemDescriptionAreaAppearance"),
		LocalizedCategory("LC_Appearance"),
		]
		public AppearanceBase ItemDescriptionAreaAppearance
		{
			get
			{
				if ( this.itemDescriptionAreaAppearanceHolder == null )
				{
					this.itemDescriptionAreaAppearanceHolder = new AppearanceHolder();
					this.itemDescriptionAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.manager != null )
					this.itemDescriptionAreaAppearanceHolder.Collection = this.manager.Appearances;
 
				return this.itemDescriptionAreaAppearanceHolder.Appearance;
			}
			
			set
			{
				if ( this.itemDescriptionAreaAppearanceHolder == null || !this.itemDescriptionAreaAppearanceHolder.HasAppearance || value != this.itemDescriptionAreaAppearanceHolder.Appearance)
				{
					if ( this.itemDescriptionAreaAppearanceHolder == null )
					{
						this.itemDescriptionAreaAppearanceHolder = new AppearanceHolder();
						this.itemDescriptionAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.itemDescriptionAreaAppearanceHolder.Collection = this.manager.Appearances;

					this.itemDescriptionAreaAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.NavigatorItemDescriptionAreaAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasItemDescriptionAreaAppearance
		{
			get
			{
				if (this.itemDescriptionAreaAppearanceHolder != null)
					return this.itemDescriptionAreaAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeItemDescriptionAreaAppearance()
		{
			if (this.HasItemDescriptionAreaAppearance)
				return this.itemDescriptionAreaAppearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetItemDescriptionAreaAppearance()
		{
			if (this.HasItemDescriptionAreaAppearance)
			{
				this.itemDescriptionAreaAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorItemDescriptionAreaAppearance );
			}
		}
		#endregion // ItemDescriptionAreaAppearance

		#region ItemDescriptionBodyAppearance
        /// <summary>
		/// determines the appearance for the item description area body.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, images, and fonts used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font, and image.
		/// </p>
		/// </remarks>
		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedDescription("LD_NavigatorSettings_P_ItemDescriptionBodyAppearance"),
		LocalizedCategory("LC_Appearance"),
		]
		public AppearanceBase ItemDescriptionBodyAppearance
		{
			get
			{
				if ( this.itemDescriptionBodyAppearanceHolder == null )
				{
					this.itemDescriptionBodyAppearanceHolder = new AppearanceHolder();
					this.itemDescriptionBodyAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.manager != null )
					this.itemDescriptionBodyAppearanceHolder.Collection = this.manager.Appearances;
 
				return this.itemDescriptionBodyAppearanceHolder.Appearance;
			}
			
			set
			{
				if ( this.itemDescriptionBodyAppearanceHolder == null || !this.itemDescriptionBodyAppearanceHolder.HasAppearance || value != this.itemDescriptionBodyAppearanceHolder.Appearance)
				{
					if ( this.itemDescriptionBodyAppearanceHolder == null )
					{
						this.itemDescriptionBodyAppearanceHolder = new AppearanceHolder();
						this.itemDescriptionBodyAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.itemDescriptionBodyAppearanceHolder.Collection = this.manager.Appearances;

					this.itemDescriptionBodyAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.NavigatorItemDescriptionBodyAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasItemDescriptionBodyAppearance
		{
			get
			{
				if (this.itemDescriptionBodyAppearanceHolder != null)
					return this.itemDescriptionBodyAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeItemDescriptionBodyAppearance()
		{
			if (this.HasItemDescriptionBodyAppearance)
				return this.itemDescriptionBodyAppearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetItemDescriptionBodyAppearance()
		{
			if (this.HasItemDescriptionBodyAppearance)
			{
				this.itemDescriptionBodyAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorItemDescriptionBodyAppearance );
			}
		}
		#endregion // ItemDescriptionBodyAppearance

		#region ItemDescriptionHeaderAppearance
        /// <summary>
		/// determines the appearance for the item description area header.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, images, and fonts used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font, and image.
		/// </p>
		/// </remarks>
		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedDescription("LD_NavigatorSettings_P_ItemDescriptionHeaderAppearance"),
		LocalizedCategory("LC_Appearance"),
		]
		public AppearanceBase ItemDescriptionHeaderAppearance
		{
			get
			{
				if ( this.itemDescriptionHeaderAppearanceHolder == null )
				{
					this.itemDescriptionHeaderAppearanceHolder = new AppearanceHolder();
					this.itemDescriptionHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.manager != null )
					this.itemDescriptionHeaderAppearanceHolder.Collection = this.manager.Appearances;
 
				return this.itemDescriptionHeaderAppearanceHolder.Appearance;
			}
			
			set
			{
				if ( this.itemDescriptionHeaderAppearanceHolder == null || !this.itemDescriptionHeaderAppearanceHolder.HasAppearance || value != this.itemDescriptionHeaderAppearanceHolder.Appearance)
				{
					if ( this.itemDescriptionHeaderAppearanceHolder == null )
					{
						this.itemDescriptionHeaderAppearanceHolder = new AppearanceHolder();
						this.itemDescriptionHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.itemDescriptionHeaderAppearanceHolder.Collection = this.manager.Appearances;

					this.itemDescriptionHeaderAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.NavigatorItemDescriptionHeaderAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasItemDescriptionHeaderAppearance
		{
			get
			{
				if (this.itemDescriptionHeaderAppearanceHolder != null)
					return this.itemDescriptionHeaderAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeItemDescriptionHeaderAppearance()
		{
			if (this.HasItemDescriptionHeaderAppearance)
				return this.itemDescriptionHeaderAppearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetItemDescriptionHeaderAppearance()
		{
			if (this.HasItemDescriptionHeaderAppearance)
			{
				this.itemDescriptionHeaderAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorItemDescriptionHeaderAppearance );
			}
		}
		#endregion // ItemDescriptionHeaderAppearance

		#region ItemDescriptionLocation

		/// <summary>
		/// Determines whether the item description for the specified view (a content location) will be shown in the Navigator. 
		/// </summary>
		/// <remarks>
		/// <p class="note">
		/// <b>Note:</b> The appearance of the item description area can be controlled using the <b>ItemDescriptionAreaAppearance</b>, <b>ItemDescriptionBodyAppearance</b> and <b>ItemDescriptionHeaderAppearance</b> properties.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_NavigatorSettings_P_ItemDescriptionLocation")]
        [LocalizedCategory("LC_Appearance")]
		[DefaultValue(NavigatorItemDescriptionLocation.Default)]
		public NavigatorItemDescriptionLocation ItemDescriptionLocation
		{
			get
			{
				return this.itemDescriptionLocation;
			}
			set
			{
				// The enum is checked only when the value changes. Undefined numeric values cast
				// to the enum are rejected with InvalidEnumArgumentException.
				if ( this.itemDescriptionLocation != value )
				{
					// Validate the enum as the property may be set from the designer.
					//
					if ( !Enum.IsDefined( typeof( NavigatorItemDescriptionLocation ), value ) )
						throw new InvalidEnumArgumentException( "value", (int)value, typeof( NavigatorItemDescriptionLocation ) );

					this.itemDescriptionLocation = value;
					this.NotifyPropChange( PropertyIds.NavigatorItemDescriptionLocation );
				}
			}
		}

		/// <summary>
		/// Returns the resolved value of <see cref="NavigatorSettings.ItemDescriptionLocation"/> property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NavigatorItemDescriptionLocation ItemDescriptionLocationResolved
		{
			get 
			{
				// An explicit location is returned as is, including None.
				if ( NavigatorItemDescriptionLocation.Default != this.itemDescriptionLocation )
					return this.itemDescriptionLocation;

				// Only Default is resolved. VisualStudio2008 styles put the description in the
				// header and footer, and all other styles put it below the lists.
				switch ( this.NavigatorStyleResolved )
				{
					case NavigatorStyle.VisualStudio2008XP:
					case NavigatorStyle.VisualStudio2008Vista:
						return NavigatorItemDescriptionLocation.HeaderAndFooter;
					default:
						return NavigatorItemDescriptionLocation.BelowLists;
				}
			} // get
		} // ItemDescriptionLocationResolved

		#endregion // ItemDescriptionLocation

		#region ListHeaderAppearance
        /// <summary>
		/// determines the appearance for the headers in the corresponding lists.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, images, and fonts used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font, and image.
		/// </p>
		/// </remarks>
		[
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        LocalizedDescription("LD_NavigatorSettings_P_ListHeaderAppearance"),
		LocalizedCategory("LC_Appearance"),
		]
		public AppearanceBase ListHeaderAppearance
		{
			get
			{
				if ( this.listHeaderAppearanceHolder == null )
				{
					this.listHeaderAppearanceHolder = new AppearanceHolder();
					this.listHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.manager != null )
					this.listHeaderAppearanceHolder.Collection = this.manager.Appearances;
 
				return this.listHeaderAppearanceHolder.Appearance;
			}
			
			set
			{
				if ( this.listHeaderAppearanceHolder == null || !this.listHeaderAppearanceHolder.HasAppearance || value != this.listHeaderAppearanceHolder.Appearance)
				{
					if ( this.listHeaderAppearanceHolder == null )
					{
						this.listHeaderAppearanceHolder = new AppearanceHolder();
						this.listHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.listHeaderAppearanceHolder.Collection = this.manager.Appearances;

					this.listHeaderAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.NavigatorListHeaderAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasListHeaderAppearance
		{
			get
			{
				if (this.listHeaderAppearanceHolder != null)
					return this.listHeaderAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeListHeaderAppearance()
		{
			if (this.HasListHeaderAppearance)
				return this.listHeaderAppearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetListHeaderAppearance()
		{
			if (this.HasListHeaderAppearance)
			{
				this.listHeaderAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorListHeaderAppearance );
			}
		}
		#endregion // ListHeaderAppearance

		#region MaxItemsPerColumn
        /// <summary>
		/// determines the maximum number of items per column.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// A navigator places as many items vertically in a column as it can. However, if the number of items exceeds this property’s specification, a new column is added if there is space available. If there is insufficient space, then the last item is shortened to make an extra item zone in that column.
		/// </p>
		/// <p class="body">
		/// If no items have been displayed, the <b>UltraDockManager</b> switches back to the first item. It does not select the current item because the maximum number of items in a column may have changed.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_MaxItemsPerColumn"),
		LocalizedCategory("LC_Behavior"),
		DefaultValue(DEFAULT_MAXITEMSPERCOLUMN)
		]
		public int MaxItemsPerColumn
		{
			get
			{
				return this.maxItemsPerColumn;
			}
			set
			{
				// Zero and negative values are rejected. Any value of 1 or more is accepted,
				// including very large ones.
				if ( this.maxItemsPerColumn != value )
				{
					// The check comes after the equality test, so assigning the current value
					// never throws.
					if ( value < 1 )
						throw new ArgumentOutOfRangeException( "MaxItemsPerColumn", Shared.ResourceStrings.GetString("LE_NavigatorSettings_MaxItemsPerColumn_OutOfRange") );

					this.maxItemsPerColumn = value;
					this.NotifyPropChange( PropertyIds.NavigatorMaxItemsPerColumn );
				}
			}
		}
		#endregion // MaxItemsPerColumn

		#region MdiListCaption
        /// <summary>
		/// Determines the caption label of the MDI window list in the navigator.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property allows you to change the list caption text that appears in the dialog.
		/// </p>
		/// <p class="body">
		/// Set the <b>MdiListCaption</b> to use a different caption in the User Interface element. By default, the caption is set to the Miscellaneous resource.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_MdiListCaption"),
		LocalizedCategory("LC_Behavior"),
		]
		public string MdiListCaption
		{
			get
			{
				// A null field means no caption was chosen. Reads return the localized default,
				// but the field stays null, so the default is not serialized.
				if ( this.mdiListCaption == null )
					return Shared.ResourceStrings.GetString("NavigatorDefaultMdiListCaption");

				return this.mdiListCaption;
			}
			set
			{
				// Assigning null clears the explicit caption. An empty string is kept as an
				// explicit value and is serialized.
				if ( this.mdiListCaption != value )
				{
					this.mdiListCaption = value;
					this.NotifyPropChange( PropertyIds.NavigatorMdiListCaption );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value is not at the default.
		/// </summary>
		protected bool ShouldSerializeMdiListCaption()
		{
			// An explicit empty string counts as set and is saved. Only null is treated as the
			// default.
			return null != this.mdiListCaption;
		}

		/// <summary>
		/// Resets this property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMdiListCaption()
		{
			// Going through the setter means a notification fires only if a caption had actually
			// been set.
			this.MdiListCaption = null;
		}
		#endregion // MdiListCaption

		#region MdiListMaxColumns

        /// <summary>
		/// Determines the maximum number of columns in the MDI window list in the navigator.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The navigator expands the next column to accommodate each additional item so that you do not have to scroll for visibility. It starts a "new" column when the maximum number of items per column is reached. A "new" column is one that the navigator moves down to the next location on the screen, and lengthens it to complete the looks reation. Each column moves a little lower on the screen to provide a wrapping effect.
		/// </p>
		/// <p class="body">
		/// The default value for this property is 4.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_MdiListMaxColumns"),
		LocalizedCategory("LC_Behavior"),
		DefaultValue(DEFAULT_MAXCOLUMNS)
		]
		public int MdiListMaxColumns
		{
			get
			{
				return this.mdiListMaxColumns;
			}
			set
			{
				if ( this.mdiListMaxColumns != value )
				{
					// At least one column is required. For example, 0 throws, while 1 is accepted.
					if ( value < 1 )
						throw new ArgumentOutOfRangeException( "MdiListMaxColumns", Shared.ResourceStrings.GetString("LE_NavigatorSettings_MdiListMaxColumns_OutOfRange") );

					this.mdiListMaxColumns = value;
					this.NotifyPropChange( PropertyIds.NavigatorMdiListMaxColumns );
				}
			}
		}
		#endregion // MdiListMaxColumns

		#region NavigatorStyle
        /// <summary>
		/// Indicates how the navigator will be drawn.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>NavigatorStyle</b> property sets appearance of navigator to XP or Whidbey style. When the <b>NavigatorStyle</b> is set to one of the styles starting with "VisualStudio2008" (see <see cref="Infragistics.Win.UltraWinDock.NavigatorStyle" />), the following properties are initialized for the new style. Subsequently, any change to the navigator style will not change the following properties:
		/// </p>
		/// <ul>
		/// <li><see cref="Infragistics.Win.UltraWinDock.NavigatorSettings.ItemDescriptionLocation" /></li>
		/// <li><see cref="Infragistics.Win.UltraWinDock.NavigatorSettings.IsItemIconVisibleInHeader" /></li>
		/// <li><see cref="Infragistics.Win.UltraWinDock.NavigatorSettings.IsPreviewVisible" /></li>
		/// </ul>
		/// <p class="body">
		/// Similarly, when <b>NavigatorStyle</b> is changed and one of the aforementioned property has been changed from its default value, the <b>NavigatorStyle</b> change will not affect them. For example, suppose you write the following:
		/// </p>
		/// <p class="code">
		/// <c>[C#]</c><br />
		/// ultraDockManager1.NavigatorSetting.NavigatorStyle = NavigatorStyle.VisualStudio2008Vista;<br />
		/// ultraDockManager1.NavigatorSetting.IsPreviewVisible = DefaultableBoolean.False;
		/// </p>
		/// <p class="body">
		/// Here, <b>ultraDockManager1.NavigatorSetting.IsPreviewVisible</b> being set explicitly to <b>False</b> will not get overridden and will stay as <b>False</b>. This is so even if <b>NavigatorStyle</b> were changed from <b>NavigatorStyle.Default</b> to <b>VisualStudio2008Vista</b>, in which case ideally <b>IsPreviewVisible</b> should be initialized to <b>True</b>.
		/// </p>
		/// <p class="body">
		/// On the other hand, consider the following code:
		/// </p>
		/// <p class="code">
		/// <c>[C#]</c><br />
		/// ultraDockManager1.NavigatorSetting.NavigatorStyle = NavigatorStyle.VisualStudio2008Vista;<br />
		/// ultraDockManager1.NavigatorSetting.NavigatorStyle = NavigatorStyle.VisualStudio2005;
		/// </p>
		/// <p class="body">
		/// Here, setting <b>NavigatorStyle</b> to <b>VisualStudio2005</b> from <b>NavigatorStyle.VisualStudio2008Vista</b> will override any of the following properties and will initialize them to <b>Default (0)</b>: <b>ItemDescriptionLocation</b>, <b>IsItemIconVisibleInHeader</b>, or <b>IsPreviewVisible</b>.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_NavigatorStyle"),
		LocalizedCategory("LC_Appearance"),
		DefaultValue(NavigatorStyle.Default)
		]
		public NavigatorStyle NavigatorStyle
		{
			get
			{
            	return this.navigatorStyle;
			}
			set
			{
				// The stored style is never replaced by its resolved value. Default stays Default,
				// so it keeps following the manager's window style.
				if ( this.navigatorStyle != value )
				{
					// Validate the enum as the property may be set from the designer.
					//
					if ( !Enum.IsDefined( typeof( NavigatorStyle ), value ) )
						throw new InvalidEnumArgumentException( "value", (int)value, typeof( NavigatorStyle ) );

					this.navigatorStyle = value;
					this.NotifyPropChange( PropertyIds.NavigatorStyle );
				}
			}
		}

		/// <summary>
		/// Returns the resolved value of <see cref="NavigatorSettings.NavigatorStyle"/> property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NavigatorStyle NavigatorStyleResolved
		{
			get 
			{
				if ( NavigatorStyle.Default != this.navigatorStyle )
					return this.navigatorStyle;

				// With no manager attached there is no window style to read, so an unset style
				// resolves to VisualStudio2005. The same holds before InitControl runs and after
				// OnDispose clears the manager.
				if ( null == this.manager )
					return Infragistics.Win.UltraWinDock.NavigatorStyle.VisualStudio2005;

				// An unset NavigatorStyle follows the manager's resolved window style. Only the
				// VisualStudio2008 blue scheme maps to a VisualStudio2008 navigator. Every other
				// style falls through to VisualStudio2005.
				switch ( this.manager.WindowStyleResolved )
				{
					case WindowStyle.VisualStudio2005:
					case WindowStyle.VisualStudio2003:
					case WindowStyle.VS2005OrangeColorScheme:
					case WindowStyle.VS2005BlueColorScheme:
					case WindowStyle.VS2005SilverColorScheme:
                    case WindowStyle.VS2010BlueColorScheme:
                    case WindowStyle.VS2012BlueColorScheme:
                    case WindowStyle.VS2012LightColorScheme:
					// The default label shares this group with the listed VS2005, VS2010 and
					// VS2012 schemes. Any window style added later therefore resolves to
					// VisualStudio2005 unless it gets its own case.
					default:
						return Infragistics.Win.UltraWinDock.NavigatorStyle.VisualStudio2005;
					case WindowStyle.VisualStudio2008BlueColorScheme:
						// The operating system picks between the Vista and XP variants of the
						// VisualStudio2008 navigator. The same settings can therefore resolve
						// differently on different machines.
						if ( UltraDockManager.IsVistaOS )
							return Infragistics.Win.UltraWinDock.NavigatorStyle.VisualStudio2008Vista;
						
						return Infragistics.Win.UltraWinDock.NavigatorStyle.VisualStudio2008XP;
				}
			} // get
		} // NavigatorStyleResolved
		#endregion // NavigatorStyle

		#region PaneListCaption
        /// <summary>
		/// Determines the caption label of the pane window list in the navigator.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property allows you to change the list caption text that appears in the dialog.
		/// </p>
		/// <p class="body">
		/// Set the <b>PaneListCaption</b> to use a different caption in the User Interface element. By default, the caption is set to the Miscellaneous resource.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_PaneListCaption"),
		LocalizedCategory("LC_Behavior"),
		]
		public string PaneListCaption
		{
			get
			{
				// This follows the same null-means-resource-default rule as MdiListCaption.
				if ( this.paneListCaption == null )
					return Shared.ResourceStrings.GetString("NavigatorDefaultPaneListCaption");

				return this.paneListCaption;
			}
			set
			{
				if ( this.paneListCaption != value )
				{
					this.paneListCaption = value;
					this.NotifyPropChange( PropertyIds.NavigatorPaneListCaption );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value is not at the default.
		/// </summary>
		protected bool ShouldSerializePaneListCaption()
		{
			// Only an explicit caption, including an empty one, is treated as non-default.
			return null != this.paneListCaption;
		}

		/// <summary>
		/// Resets this property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPaneListCaption()
		{
			// This restores the resource default, with a notification only if a caption was set.
			this.PaneListCaption = null;
		}
		#endregion // PaneListCaption

		#region PaneListMaxColumns

        /// <summary>
		/// Determines the maximum number of columns in the list of panes in the navigator.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The navigator expands the next column to accommodate each additional item so that you do not have to scroll for visibility. It starts a "new" column when the maximum number of items per column is reached. A "new" column is one that the navigator moves down to the next location on the screen, and lengthens it to complete the looks reation. Each column moves a little lower on the screen to provide a wrapping effect.
		/// </p>
		/// <p class="body">
		/// The default value for this property is 4.
		/// </p>
		/// </remarks>
		[
		LocalizedDescription("LD_NavigatorSettings_P_PaneListMaxColumns"),
		LocalizedCategory("LC_Behavior"),
		DefaultValue(DEFAULT_MAXCOLUMNS)
		]
		public int PaneListMaxColumns
		{
			get
			{
				return this.paneListMaxColumns;
			}
			set
			{
				if ( this.paneListMaxColumns != value )
				{
					// Like the other column limit, the value must be 1 or more. An unchanged value
					// is accepted without the check.
					if ( value < 1 )
						throw new ArgumentOutOfRangeException( "PaneListMaxColumns", Shared.ResourceStrings.GetString("LE_NavigatorSettings_PaneListMaxColumns_OutOfRange") );

					this.paneListMaxColumns = value;
					this.NotifyPropChange( PropertyIds.NavigatorPaneListMaxColumns );
				}
			}
		}
		#endregion // PaneListMaxColumns	
	
		#region SelectedItemAppearance
        /// <summary>
		/// determines the appearance for the selected item.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appearance</b> property is used to control the colors, images, and fonts used to display user interface elements of the navigator from the perspective of a particular person from your target audience or a particular scenario encountered by end users. Since the user interface elements are typically based on the result of a 3-D lighting equation, colors can appear lighter or darker than the actual brush used to paint the surface. The exact color that appears on the edges or in the center of a surface depends on the shading, colors, and lighting in effect.
		/// </p>
		/// <p class="body">
		/// The Appearance properties let you set color, font, and image.
		/// </p>
		/// </remarks>
		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedDescription("LD_NavigatorSettings_P_SelectedItemAppearance"),
		LocalizedCategory("LC_Appearance"),
		]
		public AppearanceBase SelectedItemAppearance
		{
			get
			{
				// The holder is created on first read and rebound to the current manager's
				// collection, as for the other appearances.
				if ( this.selectedItemAppearanceHolder == null )
				{
					this.selectedItemAppearanceHolder = new AppearanceHolder();
					this.selectedItemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.manager != null )
					this.selectedItemAppearanceHolder.Collection = this.manager.Appearances;
 
				return this.selectedItemAppearanceHolder.Appearance;
			}
			
			set
			{
				// Assigning the appearance already held is skipped, with no notification.
				if ( this.selectedItemAppearanceHolder == null || !this.selectedItemAppearanceHolder.HasAppearance || value != this.selectedItemAppearanceHolder.Appearance)
				{
					if ( this.selectedItemAppearanceHolder == null )
					{
						this.selectedItemAppearanceHolder = new AppearanceHolder();
						this.selectedItemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.manager != null )
						this.selectedItemAppearanceHolder.Collection = this.manager.Appearances;

					this.selectedItemAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.NavigatorSelectedItemAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if this object has appearance.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasSelectedItemAppearance
		{
			get
			{
				if (this.selectedItemAppearanceHolder != null)
					return this.selectedItemAppearanceHolder.HasAppearance;

				return false;
			}
		}

		/// <summary>
		/// Returns true if the appearance is not at its default values.
		/// </summary>
		protected bool ShouldSerializeSelectedItemAppearance()
		{
			if (this.HasSelectedItemAppearance)
				return this.selectedItemAppearanceHolder.ShouldSerialize();
			else
				return false;
		}

		/// <summary>
		/// Resets Appearance to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedItemAppearance()
		{
			// Nothing happens when no selected-item appearance exists.
			if (this.HasSelectedItemAppearance)
			{
				this.selectedItemAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NavigatorSelectedItemAppearance );
			}
		}
		#endregion // SelectedItemAppearance

		#region ShowDescriptionArea

		/// <summary>
		/// Determines whether the item description pane for the specified view will be shown in the Navigator.
		/// </summary>
		/// <remarks>
		/// <p class="note">
		/// <b>Note:</b> The appearance of the item description area can be controlled using the <b>ItemDescriptionAreaAppearance</b>, <b>ItemDescriptionBodyAppearance</b> and <b>ItemDescriptionHeaderAppearance</b> properties.
		/// </p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("ShowDescriptionArea has been superseded by ItemDescriptionLocation.")]
		public bool ShowDescriptionArea
		{
			get
			{
				// The property is derived entirely from ItemDescriptionLocation, so the two can
				// never disagree.
				return NavigatorItemDescriptionLocation.None != this.ItemDescriptionLocation;
			}
			set
			{
				// Setting true when the area is already shown does nothing. This keeps an explicit
				// HeaderAndFooter location from being replaced by BelowLists.
				if ( this.ShowDescriptionArea != value )
				{
					// False maps to None and true maps to BelowLists. For example, setting true
					// from None gives BelowLists, not the style-resolved location.
					if ( !value )
						this.ItemDescriptionLocation = NavigatorItemDescriptionLocation.None;
					else
						this.ItemDescriptionLocation = NavigatorItemDescriptionLocation.BelowLists;

					// Both notifications fire: ItemDescriptionLocation's setter has already raised
					// its own, and this one follows it.
					this.NotifyPropChange( PropertyIds.NavigatorShowDescriptionArea );
				}
			}
		}

		#endregion // ShowDescriptionArea
		#endregion
	
		#region Private Members
		internal bool IsVisualStudio2008StyleDialog
		{
			get
			{
				// This is based on the resolved style, so an unset style counts as a
				// VisualStudio2008 dialog whenever the manager's window style maps to either
				// VisualStudio2008 variant.
				NavigatorStyle ns = this.NavigatorStyleResolved;
				return NavigatorStyle.VisualStudio2008XP == ns || NavigatorStyle.VisualStudio2008Vista == ns;
			}
		}
		#endregion

	}


	#endregion

}
