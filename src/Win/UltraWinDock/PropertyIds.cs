namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Identifies the property that a change notification is about.
	/// </summary>
	public enum PropertyIds
	{
		/// <summary>
		/// The ActiveCaptionAppearance property.
		/// </summary>
		ActiveCaptionAppearance,

		/// <summary>
		/// The ActivePaneAppearance property.
		/// </summary>
		ActivePaneAppearance,

		/// <summary>
		/// The ActiveSlidingGroupAppearance property.
		/// </summary>
		ActiveSlidingGroupAppearance,

		/// <summary>
		/// The ActiveTabAppearance property.
		/// </summary>
		ActiveTabAppearance,

		/// <summary>
		/// The AllowClose property.
		/// </summary>
		AllowClose,

		/// <summary>
		/// The AllowDockAsTab property.
		/// </summary>
		AllowDockAsTab,

		/// <summary>
		/// The AllowDockBottom property.
		/// </summary>
		AllowDockBottom,

		/// <summary>
		/// The AllowDockLeft property.
		/// </summary>
		AllowDockLeft,

		/// <summary>
		/// The AllowDockRight property.
		/// </summary>
		AllowDockRight,

		/// <summary>
		/// The AllowDockTop property.
		/// </summary>
		AllowDockTop,

		/// <summary>
		/// The AllowDragging property.
		/// </summary>
		AllowDragging,

		/// <summary>
		/// The AllowFloating property.
		/// </summary>
		AllowFloating,

		/// <summary>
		/// The AllowMaximize property.
		/// </summary>
		AllowMaximize,

		/// <summary>
		/// The AllowMinimize property.
		/// </summary>
		AllowMinimize,

		/// <summary>
		/// The AllowPin property.
		/// </summary>
		AllowPin,

		/// <summary>
		/// The AllowResize property.
		/// </summary>
		AllowResize,

		/// <summary>
		/// The Appearance property.
		/// </summary>
		Appearance,

		/// <summary>
		/// The Appearances property.
		/// </summary>
		Appearances,

		/// <summary>
		/// The AutoHideDelay property.
		/// </summary>
		AutoHideDelay,

		/// <summary>
		/// The BorderStyleCaption property.
		/// </summary>
		BorderStyleCaption,

		/// <summary>
		/// The BorderStylePane property.
		/// </summary>
		BorderStylePane,

		/// <summary>
		/// The BorderStyleSplitterBars property.
		/// </summary>
		BorderStyleSplitterBars,

		/// <summary>
		/// The BorderStyleUnpinnedTabArea property.
		/// </summary>
		BorderStyleUnpinnedTabArea,

		/// <summary>
		/// The CanDisplayAsMdiChild property.
		/// </summary>
		CanDisplayAsMdiChild,

		/// <summary>
		/// The CaptionAppearance property.
		/// </summary>
		CaptionAppearance,

		/// <summary>
		/// The CaptionButtonStyle property.
		/// </summary>
		CaptionButtonStyle,

		/// <summary>
		/// The CaptionLocation property.
		/// </summary>
		CaptionLocation,

		/// <summary>
		/// The CaptionStyle property.
		/// </summary>
		CaptionStyle,

		/// <summary>
		/// The CloseButtonBehavior property.
		/// </summary>
		CloseButtonBehavior,

		/// <summary>
		/// The CloseButtonLocation property.
		/// </summary>
		CloseButtonLocation,

		/// <summary>
		/// The Closed property.
		/// </summary>
		Closed,

		/// <summary>
		/// The DoubleClickAction property.
		/// </summary>
		DoubleClickAction,

		/// <summary>
		/// The GrabHandleStyle property.
		/// </summary>
		GrabHandleStyle,

		/// <summary>
		/// The HorizontalCaptionGrabHandleAppearance property.
		/// </summary>
		HorizontalCaptionGrabHandleAppearance,

		/// <summary>
		/// The HotTrackingCaptionAppearance property.
		/// </summary>
		HotTrackingCaptionAppearance,

		/// <summary>
		/// The HotTrackingSlidingGroupAppearance property.
		/// </summary>
		HotTrackingSlidingGroupAppearance,

		/// <summary>
		/// The HotTrackingTabAppearance property.
		/// </summary>
		HotTrackingTabAppearance,

		/// <summary>
		/// The Maximized property.
		/// </summary>
		Maximized,

		/// <summary>
		/// The MaximumSize property.
		/// </summary>
		MaximumSize,

		/// <summary>
		/// The Minimized property.
		/// </summary>
		Minimized,

		/// <summary>
		/// The MinimumSize property.
		/// </summary>
		MinimumSize,

		/// <summary>
		/// The NavigatorAppearance property.
		/// </summary>
		NavigatorAppearance,

		/// <summary>
		/// The NavigatorEnabled property.
		/// </summary>
		NavigatorEnabled,

		/// <summary>
		/// The NavigatorFooterAreaAppearance property.
		/// </summary>
		NavigatorFooterAreaAppearance,

		/// <summary>
		/// The NavigatorHeaderAreaAppearance property.
		/// </summary>
		NavigatorHeaderAreaAppearance,

		/// <summary>
		/// The NavigatorHotTrackedItemAreaAppearance property.
		/// </summary>
		NavigatorHotTrackedItemAreaAppearance,

		/// <summary>
		/// The NavigatorIsItemIconVisibleInHeader property.
		/// </summary>
		NavigatorIsItemIconVisibleInHeader,

		/// <summary>
		/// The NavigatorIsPreviewVisible property.
		/// </summary>
		NavigatorIsPreviewVisible,

		/// <summary>
		/// The NavigatorItemAppearance property.
		/// </summary>
		NavigatorItemAppearance,

		/// <summary>
		/// The NavigatorItemDescriptionAreaAppearance property.
		/// </summary>
		NavigatorItemDescriptionAreaAppearance,

		/// <summary>
		/// The NavigatorItemDescriptionBodyAppearance property.
		/// </summary>
		NavigatorItemDescriptionBodyAppearance,

		/// <summary>
		/// The NavigatorItemDescriptionHeaderAppearance property.
		/// </summary>
		NavigatorItemDescriptionHeaderAppearance,

		/// <summary>
		/// The NavigatorItemDescriptionLocation property.
		/// </summary>
		NavigatorItemDescriptionLocation,

		/// <summary>
		/// The NavigatorListHeaderAppearance property.
		/// </summary>
		NavigatorListHeaderAppearance,

		/// <summary>
		/// The NavigatorMaxItemsPerColumn property.
		/// </summary>
		NavigatorMaxItemsPerColumn,

		/// <summary>
		/// The NavigatorMdiListCaption property.
		/// </summary>
		NavigatorMdiListCaption,

		/// <summary>
		/// The NavigatorMdiListMaxColumns property.
		/// </summary>
		NavigatorMdiListMaxColumns,

		/// <summary>
		/// The NavigatorPaneListCaption property.
		/// </summary>
		NavigatorPaneListCaption,

		/// <summary>
		/// The NavigatorPaneListMaxColumns property.
		/// </summary>
		NavigatorPaneListMaxColumns,

		/// <summary>
		/// The NavigatorSelectedItemAppearance property.
		/// </summary>
		NavigatorSelectedItemAppearance,

		/// <summary>
		/// The NavigatorShowDescriptionArea property.
		/// </summary>
		NavigatorShowDescriptionArea,

		/// <summary>
		/// The NavigatorStyle property.
		/// </summary>
		NavigatorStyle,

		/// <summary>
		/// The PaddingBottom property.
		/// </summary>
		PaddingBottom,

		/// <summary>
		/// The PaddingLeft property.
		/// </summary>
		PaddingLeft,

		/// <summary>
		/// The PaddingRight property.
		/// </summary>
		PaddingRight,

		/// <summary>
		/// The PaddingTop property.
		/// </summary>
		PaddingTop,

		/// <summary>
		/// The PaneAppearance property.
		/// </summary>
		PaneAppearance,

		/// <summary>
		/// The PinButtonBehavior property.
		/// </summary>
		PinButtonBehavior,

		/// <summary>
		/// The SelectedSlidingGroupAppearance property.
		/// </summary>
		SelectedSlidingGroupAppearance,

		/// <summary>
		/// The SelectedTabAppearance property.
		/// </summary>
		SelectedTabAppearance,

		/// <summary>
		/// The Settings property.
		/// </summary>
		Settings,

		/// <summary>
		/// The ShowCaption property.
		/// </summary>
		ShowCaption,

		/// <summary>
		/// The ShowCloseButton property.
		/// </summary>
		ShowCloseButton,

		/// <summary>
		/// The ShowMaximizeButton property.
		/// </summary>
		ShowMaximizeButton,

		/// <summary>
		/// The ShowMenuButton property.
		/// </summary>
		ShowMenuButton,

		/// <summary>
		/// The ShowMinimizeButton property.
		/// </summary>
		ShowMinimizeButton,

		/// <summary>
		/// The Size property.
		/// </summary>
		Size,

		/// <summary>
		/// The SlidingGroupAppearance property.
		/// </summary>
		SlidingGroupAppearance,

		/// <summary>
		/// The SlidingGroupButtonStyle property.
		/// </summary>
		SlidingGroupButtonStyle,

		/// <summary>
		/// The SlidingGroupOrientation property.
		/// </summary>
		SlidingGroupOrientation,

		/// <summary>
		/// The TabAppearance property.
		/// </summary>
		TabAppearance,

		/// <summary>
		/// The TabAreaAppearance property.
		/// </summary>
		TabAreaAppearance,

		/// <summary>
		/// The TabLocation property.
		/// </summary>
		TabLocation,

		/// <summary>
		/// The TabSizing property.
		/// </summary>
		TabSizing,

		/// <summary>
		/// The TabStyle property.
		/// </summary>
		TabStyle,

		/// <summary>
		/// The TabWidth property.
		/// </summary>
		TabWidth,

		/// <summary>
		/// The Text property.
		/// </summary>
		Text,

		/// <summary>
		/// The TextTab property.
		/// </summary>
		TextTab,

		/// <summary>
		/// The ToolTipCaption property.
		/// </summary>
		ToolTipCaption,

		/// <summary>
		/// The ToolTipTab property.
		/// </summary>
		ToolTipTab,

		/// <summary>
		/// The UnpinnedTabStyle property.
		/// </summary>
		UnpinnedTabStyle,

		/// <summary>
		/// The VerticalCaptionGrabHandleAppearance property.
		/// </summary>
		VerticalCaptionGrabHandleAppearance,

		/// <summary>
		/// The WindowStyle property.
		/// </summary>
		WindowStyle,

		/// <summary>
		/// The ShowPinButton property.
		/// </summary>
		ShowPinButton,

		/// <summary>
		/// The ShowDisabledButtons property.
		/// </summary>
		ShowDisabledButtons,
	}
}
