using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinTabs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.UltraWinDock
{
	#region DockablePaneBase

	/// <summary>
    /// Abstract class for a dockable container.
    /// </summary>
    [
	TypeConverter(typeof(PaneBaseConverter)),
	Serializable()
	]
    public abstract class DockablePaneBase : KeyedSubObjectBase, ISerializable, ICloneable, IDeserializationCallback, ITabItem
    {
        #region Constants

        /// <summary>
        /// Size.Empty marks unset sizes and is also the lower bound for min and max; negative
        /// dimensions are rejected.
        /// </summary>
        internal static readonly Size DefaultSize = Size.Empty;
        internal static readonly Size DefaultResolvedSize = new Size(100, 100);

        #endregion //Constants

        #region Member Variables

        /// <summary>
        /// The manager that handles this pane.
        /// </summary>
        private UltraDockManager manager = null;

        /// <summary>
        /// A GUID that identifies this pane within the UltraDockManager.
        /// </summary>
        private readonly Guid internalId = Guid.Empty;
        private string internalIdString = null;

        /// <summary>
        /// The default value of Closed property.
        /// </summary>
        private const bool ClosedDefault = false;

        /// <summary>
        /// Whether the pane is closed.
        /// </summary>
        private bool closed = DockablePaneBase.ClosedDefault;

        /// <summary>
        /// The settings of the pane.
        /// </summary>
        private PaneSettings settings = null;

        /// <summary>
        /// The resolved settings of the pane.
        /// </summary>
        private PaneSettingsResolved settingsResolved = null;

        /// <summary>
        /// The parent of the pane when it is in a docked state.
        /// </summary>
        private DockableGroupPane parentDocked = null;

        /// <summary>
        /// The parent of the pane when it is in a floating state.
        /// </summary>
        private DockableGroupPane parentFloating = null;

        /// <summary>
        /// The id of the docked parent as read from a stream or set with the docked parent.
        /// </summary>
        private Guid serializedDockedParentId = Guid.Empty;

        /// <summary>
        /// The id of the floating parent as read from a stream or set with the floating parent.
        /// </summary>
        private Guid serializedFloatingParentId = Guid.Empty;

        /// <summary>
        /// The index of this child when the pane is in a floating state.
        /// </summary>
        private int floatingParentIndex = ParentIndexDefault;
        internal const int ParentIndexDefault = -1;

        /// <summary>
        /// The index of this child when the pane is in a docked state.
        /// </summary>
        private int dockedParentIndex = ParentIndexDefault;

        /// <summary>
        /// The default value of Maximized property.
        /// </summary>
        private const bool MaximizedDefault = false;

        /// <summary>
        /// A value indicating whether this pane is maximized in the Manager.
        /// </summary>
        private bool maximized = DockablePaneBase.MaximizedDefault;

        /// <summary>
        /// The default value of Minimized property.
        /// </summary>
        private const bool MinimizedDefault = false;

        /// <summary>
        /// A value indicating whether this pane is minimized in the Manager.
        /// </summary>
        private bool minimized = DockablePaneBase.MinimizedDefault;

        /// <summary>
        /// The tool tip content of a pane when it is in a TabGroup or SlidingGroup.
        /// </summary>
        private string toolTipTab = null;

        /// <summary>
        /// The tool tip content as a string.
        /// </summary>
        private string toolTipCaption = string.Empty;
        
        /// <summary>
        /// Caption text of the pane.
        /// </summary>
        private string text = string.Empty;

        /// <summary>
        /// Text displayed in tabs.
        /// </summary>
        private string textTab;

        /// <summary>
        /// The minimum size of the pane.
        /// </summary>
        private Size minimumSize = DockablePaneBase.DefaultSize;

        /// <summary>
        /// The maximum size of the pane.
        /// </summary>
        private Size maximumSize = DockablePaneBase.DefaultSize;

        /// <summary>
        /// The size of the pane when it was last docked.
        /// </summary>
        private Size dockedSize = Size.Empty;

        /// <summary>
        /// The size of the pane when it was last floating.
        /// </summary>
        private Size floatingSize = Size.Empty;

        /// <summary>
        /// The explicit size of the pane.
        /// </summary>
        private Size size = DockablePaneBase.DefaultSize;

        /// <summary>
        /// The visible size of the pane.
        /// </summary>
        private Size displaySize = DockablePaneBase.DefaultSize;

        /// <summary>
        /// The size of the pane's contents area.
        /// </summary>
        private Size contentsAreaSize = Size.Empty;

        /// <summary>
        /// Cache of the resolved style property values.
        /// </summary>
        private StylePropertyCache propertyCache = new StylePropertyCache(StyleUtils.PaneCachePropertyCount);

        /// <summary>
        /// The size calculations for the caption and sliding group areas.
        /// </summary>
        private PaneMetrics metrics = null;

        /// <summary>
        /// A value indicating whether this pane has been initialized.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// A value indicating whether this pane is automatically generated.
        /// </summary>
        private bool automaticallyGenerated = false;

        /// <summary>
        /// A value indicating whether this pane is being repositioned.
        /// This is 'true' when we are removing a child from one group, and
        /// moving it to another.
        /// </summary>
        private bool isBeingRepositioned = false;

        /// <summary>
        /// Determines whether calls to adjust the size of the underlying child's controls are ignored.
        /// </summary>
        private bool suspendPaneLayout = false;

        /// <summary>
        /// Whether the explicit size field is updated when the pane size is processed.
        /// </summary>
        private bool shouldUpdateSizeField = false;

        /// <summary>
        /// True if this control is in an active region of the docking structure.
        /// </summary>
        private bool isInView = false;

        /// <summary>
        /// True if this pane is in the process of being moved to its parent group.
        /// </summary>
        private bool isPromotingToParentGroup = false;

        /// <summary>
        /// Prevents re-entrancy in the SyncPaneSize method.
        /// </summary>
        private bool synchronizingPaneSize = false;

        /// <summary>
        /// Backing for the tab item Tag.
        /// </summary>
        private object tabItemTagValue = null;

        #endregion //Member Variables

        #region Abstract

        /// <summary>
        /// Whether this pane is the active pane.
        /// </summary>
        /// <remarks>
        /// If a pane has the focus or contains a child that has the focus, this 
        /// property returns true.
        /// </remarks>
        [Browsable(false)]
        public abstract bool IsActive { get; }

        /// <summary>
        /// Whether this pane is visible.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public abstract bool IsVisible { get; }

        /// <summary>
        /// Makes this pane active.
        /// </summary>
        public abstract bool Activate();
        /// <summary>
        /// Creates a new pane object of this type.
        /// </summary>
        protected internal abstract DockablePaneBase CreateNewPane();
		/// <summary>
		/// Hides controls currently assigned to this control pane.
		/// </summary>
		protected internal abstract void HideControls();

		/// <summary>
		/// Gets the <see cref="DockControlBase"/> containing this <see cref="DockablePaneBase"/>
		/// </summary>
		protected internal abstract DockControlBase ContainingControl { get; }

        /// <summary>
        /// Returns true is this pane can be parented to <paramref>pane</paramref>
        /// </summary>
        /// <param name="pane">The potential parent.</param>
        protected internal abstract bool CanParent(DockablePaneBase pane);
        #endregion

        #region Constructors

        /// <summary>
        /// This constructor is used when serializing a new pane.
        /// </summary>
        /// <param name="internalId">The GUID of this pane.</param>
        /// <param name="floatingParentId">The GUID of the parent of this child when in
        ///     floating mode.</param>
        /// <param name="floatingIndex">The index of this pane in floating mode.</param>
        /// <param name="dockedParentId">The GUID of the parent of this child when in
        ///     docked mode.</param>
        /// <param name="dockedIndex">The index of this pane in docked mode.</param>
        protected DockablePaneBase(Guid internalId,
            Guid floatingParentId, int floatingIndex,
            Guid dockedParentId, int dockedIndex)
        {
            // An empty id means none was stored, so a fresh one is made; every pane must carry a
            // distinct non-empty id because parents are found again by id.
            if (internalId == Guid.Empty)
            {
                this.internalId = System.Guid.NewGuid();
            }
            else
                this.internalId = internalId;

            this.serializedFloatingParentId = floatingParentId;
            this.serializedDockedParentId = dockedParentId;

            this.floatingParentIndex = floatingIndex;
            this.dockedParentIndex = dockedIndex;
        }

        /// <summary>
        /// Creates a new <see cref="DockablePaneBase"></see> instance.
        /// </summary>
        protected DockablePaneBase() : this(null)
        {
        }

        /// <summary>
        /// Initializes a new <see cref="DockablePaneBase"/>.
        /// </summary>
        protected DockablePaneBase(string key)
            : base(key)
        {
			this.internalId = Guid.NewGuid();
        }

        /// <summary>
        /// Initializes a new <see cref="DockablePaneBase"/> 
        /// </summary>
        /// <param name="key"></param>
        /// <param name="text"></param>
        protected DockablePaneBase(string key, string text)
            : this(key)
        {
            this.text = text;
        }

        /// <summary>
		/// Initializes a new <see cref="DockablePaneBase"/> from serialized data. This member supports the .NET Framework infrastructure and is not intended to be used directly from your code.
        /// </summary>
        /// <param name="info">The SerializationInfo that contains the serialized data.</param>
        /// <param name="context">The StreamingContext from which the Object is deserialized.</param>
        protected DockablePaneBase(SerializationInfo info, StreamingContext context)
        {
            // Entries are read by name in any order, and unknown names are ignored, so streams
            // with extra or missing entries still load; fields not present keep their initializer
            // values.
            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;

                switch (entry.Name)
                {
                    case "Closed":
                        this.closed = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.closed);
                        break;

                    case "Settings":
                        this.settings = (PaneSettings)Utils.DeserializeProperty(entry, typeof(PaneSettings), this.settings);
                        break;

                    case "Maximized":
                        this.maximized = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.maximized);
                        break;

                    case "Minimized":
                        this.minimized = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.minimized);
                        break;

                    case "MaximumSize":
                        this.maximumSize = (Size)Utils.DeserializeProperty(entry, typeof(Size), this.maximumSize);
                        break;

                    case "MinimumSize":
                        this.minimumSize = (Size)Utils.DeserializeProperty(entry, typeof(Size), this.minimumSize);
                        break;

                    case "Text":
                        this.text = (string)Utils.DeserializeProperty(entry, typeof(string), this.text);
                        break;

                    case "TextTab":
                        this.textTab = (string)Utils.DeserializeProperty(entry, typeof(string), this.textTab);
                        break;

                    case "ToolTipCaption":
                        this.toolTipCaption = (string)Utils.DeserializeProperty(entry, typeof(string), this.toolTipCaption);
                        break;

                    case "ToolTipTab":
                        this.toolTipTab = (string)Utils.DeserializeProperty(entry, typeof(string), this.toolTipTab);
                        break;

                    // A stored Id replaces the one passed in, keeping parent references in the
                    // saved layout resolvable.
                    case "Id":
                        this.internalId = (Guid)Utils.DeserializeProperty(entry, typeof(Guid), this.internalId);
                        break;

                    case "FloatingParentId":
                        this.serializedFloatingParentId = (Guid)Utils.DeserializeProperty(entry, typeof(Guid), this.serializedFloatingParentId);
                        break;

                    case "DockedParentId":
                        this.serializedDockedParentId = (Guid)Utils.DeserializeProperty(entry, typeof(Guid), this.serializedDockedParentId);
                        break;

                    case "Size":
                        this.size = (Size)Utils.DeserializeProperty(entry, typeof(Size), this.size);
                        break;

				case "FloatingSize":
							this.floatingSize = (Size)Utils.DeserializeProperty(entry, typeof(Size), this.floatingSize);
					break;

				case "DockedSize":
							this.dockedSize = (Size)Utils.DeserializeProperty( entry, typeof( Size ), this.dockedSize );
					break;

				case "Key":
						this.Key = (string)Utils.DeserializeProperty(entry, typeof(string), this.Key);
					break;

                    case TagSerializationName:
                        this.DeserializeTag(entry);
                        break;
                }
            }
        }

        #endregion //Constructors

        #region Base Overrides

            #region Reset

            /// <summary>
            /// Resets all properties of the pane to their default values.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            public virtual void Reset()
            {
                this.ResetMaximumSize();
                this.ResetMinimumSize();
                this.ResetSettings();
                this.ResetTag();
                this.ResetKey();
                this.ResetSize();
                this.Closed = false;
                this.Maximized = false;
                this.Minimized = false;
                this.Text = string.Empty;
                this.TextTab = null;
                this.ToolTipCaption = string.Empty;
                this.ToolTipTab = null;
            }

            #endregion //Reset

            #region GetObjectData

            /// <summary>
            /// Returns true if properties currently applied to the object are different
            /// than the default settings.
            /// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public virtual bool ShouldSerialize()
            {
                return true;
            }

            /// <summary>
            /// Stores the pane's settings in the serialization data.
            /// </summary>
            [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
            public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // Only properties that differ from their defaults are written, except Id and both
                // parent ids, which are always written because the layout is rebuilt from them.
                if (info == null)
                    throw new ArgumentNullException(ResourceStrings.GetString("LE_V2_Exception_12"));

				if (this.closed != DockablePaneBase.ClosedDefault)
					Utils.SerializeProperty(info, "Closed", this.closed);

                if (this.ShouldSerializeSettings())
                    Utils.SerializeProperty(info, "Settings", this.settings);

                if (this.maximized != DockablePaneBase.MaximizedDefault)
                    Utils.SerializeProperty(info, "Maximized", this.maximized);

                if (this.minimized != DockablePaneBase.MinimizedDefault)
                    Utils.SerializeProperty(info, "Minimized", this.minimized);

                if (this.ShouldSerializeMaximumSize())
                    Utils.SerializeProperty(info, "MaximumSize", this.maximumSize);
                
                if (this.ShouldSerializeMinimumSize())
                    Utils.SerializeProperty(info, "MinimumSize", this.minimumSize);

                // string.Empty.Equals(null) is false, so a null TextTab or ToolTipTab is written
                // as an entry holding null.
                if (string.Empty.Equals(this.Text) == false)
                    Utils.SerializeProperty(info, "Text", this.Text);

                if (string.Empty.Equals(this.TextTab) == false)
                    Utils.SerializeProperty(info, "TextTab", this.TextTab);

                if (string.Empty.Equals(this.ToolTipCaption) == false)
                    Utils.SerializeProperty(info, "ToolTipCaption", this.ToolTipCaption);

                if (string.Empty.Equals(this.ToolTipTab) == false)
                    Utils.SerializeProperty(info, "ToolTipTab", this.toolTipTab);

                this.SerializeTag(info);

                if (this.ShouldSerializeSize())
                    Utils.SerializeProperty(info, "Size", this.size);

                Utils.SerializeProperty(info, "Id", this.internalId);
                // Parent ids come from the live parent when one is attached, otherwise from the id
                // last read or set, so a pane that is not yet resolved keeps its stored links.
                Utils.SerializeProperty(info, "DockedParentId", this.ParentDockedId);
                Utils.SerializeProperty(info, "FloatingParentId", this.ParentFloatingId);

        if (FloatingSize.IsEmpty == false)
        {
            Utils.SerializeProperty(info, "FloatingSize", this.FloatingSize);
        }

        if (DockedSize.IsEmpty == false)
				    Utils.SerializeProperty(info, "DockedSize", this.DockedSize);

                // If the Key wasn't set by the user, we shouldn't bother serializing it, because it will get 
                // auto-generated each time the object is created.
                if (this.ShouldSerializeKey())
                    Utils.SerializeProperty(info, "Key", this.Key);
            }

            #endregion //GetObjectData

            #region InitializeFrom

            /// <summary>
            /// Initializes the attribute settings of this instance from the specified source object.
            /// </summary>
            /// <param name="source">Object from which the settings should be initialized.</param>
            /// <param name="categories">Categories of settings to copy.</param>
            protected internal virtual void InitializeFrom(DockablePaneBase source, PropertyCategories categories)
            {
                if (categories == PropertyCategories.None)
                    return;

                if ((categories & PropertyCategories.Settings) != 0)
                {
                    // When the source has nothing to save, this pane's own settings are reset
                    // instead of copied.
                    if (source.HasSettings && source.ShouldSerializeSettings())
                        this.Settings.InitializeFrom(source.Settings);
                    else if (this.ShouldSerializeSettings())
                        this.settings.Reset();
                }

                if ((categories & PropertyCategories.General) != 0)
                {
				    // Docked size, parent links and ids are not copied, so a copy keeps its own
				    // identity and place.
				    this.closed = source.closed;
                    this.maximized = source.maximized;
                    this.maximumSize = source.maximumSize;
                    this.minimized = source.minimized;
                    this.minimumSize = source.minimumSize;
                    this.size = source.size;

                    this.text = source.text;
                    this.textTab = source.textTab;
                    this.toolTipCaption = source.toolTipCaption;
                    this.toolTipTab = source.toolTipTab;

					this.displaySize = source.displaySize;

					this.floatingSize = source.floatingSize;

					if (source.ShouldSerializeTag())
						this.tagValue = source.Tag;
                }
            }

            #endregion //InitializeFrom

            #region PropChange

            /// <summary>
            /// Called when a property on a subobject has been changed.
            /// </summary>
            protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
            {
                // Only changes coming from this pane's own Settings clear the style cache and
                // dirty tab data; others go straight to the base handling.
                if (propChange.Source == this.Settings)
                {
                    // Clear the cached properties when the settings have been changed
                    this.PropertyCache.ClearCachedPropertyValues();

                    this.DirtyContainingTabInfo(PropertyIds.Settings, propChange);
                    this.NotifyPropChange(PropertyIds.Settings, propChange);
                    this.InvalidateUIElement();
                }

                base.OnSubObjectPropChanged(propChange);
            }

            #endregion //PropChange

            #region OnIsInViewChanged

            internal virtual void OnIsInViewChanged()
            {
            }

            #endregion //OnIsInViewChanged

            #region OnRemovedFromCollection

            /// <summary>
            /// Called when the pane is removed from a collection.
            /// </summary>
            protected override void OnRemovedFromCollection(KeyedSubObjectsCollectionBase primaryCollection)
            {
                // Only the panes collection counts as membership; other collections holding this
                // pane do not change its primary collection.
                if (primaryCollection is DockablePanesCollection)
                    base.OnRemovedFromCollection(primaryCollection);
            }

            #endregion //OnRemovedFromCollection

            #region OnAddedToCollection

            /// <summary>
            /// Called when the pane is added to a collection.
            /// </summary>
            protected override void OnAddedToCollection(KeyedSubObjectsCollectionBase primaryCollection)
            {
                if (primaryCollection is DockablePanesCollection)
                    base.OnAddedToCollection(primaryCollection);
            }

            #endregion //OnAddedToCollection

        #endregion

        #region Properties

            #region Public

            #region Manager

            /// <summary>
            /// Returns the manager that handles this pane.
            /// </summary>
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public UltraDockManager Manager { get { return this.manager; } }

            #endregion //Manager

            #region Closed

            /// <summary>
            /// Determines whether to draw this <see cref="DockablePaneBase"/> on screen
            /// </summary>
            [LocalizedDescription("LD_DockablePaneBase_P_Closed")]
			[LocalizedCategory("LC_Appearance")]
            [DefaultValue(DockablePaneBase.ClosedDefault)]
			[RefreshProperties(RefreshProperties.Repaint)]
            public virtual bool Closed
            {
                get{ return this.closed; }

                // Setting the same value returns early, so no events or visibility checks run.
                set
                {
                    // If the closed state is not changing, just return immediately
                    if (this.closed == value)
                    {
                        return;
                    }

					// Suspend the IsInView events while the pane is closed.
					UltraDockManager manager = this.Manager;
					// IsInView notifications are held back while visibility changes and resumed in
					// finally, so listeners see only the final state even if an exception is
					// thrown.
					try
					{
						if (manager != null)
							manager.SuspendIsInViewEvents();

						// Controls are hidden before the flag flips and visibility is refreshed
						// only after it is cleared, so each step sees the matching Closed value.
						if (value)
							this.HideControls();

						this.closed = value;

						if (value == false && manager != null)
							manager.UpdateControlPaneVisibility(this);

						if (manager != null)
							manager.OnPaneClosed(this);

						if (this.closed)
						{
							this.SetIsInView(false);
						}
						else
						{
							// When shown again, the whole dock area is rechecked recursively,
							// since reopening can change which siblings or tabs are in view.
							DockAreaPane dockAreaPane = this.DockAreaPane;
							if (dockAreaPane != null)
								dockAreaPane.VerifyIsInViewState(true);
							else
								this.VerifyIsInViewState();
						}
					}
					finally
					{
						if (manager != null)
							manager.ResumeIsInViewEvents(false);
					}

                    this.PropertyChanged(PropertyIds.Closed);
                }
            }

            #endregion //Closed

            #region Settings

            /// <summary>            
            /// Returns the PaneSettings object for the ControlPaneBase.
            /// </summary>            
            /// <remarks>
            /// <para class="body">If the settings are not already established, accessing the 
            /// Settings property will create the PaneSettings object as a side effect.  Use 
            /// the HasSettings property to determine if they are  present before accessing 
            /// the Settings property to avoid this side effect.</para>
            /// </remarks>
			[LocalizedDescription("LD_DockablePaneBase_P_Settings")]
			[LocalizedCategory("LC_Appearance")]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
			public PaneSettings Settings
            {
                get
                {
                    // Settings are created on first access and hooked to change notifications.
                    // Deserialized settings are hooked in OnDeserializationCallback instead.
                    if (this.settings == null)
                    {
                        this.settings = new PaneSettings();
                        if (this.Manager != null)
                            this.settings.InitControl(this.Manager);

                        this.settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }
                    return this.settings;
                }
            }

            /// <summary>
            /// Gets a value indicating whether the <see cref="Settings"/> settings has been 
            /// allocated. Use this to prevent the side effect of allocating them when 
            /// using the <see cref="Settings"/> property.
            /// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public bool HasSettings
			{
				get { return this.settings != null; }
            }
            /// <summary>
            /// Determines if the property should be serialized by the code generator.
            /// </summary>
            protected bool ShouldSerializeSettings()
            {
                return (this.settings == null) ? false : this.settings.ShouldSerialize();
            }

            /// <summary>
            /// Resets the <see cref="Settings"/> to their default values.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            public void ResetSettings()
            {
                if (this.settings != null)
                    this.settings.Reset();
            }

            #endregion //Settings

            #region SettingsResolved

            /// <summary>
            /// Returns the resolved <see cref="PaneSettings"/> object for the <see cref="DockablePaneBase"/>.
            /// </summary>            
            /// <remarks>
            /// <p class="body">The <b>SettingsResolved</b> property is read-only. The 
            /// <b>PaneSettings</b> instance returned represents the resolved attribute 
            /// settings of the pane instance.</p>
            /// </remarks>
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public PaneSettingsResolved SettingsResolved
            {
                get
                {
                    if (this.settingsResolved == null)
                        this.settingsResolved = new PaneSettingsResolved(this);

                    return this.settingsResolved;
                }
            }

			#endregion SettingsResolved	

			#region DockAreaPane

			/// <summary>
			/// Gets the containing <see cref="DockAreaPane"/> object for this pane.
			/// </summary>
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public DockAreaPane DockAreaPane
			{
				get
				{
					if (this is DockAreaPane)
						return (DockAreaPane)this;

					if (this.Parent != null)
						return this.Parent.DockAreaPane;

					return null;
				}
			}

            #endregion //DockAreaPane

            #region Index

            /// <summary>
            /// Gets the index of this pane within its parent's panes collection.
            /// </summary>
            [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
            ]
            public int Index
            {
                get
                {
                    DockableGroupPane parent = this.Parent;

                    if (parent != null && parent.Panes.Contains(this))
                        return parent.Panes.IndexOf(this);

                    return -1;
                }
            }

            #endregion Index

            #region Parent

            /// <summary>
            /// Gets the parent object (if any) that this is attached to.
            /// </summary>
            [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
            ]
            public DockableGroupPane Parent
            {
                get
                {
                    DockablePanesCollection col = this.PrimaryCollection as DockablePanesCollection;

                    return col != null ? col.Group : null;
                }
            }

            #endregion Parent

            #region Element

            /// <summary>
            /// Returns the <see cref="UIElement"/> associated with the pane.
            /// </summary>
            [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
            ]
            public PaneUIElement Element
            {
                get
                {
                    if (this.Manager == null)
                        return null;

                    return this.Manager.GetPaneUIElement(this, false);
                }
            }
		#endregion Element

		#region IsSelectedTab

			/// <summary>
			/// Gets and sets the IsSelectedTab property, which determines whether this pane is 
			/// currently visible (if in a <see cref="DockableGroupPane"/>).
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[Browsable(false)]
			public bool IsSelectedTab
			{
				get 
				{ 
					if (this.Parent != null)
						return this.Parent.SelectedTabPane == this;
					return false;
				}
				set
				{
					// Unpinned panes ignore tab selection silently; a pane with no parent throws.
					if (this.IsUnpinned)
						return;

					DockableGroupPane parent = this.Parent;

					if (parent == null)
						throw new NotSupportedException(ResourceStrings.GetString("LE_V2_Exception_8"));

					// Deselecting moves the selection to another visible pane: the next one if
					// this pane is first, otherwise the first.
					if (value == true)
					{
						parent.SelectedTabPane = this;
						return;
					}

					// don't switch to another tab if we're not currently selected
					if (false == (this == parent.SelectedTabPane))
						return;

					// If this is the only visible pane, GetNextVisiblePane may return nothing and
					// the group is left with no selected tab.
					if (this == parent.FirstVisiblePane)
						parent.SelectedTabPane = parent.GetNextVisiblePane(this);
					else
						parent.SelectedTabPane = parent.FirstVisiblePane;
				}
			}

			#endregion //IsSelectedTab

            #region MinimumSize / MinimumSizeResolved

                #region MinimumSize
                /// <summary>            
                /// Gets/sets the minimum size of the <see cref="DockablePaneBase"/>.
                /// </summary>
                [LocalizedDescription("LD_DockablePaneBase_P_MinimumSize")]
				[LocalizedCategory("LC_Appearance")]
                public Size MinimumSize
                {
                    get
                    {
                        return this.minimumSize;
                    }
                    set
                    {
                        if (this.minimumSize != value)
                        {
                            // Negative sizes are rejected because the lower bound is the 0 x 0
                            // default.
                            if (value.Width < DockablePaneBase.DefaultSize.Width ||
                                value.Height < DockablePaneBase.DefaultSize.Height)
                            {
                                throw new System.ArgumentOutOfRangeException( 
									string.Format(ResourceStrings.GetString("LE_V2_Exception_9"), DockablePaneBase.DefaultSize));
                            }

                            this.minimumSize = value;
                            this.PropertyChanged(PropertyIds.MinimumSize);
                        }
                    }
                }

                /// <summary>
                /// Called to determine if Minimum property should be serialized.
                /// </summary>
                protected bool ShouldSerializeMinimumSize()
                {
					return this.minimumSize != DockablePaneBase.DefaultSize;
                }

				/// <summary>
				/// Resets the <see cref="MinimumSize"/> to its default value.
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Advanced)]
				public void ResetMinimumSize()
				{
					this.MinimumSize = DockablePaneBase.DefaultSize;
				}

                #endregion MinimumSize

                #region MinimumSizeResolved
                /// <summary>            
                /// Gets the resolved minimum size of the <see cref="DockablePaneBase"/>.
                /// </summary>
				[Browsable(false)]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                public virtual Size MinimumSizeResolved
                {
                    get 
                    {
                        Size size = this.ActualMinimumSize;

                        // Caption room is added only when ShowCaption resolves to True. The
                        // caption or sliding button size is a lower bound on one axis only.
                        if (this.SettingsResolved.ShowCaption != DefaultableBoolean.True)
                            return size;

                        if (this.PaneStyle == ChildPaneStyle.SlidingGroup)
                        {
                            Size slidingGroupSize = this.Metrics.SlidingGroupSize;

                            if (this.HasVerticalSlidingGroupButton)
                            {
                                if (size.Width < slidingGroupSize.Width)
                                    size.Width = slidingGroupSize.Width;
                            }
                            else
                            {
                                if (size.Height < slidingGroupSize.Height)
                                    size.Height = slidingGroupSize.Height;
                            }
                        }
                        else
                        {
                            Size captionSize = this.Metrics.CaptionSize;

                            if (this.HasVerticalCaption)
                            {
                                if (size.Width < captionSize.Width)
                                    size.Width = captionSize.Width;

                            }
                            else
                            {
                                if (size.Height < captionSize.Height)
                                    size.Height = captionSize.Height;
                            }
                        }

                        return size;
                    }
                }
                #endregion

            #endregion //MinimumSize

            #region MaximumSize / MaximumSizeResolved

                #region MaximumSize

                /// <summary>
                /// Gets/sets the Maximum size of the <see cref="DockablePaneBase"/>.
                /// </summary>
                [LocalizedDescription("LD_DockablePaneBase_P_MaximumSize")]
				[LocalizedCategory("LC_Appearance")]
                public Size MaximumSize
                {
                    get
                    {
                        return this.maximumSize;
                    }
                    set
                    {
                        if (this.maximumSize != value)
                        {
                            if (value.Width < DockablePaneBase.DefaultSize.Width ||
                                value.Height < DockablePaneBase.DefaultSize.Height)
                                throw new ArgumentOutOfRangeException(
									string.Format(ResourceStrings.GetString("LE_V2_Exception_10"), DockablePaneBase.DefaultSize));

                            this.maximumSize = value;
                            this.PropertyChanged(PropertyIds.MaximumSize);
                        }
                    }
                }

                /// <summary>            
                /// Called to determine if Maximum property should be serialized.
                /// </summary>
                protected bool ShouldSerializeMaximumSize()
                {
					return this.maximumSize != DockablePaneBase.DefaultSize;
                }

				/// <summary>
				/// Resets the <see cref="MaximumSize"/> to its default value.
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Advanced)]
				public void ResetMaximumSize()
				{
					this.MaximumSize = DockablePaneBase.DefaultSize;
				}

                #endregion MaximumSize

                #region MaximumSizeResolved

                /// <summary>            
                /// Gets the resolved maximum size of the <see cref="DockablePaneBase"/>.
                /// </summary>
				[Browsable(false)]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                public virtual Size MaximumSizeResolved
                {
                    get { return this.ActualMaximumSize; }
                }
                #endregion

			#endregion //MaximumSize	
    
			#region ActualMinimumSize protected internal property

			/// <summary>
			/// Gets the actual value the minimumsize may have.
			/// </summary>
			protected internal virtual Size ActualMinimumSize
            {
                get { return this.MinimumSize; }
            
            }
            #endregion //ActualMinimumSize	

			#region ActualMaximumSize protected internal property

            /// <summary>
            /// Gets the actual value the maximumsize may have.
            /// </summary>
			protected internal virtual Size ActualMaximumSize
            {
                get { return this.MaximumSize; }
            	
            }
            #endregion //ActualMaximumSize	

            #region Text

            /// <summary>
            /// Gets or sets the text for the pane.
            /// </summary>
            [LocalizedDescription("LD_DockablePaneBase_P_Text")]
			[LocalizedCategory("LC_Appearance")]
			[DefaultValue("")]
			[Localizable(true)]
            public string Text
            {
                get { return this.text; }
                set
                {
                    if (this.text != value)
                    {
                        this.text = value;

						// Only the tab item needs to be dirtied.
						if (this.Manager != null)
						{
							// Text changes are pushed only to the owning tab item so its size is
							// measured again.
							TabManagerBase tabManager = this.Manager.GetOwningTabInfo(this);
							if (tabManager != null)
								tabManager.DirtyTabItem(this, true, true, false);
						}

						this.PropertyChanged(PropertyIds.Text);
                    }
                }
            }
            #endregion

            #region TextTab

            /// <summary>
            /// Gets or sets the text for the <see cref="DockablePaneBase"/>.
            /// </summary>
			[LocalizedDescription("LD_DockablePaneBase_P_TextTab")]
			[LocalizedCategory("LC_Appearance")]
			[DefaultValue(null)]
			[Localizable(true)]
            public string TextTab
            {
                get 
				{ 
					return this.textTab; 
				}
                set
                {
					if (this.textTab != value)
					{
						this.textTab = value;

						// Only the tab item needs to be dirtied.
						if (this.Manager != null)
						{
							TabManagerBase tabManager = this.Manager.GetOwningTabInfo(this);
							if (tabManager != null)
								tabManager.DirtyTabItem(this, true, true, false);
						}

						this.PropertyChanged(PropertyIds.TextTab);
					}
                }
            }         
            #endregion TextTab
		
            #region TextTabResolved

            /// <summary>
            /// Returns the TextTab property if it is non-null.  If it is null, returns Text.
            /// </summary>
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public string TextTabResolved
            {
                get
                {
                    return null == this.TextTab ? this.Text : this.TextTab;
				}
			}
            #endregion

            #region ToolTipTab

			/// <summary>
			///  Gets or sets the content of the ToolTips when in a <see cref="DockableGroupPane"/>
			/// </summary>
			/// <remarks>
			///  <para class="body">
			///  This property is applicable when the pane is contained within a group and it is displayed as a tabbed item.
			/// </para>
			/// </remarks>	
			[LocalizedDescription("LD_DockablePaneBase_P_ToolTipTab")]
			[LocalizedCategory("LC_Appearance")]
			[DefaultValue(null)]
			[Localizable(true)]
            public string ToolTipTab
            {
                get 
                {
					return this.toolTipTab; 
                }
                set
                {
					if (this.toolTipTab != value)
					{
						this.toolTipTab = value;

						this.PropertyChanged(PropertyIds.ToolTipTab);
					}
                }
            }

            #endregion //ToolTipTab

            #region ToolTipCaption

            /// <summary>
            /// Gets or sets the ToolTip content.
            /// </summary>
			[LocalizedDescription("LD_DockablePaneBase_P_ToolTipCaption")]
			[LocalizedCategory("LC_Appearance")]
			[DefaultValue("")]
			[Localizable(true)]
            public string ToolTipCaption
            {
                get { return this.toolTipCaption; }
                set
                {
					if (this.toolTipCaption != value)
					{
						this.toolTipCaption = value;

						this.PropertyChanged(PropertyIds.ToolTipCaption);
					}
                }
            }
            #endregion  //ToolTipCaption

            #region DockedState

            /// <summary>
            /// Returns the docked state of the pane object.
            /// </summary>
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public DockedState DockedState
            {
                get 
                {
					DockAreaPane dockAreaPane = this.DockAreaPane;
					if (dockAreaPane == null)
						throw new NotSupportedException(ResourceStrings.GetString("LE_V2_Exception_11"));

					// Throws when the pane is not inside a dock area; callers needing a safe
					// answer should check DockAreaPane first.
					if (dockAreaPane.DockedLocation == DockedLocation.DockedFloating)
						return DockedState.Floating;
					else
						return DockedState.Docked;
				}
            }

            #endregion DockedState

            #region Maximized and MaximizedResolved

				#region Maximized

			/// <summary>
			/// Returns or sets whether the pane is maximized and fills the containing pane.
			/// </summary>
			[LocalizedDescription("LD_DockablePaneBase_P_Maximized")]
			[LocalizedCategory("LC_Appearance")]
			[DefaultValue(DockablePaneBase.MaximizedDefault)]
			public bool Maximized
			{
				get{ return this.maximized; }
				set
				{
					if (this.maximized == value)
						return;

					// Maximizing clears Minimized directly; going the other way does not, so a
					// pane can be minimized and maximized at once. The Maximize button handles
					// that case by clearing Minimized.
					this.maximized = value;
					if (value && this.minimized)
						this.minimized = false;

					if (this.Parent != null)
						this.Parent.VerifyIsInViewState(true);

					this.PropertyChanged(PropertyIds.Maximized);
				}
			}
				#endregion

				#region MaximizedResolved

			/// <summary>
			/// Returns a value indicating whether the pane is maximized and fills the containing pane.
			/// </summary>
			/// <remarks>
			/// <para class="body">Returns false if the pane is minimized or if it is in a tabbed group pane or 
			/// sliding group pane.</para>
			/// </remarks>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[Browsable(false)]
			public bool MaximizedResolved
			{
				get
				{
					// Children of tab or sliding groups are never treated as minimized or
					// maximized; the group shows one at a time.
					switch (this.PaneStyle)
					{
						case ChildPaneStyle.TabGroup:
						case ChildPaneStyle.SlidingGroup:
							return false;
					}
					
					if (this.MinimizedResolved)
						return false;

					return this.Maximized;
				}
			}
				#endregion

            #endregion Maximized

            #region Minimized and MinimizedResolved

				#region Minimized

			/// <summary>
			/// Gets or sets whether this pane is minimized.
			/// </summary>
			[LocalizedDescription("LD_DockablePaneBase_P_Minimized")]
			[LocalizedCategory("LC_Appearance")]
			[DefaultValue(DockablePaneBase.MinimizedDefault)]
			public bool Minimized
			{
				get{ return this.minimized; }
				set
				{
					if (this.minimized == value)
						return;

					this.minimized = value;

					if (this.Parent != null)
						this.Parent.VerifyIsInViewState(true);

					this.PropertyChanged(PropertyIds.Minimized);
				}
			}

				#endregion //Minimized

				#region MinimizedResolved

			/// <summary>
			/// Returns a value indicating whether this pane is minimized.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[Browsable(false)]
			public bool MinimizedResolved
			{
				get
				{
					switch (this.PaneStyle)
					{
						case ChildPaneStyle.TabGroup:
						case ChildPaneStyle.SlidingGroup:
							return false;
					}

					DockableGroupPane parent = this.Parent;

					// A parent's answer takes precedence over the pane's own Minimized flag.
					if (parent != null)
						return parent.IsPaneMinimized(this);

					return this.Minimized;
				}
			}

				#endregion MinimizedResolved

			#endregion Minimized

			#region NestDepth

			/// <summary>
			/// Returns the number of references away from the top-most <see cref="DockableGroupPane"/>.
			/// </summary>
			[Browsable(false)]
			public int NestDepth { get { return this.Parent == null ? 0 : this.Parent.NestDepth + 1; } }
			#endregion NestDepth

            #region ActualSize
            /// <summary>
            /// Gets the actual size of the pane.
            /// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public Size ActualSize
            {
                get
                {
                    UIElement paneElement = this.Element;

                    if (paneElement == null)
                        return Size.Empty;
			
                    return paneElement.Rect.Size;
                }
            }
			#endregion //ActualSize

			#region ParentDocked

            /// <summary>
            /// The parent of this pane when in a docked state.
			/// </summary>
            /// <remarks>
            /// If the root-parent is an instance of <see cref="DockAreaPane"/>,
            /// the root-parent can be in the DockedLeft, DockedLeftAutoHide, DockedTop, DockedTopAutoHide,
            /// DockedRight, DockedRightAutoHide, DockedBottom, DockedBottomAutoHide, or DockedFloating states.
            /// </remarks>
			[Browsable(false)]
			public DockableGroupPane ParentDocked
            {
                get
                {
                    // When the layout is deserialized, only the id of the parent is known.
                    if (this.parentDocked == null && this.ParentDockedId != Guid.Empty)
						this.parentDocked = this.Manager.PaneFromId(this.ParentDockedId) as DockableGroupPane;

                    return this.parentDocked;
                }
           
            }

			#endregion //ParentDocked

			#region ParentFloating

            /// <summary>
            /// The parent of this pane when in a floating state.
            /// </summary>
            /// <remarks>
            /// This is always an instance of <see cref="DockableGroupPane"/>
            /// whose root-parent is of type <see cref="DockAreaPane"/> with its <see cref="DockedState"/> property
            /// set to DockedState.Floating.
            /// </remarks>
            [Browsable(false)]
            public DockableGroupPane ParentFloating
            {
                get
                {
                    // When the layout is deserialized, only the id of the parent is known.
                    if (this.parentFloating == null && this.ParentFloatingId != Guid.Empty)
						this.parentFloating = this.Manager.PaneFromId(this.ParentFloatingId) as DockableGroupPane;

                    return this.parentFloating;
                }
            }

			#endregion //ParentFloating

		#endregion //Public

			#region Friend/Internal
            
			#region InternalId

			/// <summary>
			/// A GUID that identifies this pane within the manager.
			/// </summary>
			protected internal Guid InternalId
			{
				get
				{
					return this.internalId;
				}
			}

			internal string InternalIdString
			{
				get
				{
					// The id string is built once and cached; the id cannot change after
					// construction.
					if(null == this.internalIdString)
						this.internalIdString = this.internalId.ToString();

					return this.internalIdString;
				}
			}

			#endregion InternalId

			#region Parent Index

				internal int ParentDockedIndex { get { return this.dockedParentIndex; } }

				internal int ParentFloatingIndex { get { return this.floatingParentIndex; } }
			#endregion //Parent Index

			#region Parent Ids

				internal Guid ParentDockedId
				{
					get
					{
						if (this.parentDocked == null)
							return this.serializedDockedParentId;
						else
							return this.parentDocked.InternalId;
					}
				}

				internal Guid ParentFloatingId
				{
					get
					{
						if (this.parentFloating == null)
							return this.serializedFloatingParentId;
						else
							return this.parentFloating.InternalId;
					}
				}

				/// <summary>
				/// The live parent and the stored id are kept in step so ParentFloatingId stays
				/// valid for saving whether or not the parent is attached.
				/// </summary>
				internal void SetParentFloating(DockableGroupPane pane)
				{
					this.parentFloating = pane;
					if (pane == null)
						this.serializedFloatingParentId = Guid.Empty;
					else
						this.serializedFloatingParentId = pane.InternalId;
				}

				internal void SetParentDocked(DockableGroupPane pane)
				{
					this.parentDocked = pane;
					if (pane == null)
						this.serializedDockedParentId = Guid.Empty;
					else
						this.serializedDockedParentId = pane.InternalId;
				}
			#endregion //Parent Ids

			#region IsUnpinned

			/// <summary>
			/// Returns true if the pane is currently unpinned.
			/// </summary>
			protected internal virtual bool IsUnpinned
			{
				get
				{
					return false;
				}
			}
			#endregion IsUnpinned

			#region HasParent

			/// <summary>
			/// Returns true if the pane is a child of some other Pane.
			/// </summary>
			internal bool HasParent{ get { return this.Parent != null; } }
			#endregion HasParent
        
			#region PaneStyle

			internal ChildPaneStyle PaneStyle
			{
				get
				{
					// Unpinned and MDI-child panes are laid out as vertical splits whatever their
					// parent's style; a pane with no parent counts as a horizontal split.
					if (this.IsUnpinned)
						return ChildPaneStyle.VerticalSplit;

					if (this.IsVisibleInMdiChild)
						return ChildPaneStyle.VerticalSplit;

					if (this.Parent == null)
						return ChildPaneStyle.HorizontalSplit;

					return this.Parent.ChildPaneStyle;
				}
			}
			#endregion PaneStyle

			#region CaptionLocation

			internal Location CaptionLocation
			{
				get
				{
					GroupSettingsResolved settingsResolved = this.ParentGroupSettingsResolved;
                    
					if (settingsResolved == null)
						return Location.Default;

					if (this.Parent == null)
						return settingsResolved.CaptionLocation;

					if (this.IsUnpinned)
						return Location.Top;

					switch (this.PaneStyle)
					{
						case ChildPaneStyle.VerticalSplit:
							// A minimized pane's caption is moved to the edge that collapses: left
							// in a vertical split and top in a horizontal one, regardless of the
							// configured location.
							if (this.MinimizedResolved == true)
								return Location.Left;

							break;
						case ChildPaneStyle.HorizontalSplit:
							if (this.MinimizedResolved == true)
								return Location.Top;
							
							break;
					}

					return settingsResolved.CaptionLocation;
				}
			}
			#endregion CaptionLocation

			#region ParentGroupSettingsResolved

            /// <summary>
            /// Gets the resolved group settings of the parent pane.
            /// </summary>
            protected internal virtual GroupSettingsResolved ParentGroupSettingsResolved
            {
                get
                {
                    return this.Parent != null ? this.Parent.GroupSettingsResolved : null;
                }
            }
			#endregion //ParentGroupSettingsResolved

			#region Metrics

			/// <summary>
			/// Gets the size calculations for the pane.
			/// </summary>
			protected internal virtual PaneMetrics Metrics
			{
				get
				{
					if (this.metrics == null)
						this.metrics = new PaneMetrics(this);

					return this.metrics;
				}
			}
			#endregion Metrics

			#region Vertical Caption
		internal bool HasVerticalCaption
		{
			get
			{
				if (this.SettingsResolved.ShowCaption == DefaultableBoolean.False)
					return false;

				switch (this.CaptionLocation)
				{
					case Location.Left:
					case Location.Right:
						return true;

					default:
						return false;
				}
			}
		}
			#endregion //Vertical Caption

			#region Has Sliding Group Button

		internal bool HasVerticalSlidingGroupButton
		{
			get
			{
				// Not in a group
				if (this.PaneStyle != ChildPaneStyle.SlidingGroup)
					return false;

				GroupSettingsResolved groupSettings = this.ParentGroupSettingsResolved;

				if (groupSettings == null)
					return false;

				return groupSettings.SlidingGroupOrientation == DefaultableOrientation.Vertical;
			}
		}
		#endregion Has Sliding Group Button

			#region Tab
		internal Infragistics.Win.UltraWinTabs.ITabItem Tab
		{
			get { return this; }
		}
			#endregion //Tab

			#region AutomaticallyGenerated

		internal bool AutomaticallyGenerated
		{
			get { return this.automaticallyGenerated; }
			set { this.automaticallyGenerated = value; }
		}

			#endregion AutomaticallyGenerated

			#region IsAncestorClosed

		internal bool IsAncestorClosed
		{
			get
			{
				DockableGroupPane cur = this.Parent;

				while (cur != null)
				{
					if (cur.Closed)
						return true;

					cur = cur.Parent;
				}

				return false;
			}
		}
			#endregion //IsAncestorClosed	
    
			#region IsBeingRepositioned

		internal bool IsBeingRepositioned
		{
			get { return this.isBeingRepositioned; }
			set { this.isBeingRepositioned = value; }
		}

			#endregion //IsBeingRepositioned	

			#region IsPromotingToParentGroup

		internal bool IsPromotingToParentGroup
		{
			get { return this.isPromotingToParentGroup; }
			set { this.isPromotingToParentGroup = value; }
		}
			#endregion //IsPromotingToParentGroup

			#region DockedSize

		/// <summary>
		/// Gets the size of the pane as it was when it was last displayed in a docked state.
		/// </summary>
		internal Size DockedSize
		{
			get { return this.dockedSize; }
		}
			#endregion //DockedSize

            #region FloatingSize

            /// <summary>
            /// Returns the floating size for the pane.
            /// </summary>
            /// 
            /// <remarks>
            /// <p class="note"><b>Note:</b> This property does not take into account 
            /// the Minimum and Maximum size constraints.</p>
            /// </remarks>
			internal Size FloatingSize
            {
                get { return this.floatingSize; }
                set { this.floatingSize = value; }
            }

            #endregion //FloatingSize

			#region IsVisibleInUnpinnedTabArea

		/// <summary>
		///  Indicates whether the pane is displayed in the unpinned tab area.
		/// </summary>
		internal bool IsVisibleInUnpinnedTabArea
		{
			get
			{
				if (false == this.IsUnpinned)
					return false;

				if (this.IsVisibleInMdiChild)
					return false;

				return !this.Closed;
			}
		}
		#endregion //IsVisibleInUnpinnedTabArea	
    
			#region IsVisibleInDockArea

		/// <summary>
		///  Indicates whether the pane is currently displayed in a visible area by its root-parent
		///  in its <see cref="DockedState"/> state.
		/// </summary>
		internal bool IsVisibleInDockArea
		{
			get
			{
				if (this.IsUnpinned)
					return false;

				if (this.Closed || this.IsAncestorClosed)
					return false;

				if (this.IsVisibleInMdiChild)
					return false;

				return true;
			}
		}
			#endregion IsVisibleInDockArea

			#region IsVisibleInMdiChild

		/// <summary>
		/// Indicates whether the pane is displayed fullscreen within an mdi child.
		/// </summary>
		internal bool IsVisibleInMdiChild
		{
			get 
			{
				DockableControlPane cpane = this as DockableControlPane;

				if (cpane == null)
					return false;

				if (cpane.IsMdiChild == false)
					return false;

				return this.Closed == false;
			}
		}
			#endregion //IsVisibleInMdiChild	
    
			#region ShouldUpdateSizeField

		internal bool ShouldUpdateSizeField
		{
			get{ return this.shouldUpdateSizeField;}
			set
			{
				this.shouldUpdateSizeField = value;
			}
		}

			#endregion ShouldUpdateSizeField

			#region SetIsInView

		internal void SetIsInView( bool isInView )
		{
			if ( this.isInView != isInView )
			{
				this.isInView = isInView;
				this.OnIsInViewChanged();
			}
		}
			#endregion SetIsInView

			#region CalculateIsInView

		/// <summary>
		/// Calculates whether the pane is visible and active based on its current state.
		/// </summary>
		/// <returns>True is this pane is visible and accessible is its current state.</returns>
		internal virtual bool CalculateIsInView()
		{
			// If the control pane is closed, it is not in the view.
			if ( this.closed )
				return false;

			// If this pane is minimized, it is not in the view.
			if (this.MinimizedResolved)
				return false;

			// if the dock manager is not visible, this pane is not in the view
			if ( this.Manager == null || !this.Manager.Visible )
				return false;

			// if this pane has no parent, its visibility is determined by its IsVisible property.
			DockableGroupPane parent = this.Parent;
			if ( parent != null )
			{
				// When a sibling is maximized, every other child of that parent is out of view.
				if (parent.MaximizedChild != null && parent.MaximizedChild != this)
					return false;

				switch ( parent.ChildPaneStyle )
				{
					case ChildPaneStyle.VerticalSplit:
					case ChildPaneStyle.HorizontalSplit:
						// in a split view, it is in the view when the parent is.
						return parent.IsInViewInternal;
						
					// Tab and sliding group children are in view only while selected and the group
					// is in view.
					case ChildPaneStyle.TabGroup:
					case ChildPaneStyle.SlidingGroup:
						// if the parent is in a tab group, it is in the view only
						// if it is selected and the parent is in its view.
						if (parent.IsInViewInternal)
							return this == parent.SelectedTabPane;
						else
							return false;
				}
			}

			return this.IsVisible;
		}
			#endregion //CalculateIsInView

		internal void VerifyIsInViewState()
		{
			this.VerifyIsInViewState( false );
		}

		internal void VerifyIsInViewState( bool recursive )
		{
			this.SetIsInView( this.CalculateIsInView( ) );

			if ( recursive && this is DockableGroupPane )
			{
				DockableGroupPane groupPane = this as DockableGroupPane;

				// The count is taken once, so panes added to the group during the loop are not
				// visited.
				for ( int i = 0, count = groupPane.Panes.Count; i < count; i++ )
					groupPane.Panes[i].VerifyIsInViewState(recursive);
			}
		}

		internal bool IsInViewInternal
		{
			get{ return this.isInView; }
		}

			#region IsInitialized

		/// <summary>
		/// Gets a value indicating whether this pane has been initialized.
		/// </summary>
		[Browsable(false)]
		public bool IsInitialized
		{
			get { return initialized; }
		}

		internal void Initialized()
		{
			this.initialized = true;
		}
			#endregion //IsInitialized	
    
			#region Appearances

			#region UIRole

		/// <summary>
		/// Gets the appearance role for a pane
		/// </summary>
		protected internal virtual UIRole UIRole
		{
			// Roles are resolved through the manager; a pane with no manager passes null.
			get { return StyleUtils.GetRole(this.manager, StyleUtils.Role.DockMgrPane);}
		}

			#endregion UIRole

			#region UIRoleContentArea

			/// <summary>
			/// Gets the appearance role for the pane's content area
			/// </summary>
			protected internal virtual UIRole UIRoleContentArea
			{
				get { return StyleUtils.GetRole(this.manager, StyleUtils.Role.DockMgrPaneContent);}
			}

			#endregion UIRoleContentArea

			#region UIRoleCaption

		internal UIRole UIRoleCaption
		{
			get
			{
				// The four caption roles are picked by two flags: floating dock-area caption or
				// not, and vertical or horizontal.
				bool isFloatingCaption = (null != this.manager && this.manager.IsFloatingDockAreaCaption(this));
				bool isVert = this.HasVerticalCaption;

				StyleUtils.Role role = 
					!isFloatingCaption
						? !isVert ? StyleUtils.Role.DockMgrPaneCaptionHorz : StyleUtils.Role.DockMgrPaneCaptionVert
						: !isVert ? StyleUtils.Role.DockMgrPaneCaptionFloatingHorz : StyleUtils.Role.DockMgrPaneCaptionFloatingVert;

				return StyleUtils.GetRole(this.manager, role);
			}
		}
			#endregion UIRoleCaption	
		
			#region UIRoleSlidingGroupHeader

		internal UIRole UIRoleSlidingGroupHeader
		{
			get
			{
				// A pane with no parent gets its own sliding header role; otherwise the parent's
				// child role is used.
				if ( this.Parent == null )
					return StyleUtils.GetRole(this.manager, StyleUtils.Role.SlidingGroupHeader);

				return this.Parent.UIRoleChildSlidingGroupHeader;
			}
		}
			#endregion UIRoleSlidingGroupHeader

			#region PropContentAreaBorder

		/// <summary>
		/// Gets the cache property identifier for the border around the object's content area
		/// </summary>
		internal StyleUtils.CachedProperty PropContentAreaBorder
		{
			get 
			{ 
				if ( this is DockableControlPane )
					return StyleUtils.CachedProperty.BorderControlPane;

				if ( this is DockAreaPane )
					return StyleUtils.CachedProperty.BorderDockArea;

				return StyleUtils.CachedProperty.BorderGroupPane;
			}
		}
			#endregion PropContentAreaBorder

			#region PropCaptionBorder

		/// <summary>
		/// Gets the cache property identifier for the caption border
		/// </summary>
		internal StyleUtils.CachedProperty PropCaptionBorder
		{
			get
			{
				bool isVert = this.HasVerticalCaption;

				if ( this.manager != null && this.manager.IsFloatingDockAreaCaption(this) )
					return !isVert ? StyleUtils.CachedProperty.BorderFloatingCaptionHorz : StyleUtils.CachedProperty.BorderFloatingCaptionVert;
				
				return !isVert ? StyleUtils.CachedProperty.BorderCaptionHorz : StyleUtils.CachedProperty.BorderCaptionVert;
			}
		}
			#endregion PropCaptionBorder

			#region IsTabVertical

		internal bool IsTabVertical
		{
			get
			{
				bool isTabVertical = false;

				if ( this.IsUnpinned )
				{
					DockAreaPane dap = this.DockAreaPane;

					if ( null != dap )
						isTabVertical = dap.DockedLocation == DockedLocation.DockedLeft || dap.DockedLocation == DockedLocation.DockedRight;
				}
				else if ( this is DockableControlPane && ((DockableControlPane)this).IsMdiChild )
				{
					isTabVertical = false;
				}
				else
				{
					GroupSettingsResolved groupSettings = this.ParentGroupSettingsResolved;

					if ( null != groupSettings )
					{
                        // The resolved settings are read again here; both reads are assumed to
                        // return the same settings.
                        Location tabLocation = this.ParentGroupSettingsResolved.TabLocation;

                        isTabVertical = tabLocation == Location.Left || tabLocation == Location.Right;
					}
				}

				return isTabVertical;
			}
		}
			#endregion //IsTabVertical

			#region PropertyCache

		internal StylePropertyCache PropertyCache { get { return this.propertyCache; } }
			#endregion PropertyCache

			#endregion Appearances
		
			#region TopLevelParent

		internal DockAreaPane TopLevelParent
		{
			get
			{
				DockAreaPane area = this.DockAreaPane;
				DockableGroupPane parent = null;
 
 				// Loop until the parent becomes null.
				while(true) 
				{
 					parent = area.Parent;

					if (parent == null)
						break;

					area = parent.DockAreaPane;
 				}

				return area;
			}
		}
			#endregion TopLevelParent

		#endregion //Friend/Internal

		#region Protected Internal

			#region InternalProcessPaneSize

            /// <summary>
            /// Applies the specified sizes to the pane and its contents.
            /// </summary>
            protected internal virtual void InternalProcessPaneSize(bool enforceMinMax, Size newSize, Size displaySize)
            {
                // Display and contents sizes are recorded first so they are current even when
                // layout is suspended and the method returns early.
                this.displaySize = displaySize;
                this.contentsAreaSize = displaySize;

                // While layout is suspended the min/max limits are not applied and child panes are
                // not resized; only the explicit size may be stored.
                if (this.IsLayoutSuspended)
                {
                    if (this.shouldUpdateSizeField)
                        this.size = newSize;

                    return;
                }

                if (enforceMinMax)
                {
                    this.displaySize = this.EnforceMinMax(newSize);
                    if (this.shouldUpdateSizeField)
                        this.size = this.displaySize;
                }
                else
                {
                    if (this.shouldUpdateSizeField)
                        this.size = newSize;
                }
                // Contents area = display size minus caption, border and padding margins. For
                // example a 200 x 150 display with a 20-pixel top caption, 1-pixel borders and no
                // padding gives 198 x 128.
                Margins contentsMargins = this.ContentsMargins;
                this.contentsAreaSize.Width -= (contentsMargins.Left + contentsMargins.Right);
                this.contentsAreaSize.Height -= (contentsMargins.Bottom + contentsMargins.Top);

                this.AdjustChildPaneSize();
            }

            #endregion //InternalProcessPaneSize

            #region OnDeserialization (IDeserializationCallback)

			void IDeserializationCallback.OnDeserialization( object sender )
			{
				this.OnDeserializationCallback();
			}

			#endregion //OnDeserialization (IDeserializationCallback)

			#region ProcessPaneSize

            /// <summary>
            /// Processes a new size for the pane.
            /// </summary>
            protected internal void ProcessPaneSize(bool enforceMinMax, Size newSize)
            {
                if (shouldUpdateSizeField)
                    this.size = newSize;

                this.displaySize = newSize;
                this.contentsAreaSize = newSize;

                if (IsLayoutSuspended)
                    return;

                // A child's size change is handled by having the parent re-lay out all of its
                // children from the parent's own sizes, so siblings are resized together.
                if (this.Parent != null)
                    this.Parent.InternalProcessPaneSize(enforceMinMax, this.Parent.Size, this.Parent.DisplaySize);
                else
                    this.InternalProcessPaneSize(enforceMinMax, newSize, newSize);
            }

        #endregion //ProcessPaneSize

        #endregion //Protected Internal

		#region Private

		private void ProcessButtonClickImpl(PaneButton button, PaneCaptionButtonUIElement buttonElem)
        {
			switch (button)
			{
				case PaneButton.Minimize:
					this.Minimized = !this.Minimized;
					break;

				case PaneButton.Maximize:
					// A pane that is both minimized and maximized is restored by clearing
					// Minimized; Maximized stays on.
					if (this.Minimized && this.Maximized)
					{
						this.Minimized = false;
					}
					else
					{
						this.Maximized = !this.Maximized;
					}
					break;

				case PaneButton.Pin:
					// The group settings determine whether the pane or its tab group is pinned.
					DockablePaneBase pinButtonPane = 
						(this.Parent != null && 
						(this.Parent.ChildPaneStyle == ChildPaneStyle.TabGroup || this.Parent.ChildPaneStyle == ChildPaneStyle.SlidingGroup) && 
						 null != this.ParentGroupSettingsResolved && 
						 this.ParentGroupSettingsResolved.PinButtonBehavior == PinButtonBehavior.PinTabGroup)
						? this.Parent 
						: this;

					if ( this.IsUnpinned )
						pinButtonPane.Pin();
					else
					{
						// Floating panes cannot be pinned; reaching this case throws.
						switch ( this.DockedState )
						{
							case DockedState.Floating:
								throw new NotSupportedException( ResourceStrings.GetString("LE_V2_Exception_16") );
								
							case DockedState.Docked:
								pinButtonPane.Unpin();
								break;
						}
					}
					break;

				case PaneButton.Close:
					// The group settings determine whether the pane or its tab group is closed.
					DockablePaneBase closePane = 
						(this.Parent != null && 
						 (this.Parent.ChildPaneStyle == ChildPaneStyle.TabGroup || this.Parent.ChildPaneStyle == ChildPaneStyle.SlidingGroup) && 
						 null != this.ParentGroupSettingsResolved && 
						 this.ParentGroupSettingsResolved.CloseButtonBehavior == CloseButtonBehavior.CloseTabGroup)
						? this.Parent 
						: this; 
					closePane.Close( true );
					break;

				case PaneButton.Menu:
					if (buttonElem != null && 
						null != buttonElem.Control && 
						this.Manager != null &&
						null != this.Manager.ContextMenu &&
						this.Manager.IsDisposing == false
						)
					{
						UltraDockManager manager = this.Manager;
						Rectangle drawingRect = buttonElem.DrawingRect;
						// The menu opens below the button's left edge.
						Point location = new Point(drawingRect.Left, drawingRect.Bottom);

						manager.ContextMenu.Show(buttonElem.Control, location);
					}

					break;

				case PaneButton.TabClose:
					this.Close( );
					break;
			}
        }

		#endregion //Private

        #region Protected

        #region ContentsMargins

        /// <summary>
        /// Gets the margins around the contents of the pane.
        /// </summary>
        protected internal virtual Margins ContentsMargins
        {
            get
            {
                Margins contentsMargins = new Margins( );

				PaneSettingsResolved resolvedSettings = this.SettingsResolved;
				if (resolvedSettings.ShowCaption == DefaultableBoolean.True)
                {
                    if(this.PaneStyle == ChildPaneStyle.SlidingGroup)
                    {
                        Size size = this.Metrics.SlidingGroupSize;
                        if(this.HasVerticalSlidingGroupButton)
                            contentsMargins.Left += size.Width;
                        else
                            contentsMargins.Top += size.Height;
                    }
                    else
                    {
                        Size size = this.Metrics.CaptionSize;

                        switch (this.CaptionLocation)
                        {
							case Location.Top:
                                contentsMargins.Top += size.Height;
                                break;
							case Location.Bottom:
                                contentsMargins.Bottom += size.Height;
                                break;
							case Location.Left:
                                contentsMargins.Left += size.Width;
                                break;
							case Location.Right:
                                contentsMargins.Right += size.Width;
                                break;
                        }
                    }
                }

                contentsMargins.Inflate(DrawUtility.CalculateBorderWidths(resolvedSettings.BorderStylePane), Border3DSide.All);

				// Take the paddings into account.
                contentsMargins.Left += this.SettingsResolved.PaddingLeft;
                contentsMargins.Right += this.SettingsResolved.PaddingRight;
                
                contentsMargins.Top += this.SettingsResolved.PaddingTop;
                contentsMargins.Bottom += this.SettingsResolved.PaddingBottom;

                return contentsMargins;
            }
        }

        #endregion //ContentsMargins	

		#region ContentsAreaSize

		internal Size ContentsAreaSize
		{
			get{ return this.contentsAreaSize; }
		}
			
		#endregion ContentsAreaSize

        #region DisplaySize

        /// <summary>
        /// Gets or sets the visible size of the pane (does not include border widths)
        /// </summary>
        /// <remarks>
        /// <p class="body">The DisplaySize is the visible size of the pane. When a min/max size constraint
        /// is applied to the pane's size, this property returns the "constrained" size.</p>
        /// </remarks>
        /// <value>
        /// A <see cref="Size"/> structure that represents the visible size of the pane.
        /// </value>		
        protected internal Size DisplaySize
		{
			get { return displaySize; }
			internal set
			{
				this.displaySize = value;
			}
        }    
        #endregion //DisplaySize

        #region SyncPaneSize

        /// <summary>
        /// Updates the <see cref="DisplaySize"/> property.
        /// </summary>
        protected internal void SyncPaneSize()
        {
            // Prevent re-entrancy, which could otherwise lead to an endless loop
            // while the sizes of the sibling panes are recalculated.
            if (this.synchronizingPaneSize)
                return;

            // The flag is cleared in finally so an exception does not leave SyncPaneSize
            // permanently disabled.
            try
            {
                this.synchronizingPaneSize = true;
                this.InternalProcessPaneSize(false, this.Size, this.DisplaySize);
            }
            finally
            {
                this.synchronizingPaneSize = false;
            }
        }

        #endregion //SyncPaneSize

			#region IsLayoutSuspended

		/// <summary>
		/// Gets whether layout is currently suspended for this pane
		/// </summary>
		protected bool IsLayoutSuspended
		{
			get
			{
				// A pane with no manager counts as suspended, so no layout runs before InitControl
				// attaches one.
				if (this.Manager == null)
					return true;

				if (this.Manager.IsLayoutSuspended)
					return true;

				if (this.suspendPaneLayout)
					return true;

				// Suspension is inherited: any suspended ancestor suspends the whole subtree.
				if (this.Parent != null)
					return this.Parent.IsLayoutSuspended;

				return false;
			}
		}
		#endregion //IsLayoutSuspended

        #region Size

        #region DefaultPaneSize
        /// <summary>
        /// Gets the default pane size when no size is defined for the pane
        /// </summary>
        protected virtual Size DefaultPaneSize
        {
            get { return DefaultResolvedSize; }
        }
        #endregion //DefaultPaneSize

        #region Size

        /// <summary>
		/// Sets the size of the pane.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> This property does not take into account 
		/// the Minimum and Maximum size constraints. If the size exceeds these constraints,
		/// those values will override the explicitly set size.</p>
		/// </remarks>
        [Browsable(false)]
        public Size Size
        {
            get 
			{
				Size paneSize = this.size;

                // Size.Empty is the "not set" marker: an unset pane reports DefaultPaneSize (100 x
                // 100 here) instead of 0 x 0, while the field itself stays empty so
                // ShouldSerializeSize can tell it apart.
                if (paneSize.Equals(DefaultSize))
                    paneSize = this.DefaultPaneSize;

                return paneSize;
			}

            set
            {
				// Widths or heights of -1 pass through; anything below -1 becomes 0. For example
				// -5 x 20 becomes 0 x 20, and -1 x 20 stays -1 x 20.
				if (value.Width < -1)
                    value.Width = 0;

                if (value.Height < -1)
                    value.Height = 0;

				// The Size setter forces the explicit size field to be written during processing
				// and then puts the previous flag back, so callers that process sizes for display
				// only do not overwrite the stored size.
				bool oldValue = this.shouldUpdateSizeField;

				this.shouldUpdateSizeField = true;
                this.ProcessPaneSize(true, value);

				this.shouldUpdateSizeField = oldValue;
                this.PropertyChanged(PropertyIds.Size);
            }
        }

        /// <summary>
        /// Called to determine if the Size property should be serialized.
        /// </summary>
        protected bool ShouldSerializeSize()
        {
            // The field, not the resolved Size, so an unset pane keeps its derived default size.
            return this.size != DefaultSize;
        }

        /// <summary>
        /// Resets the <see cref="Size"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSize()
        {
            this.Size = DefaultSize;
        }

        #endregion //Size

			#region EnforceMinMax method

            /// <summary>
            /// Applies the minimum and maximum size constraints to the requested size.
            /// </summary>
            protected virtual Size EnforceMinMax(Size requestedSize)
            {
                bool horizontal = true;
                bool vertical = true;
                
                // Only split layouts are clamped; tab and sliding group children keep the
                // requested size unchanged.
                switch (this.PaneStyle)
                {
                    case ChildPaneStyle.VerticalSplit:
                        vertical = false;
                        break;

                    case ChildPaneStyle.HorizontalSplit:
                        horizontal = false;
                        break;

                    default:
                        return requestedSize;
                }

                return this.EnforceMinMax(requestedSize, horizontal, vertical);
            }

			/// <summary>
			/// Applies the minimum and maximum size constraints to the requested size.
			/// </summary>
			protected Size EnforceMinMax(Size requestedSize, bool width, bool height)
			{
                Size newSize = requestedSize;
				Size minSize = this.MinimumSize;
				Size maxSize = this.MaximumSize;

				// Only the axes whose flag is set are clamped. A limit of 0 or more is applied; a
				// negative limit is ignored. The maximum applies only when it exceeds the minimum,
				// so the default 0 x 0 maximum never clamps. Example: min 50, max 0, request 30
				// gives 50; min 50, max 200, request 300 gives 200.
				if (width && minSize.Width >= 0 && newSize.Width < minSize.Width)
					newSize.Width = minSize.Width;

				if (width && maxSize.Width >= 0 && maxSize.Width > minSize.Width)
				{
					if (newSize.Width > maxSize.Width)
						newSize.Width = maxSize.Width;
				}

				if (height && minSize.Height >= 0 && newSize.Height < minSize.Height)
					newSize.Height = minSize.Height;

				if (height && maxSize.Height >= 0 && maxSize.Height > minSize.Height)
				{
					if (newSize.Height > maxSize.Height)
						newSize.Height = maxSize.Height;
				}

				return newSize;
			}
			#endregion //EnforceMinMax method

        #region AdjustChildPaneSize
        /// <summary>
        /// Adjusts the size of the child panes.
        /// </summary>
        protected virtual void AdjustChildPaneSize()
        {
        }
        #endregion //AdjustChildPaneSize

        #region InitializeSize
        internal void InitializeSize(Size size)
        {
            this.size = size;
        }
        #endregion //InitializeSize

        #endregion //Size

		#endregion //Protected
		#endregion //Properties

		#region ISerializable Interface

		#region GetObjectData
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]        
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.GetObjectData( info, context );
		}
		#endregion //GetObjectData

		#endregion //ISerializable Interface

        #region Methods
        #region Public

            #region Close

            /// <summary>
            /// Closes the pane.
            /// </summary>
            public void Close()
            {
                this.Close(false);
            }

            /// <summary>
            /// Closes the pane, and optionally all child panes recursively.
            /// </summary>
            /// <param name="closeChildPane">
            /// If true, all child panes, and their children recursively, are closed.
            /// </param>
            public virtual void Close(bool closeChildPane)
            {
                this.Closed = true;
            }
            #endregion

            #region Show

            /// <summary>
            /// Shows the pane.
            /// </summary>
            public virtual void Show()
            {
                this.Closed = false;

                if (this.IsUnpinned)
                    return;

                DockablePaneBase parent = this.Parent;

                if (parent != null)
                {
					parent.Show();
                }
            }
            #endregion

            #region ToggleDockState

            /// <summary>
            /// Toggles between docked and floating based on its current state.
            /// </summary>
            public void ToggleDockState()
            {
				CancelablePaneEventArgs e;

				if (this.Manager != null)
				{
					e = new CancelablePaneEventArgs(this);

					this.Manager.FireEvent(DockManagerEventIds.BeforeToggleDockState, e);

					if (e.Cancel)
						return;
				}

                // Layout is suspended around the dock or float so the two steps trigger one layout
                // pass. ResumeLayout is in a finally, so an exception here does not leave layout
                // suspended.
                UltraDockManager manager = this.Manager;

                // We don't want two toggles to cause two layout calcs.
                if (manager != null)
                    manager.SuspendLayout();

                try
                {
                    switch (this.DockedState)
                    {
                        case DockedState.Floating:
                            // Before switching, the size remembered for the target state is restored
                            // on control panes, so each state keeps its own size. Group panes instead
                            // use FloatingSize inside Float.
                            if (this is DockableControlPane && false == this.DockedSize.IsEmpty)
								this.size = this.DockedSize;

                            this.Dock(true);
                            break;
                        case DockedState.Docked:
							if (this is DockableControlPane && false == this.FloatingSize.IsEmpty)
								this.size = this.FloatingSize;

                            this.Float(true);
                            break;
                    }
                }
                finally
                {
                    if (manager != null)
                        manager.ResumeLayout();
                }

                this.Activate();

				if (this.Parent != null)
					this.Parent.VerifyIsInViewState(true);

				if (this.Manager != null)
				{
					PaneEventArgs paneEventArgs = new PaneEventArgs(this);
					this.Manager.FireEvent(DockManagerEventIds.AfterToggleDockState, paneEventArgs);
				}
            }
            #endregion

            #region Dock(DockedSide)
            /// <summary>
            /// Docks the pane to the specified side when in a floating state.
            /// </summary>
            /// <remarks>
            /// <p class="note"><b>Note:</b> This method will do nothing when called on a pane that
            /// is already docked.</p>
            /// </remarks>
            public DockAreaPane Dock(DockedSide side)
            {
                if (this.Manager == null)
                    throw new ArgumentNullException( ResourceStrings.GetString("LE_V2_Exception_13") );

                return this.Manager.DockPane(this, false, side, this.DisplaySize);
            }
            #endregion Dock(DockedSide)

            #region Dock(bool)

            /// <summary>
            /// Docks the pane to its previous state when in a floating state.
            /// </summary>
            /// <remarks>
            /// <p class="note"><b>Note:</b> This method will do nothing when called on a pane that
            /// is already docked.</p>
            /// </remarks>
            public void Dock(bool maintainPreviousState)
            {
                if (this.Manager == null)
                    throw new ArgumentNullException( ResourceStrings.GetString("LE_V2_Exception_13") );

                UltraDockManager manager = this.Manager;

                // We have to record the active child here because it can get reset as part of the
                // docking process.
                DockableControlPane activePane = manager.ActivePane;

                // Keep the side of the containing dock area when it is docked.
                DockedSide side = DockedSide.Right;
                DockAreaPane dockAreaPane;
                
				if ((dockAreaPane = this.DockAreaPane) != null && 
					dockAreaPane.DockedState != DockedState.Floating
					)
                {
                    side = DockAreaPane.DockedLocationToDockedSide(this.DockAreaPane.DockedLocation);
                }

                manager.DockPane(this, maintainPreviousState, side, this.DisplaySize);

                // If the pane was redocked to the spot where it previously was, we can
                // reset the active pane.
                if (activePane != null)
                {
					if (manager.ControlPanes.Contains(activePane))
                        activePane.Activate();
                }
            }
            #endregion

            #region Float()

        /// <summary>
        /// Floats the pane to it's previous state when in a docked state.
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note:</b> This method will do nothing when called on a pane that
        /// is already floating.</p>
        /// </remarks>
        public void Float()
        {
            this.Float(false);
        }

        /// <summary>
        /// Floats the pane to it's previous state when in a docked state.
        /// </summary>
        /// <param name="maintainPreviousState">
        /// When true, all child panes are maintained. When false, only the restoring pane is
        /// maintained, all child panes are re-parented to the floating pane's parent.  
        /// </param>
        /// <remarks>
        /// 	<p class="note"><b>Note:</b> This method will do nothing when called on a pane that
        /// is already floating.</p>
        /// </remarks>        
        public void Float(bool maintainPreviousState)
        {
            this.Float(maintainPreviousState, DockAreaPane.FloatingLocationDefault);
        }

        /// <summary>
        /// Floats the pane to the specified point
        /// </summary>
        /// <param name="maintainPreviousState">
        /// When true, all child panes are maintained. When false, only the restoring pane is
        /// maintained, all child panes are re-parented to the floating pane's parent.  
        /// </param>
        /// <param name="point">Location where the upper left corner of the float pane will be displayed</param>
        /// <remarks>
        /// 	<p class="note"><b>Note:</b> This method will do nothing when called on a pane that
        /// is already floating.</p>
        /// </remarks>        
        public void Float(bool maintainPreviousState, Point point)
        {
            Size windowSize = this.DisplaySize;

            // If this is a GroupPane and the floating size is defined, use that as the size
            // of the floating pane.
            if (this is DockableGroupPane && false == this.FloatingSize.IsEmpty )
                windowSize = this.FloatingSize;

            // It should never be smaller than the minimum size for the group
            Size minSize = this.MinimumSizeResolved;

            // Floating bounds are raised to at least MinimumSizeResolved so the caption or sliding
            // button still fits.
            if (windowSize.Height < minSize.Height)
                windowSize.Height = minSize.Height;

            if (windowSize.Width < minSize.Width)
                windowSize.Width = minSize.Width;

            this.Float(maintainPreviousState, new Rectangle(point, windowSize));
        }

        /// <summary>
        /// Floats the pane to it's previous state when in a docked state.
        /// </summary>
        /// <param name="maintainPreviousState">
        /// When true, all child panes are maintained. When false, only the restoring pane is
        /// maintained, all child panes are re-parented to the floating pane's parent.  
        /// </param>
        /// <param name="rect">Specifies the bounds of the floating window.</param>
        /// <remarks>
        /// 	<p class="note"><b>Note:</b> This method will do nothing when called on a pane that
        /// is already floating.</p>
        /// </remarks>
        public void Float(bool maintainPreviousState, Rectangle rect)
        {
            if (this.Manager == null)
                throw new ArgumentNullException( ResourceStrings.GetString("LE_V2_Exception_14") );

            UltraDockManager manager = this.Manager;

            // We have to record the active child here because it can get reset as part of the
            // floating process.
            DockableControlPane activePane = manager.ActivePane;

            manager.FloatPane( this, maintainPreviousState, rect );

            // If the pane was refloated to the same spot where it previously was, we can
            // reset the active child.
            if ( activePane != null )
            {
				if ( manager.ControlPanes.Contains( activePane ) )
                    activePane.Activate();
            }
        }

        #endregion

            #region Pin

            /// <summary>
            /// Unfloats the pane and makes a fixed AutoHide pane
            /// </summary>
            public virtual void Pin()
            {
				// The base implementation only rejects floating panes; derived panes do the
				// pinning.
				if (this.DockedState == DockedState.Floating)
					throw new NotSupportedException(ResourceStrings.GetString("LE_V2_Exception_15"));
			}
            #endregion

            #region Unpin

            /// <summary>
            /// Applies the pane to a sliding group ContainerPane and resizes the pane to it's strech ratio.
            /// </summary>
            public virtual void Unpin()
            {
				if (this.DockedState == DockedState.Floating)
					throw new NotSupportedException(ResourceStrings.GetString("LE_V2_Exception_15"));
            }
            #endregion

            #region Reposition
            #region Reposition(DockableGroupPane newGroup)

			/// <see cref="RepositionToGroup(DockableGroupPane)"/>
			[Obsolete("When option explicit is off, using this method causes an overload resolution failure in VB.Net. This method has been replaced by the RepositionToGroup method. This method will be removed in a future version of the control. The new method is 'RepositionToGroup( DockableGroupPane )'.", false) ]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public void Reposition(DockableGroupPane newGroup)
			{
				this.RepositionToGroup(newGroup, newGroup.Panes.Count);
			}
			#endregion Reposition(DockableGroupPane newGroup)

			#region Reposition(DockableGroupPane newGroup, int newIndex)

			/// <see cref="RepositionToGroup(DockableGroupPane, int)"/>
			[Obsolete("When option explicit is off, using this method causes an overload resolution failure in VB.Net. This method has been replaced by the RepositionToGroup method. This method will be removed in a future version of the control. The new method is 'RepositionToGroup( DockableGroupPane, Integer )'.", false) ]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public void Reposition(DockableGroupPane newGroup, int newIndex)
			{
				this.RepositionToGroup(newGroup, newIndex);
			}
			#endregion Reposition(DockableGroupPane newGroup, int newIndex)

			#region Reposition(DockablePaneBase relativePane, PanePosition relationship)

			/// <see cref="RepositionToPane"/>
			[Obsolete("When option explicit is off, using this method causes an overload resolution failure in VB.Net. This method has been replaced by the RepositionToPane method. This method will be removed in a future version of the control. The new method is 'RepositionToPane( DockablePaneBase, PanePosition )'.", false) ]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public void Reposition(DockablePaneBase relativePane, PanePosition relationship)
			{
				this.RepositionToPane(relativePane, relationship);
			}
			#endregion Reposition(DockablePaneBase relativePane, PanePosition relationship)

            #endregion //Reposition

			#region RepositionToGroup

			/// <summary>
			/// Moves a pane to the <paramref name="newGroup"/>; the 
			/// pane is moved after all other panes in that group
			/// </summary>
			/// <param name="newGroup">The group in which the pane is moved.</param>
			public void RepositionToGroup(DockableGroupPane newGroup)
			{
				if (newGroup == null)
					throw new ArgumentNullException(ResourceStrings.GetString("LE_V2_Exception_58"));

				this.RepositionToGroup(newGroup, newGroup.Panes.Count);
			}

			/// <summary>
			/// Moves a pane into another group and repositions it to the specified index
			/// </summary>
			/// <param name="newGroup">The group in which the pane is moved.</param>
			/// <param name="newIndex">The new index of the pane in the group.</param>
			/// <remarks>
			/// <p class="note"><b>Note:</b> <paramref name="newIndex"/> > <paramref name="newGroup"/>.Panes.Count
			///  will put this pane all the way to the end of the layout.
			/// </p>		
			/// </remarks>
			public void RepositionToGroup(DockableGroupPane newGroup, int newIndex)
			{
				// Dock areas are top-level and cannot be moved into a group.
				if (this is DockAreaPane)
					throw new NotSupportedException(ResourceStrings.GetString("LE_V2_Exception_59"));

				if (newGroup == null)
					throw new ArgumentNullException(ResourceStrings.GetString("LE_V2_Exception_58"));

				if (!this.CanParentTo(newGroup))
					throw new NotSupportedException(ResourceStrings.GetString("LE_V2_Exception_60"));

				UltraDockManager manager = this.Manager;

				if (manager == null)
                    throw new ArgumentNullException(ResourceStrings.GetString("LE_V2_Exception_13"));

                // MovePanes runs with layout suspended so the removal and insertion produce a
                // single layout pass.
                manager.SuspendLayout( );

                try
                {
				manager.MovePanes(this, newGroup, newIndex, false);
                }
                finally
                {
                    manager.ResumeLayout( );
                }
            }
			#endregion RepositionToGroup

			#region RepositionToPane

			/// <summary>
			/// Moves a pane to a new position in a layout in association with another pane.
			/// </summary>
			/// <param name="relativePane">Represents another pane in the layout.</param>
			/// <param name="relationship">Specifies whether the object should be moved to the new parent, before the other pane, after the other pane, or appended to the end of the collection.</param>
			public void RepositionToPane(DockablePaneBase relativePane, PanePosition relationship)
			{
				if (relativePane == null)
					throw new ArgumentNullException(ResourceStrings.GetString("LE_V2_Exception_61"));

				if (relationship == PanePosition.Parent)
				{
					if (!(relativePane is DockableGroupPane))
						throw new NotSupportedException(ResourceStrings.GetString("LE_V2_Exception_62"));

					this.RepositionToGroup((DockableGroupPane)relativePane);
					return;
				}
				else
				{
					// Relative moves need both panes to live inside groups, so dock areas are
					// rejected on either side.
					if (relativePane is DockAreaPane || this is DockAreaPane)
						throw new NotSupportedException(ResourceStrings.GetString("LE_V2_Exception_63"));
				}

				DockableGroupPane parent = relativePane.Parent;

				if (parent == null)
					throw new NotSupportedException(ResourceStrings.GetString("LE_V2_Exception_64"));

				switch (relationship)
				{
					case PanePosition.First:
						// First and Last act on relativePane's parent, not on this pane's current
						// group.
						this.RepositionToGroup(parent, 0);
						break;

					case PanePosition.Last:
						this.RepositionToGroup(parent);
						break;

					case PanePosition.Prior:
					case PanePosition.Next:
						{
							int newIndex = parent.Panes.IndexOf(relativePane);

							if (relationship == PanePosition.Next)
							{
								// Moving forward within the same group shifts later indices down
								// by one once this pane is taken out, so the index of relativePane
								// already points at the slot after it; otherwise one is added.
								if (!(this.Parent == parent && this.Index < newIndex))
									newIndex++;
							}
							// Prior takes the slot before relativePane, one less when moving forward.
							else if (this.Parent == parent && this.Index < newIndex)
								newIndex--;

							this.RepositionToGroup(parent, newIndex);
							break;
						}
				}
			}
			#endregion RepositionToPane

			#region InitControl

			/// <summary>
			/// Initializes the pane with the manager that handles it.
			/// </summary>
			protected internal virtual void InitControl(UltraDockManager manager)
			{
				// Reassigning the same manager is a no-op; otherwise existing settings are pointed
				// at the new manager.
				if (manager == this.manager)
					return;

				this.manager = manager;

				if (this.settings != null)
					this.settings.InitControl(this.manager);
			}
			#endregion //InitControl

		#endregion //Public

        #region Friend/Non-Public

            #region ProcessButtonClick

		internal void ProcessButtonClick(PaneButton button, PaneCaptionButtonUIElement buttonElem)
		{
			UltraDockManager manager = this.Manager;

			CancelablePaneButtonEventArgs beforeArgs = new CancelablePaneButtonEventArgs(this, button);
			manager.FireEvent(DockManagerEventIds.BeforePaneButtonClick, beforeArgs);

			// Checked again after the Before event because a handler may cancel, dispose the pane
			// or start disposing the manager.
			if (beforeArgs.Cancel || this.Disposed || manager.IsDisposing)
				return;

			try
			{
				// Notifications are resumed in finally so a button action that throws does not
				// leave them suspended.
				manager.SuspendIsInViewEvents();
				this.ProcessButtonClickImpl(button, buttonElem);
			}
			finally
			{
				manager.ResumeIsInViewEvents(true);
			}

			PaneButtonEventArgs afterArgs = new PaneButtonEventArgs(this, button);
			manager.FireEvent(DockManagerEventIds.AfterPaneButtonClick, afterArgs);
		}
            #endregion ProcessButtonClick

            #region CanParentTo

		/// <summary>
		/// Returns true if this pane can be parented to the parameter passed in
		/// </summary>
		/// <param name="pane"></param>
		internal bool CanParentTo(Infragistics.Win.UltraWinDock.DockableGroupPane pane)
		{
            // see if pane allows us to parent to it
            return pane != null ? pane.CanParent(this) : false;
		}
			#endregion CanParentTo
            
			#region DisplaysButtons

		/// <summary>
		/// Returns true if the pane displays any UI elements for maximize, minimize, close, or auto hide states
		/// </summary>
		internal bool DisplaysButtons
		{
			get
			{
				// when unpinned we only show close and pin
				if ( this.IsUnpinned )
				{
					return ShowButton(PaneButton.Close) || ShowButton(PaneButton.Pin);
				}

				switch (this.DockedState)
				{
					case DockedState.Floating:

						// for areas, we can show the close button
						if (this is DockAreaPane)
							return this.ShowButton(PaneButton.Close);
						else
							return this.ShowButton(PaneButton.Close) || 
								this.ShowButton(PaneButton.Maximize) || 
								this.ShowButton(PaneButton.Minimize);

					case DockedState.Docked:
						return this.ShowButton(PaneButton.Close) || 
							this.ShowButton(PaneButton.Maximize) || 
							this.ShowButton(PaneButton.Minimize) || 
							this.ShowButton(PaneButton.Pin);
				}

				return false;
			}
		}
			#endregion DisplaysButtons

			#region ShowButton

		internal bool ShowButton( PaneButton button )
		{
			UltraDockManager manager = this.Manager;

			if ( null == manager )
				return false;

			// Sliding group children show no caption buttons at all.
			if ( this.PaneStyle == ChildPaneStyle.SlidingGroup )
				return false;

			// disabled buttons are only shown when the manager allows it
			if ( !manager.ShowDisabledButtons && !this.IsButtonEnabled( button ) )
				return false;

			switch ( button )
			{
				case PaneButton.Minimize:
					return manager.ShowMinimizeButton && !this.IsUnpinned;

				case PaneButton.Maximize:
					return manager.ShowMaximizeButton && !this.IsUnpinned;

				case PaneButton.Pin:
					return manager.ShowPinButton && this.DockedState != DockedState.Floating;

				case PaneButton.Close:
					// This expects parent group settings; a pane with no parent will throw here
					// when the Close button is requested.
					return manager.ShowCloseButton && this.ParentGroupSettingsResolved.CloseButtonLocation.HasFlag(CloseButtonLocation.Caption);

				case PaneButton.Menu:
					return manager.ShowMenuButtonResolved && this.DockedState != DockedState.Floating;

				default:
					return false;
			}
		}

		// Enabled is set on the pane buttons and not the actual buttons because we want to continue to show
		// the buttons if they are disabled.
		//
		internal bool IsButtonEnabled( PaneButton button )
		{
			UltraDockManager manager = this.Manager;

			if ( null == manager )
				return false;

			switch ( button )
			{
				case PaneButton.Minimize:
				{
					DockableGroupPane parent = this.Parent;

					if (parent == null)
						return false;

					// if there is only one visible pane, it should not be minimizable
					if (parent.Panes.GetVisibleCount() < 2)
						return false;

					// children of a tab group cannot be minimized
					if (this.PaneStyle == ChildPaneStyle.TabGroup)
						return false;

					// if this pane will not be minimizable by the user, then no buttons can be enabled.
					if (this.SettingsResolved.AllowMinimize != DefaultableBoolean.True)
						return false;

					// if any other pane is maximized, it is not minimizable.
					foreach (DockablePaneBase pane in parent.Panes)
					{
						if (pane == this)
							continue;

						if (pane.IsVisibleInDockArea && pane.Maximized)
						{
							return false;
						}
					}

					// if any visible pane is not minimized, this is minimizable.
					if (!this.Minimized)
						foreach (DockablePaneBase pane in parent.Panes)
						{
							if (pane == this)
								continue;

							if (pane.IsVisibleInDockArea && !pane.Minimized)
							{
								return true;
							}
						}

					// if this is minimized, then it is still valid.
					return this.Minimized;
				}
				case PaneButton.Maximize:
				{
					DockableGroupPane parent = this.Parent;

					if (parent == null)
						return false;

					if (this.SettingsResolved.AllowMaximize == DefaultableBoolean.False)
						return false;

					// a maximized pane can always be restored
					if (this.Maximized)
						return true;

					if (!parent.CanMaximizePane(this))
						return false;

					// if there is any visible pane that is not minimized, then this is maximizable
					foreach (DockablePaneBase pane in parent.Panes)
					{
						if (pane == this)
							continue;

						if (pane.IsVisibleInDockArea && !pane.Minimized)
						{
							return true;
						}
					}
					return false;
				}
				case PaneButton.Pin:
					switch (this.DockedState)
					{
						case DockedState.Floating:
							return false;

						default:
							return this.SettingsResolved.AllowPin == DefaultableBoolean.True;
					}

				case PaneButton.Close:
					return this.SettingsResolved.AllowClose == DefaultableBoolean.True;

				case PaneButton.Menu:
					// The menu button is enabled only while the manager has a context menu.
					return this.Manager != null ? this.Manager.ContextMenu != null : false;

                // The enabled state is the same as the close button.
				case PaneButton.TabClose:
					// The tab close button is enabled exactly when the caption close button is.
					return this.SettingsResolved.AllowClose == DefaultableBoolean.True;

				default:
					return false;
			}
		}
			#endregion ShowButton

			#region IsHotTracking
		
		internal bool IsHotTracking( HotTrackPaneArea area )
		{
			if ( null == this.manager )
				return false;

			return this.Manager.IsHotTracking( this, area );
		}
			#endregion IsHotTracking
    
			#region StoreCurrentIndexes

		/// <summary>
		/// Records the current position and explicit size under the floating or docked slot,
		/// depending on the current state, and then does the same for every descendant, so
		/// ToggleDockState can later restore each side.
		/// </summary>
		internal void StoreCurrentIndexes()
		{
			// Floating is checked first because DockedState throws when there is no dock area
			// pane.
			if ( this.DockAreaPane != null && this.DockedState == DockedState.Floating )
			{
				this.floatingParentIndex = this.Index;
				this.floatingSize = this.size;
			}
			else if ( this.Parent != null )
			{
				this.dockedParentIndex = this.Index;
				this.dockedSize = this.size;
			}

			if ( this is DockableGroupPane )
			{
				foreach ( DockablePaneBase childPane in ((DockableGroupPane)this).Panes )
				{
					childPane.StoreCurrentIndexes( );
				}
			}
		}
			#endregion StoreCurrentIndexes

			#region IsMnemonic

		internal bool IsMnemonic( char charCode )
		{
			if ( this.Closed )
				return false;

			// unpinned panes are always 'visible'
			if (!this.IsVisible && !this.IsUnpinned)
				return false;

			if ( this.IsUnpinned )
			{
				return Control.IsMnemonic( charCode, this.TextTabResolved );
			}
			else
			{
				// In tab groups the tab text is matched; in sliding groups the caption text; in
				// split layouts mnemonics are never matched.
				if ( this.PaneStyle == ChildPaneStyle.TabGroup )
					return Control.IsMnemonic( charCode, this.TextTabResolved );
				else if ( this.PaneStyle == ChildPaneStyle.SlidingGroup )
					return Control.IsMnemonic( charCode, this.Text );
				else
					return false;
			}		
		}
			#endregion IsMnemonic

			#region ProcessMnemonic

		internal bool ProcessMnemonic( char charCode )
		{
			if ( ! this.IsMnemonic( charCode ) )
				return false;

			this.Activate( );
			return true;
		}
			#endregion ProcessMnemonic

			#region SuspendPaneLayout

		/// <summary>
		/// Suspends any calculations associated with layout off the current pane.
		/// </summary>
		internal void SuspendPaneLayout()
		{
			this.suspendPaneLayout = true;
		}

		/// <summary>
		/// Resumes any calculations associated with display after they are suspended by
		/// calling <b>SuspendPaneLayout</b>.
		/// </summary>
		internal void ResumePaneLayout()
		{
			this.suspendPaneLayout = false;
		}
			#endregion ResumePaneLayout

			#region DirtyContainingTabInfo

		internal void DirtyContainingTabInfo(PropertyIds property, PropChangeInfo propChange)
		{
			if (this.Manager == null)
				return;

			// The property argument is not used; the change type is always worked out as a
			// Settings change.
			Infragistics.Win.UltraWinDock.Utilities.TabManagerChangeType flags =
				Infragistics.Win.UltraWinDock.Utilities.GetTabChangeType(PropertyIds.Settings, propChange);

			if (flags == Infragistics.Win.UltraWinDock.Utilities.TabManagerChangeType.None)
				return;

			// Both the parent's tab data and, when unpinned, the manager's owning tab data are
			// dirtied, because the pane's tab can sit in either place.
			if (this.Parent != null)
				this.Parent.DirtyTabInfo(flags, false);

			if (this.IsUnpinned)
			{
				TabManagerBase tabManager = this.Manager.GetOwningTabInfo(this);
				if (tabManager != null)
					tabManager.DirtyTabInfo(flags);
			}
		}
			#endregion DirtyContainingTabInfo

		#endregion //Friend/Non-Public

        #region Protected

			#region PropertyChanged

        /// <summary>
        /// Should be called from within the public property.  Called when a 
        /// property is changed to sync the new value with the object's
        /// position in the DockManager.
        /// </summary>        
        /// <param name="propId"></param>
        protected virtual void PropertyChanged(PropertyIds propId)
        {
            this.NotifyPropChange(propId);
        }

			#endregion PropertyChanged

			#region DirtyUIElement

		/// <summary>
		/// Marks the <see cref="UIElement"/> as dirty (causing it to be recreated)
		/// </summary>
		protected internal virtual void DirtyUIElement()
		{
			PaneUIElement element = this.Element;

			if ( element != null )
				element.DirtyChildElements(true);
		}
			#endregion DirtyUIElement	

			#region InvalidateUIElement

		/// <summary>
		/// Invalidates the element scheduling it to be repainted
		/// </summary>
		protected internal virtual void InvalidateUIElement()
		{
			PaneUIElement element = this.Element;

			if ( element != null )
				element.Invalidate();
		}
			#endregion InvalidateUIElement

			#region OnDeserializationCallback

        /// <summary>
        /// Called when the deserialization of the pane has completed.
        /// </summary>
        protected virtual void OnDeserializationCallback()
        {
            if (this.settings != null)
                this.settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
     
            // This should start out equal to the explicit size.
            this.displaySize = this.size;
        }

			#endregion OnDeserializationCallback

			#region DeserializationCallback

		/// <summary>
		/// Called after the pane has been deserialized into the specified parent.
		/// </summary>
		protected internal virtual void DeserializationCallback(DockableGroupPane parentPane)
		{
			// This re-registers the pane with its parent's collection so Parent, which is derived
			// from the primary collection, works after load.
			if (parentPane != null)
				OnAddedToCollection(parentPane.Panes);

		}
			#endregion DeserializationCallback

        #endregion //Protected

        #endregion //Methods

		#region ICloneable Interface

		object ICloneable.Clone()
		{
            // A clone gets a new id through the constructor and copies settings and general
            // values, not parents, indexes, dock or floating sizes, or the manager.
            DockablePaneBase newPane = this.CreateNewPane( );

            PropertyCategories categories = PropertyCategories.General | PropertyCategories.Settings | PropertyCategories.GroupSettings | PropertyCategories.DefaultPaneSettings;
			newPane.InitializeFrom(this, categories);

			return newPane;
		}
		#endregion //ICloneable Interface

		#region ITabItem Interface

		bool Infragistics.Win.UltraWinTabs.ITabItem.Visible
		{
			get
			{
				// An unpinned tab is visible while its control pane is open; unpinned group panes
				// have no tab of their own.
				if (this.IsUnpinned)
				{
					if (this is DockableControlPane)
						return !this.Closed;

					return false;
				}

				return this.IsVisible;
			}
		}

		bool Infragistics.Win.UltraWinTabs.ITabItem.AllowMoving{	get{ return false;} }
		bool Infragistics.Win.UltraWinTabs.ITabItem.Enabled		{	get{ return true;} }

		int Infragistics.Win.UltraWinTabs.ITabItem.FixedWidth
		{
			get
			{
				return this.SettingsResolved.TabWidth;
			}
		}

		bool Infragistics.Win.UltraWinTabs.ITabItem.HotTrack{ get{ return true; } }

		Size Infragistics.Win.UltraWinTabs.ITabItem.ImageSize	
		{ 
			get
			{
				if (this.SettingsResolved.HasTabImage)
				{
					if (this.Manager != null)
						return this.Manager.ImageSizeTabResolved;

					// 16 x 16 is used only when there is a tab image and no manager.
					return new Size(16, 16);
				}

				return Size.Empty;
			}
		}

		int Infragistics.Win.UltraWinTabs.ITabItem.Index
		{
			get
			{
				if (this.Manager != null)
				{
					TabManagerBase tabManager = this.Manager.GetOwningTabInfo(this);
					if (tabManager != null)
						return tabManager.Tabs.IndexOf(this);
				}

				// A tab not found in any tab manager reports index 0.
				return 0;
			}
		}

        internal void ResetTabItemTag()
		{
			this.tabItemTagValue = null;
		}

		object Infragistics.Win.UltraWinTabs.ITabItem.Tag
		{
			get
			{ return this.tabItemTagValue; }

			set
			{ 
				this.tabItemTagValue = value; 
			}
		}

		string Infragistics.Win.UltraWinTabs.ITabItem.Text { get{ return this.TextTabResolved; } }

		string Infragistics.Win.UltraWinTabs.ITabItem.ToolTipText 
		{ 
			get
			{
				// Fall back to the caption tooltip only when no tab tooltip was set.
				return null != this.ToolTipTab ? this.ToolTipTab : this.ToolTipCaption;
			}
		}

		void ITabItem.ResolveAppearance( TabState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.SettingsResolved.ResolveTabAppearance( ref appearance, ref requestedProps, state, true );
		}

		System.Windows.Forms.AccessibleObject ITabItem.AccessibilityObject
		{
			get 
			{ 
				return null;
			}
		}

		#endregion //ITabItem Interface

		#region PaneMetrics Class

			/// <summary>
			/// Represents the calculations for the size information for a dock pane.
			/// </summary>
			protected internal class PaneMetrics
			{
				#region Constants

				internal static readonly int GRAB_HANDLE_PADDING = 5;

				#endregion //Constants

				#region Member Vars

				private DockablePaneBase pane;
				private SizeInfo captionSizeInfo;
				private SizeInfo groupSizeInfo;

				#endregion //Member Vars

				#region Constructor

				/// <summary>
				/// Creates a new <see cref="PaneMetrics"/>.
				/// </summary>
				public PaneMetrics(DockablePaneBase pane)
				{
					if (pane == null)
						throw new ArgumentNullException(ResourceStrings.GetString("LE_V2_Exception_17"));

					this.pane = pane;
					this.captionSizeInfo = new SizeInfo();
					this.groupSizeInfo = new SizeInfo();

					this.pane.SubObjectDisposed += this.OnSubObjectDisposed;
					this.pane.SubObjectPropChanged += this.OnSubObjectPropChange;
				}

				#endregion //Constructor

				#region Properties

				#region CaptionSize

				/// <summary>
				/// Gets the size of the caption area of this pane
				/// </summary>
				public Size CaptionSize 
				{ 
					get 
					{
						// The sizes are measured again on every read, whatever the dirty flags
						// say, and both caption and sliding button sizes are measured each time.
						this.UpdateSizeInformation();
						return this.captionSizeInfo.TotalSize; 
					}  
				}

				#endregion //CaptionSize

				#region SlidingGroupSize

				/// <summary>
				/// Gets the size of the button area of a pane in a sliding group.
				/// </summary>
				public Size SlidingGroupSize 
				{ 
					get 
					{ 
						this.UpdateSizeInformation();
						return this.groupSizeInfo.TotalSize; 
					} 
				}

				#endregion //SlidingGroupSize

				#endregion //Properties

				#region Methods

				#region OnSubObjectDisposed

				private void OnSubObjectDisposed(SubObjectBase notifier)
				{
					// Unhooking on dispose drops the pane's references to this metrics object.
					this.pane.SubObjectDisposed -= this.OnSubObjectDisposed;
					this.pane.SubObjectPropChanged -= this.OnSubObjectPropChange;
				}

				#endregion //OnSubObjectDisposed

				#region OnSubObjectPropChange

				private void OnSubObjectPropChange(PropChangeInfo propChange)
				{
					this.captionSizeInfo.IsDirty = true;
					this.groupSizeInfo.IsDirty = true;
				}

				#endregion //OnSubObjectPropChange

				#region UpdateSlidingGroupSizeInfo

				private void UpdateSlidingGroupSizeInfo()
				{
					GroupSettingsResolved groupSettings = this.pane.ParentGroupSettingsResolved;

					bool verticalCaption = this.pane.HasVerticalSlidingGroupButton;

					AppearanceData appearance = new AppearanceData();
					AppearancePropFlags requestedAppearance = AppearancePropFlags.AllRender;

					this.pane.SettingsResolved.ResolveSlidingGroupAppearance(ref appearance, ref requestedAppearance, false, false, false, false);

					Image image = appearance.GetImage(this.pane.Manager.ImageList);
					Size imageSize = ImageAndTextUIElement.CalculateImageSize(image, this.pane.Manager.ScaleImages, this.pane.Manager.ImageSizeCaptionResolved, false);

					// Measure a sample text when there is no text.
					string paneText = this.pane.Text;

					// Empty captions are measured with sample text so the caption keeps a
					// text-height size rather than collapsing.
					if (null == paneText || 0 == paneText.Length)
						paneText = "Wj";

					Control associatedControl = this.GetAssociatedControl();
					// Without a control to measure against, the previous size data is kept
					// unchanged.
					if (associatedControl == null)
						return;

					Size textSize = ImageAndTextUIElement.CalculateTextSize(paneText, System.Drawing.Text.HotkeyPrefix.None, verticalCaption, associatedControl, ref appearance);

					System.Drawing.ContentAlignment contentAlignment = AppearanceData.ContentAlignmentFromHVAlign( appearance.ImageHAlign, appearance.ImageVAlign );

					UIElementButtonStyle buttonStyle = groupSettings != null ? groupSettings.SlidingGroupButtonStyle : UIElementButtonStyle.Button3D;
					Size totalSize = ImageAndTextUIElement.CalculateButtonImageAndTextSize(imageSize, textSize, Size.Empty, Size.Empty, Size.Empty, 
						verticalCaption, buttonStyle, UIElementButtonType.PushButton, Border3DSide.All, contentAlignment);

					this.groupSizeInfo.TextSize = textSize;
					this.groupSizeInfo.ImageSize = imageSize;
					this.groupSizeInfo.TotalSize = totalSize;
				}

				#endregion //UpdateSlidingGroupSizeInfo

				#region UpdateCaptionSizeInfo

				private void UpdateCaptionSizeInfo()
				{
					GroupSettingsResolved groupSettings = this.pane.ParentGroupSettingsResolved;

					Location captionLocation = this.pane.CaptionLocation;
					bool verticalCaption = captionLocation == Location.Left || captionLocation == Location.Right;

					AppearanceData appearance = new AppearanceData();
					AppearancePropFlags requestedAppearance = AppearancePropFlags.AllRender;

					this.pane.SettingsResolved.ResolveCaptionAppearance(ref appearance, ref requestedAppearance, false, false);

					Image image = appearance.GetImage(this.pane.Manager.ImageList);

					// Measure a sample text when there is no text.
					string paneText = this.pane.Text;

					if (null == paneText || 0 == paneText.Length)
						paneText = "Wj";

					Control associatedControl = this.GetAssociatedControl();
					if (associatedControl == null)
						return;

					Size imageSize = ImageAndTextUIElement.CalculateImageSize(image, this.pane.Manager.ScaleImages, this.pane.Manager.ImageSizeCaptionResolved, false);
					Size textSize = ImageAndTextUIElement.CalculateTextSize(paneText, System.Drawing.Text.HotkeyPrefix.None, verticalCaption, associatedControl, ref appearance);

					UltraDockManager manager = this.pane.Manager;

					// Leave room for the grab handles on both sides of the caption.
					if (manager != null && manager.CaptionStyleResolved == CaptionStyle.Office2003)
					{
						if (verticalCaption)
							textSize.Width += GRAB_HANDLE_PADDING * 2;
						else
							textSize.Height += GRAB_HANDLE_PADDING * 2;
					}

					CaptionStyle captionStyle = (manager != null) ? manager.CaptionStyleResolved : CaptionStyle.Default;

					if (manager != null && this.pane != null && this.pane.DockedState == DockedState.Docked)
					{
						// Account for the additional padding of the caption area.
						if ( captionStyle == CaptionStyle.VisualStudio2005 || captionStyle == CaptionStyle.VisualStudio2008 )
						{
							// If captions are on the left or right then we want to allow room for the 'grab' handle
							// on the top or bottom.
							if ( verticalCaption )
								textSize.Width += 4;

							// If the caption is horizontal, then we need to allow room for the 'grab' handle on the right
							// side of the field.
							else
								textSize.Height += 4;
						}
					}

					System.Drawing.ContentAlignment contentAlignment = AppearanceData.ContentAlignmentFromHVAlign( appearance.ImageHAlign, appearance.ImageVAlign );

					Size totalSize = ImageAndTextUIElement.CalculateImageAndTextSize(imageSize, textSize, Size.Empty, Size.Empty, Size.Empty, verticalCaption, 
						this.pane.SettingsResolved.BorderStyleCaption, Border3DSide.All, contentAlignment);

					Size sizeDefault = manager == null ? UltraDockManager.DefaultImageSizeCaption : manager.ImageSizeCaptionResolved;

					// The caption is never thinner than the caption image size; for example a
					// 12-pixel text height with a 16 x 16 image size becomes 16.
					if (verticalCaption && totalSize.Width < sizeDefault.Width)
						totalSize.Width = sizeDefault.Width;
					else if (verticalCaption == false && totalSize.Height < sizeDefault.Height)
						totalSize.Height = sizeDefault.Height;

                    DockControlBase containingControl = this.pane.ContainingControl;
                    if (containingControl != null)
                        totalSize = containingControl.AdjustForTouchMode(totalSize);

					this.captionSizeInfo.TextSize = textSize;
					this.captionSizeInfo.ImageSize = imageSize;
					this.captionSizeInfo.TotalSize = totalSize;
				}

				#endregion //UpdateCaptionSizeInfo

				#region GetAssociatedControl

				/// <summary>
				/// The measuring control is chosen in order: the containing control, then the dock
				/// area's container, then the manager's auto-hide control.
				/// </summary>
				private Control GetAssociatedControl()
				{
					Control associatedControl = this.pane.ContainingControl;
					if (associatedControl != null)
						return associatedControl;

					if (this.pane.DockAreaPane != null && this.pane.DockAreaPane.Container != null)
						return this.pane.DockAreaPane.Container;

					if (this.pane.Manager != null)
						return this.pane.Manager.AutoHideControl;

					return null;
				}

				#endregion //GetAssociatedControl	

				#region UpdateSizeInformation

				private void UpdateSizeInformation()
				{
					// Nothing is measured until the pane has a manager, so earlier reads return
					// zero sizes.
					if (this.pane == null || this.pane.Disposed || this.pane.Manager == null)
						return;

					this.UpdateSlidingGroupSizeInfo();
					this.UpdateCaptionSizeInfo();
				}

				#endregion //UpdateSizeInformation

				#endregion //Methods

				#region SizeInfo Struct

				/// <summary>
				/// Represents a structure that contains the size information of a caption.
				/// </summary>
				protected struct SizeInfo
				{
					#region Member Vars

					private Size textSize;
					private Size imageSize;
					private Size totalSize;
					private bool dirty;

					#endregion //Member Vars

					#region Properties

					/// <summary>
					/// Gets/sets the total size of the caption including any margins appearance data specified
					/// </summary>
					public Size TotalSize { get { return this.totalSize; } set { this.totalSize = value; } }

					/// <summary>
					/// Gets/sets the size of the text portion of the caption
					/// </summary>
					public Size TextSize { get { return this.textSize; } set { this.textSize = value; } }

					/// <summary>
					/// Gets/sets the size of the image portion of the caption
					/// </summary>
					public Size ImageSize { get { return this.imageSize; } set { this.imageSize = value; } }

					/// <summary>
					/// Gets/sets whether or not the cached size information is currently dirty
					/// </summary>
					public bool IsDirty { get { return this.dirty; } set { this.dirty = value; } }

					#endregion //Properties
				}

				#endregion //SizeInfo Struct
			}

		#endregion PaneMetrics Class

    }

	#endregion //DockablePaneBase
}
