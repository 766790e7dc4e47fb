/*
 * Holds the dock manager's configuration state, saves and loads its layout as SOAP-formatted XML,
 * and sets up defaults, licensing and platform flags. Both SaveAsXML overloads go to
 * SaveAsXmlHelper, and both LoadFromXML overloads go to LoadFromXmlHelper. Each helper builds a
 * SoapFormatter from GetSoapFormatter, and that formatter's LayoutBinder limits which types a
 * stream can name on load. LoadComponentSettingsFromXml sends the XmlData string held by Settings
 * through the same load path and reports whether it succeeded. A static constructor checks the
 * operating system once, so every instance shares the layered-window and XP flags.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Security.Permissions;
using System.Runtime.Serialization.Formatters.Soap;

using System.Configuration;
using Infragistics.Shared;
using System.Collections;

using System.Collections.Generic;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Component for creating and managing UI created using the UltraDockManager control.
	/// </summary>
	[Designer("Infragistics.Win.UltraWinDock.Design.UltraDockManagerDesigner, " + AssemblyRef.InfragisticsDesign, typeof(IDesigner))]
	[DefaultProperty("DockAreas")]
	[DefaultEvent("BeforeDockChange")]
	[ Serializable( )]
    [PropertyTab(typeof(Design.ControlPanePropertyTab), PropertyTabScope.Document)]
	[ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Allow )]
	[ToolboxBitmap(typeof(UltraDockManager), "ToolboxBitmaps.CLR2.UltraDockManager.png")]
	[Infragistics.Shared.ComponentName("UltraDockManager")]
	[LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
	[Infragistics.Shared.LocalizedDescription("LD_UltraDockManager")]
	[Infragistics.Shared.PropertyPageTab("DockablePanesPropertyPageTabCaption", typeof(Design.DockablePanesPropertyPage))]
	[DesignerSerializer("Infragistics.Win.UltraWinDock.Design.DockManagerSerializer, " + AssemblyRef.InfragisticsDesign, "System.ComponentModel.Design.Serialization.CodeDomSerializer, " + AssemblyRef.AssemblySystemDesign)]
	public partial class UltraDockManager : UltraComponentControlManagerBase, Infragistics.Shared.IUltraLicensedComponent, ISupportInitialize, ISerializable, IDeserializationCallback, IImageListProvider, System.Configuration.IPersistComponentSettings
	{
		#region Private Variables


		// manang event publishing
		private DockEventManager		eventManager;

		// host control of the UltraDockManager
		private System.Windows.Forms.ContainerControl	hostControl;

		// color scheme for UltraTabPanel, UltraTabStrip
		private AppearancesCollection appearances;

		// currently active dockable pane
		private DockableControlPane activePane;

		// default value for AutoHideDelay
		private const int AutoHideDelayDefault = 500;
		private const UIElementBorderStyle BorderStyleUnpinnedTabAreaDefault = UIElementBorderStyle.None;
		private UIElementBorderStyle borderStyleUnpinnedTabArea;

		private const UIElementBorderStyle BorderStyleSplitterBarsDefault = UIElementBorderStyle.None;
		private UIElementBorderStyle borderStyleSplitterBars;

		// collection of dockable window
		private DockableControlPanesCollection controlPanes;

		// default pane settings
		private PaneSettings defaultPaneSettings;

		// default group settings
		private GroupSettings defaultGroupSettings;

		// default value for DragWindowStyle
		private const DragWindowStyle DragWindowStyleDefault = DragWindowStyle.Outline;
		private DragWindowStyle dragWindowStyle;

		// Image List associated with this control
		private System.Windows.Forms.ImageList imageList;

		// default image size
		private static readonly Size DefaultImageSize = new Size( -1, -1 );

		// minimum image size
		private static readonly Size MinimumImageSize = new Size( -1, -1 );

		// resolved default image size
		private static readonly Size DefaultResolvedImageSize = new Size( 16, 16 );

		// windows docked on this UltraDockManager's host control
		private DockAreasCollection dockAreas;

		// default value for ScaleImages
		private const ScaleImage ScaleImagesDefault = ScaleImage.OnlyWhenNeeded;

		// default value for ShowFloatingWindows
		private const bool ShowFloatingWindowsDefault = true;

		// default value for ShowPinButton
		private const bool ShowPinButtonDefault = true;

		// default value for ShowMenuButton
		private DefaultableBoolean showMenuButton;

		// default value for ShowCloseButton
		private const bool ShowCloseButtonDefault = true;

		// default value for ShowMaximizeButton
		private const bool ShowMaximizeButtonDefault = false;
		private bool showMaximizeButton;

		// default value for ShowMinimizeButton
		private const bool ShowMinimizeButtonDefault = false;
		private bool showMinimizeButton;

		// default value for ShowToolTips
		private const bool ShowToolTipsDefault = true;

		// default value for SplitterBarAppearanceHolder
		private AppearanceHolder splitterBarAppearanceHolder;

		// default value for SplitterBarWidth
		private const int SplitterBarWidthDefault = 5;

		// default value for UnpinnedTabAreaAppearanceHolder
		private AppearanceHolder unpinnedTabAreaAppearanceHolder;

		// default value for UseDefaultContextMenus
		private const bool UseDefaultContextMenusDefault = true;

		private DefaultableBoolean showUnpinnedTabAreas;

		private Infragistics.Win.UIElementButtonStyle captionButtonStyle;

		// default value for HotTracking
		private const bool HotTrackingDefault = true;

		// default value for DragWindowOpacity
		private const double DragWindowOpacityDefault = 0.5;

		// default value for DragWindowColor
		private static readonly Color DragWindowColorDefault = SystemColors.Highlight;

		// pane whose caption/tab currently has focus
		private DockablePaneBase hotTrackingPane;

		// area on caption/tab of hotTrackingPane that currently has focus
		private HotTrackPaneArea hotTrackingArea;

		// default value of CaptionButtonAlignment
		private const CaptionButtonAlignment CaptionButtonAlignmentDefault = CaptionButtonAlignment.Far;

		// currently active CaptionButtonAlignment
		private CaptionButtonAlignment captionButtonAlignment;

		// default value of ShowDisabledButtons
		private const bool ShowDisabledButtonsDefault = true;
		private int layoutSuspendCount;

		// default value of AnimationSpeed
		private const AnimationSpeed AnimationSpeedDefault = AnimationSpeed.StandardSpeed;
		
		// default value of AnimationEnabled
		private const bool AnimationEnabledDefault = true;

		// default value of WindowStyle
		private const WindowStyle WindowStyleDefault = WindowStyle.Default;
		private WindowStyle windowStyle;

		// CaptionStyle, determines what classic desktop style UI components
		// should use.
		//
		private CaptionStyle captionStyle;

		// default value of AllowDrop
		//
		private const bool AllowDropDefault = true;

		// default value of CompressUnpinnedTabs
		//
		private const bool CompressUnpinnedTabsDefault = true;

		// used to style the unpinned tabs that belong to this UltraDockManager
		private Infragistics.Win.UltraWinTabs.TabStyle unpinnedTabStyle;

		// default value of UnpinnedTabHoverAction
		//
		private const UnpinnedTabHoverAction UnpinnedTabHoverActionDefault = UnpinnedTabHoverAction.Flyout;

		// stores the currently specified UnpinnedTabHoverAction for this control
		//
		private UnpinnedTabHoverAction unpinnedTabHoverAction;

		// default value of LayoutStyle
		//
		private const DockAreaLayoutStyle LayoutStyleDefault = DockAreaLayoutStyle.Standard;

		// stores the currently specified LayoutStyle for this control.
		//
		private DockAreaLayoutStyle layoutStyle;

		private NavigatorSettings		navigatorSettings = null;

		/// <summary>
		/// Grab-handle extents of zero mean unset, and zero is also the default of an int field.
		/// The two extent fields below are never assigned in the shown constructors, so they start
		/// out unset.
		/// </summary>
		internal const  int				UnsetGrabHandleExtent = 0;	/*must always equal zero */
		private int verticalCaptionGrabHandleHeight;				// height of grab handle for captions of vertical panes
		private int horizontalCaptionGrabHandleWidth;				// width of grab handle for captions of horizontal panes
		private DragIndicatorStyle dragIndicatorStyle;

		/// <summary>
		/// Matches the default of the bool field below, so a new instance starts with
		/// hideFloatingPanesWhenDeactivated equal to this default without an explicit assignment.
		/// </summary>
		private const bool DefaultHideFloatingPanesWhenDeactivated = false;
		private bool hideFloatingPanesWhenDeactivated;
		
		// ArrayList of UnpinnedTabArea's that weren't initialized yet because our
		// host control wasn't initialized.
		//
		private System.Collections.ArrayList uninitializedTabAreas;

		// Flyout control used to show DockableWindows that are flyouts.
		//
		private AutoHideControl autoHideControl;

		private System.Collections.ArrayList windowDockingAreas;
		private System.Collections.ArrayList dockableWindows;
		private System.Collections.ArrayList floatingWindows;
		private System.Collections.ArrayList mdiChildForms;
		private System.Collections.ArrayList unusedDockableWindows;
		private System.Collections.ArrayList unusedWindowDockingAreas;
		private System.Collections.ArrayList unusedFloatingWindows;

		// used for providing images to the buttons on captions
		//
		private Image[]			paneButtonImages;
		private Stream[]		paneButtonImageStreams;

		/// <summary>
		/// Set in the constructor from LicenseManager.Validate. Stays null when the returned
		/// license is not an UltraLicense or when validation throws FileNotFoundException.
		/// </summary>
		private Infragistics.Shared.UltraLicense license = null;

		/// <summary>
		/// Assigned only by the constructor that takes an IContainer. It stays null when the
		/// parameterless constructor is used.
		/// </summary>
		private IContainer container = null;

		// SubObjectPropChanged event is fired when sub-objects change so
		// designer will mark the U2 as dirty.
		//
        private Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

		/// <summary>
		/// Written once by the static constructor and shared by all instances. It is false on
		/// non-NT platforms, on NT 4 and earlier, and when the feature query throws.
		/// </summary>
		private static readonly bool areLayeredWindowsSupported;

		private bool initializing;

		private System.Collections.Specialized.HybridDictionary panesCollection;

		private bool isDisposing;

		private ToolTip tooltip;

		private System.EventHandler formDeactivateHandler;
		private System.EventHandler formActivateHandler;
		private System.EventHandler formLoadHandler;

		private DragManager dragManager = null;

		private bool isHostFormActive;
		private Form hookedHostControlForm;

		private Infragistics.Win.IGControls.ContextMenuManager contextMenuManager;

		private EventHandler menuItemClickHandler;

		private bool initializingComponent;
		/// <summary>
		/// Written once by the static constructor. It is true for NT version 5.1 and later,
		/// including every major version above 5.
		/// </summary>
		private static readonly bool isXP;
		private UIElement lastEnteredElement;
		private bool hideFloatingWindows;
		private UIElement dragOverElement;
		private bool isLoadingFromStream;
		private bool isUnpinning;
		private bool isPinning;
		private bool isSerializing;
		private UnpinnedTabAreaInfo[] serializedUnpinnedInfo;
		private int hostControlLayoutCount;
		private IAsyncResult delayedOverlayInvalidation;
		private DockableGroupPane groupBeingUnpinned;
		private DockableControlPane unpinnedPaneToDisplay;
		private DockableGroupPane groupBeingPinned;
		private DockableControlPane pinnedPaneToDisplay;
		private bool saveSettings;
		private UltraDockManagerApplicationSettings settings;
		private SaveSettingsFormat saveSettingsFormat;
		private bool isRemovingUnreferencedDockAreas;
		private bool isTogglingMdiChildState;
		private bool isShowingNavigator;
		private bool messageFilterActive;
		private NavigatorForm navigatorForm;
		private DockableGroupPane activeGroupBeingClosed;
		private System.Collections.ArrayList iconImagesAndStreamsList;
		private bool isActivatingPane;
		private int isInViewEventsSuspendedCount;
		private bool preventPaneSelectionOnFocus;
		private List<MdiChildFormBase> childFormsToShow;
		private Form hookedMdiParent;
		private bool saveComponentSettingsAlreadyTriggered;
		internal static readonly Size DefaultImageSizeCaption = new Size( 16, 16 );
		private bool isResuming;
		private UIElement elementFromPoint;
		private bool isUnhooking;
		private bool isUnhookingDuringDispose;
		private bool isCheckingActivePane;
		private ControlParentManager parentManager;
		private Form hookedHostFormParent;
		private int validateChildrenCount;
		private List<DockControlBase> validateChildrenList;

		// event keys
		private static readonly object EventAfterDockChange = new object();
		private static readonly object EventAfterPaneButtonClick = new object();
		private static readonly object EventAfterSplitterDrag = new object();
		private static readonly object EventBeforeDockChange = new object();
		private static readonly object EventBeforeDockChangeStart = new object();
		private static readonly object EventBeforePaneButtonClick = new object();
		private static readonly object EventBeforeSplitterDrag = new object();
		private static readonly object EventDoubleClickSplitterBar = new object();
		private static readonly object EventInitializePane = new object();
		private static readonly object EventPaneActivate = new object();
		private static readonly object EventPaneDeactivate = new object();
		private static readonly object EventBeforeToggleDockState = new object();
		private static readonly object EventAfterToggleDockState = new object();
		private static readonly object EventBeforeShowFlyout = new object();
		private static readonly object EventAfterHideFlyout = new object();
		private static readonly object EventBeforeNavigatorDisplayed = new object();
		private static readonly object EventInitializeNavigatorItem = new object();
		private static readonly object EventInitializeNavigatorItemDescription = new object();
		private static readonly object EventAfterNavigatorClosed = new object();
		private static readonly object EventPaneDisplayed = new object();
		private static readonly object EventPaneHidden = new object();

		private bool initializingCollections;
		private bool loadingBaseClassSettings;
		private System.Collections.ArrayList inheritedPaneIds;
		private MemoryStream msDockManager;
		private IAsyncResult checkDragDropInvoke;

		#endregion Private Variables

		#region Deserialization Code

		/// <summary>
		/// Returns true only when XmlData holds text and LoadFromXML finishes without throwing. A
		/// null or zero-length string returns false before any stream is created, and any exception
		/// during the load is swallowed and also gives false.
		/// </summary>
		bool LoadComponentSettingsFromXml()
		{
			string xmlData = this.Settings.XmlData;
			if (null != xmlData && xmlData.Length > 0)
			{

				using (MemoryStream ms = new MemoryStream())
				{

					// The writer is deliberately not disposed, because disposing it would also
					// close ms before LoadFromXML reads from it. The using block on ms releases
					// the buffer afterward. The writer uses its default UTF-8 encoding.
					StreamWriter sw = new StreamWriter(ms);

					sw.Write(xmlData);

					// Flush moves the buffered characters into ms, and rewinding puts the read
					// position back at the start. Without these two steps the loader would find no
					// data, since the position would sit at the end of what was written.
					sw.Flush();
					ms.Position = 0;
					try
					{
						LoadFromXML(ms);
						return true;
					}
					catch (Exception)
					{
						// Every exception type is caught here, so a malformed or rejected layout
						// string only produces false and never reaches the caller.
						return false;
					}
				}
			}
			
			return false;
		}

		#region Class public methods

		/// <summary>
		/// Serializes layout to a stream in xml format.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method allows the developer to store the layout of the UltraDockManager's host control 
		/// in an XML data format. The method expects a valid, writeable stream. An exception is generated if the provided
		/// stream is not valid.
		/// When using LoadFromXML and SaveAsXML the developer can read/write dynamically without affecting the UltraDockManager's host control.
		/// This is due to the fact that LoadFromXML/SaveAsXML reads and writes to serialized UltraDockManager layout structure 
		/// instead directly working on the controls' layout. </p>
		/// </remarks>
		/// <param name="stream">Expected to be valid, writeable stream</param>
		public void SaveAsXML(Stream stream)
		{
			SaveAsXmlHelper(stream);
		}

		/// <summary>
		/// Serializes layout to file in xml format.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method allows the developer to store the layout of the UltraDockManager's host control 
		/// in an XML data file. When using LoadFromXML and SaveAsXML the developer can read/write dynamically without 
		/// affecting the UltraDockManager's host control.
		/// This is due to the fact that LoadFromXML/SaveAsXML reads and writes the serialized UltraDockManager layout structure 
		/// instead directly working on the controls' layout. </p>
		/// </remarks>
		/// <param name="filename">name of file to which layout is serialized. Expected non null string value</param>
		public void SaveAsXML(string filename)
		{
			// FileMode.Create overwrites an existing file, truncating it first. The using block
			// closes the file even if serialization throws, though a partly written file may be
			// left behind.
			using ( FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write) )
				SaveAsXmlHelper(stream);
		}

		/// <summary>
		/// Deserializes layout from a stream in xml format.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method allows the developer to read the layout of the UltraDockManager's host control in an XML data format. 
		/// The method expects a valid, readable stream and an exception will be thrown if an invalid stream is provided. When using LoadFromXML and SaveAsXML 
		/// the developer can read/write dynamically without affecting the UltraDockManager's host control. 
		/// This is due to the fact that LoadFromXML/SaveAsXML reads and writes to serialized UltraDockManager layout 
		/// structure instead directly working on the controls' layout.		</p>
		/// <p class="note"><b>Note: </b> For the UltraDockManager object to regenerate the UltraDockManager's visual interface 
		/// the ForceViewUpdate property must be set to true.</p>
		/// </remarks>
		/// <param name="stream">Expected to be valid, readable stream</param>
		public void LoadFromXML(Stream stream)
		{
			LoadFromXmlHelper(stream);
		}

		/// <summary>
		/// Deserializes layout to a file in xml format.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method allows the developer to read the layout of the UltraDockManager's host control in an XML data file. 
		/// When using LoadFromXML and SaveAsXML the developer can read/write dynamically without affecting the UltraDockManager's host control. 
		/// This is due to the fact that LoadFromXML/SaveAsXML reads and writes to serialized UltraDockManager layout structure instead 
		/// directly working on the controls' layout.		
		/// </p>
		/// <p class="note"><b>Note: </b> For the UltraDockManager object to regenerate the UltraDockManager's visual interface the ForceViewUpdate property must be set to true.</p>
		/// </remarks>
		/// <param name="filename">name of file to which layout is serialized. Expected non null string value</param>
		public void LoadFromXML(string filename)
		{
			// FileMode.Open throws if the file does not exist. The file is opened read-only and
			// closed by the using block whether or not the load succeeds.
			using ( FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read) )
				LoadFromXmlHelper(stream);
		}

		#endregion Class public methods

		#region Helper methods

		private void SaveAsXmlHelper(Stream stream)
		{
			// A null stream is rejected with an ArgumentNullException carrying a localized
			// message, before any formatter is built.
			if (stream == null)
				throw new System.ArgumentNullException(Shared.ResourceStrings.GetString("LE_V2_Exception_44"));

			// The whole manager is passed to the formatter. Because the class implements
			// ISerializable, the formatter calls its GetObjectData to decide what is written.
			IFormatter formatter = GetSoapFormatter( );
			formatter.Serialize(stream, this);
		}

		private void LoadFromXmlHelper(Stream stream)
		{
			// Loading builds the same kind of formatter as saving, so the LayoutBinder controls
			// which types in the stream can be turned back into objects. The actual reading of the
			// stream is left to LoadHelper.
			IFormatter formatter = GetSoapFormatter( );
			LoadHelper(stream, formatter);
		}

		private IFormatter GetSoapFormatter( )
		{
			#region Framework Formatter
			// With the Simple assembly style, assembly names are matched by simple name, without
			// version, culture or public key. The binder then resolves every type name found in
			// the stream through BindToType.
			SoapFormatter formatter = new SoapFormatter( );
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			formatter.Binder = new LayoutBinder( );
			#endregion
			return formatter;
		}

		// Reads only the types that a saved layout holds: this library's own, and the colours, sizes,
		// points and images of its appearances and panes. Any other type in the stream is refused.
		private sealed class LayoutBinder : SerializationBinder
		{
			/// <summary>
			/// The only types from outside this library's assembly that a layout may contain. Each
			/// one must match on both its full type name and its assembly's simple name.
			/// </summary>
			private static readonly Type[] DrawingTypes = { typeof( Color ), typeof( Point ), typeof( Size ), typeof( Bitmap ) };

			/// <summary>
			/// The assembly name is reduced to its simple name. If that name equals this library's
			/// assembly name, the type is looked up there, which yields null if the assembly has no
			/// such type. The loop then replaces the result with a drawing type when both names
			/// match. For example, a stream entry naming Color from Color's own assembly resolves
			/// to typeof(Color).
			/// </summary>
			public override Type BindToType( string assemblyName, string typeName )
			{
				string name = new System.Reflection.AssemblyName( assemblyName ).Name;
				Type type = name == typeof( UltraDockManager ).Assembly.GetName( ).Name ? typeof( UltraDockManager ).Assembly.GetType( typeName ) : null;

				foreach ( Type drawingType in DrawingTypes )
				{
					if ( drawingType.FullName == typeName && name == drawingType.Assembly.GetName( ).Name )
						type = drawingType;
				}

				// Any type that neither check resolved stops the load with a
				// SerializationException, and the rejected type name is formatted into the
				// localized message.
				if ( type == null )
					throw new SerializationException( string.Format( Shared.ResourceStrings.GetString( "LE_V2_Exception_65" ), typeName ) );

				return type;
			}
		}
		#endregion Helper methods

		#endregion Deserialization Code

		/// <summary>
		/// Initializes new instance of UltraDockManager.
		/// </summary>
		public UltraDockManager( )
		{
			#region Initialization of private member variables
			// Every property default is copied from its matching constant, so the constants above
			// stay the single place where the initial values are defined.
			this.autoHideDelay = UltraDockManager.AutoHideDelayDefault;
			this.imageSizeCaption = UltraDockManager.DefaultImageSize;
			this.imageSizeTab = UltraDockManager.DefaultImageSize;
			this.scaleImages = UltraDockManager.ScaleImagesDefault;
			this.showFloatingWindows = UltraDockManager.ShowFloatingWindowsDefault;
			this.showPinButton = UltraDockManager.ShowPinButtonDefault;
			this.showCloseButton = UltraDockManager.ShowCloseButtonDefault;
			this.showToolTips = UltraDockManager.ShowToolTipsDefault;
			this.splitterBarWidth = UltraDockManager.SplitterBarWidthDefault;
			this.useDefaultContextMenus = UltraDockManager.UseDefaultContextMenusDefault;
			this.hotTracking = UltraDockManager.HotTrackingDefault;
			this.dragWindowOpacity = UltraDockManager.DragWindowOpacityDefault;
			this.dragWindowColor = UltraDockManager.DragWindowColorDefault;
			this.showDisabledButtons = UltraDockManager.ShowDisabledButtonsDefault;
			this.animationSpeed = UltraDockManager.AnimationSpeedDefault;
			this.animationEnabled = UltraDockManager.AnimationEnabledDefault;
			this.imageTransparentColor = Color.Transparent;
			this.allowDrop = UltraDockManager.AllowDropDefault;
			this.compressUnpinnedTabs = UltraDockManager.CompressUnpinnedTabsDefault;
			this.tabAreas = new UnpinnedTabArea[ 4 ];
			// The two version counters start unequal, one at MinValue+1 and the other at MinValue.
			// A comparison between them therefore reports a difference until the checked value is
			// updated.
			this.panesCollectionVersion = int.MinValue + 1;
			this.lastCheckedPanesCollectionVersion = int.MinValue;
			this.settingsKey = "";
			this.timeOfPrevBeginInit = DateTime.MinValue;
			#endregion Initialization of private member variables

			#region License validation
			//
			// Validate the license for the product.
			//
			try
			{
				// Validate throws LicenseException when validation fails. Only
				// FileNotFoundException is caught here, so any other failure propagates out of the
				// constructor.
				object lic = System.ComponentModel.LicenseManager.Validate( typeof(UltraDockManager), this );

				this.license = lic as Infragistics.Shared.UltraLicense;
			}
			catch (System.IO.FileNotFoundException)
			{
			}
			#endregion License validation

			// Subscribes to the static color-scheme event so that OnOffice2007ColorSchemeChanged
			// runs whenever the scheme changes. While subscribed, the static event holds a
			// reference to this instance.
			Office2007ColorTable.ColorSchemeChanged += new EventHandler(OnOffice2007ColorSchemeChanged);
		}

		/// <summary>
		/// Initializes new instance of UltraDockManager.
		/// </summary>
		/// <param name="container">IContainer containing this component.</param>
		public UltraDockManager( IContainer container ) : this( )
		{
			// IContainer.Add sites this component, which ties it to the container's lifetime and
			// disposal.
			this.container = container;

			if(this.container != null)
				container.Add(this);
		}

		#region Private methods

		#region Static constructor
		/// <summary>
		/// Runs once per AppDomain before first use. Examples: NT 5.0 gives isXP false, NT 5.1
		/// gives true, and NT 6.0 gives true. A non-NT platform, or a major version of 4 or lower,
		/// sets both flags to false without querying features.
		/// </summary>
		static UltraDockManager()
		{
			OperatingSystem os = System.Environment.OSVersion;
			if ( PlatformID.Win32NT != os.Platform || os.Version.Major <= 4 )
			{
				UltraDockManager.areLayeredWindowsSupported = false;
				UltraDockManager.isXP = false;
			}
			else
			{
				UltraDockManager.isXP = os.Version.Major > 5 || ( os.Version.Major == 5 && os.Version.Minor >= 1 );
				// The feature query is wrapped so that an exception from it leaves layered windows
				// reported as unsupported and does not stop the type from initializing.
				try
				{
					UltraDockManager.areLayeredWindowsSupported = OSFeature.Feature.IsPresent( OSFeature.LayeredWindows );
				}
				catch ( Exception )
				{
					UltraDockManager.areLayeredWindowsSupported = false;
				}
			}
		}
		#endregion Static constructor

		#endregion Private methods
	}

}
