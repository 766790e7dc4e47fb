#pragma warning disable 1591
#pragma warning disable 419
namespace Infragistics.Win.UltraWinDock
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using Infragistics.Shared;
    using Infragistics.Shared.Serialization;
    using Infragistics.Win;
    using Infragistics.Win.AppStyling;

	public partial class UltraDockManager
		: UltraComponentControlManagerBase,
		Infragistics.Shared.IUltraLicensedComponent,
		ISupportInitialize,
		ISerializable,
		IDeserializationCallback,
		IImageListProvider,
		IPersistComponentSettings
    {
        #region Private Members

        /// <summary>
        /// The initial value is the AutoHideDelayDefault that the [DefaultValue] on AutoHideDelay
        /// also names. The designer compares against the attribute's value.
        /// </summary>
        private int autoHideDelay = AutoHideDelayDefault;
        private Size imageSizeCaption = DefaultImageSize, imageSizeTab = DefaultImageSize;
        private ScaleImage scaleImages = ScaleImage.OnlyWhenNeeded;
        private bool showFloatingWindows = true;
        private bool showPinButton = true;
        private bool showCloseButton = true;
        private bool showToolTips = true;
        private int splitterBarWidth = SplitterBarWidthDefault;
        private bool useDefaultContextMenus = true;
        private bool hotTracking = true;
        /// <summary>
        /// Opacity is a fraction, where 0.5 means half transparent.
        /// </summary>
        private double dragWindowOpacity = DragWindowOpacityDefault;
        private Color dragWindowColor = DragWindowColorDefault;
        private bool showDisabledButtons = true;
        private AnimationSpeed animationSpeed = AnimationSpeed.StandardSpeed;
        private bool animationEnabled = true;
        private Color imageTransparentColor = Color.Transparent;
        private bool allowDrop = true;
        private bool compressUnpinnedTabs = true;
        /// <summary>
        /// There is one slot per side of the form, which gives four entries.
        /// </summary>
        private UnpinnedTabArea[] tabAreas = new UnpinnedTabArea[4];
        /// <summary>
        /// The two version counters start one apart, so the first comparison always sees the panes
        /// collection as changed and runs its first check.
        /// </summary>
        private int panesCollectionVersion = int.MinValue + 1;
        /// <summary>
        /// This starts below panesCollectionVersion so it never matches that value before the first
        /// check.
        /// </summary>
        private int lastCheckedPanesCollectionVersion = int.MinValue;
        private string settingsKey = "";
        private DateTime timeOfPrevBeginInit = DateTime.MinValue;

        #endregion //Private Members

        #region ISerializable Constructor

        /// <summary>
        /// Form ISerializable Constructor
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected UltraDockManager(SerializationInfo info, StreamingContext context)
        {
            // process the items in the SerializationInfo collection
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            // Each entry is read with the current field value as its fallback. Properties missing
            // from the stream keep the defaults set by the field initializers.
            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;

                // Entries are applied in stream order. If a legacy key and its newer key both
                // appear, the one read last wins.
                switch (entry.Name)
                {
                    case "AutoHideDelay":
                        this.autoHideDelay = (int)Utils.DeserializeProperty(entry, typeof(int), this.autoHideDelay);
                        break;
                    case "BorderStyleSplitterBars":
                        this.borderStyleSplitterBars = (UIElementBorderStyle)Utils.DeserializeProperty(entry, typeof(UIElementBorderStyle), this.borderStyleSplitterBars);
                        break;
                    case "BorderStyleUnpinnedTabArea":
                        this.borderStyleUnpinnedTabArea = (UIElementBorderStyle)Utils.DeserializeProperty(entry, typeof(UIElementBorderStyle), this.borderStyleUnpinnedTabArea);
                        break;
                    case "Appearances":
                        this.appearances = (AppearancesCollection)Utils.DeserializeProperty(entry, typeof(AppearancesCollection), this.appearances);
                        break;
                    case "ControlPanes":
                        this.controlPanes = (DockableControlPanesCollection)Utils.DeserializeProperty(entry, typeof(DockableControlPanesCollection), this.controlPanes);
                        break;
                    case "DefaultGroupSettings":
                        this.defaultGroupSettings = (GroupSettings)Utils.DeserializeProperty(entry, typeof(GroupSettings), this.defaultGroupSettings);
                        break;
                    case "DefaultPaneSettings":
                        this.defaultPaneSettings = (PaneSettings)Utils.DeserializeProperty(entry, typeof(PaneSettings), this.defaultPaneSettings);
                        break;
                    case "DragWindowStyle":
                        this.dragWindowStyle = (DragWindowStyle)Utils.DeserializeProperty(entry, typeof(DragWindowStyle), this.dragWindowStyle);
                        break;
                    case "Cursor":
                        // This goes through the Cursor property, not a field, so any logic in its
                        // setter runs during deserialization.
                        this.Cursor = (System.Windows.Forms.Cursor)Utils.DeserializeProperty(entry, typeof(System.Windows.Forms.Cursor), this.Cursor);
                        break;
                    case "DockAreas":
                        this.dockAreas = (DockAreasCollection)Utils.DeserializeProperty(entry, typeof(DockAreasCollection), this.dockAreas);
                        break;
                    case "ImageSizeCaption":
                        this.imageSizeCaption = (System.Drawing.Size)Utils.DeserializeProperty(entry, typeof(System.Drawing.Size), this.imageSizeCaption);
                        break;
                    case "ImageSizeTab":
                        this.imageSizeTab = (System.Drawing.Size)Utils.DeserializeProperty(entry, typeof(System.Drawing.Size), this.imageSizeTab);
                        break;
                    case "ScaleImages":
                        this.scaleImages = (ScaleImage)Utils.DeserializeProperty(entry, typeof(ScaleImage), this.scaleImages);
                        break;
                    case "ShowCloseButton":
                        this.showCloseButton = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.showCloseButton);
                        break;
                    case "ShowFloatingWindows":
                        this.showFloatingWindows = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.showFloatingWindows);
                        break;
                    case "ShowMaximizeButton":
                        this.showMaximizeButton = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.showMaximizeButton);
                        break;
                    case "ShowMinimizeButton":
                        this.showMinimizeButton = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.showMinimizeButton);
                        break;
                    case "ShowPinButton":
                        this.showPinButton = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.showPinButton);
                        break;
                    case "ShowToolTips":
                        this.showToolTips = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.showToolTips);
                        break;
                    case "SplitterBarAppearance":
                        this.splitterBarAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.splitterBarAppearanceHolder);
                        break;
                    case "UnpinnedTabAreaAppearance":
                        this.unpinnedTabAreaAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.unpinnedTabAreaAppearanceHolder);
                        break;
                    case "SplitterBarWidth":
                        this.splitterBarWidth = (int)Utils.DeserializeProperty(entry, typeof(int), this.splitterBarWidth);
                        break;
                    case "UseDefaultContextMenus":
                        this.useDefaultContextMenus = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.useDefaultContextMenus);
                        break;
                    case "ShowUnpinnedTabAreas":
                        this.showUnpinnedTabAreas = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.showUnpinnedTabAreas);
                        break;
                    case "CaptionButtonStyle":
                        this.captionButtonStyle = (UIElementButtonStyle)Utils.DeserializeProperty(entry, typeof(UIElementButtonStyle), this.captionButtonStyle);
                        break;
                    case "HotTracking":
                        this.hotTracking = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.hotTracking);
                        break;
                    case "DragWindowColor":
                        this.dragWindowColor = (Color)Utils.DeserializeProperty(entry, typeof(Color), this.dragWindowColor);
                        break;
                    case "DragWindowOpacity":
                        this.dragWindowOpacity = (double)Utils.DeserializeProperty(entry, typeof(double), this.dragWindowOpacity);
                        break;
                    case "CaptionButtonAlignment":
                        this.captionButtonAlignment = (CaptionButtonAlignment)Utils.DeserializeProperty(entry, typeof(CaptionButtonAlignment), this.captionButtonAlignment);
                        break;
                    case "ShowDisabledButtons":
                        this.showDisabledButtons = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.showDisabledButtons);
                        break;
                    case "AnimationEnabled":
                        this.animationEnabled = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.animationEnabled);
                        break;
                    case "AnimationSpeed":
                        this.animationSpeed = (AnimationSpeed)Utils.DeserializeProperty(entry, typeof(AnimationSpeed), this.animationSpeed);
                        break;
                    case "WindowStyle":
                        this.windowStyle = (WindowStyle)Utils.DeserializeProperty(entry, typeof(WindowStyle), this.windowStyle);
                        break;
                    case "CaptionStyle":
                        this.captionStyle = (CaptionStyle)Utils.DeserializeProperty(entry, typeof(CaptionStyle), this.captionStyle);
                        break;
                    case "ImageTransparentColor":
                        this.imageTransparentColor = (Color)Utils.DeserializeProperty(entry, typeof(Color), this.imageTransparentColor);
                        break;
                    case "AllowDrop":
                        this.allowDrop = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.allowDrop);
                        break;
                    case "SupportThemes":
                        // This is the legacy boolean form of UseOsThemes. False maps to
                        // DefaultableBoolean.False, and true maps to Default rather than True, so
                        // the resolved theme setting still applies.
                        this.UseOsThemes = (bool)Utils.DeserializeProperty(entry, typeof(bool), true) == false ? DefaultableBoolean.False : DefaultableBoolean.Default;
                        break;
                    case "UseOsThemes":
                        // This is the newer form, stored directly as a DefaultableBoolean.
                        this.UseOsThemes = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.UseOsThemes);
                        break;
                    case "AlphaBlendEnabled":
                        // This is the legacy boolean form of AlphaBlendMode. False maps to
                        // Disabled and true maps to Optimized. The fallback is true, so an
                        // unreadable entry gives Optimized.
                        this.AlphaBlendMode = (bool)Utils.DeserializeProperty(entry, typeof(bool), true) == false ? AlphaBlendMode.Disabled : AlphaBlendMode.Optimized;
                        break;
                    case "FlatMode":
                        // This is the legacy boolean form of UseFlatMode. True maps to True, and
                        // false maps to Default rather than False.
                        this.UseFlatMode = (bool)Utils.DeserializeProperty(entry, typeof(bool), false) == false ? DefaultableBoolean.Default : DefaultableBoolean.True;
                        break;
                    case "UseFlatMode":
                        this.UseFlatMode = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.UseFlatMode);
                        break;
                    case "AlphaBlendMode":
                        this.AlphaBlendMode = (AlphaBlendMode)Utils.DeserializeProperty(entry, typeof(AlphaBlendMode), this.AlphaBlendMode);
                        break;
                    case "CompressUnpinnedTabs":
                        this.compressUnpinnedTabs = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.compressUnpinnedTabs);
                        break;
                    case "UnpinnedTabStyle":
                        this.unpinnedTabStyle = (Infragistics.Win.UltraWinTabs.TabStyle)Utils.DeserializeProperty(entry, typeof(Infragistics.Win.UltraWinTabs.TabStyle), this.unpinnedTabStyle);
                        break;
                    case "UnpinnedTabHoverAction":
                        this.unpinnedTabHoverAction = (UnpinnedTabHoverAction)Utils.DeserializeProperty(entry, typeof(UnpinnedTabHoverAction), this.unpinnedTabHoverAction);
                        break;
                    case "LayoutStyle":
                        this.layoutStyle = (DockAreaLayoutStyle)Utils.DeserializeProperty(entry, typeof(DockAreaLayoutStyle), this.LayoutStyle);
                        break;
                    case "ShowMenuButton":
                        this.showMenuButton = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.showMenuButton);
                        break;
                    case "NavigatorSettings":
                        this.navigatorSettings = (NavigatorSettings)Utils.DeserializeProperty(entry, typeof(NavigatorSettings), this.navigatorSettings);
                        break;
                    case "VerticalCaptionGrabHandleHeight":
                        this.verticalCaptionGrabHandleHeight = (int)Utils.DeserializeProperty(entry, typeof(int), this.verticalCaptionGrabHandleHeight);
                        break;
                    case "HorizontalCaptionGrabHandleWidth":
                        this.horizontalCaptionGrabHandleWidth = (int)Utils.DeserializeProperty(entry, typeof(int), this.horizontalCaptionGrabHandleWidth);
                        break;
                    case "DragIndicatorStyle":
                        this.dragIndicatorStyle = (DragIndicatorStyle)Utils.DeserializeProperty(entry, typeof(DragIndicatorStyle), this.dragIndicatorStyle);
                        break;
                    case "HideFloatingPanesWhenDeactivated":
                        this.hideFloatingPanesWhenDeactivated = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.hideFloatingPanesWhenDeactivated);
                        break;
                    default:
                        // Per-side unpinned tab information is stored under names starting with
                        // "UnpinnedTabInfo". Any other unrecognized entry name is ignored.
                        if (entry.Name != null && entry.Name.StartsWith("UnpinnedTabInfo"))
                        {
                            // If the entry does not produce an UnpinnedTabAreaInfo, the result is
                            // null and the entry is skipped.
                            UnpinnedTabAreaInfo unpinnedTabInfo = Utils.DeserializeProperty(entry, typeof(UnpinnedTabAreaInfo), null) as UnpinnedTabAreaInfo;
                            if (unpinnedTabInfo != null)
                            {
                                // The array is created only when at least one valid entry exists.
                                // It stays null when the stream holds no unpinned tab information.
                                if (this.serializedUnpinnedInfo == null)
                                    this.serializedUnpinnedInfo = new UnpinnedTabAreaInfo[4];

                                // The slot is chosen by the stored side, not by the name suffix.
                                // The side's integer value must be 0 to 3 to fit the four-element
                                // array. Two entries for the same side leave the later one in
                                // place.
                                this.serializedUnpinnedInfo[(int)unpinnedTabInfo.TabAreaSide] = unpinnedTabInfo;
                            }
                        }
                        break;
                }                               
            }
        }

        #endregion //ISerializable Constructor

        #region Appearance

        /// <summary>
        /// Provides access to the collection of appearance objects that can be shared amongst multiple elements.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The collection is initially empty but appearance objects can be added to the collection and assigned an intuitive user oriented key that is then used 
		/// to reference the appearance object from the AppearanceHolder's Appearance property. By using a collection the user can easily reset all property
		/// values on all elements using the appearance by changing one property in the collection.
		/// </p>
        /// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_UltraDockManager_P_Appearances")]
        [LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearancesCollection Appearances
        {
            get
            {
				// The collection is created lazily on first read. Reading this property therefore
				// never returns null, even after ResetAppearances.
				if ( this.appearances == null )
				{
					this.appearances = new AppearancesCollection( this );
					// Hooking the handler lets changes made inside any shared appearance reach
					// this component's property-change notifications.
					this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.appearances;	
            }

            set
            {
                // Assigning the same instance again does nothing, so no duplicate handler is
                // attached and no notification is raised.
                if ( value != this.appearances )
                {
                    // The handler is removed from the outgoing collection first, so that
                    // collection no longer raises change notifications through this component.
                    if ( null != this.appearances )
                        this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                    this.appearances = value;

                    // The new value may be null. In that case no handler is attached, and the next
                    // read of the getter creates a fresh empty collection.
                    if ( null != this.appearances )
                        this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;

                    this.NotifyPropChange( PropertyIds.Appearances, null );
                }
            }
        }

        #region ShouldSerializeAppearances

        /// <summary>
		/// Used by the optimized PropertyGrid to determine if this property is serializable. Returns true if this property is not set to its default value.
		/// </summary>
		/// <returns>True if the property is serializable.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAppearances()
		{
			// A null or empty collection is treated as the default and is not serialized.
			return this.appearances != null && this.appearances.Count > 0;
		}

		#endregion ShouldSerializeAppearances

		#region ResetAppearances

		/// <summary>
		/// Resets the Appearances collection.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAppearances()
		{
			// Reset does nothing and sends no notification when no collection was ever created.
			if ( this.appearances != null )
			{
				this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				// The field is cleared rather than emptied. The old collection object is detached,
				// and a later read creates a new one.
				this.appearances = null;
				this.NotifyPropChange( PropertyIds.Appearances );
			}
		}

		#endregion ResetAppearances

		#endregion //Appearance

		#region ActivePane

		/// <summary>
		/// Returns the currently active pane.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockableControlPane ActivePane
		{
			get
			{
				// A null active pane triggers a re-evaluation before returning. The result can
				// still be null when no pane qualifies.
				if ( null == this.activePane )
					NotifyPossibleActivePaneChange( );

				return this.activePane;
			}
		}

		#endregion //ActivePane

		#region AutoHideDelay

		/// <summary>
		/// Number of milliseconds the mouse must be in an auto-hide tab before the 
		/// pane is displayed as a result of the auto-hide action.
		/// </summary>
		/// <seealso cref="UnpinnedTabHoverAction"/>
		[Infragistics.Shared.LocalizedDescription("LD_UltraDockManager_P_AutoHideDelay")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(AutoHideDelayDefault)]
		public int AutoHideDelay
		{
			get
			{
				return this.autoHideDelay;
			}

			set
			{
				// The equality test compares against the raw incoming value, before clamping.
				if (this.autoHideDelay == value)
					return;

				// Negative delays are clamped to zero. For example, setting -200 stores 0, which
				// means the pane shows with no hover delay.
				this.autoHideDelay = Math.Max(0, value);

				this.NotifyPropChange( PropertyIds.AutoHideDelay );
			}
		}

		#endregion //AutoHideDelay

		#region BorderStyleUnpinnedTabArea

		/// <summary>
		/// Specifies the border style for the unpinned tab areas along the edges of the form.
		/// </summary>
        [LocalizedDescription("LD_UltraDockManager_P_BorderStyleUnpinnedTabArea")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle BorderStyleUnpinnedTabArea
        {
            get
            {
                return this.borderStyleUnpinnedTabArea;
            }

            set
            {
                if (this.borderStyleUnpinnedTabArea == value)
                    return;

				// Undefined enum values are rejected only when they differ from the current value.
				// An unchanged value returns before this check runs.
				if (!Enum.IsDefined(typeof(UIElementBorderStyle), value))
					throw new InvalidEnumArgumentException("value", (int)value, typeof(UIElementBorderStyle));

                this.borderStyleUnpinnedTabArea = value;

                // The tab areas are invalidated before the change notification is sent, so
                // listeners see the areas already marked for redraw.
                this.InvalidateUnpinnedTabAreas(true, true);

                this.NotifyPropChange( PropertyIds.BorderStyleUnpinnedTabArea );
            }
        }

		/// <summary>
		/// Returns the resolved value of the BorderStyleUnpinnedTabArea.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property is used to determine the <see cref="Infragistics.Win.AppearanceData.BorderStyle"/> 
		/// of the UnpinnedTabArea for use in the current drawing operation. The settings 
		/// of various properties such as <see cref="Appearances">Appearance objects</see>, 
		/// Use OS Theme properties, and Styles affect the point at which the border is drawn.
		/// </p>
		/// <p class="note"><b>Note:</b> This member is for infrequent use when you need to know what value was used for drawing.
		/// Because it must resolve the value on each call, using this member on a property grid will be inefficient.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIElementBorderStyle BorderStyleUnpinnedTabAreaResolved
		{
			get
			{
				// The resolved value is cached per component. When the cache has an entry, the
				// style lookup is skipped entirely.
				object resolved;

				// try to get the resolved value. if one doesn't exist 
				// then call our call back to cache the value
				if( !StyleUtils.GetCachedPropertyVal(
					this,
					StyleUtils.CachedProperty.BorderUnpinnedTabArea,
					out resolved ) )
				{
					// On a cache miss, the value is resolved from the style role for unpinned tab
					// areas and the property setting, using None as the fallback. The result is
					// then cached for later calls.
					resolved = StyleUtils.CacheBorderStylePropertyValue(
						this,
						StyleUtils.CachedProperty.BorderUnpinnedTabArea,
						StyleUtils.Role.UnpinnedTabArea,
						this.borderStyleUnpinnedTabArea,
						UIElementBorderStyle.None );
				}

				// The cached value is stored before flat-mode adjustment, so the adjustment runs
				// on every call and reflects the current UseFlatModeResolved.
				return DrawUtility.AdjustBorderStyle( (UIElementBorderStyle)resolved, this.UseFlatModeResolved );
			}
		}

		#endregion //BorderStyleUnpinnedTabArea

		#region BorderStyleSplitterBars

		/// <summary>
		/// Specifies the border style for the splitter bars around the dock areas.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_BorderStyleSplitterBars")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle BorderStyleSplitterBars
		{
			get
			{
				return this.borderStyleSplitterBars;
			}

			set
			{
				if (this.borderStyleSplitterBars == value)
					return;

				if (!Enum.IsDefined(typeof(UIElementBorderStyle), value))
					throw new InvalidEnumArgumentException("value", (int)value, typeof(UIElementBorderStyle));

				this.borderStyleSplitterBars = value;

				// Splitter bars are drawn by child elements, so those elements are marked dirty to
				// pick up the new border style.
				this.DirtyChildElements();

				this.NotifyPropChange(PropertyIds.BorderStyleSplitterBars);
			}
		}

		/// <summary>
		/// Returns the resolved value of the BorderStyleSplitterBars.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property is used to determine the <see cref="Infragistics.Win.AppearanceData.BorderStyle"/> 
		/// of the splitter bars for use in the current drawing operation. The settings 
		/// of various properties such as <see cref="Appearances">Appearance objects</see>, 
		/// Use OS Theme properties, and Styles affect the point at which the border is drawn.
		/// </p>
		/// <p class="note"><b>Note:</b> This member is for infrequent use when you need to know what value was used for drawing.
		/// Because it must resolve the value on each call, using this member on a property grid will be inefficient.</p>
		/// </remarks>
		[Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIElementBorderStyle BorderStyleSplitterBarsResolved
		{
			get
			{
				// This value is not cached. Each call combines the style role's border style with
				// the property value in the component's resolution order. Default is treated as
				// unset, and BorderStyleSplitterDefault is used when neither source supplies a
				// value.
				object obj = StyleUtilities.CalculateResolvedValue( ComponentRole.ResolutionOrder,
					StyleUtils.GetRoleBorderStyle( this, StyleUtils.Role.DockMgrSplitter ),
					this.borderStyleSplitterBars,
					UIElementBorderStyle.Default,
					UltraDockManager.BorderStyleSplitterBarsDefault );

				// As with the unpinned tab area, the resolved style is adjusted for flat mode
				// after resolution.
				return DrawUtility.AdjustBorderStyle( (UIElementBorderStyle)obj, this.UseFlatModeResolved );
			}
		}

		#endregion //BorderStyleSplitterBars
    }
}
#pragma warning restore 419
#pragma warning restore 1591
