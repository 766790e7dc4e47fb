namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Identifies an event of the dock manager.
	/// </summary>
	public enum DockManagerEventIds
	{
		/// <summary>
		/// The AfterDockChange event.
		/// </summary>
		AfterDockChange,

		/// <summary>
		/// The AfterPaneButtonClick event.
		/// </summary>
		AfterPaneButtonClick,

		/// <summary>
		/// The AfterSplitterDrag event.
		/// </summary>
		AfterSplitterDrag,

		/// <summary>
		/// The BeforeDockChange event.
		/// </summary>
		BeforeDockChange,

		/// <summary>
		/// The BeforeDockChangeStart event.
		/// </summary>
		BeforeDockChangeStart,

		/// <summary>
		/// The BeforePaneButtonClick event.
		/// </summary>
		BeforePaneButtonClick,

		/// <summary>
		/// The BeforeSplitterDrag event.
		/// </summary>
		BeforeSplitterDrag,

		/// <summary>
		/// The DoubleClickSplitterBar event.
		/// </summary>
		DoubleClickSplitterBar,

		/// <summary>
		/// The InitializePane event.
		/// </summary>
		InitializePane,

		/// <summary>
		/// The PaneActivate event.
		/// </summary>
		PaneActivate,

		/// <summary>
		/// The PaneDeactivate event.
		/// </summary>
		PaneDeactivate,

		/// <summary>
		/// The BeforeToggleDockState event.
		/// </summary>
		BeforeToggleDockState,

		/// <summary>
		/// The AfterToggleDockState event.
		/// </summary>
		AfterToggleDockState,

		/// <summary>
		/// The BeforeShowFlyout event.
		/// </summary>
		BeforeShowFlyout,

		/// <summary>
		/// The AfterHideFlyout event.
		/// </summary>
		AfterHideFlyout,

		/// <summary>
		/// The BeforeNavigatorDisplayed event.
		/// </summary>
		BeforeNavigatorDisplayed,

		/// <summary>
		/// The InitializeNavigatorItem event.
		/// </summary>
		InitializeNavigatorItem,

		/// <summary>
		/// The InitializeNavigatorItemDescription event.
		/// </summary>
		InitializeNavigatorItemDescription,

		/// <summary>
		/// The AfterNavigatorClosed event.
		/// </summary>
		AfterNavigatorClosed,

		/// <summary>
		/// The PaneDisplayed event.
		/// </summary>
		PaneDisplayed,

		/// <summary>
		/// The PaneHidden event.
		/// </summary>
		PaneHidden,
	}
}
