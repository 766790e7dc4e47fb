using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Provides access to System Metric information properties that are based on the screen resolution of the monitor where the specified Control resides.
    /// </summary>
    public static class ScaledSystemInformation
    {
        #region Private members

        /// <summary>
        /// Accepts only properties whose type can take an int or a Size value. The name must also
        /// appear in the true list below.
        /// </summary>
        private static bool IsValidProperty(PropertyInfo prop)
        {
            // The type is checked before the name, so a listed name on a property of another type
            // is still rejected.
            if (!prop.PropertyType.IsAssignableFrom(typeof(int)) && !prop.PropertyType.IsAssignableFrom(typeof(Size)))
                return false;

            // Listed names return true. The names in the second group, and any name not listed at
            // all, return false.
            switch (prop.Name)
            {
                case "Border3DSize":
                case "BorderSize":
                case "CaptionButtonSize":
                case "CaptionHeight":
                case "CursorSize":
                case "DoubleClickSize":
                case "DragSize":
                case "FixedFrameBorderSize":
                case "FrameBorderSize":
                case "HorizontalFocusThickness":
                case "HorizontalResizeBorderThickness":
                case "HorizontalScrollBarArrowWidth":
                case "HorizontalScrollBarHeight":
                case "HorizontalScrollBarThumbWidth":
                case "IconHorizontalSpacing":
                case "IconSize":
                case "IconSpacingSize":
                case "IconVerticalSpacing":
                case "KanjiWindowHeight":
                case "MaxWindowTrackSize":
                case "MenuButtonSize":
                case "MenuCheckSize":
                case "MenuHeight":
                case "MinimizedWindowSize":
                case "MinimizedWindowSpacingSize":
                case "MinimumWindowSize":
                case "MinWindowTrackSize":
                case "PrimaryMonitorMaximizedWindowSize":
                case "PrimaryMonitorSize":
                case "SmallIconSize":
                case "ToolWindowCaptionButtonSize":
                case "ToolWindowCaptionHeight":
                case "VerticalFocusThickness":
                case "VerticalResizeBorderThickness":
                case "VerticalScrollBarArrowHeight":
                case "VerticalScrollBarThumbHeight":
                case "VerticalScrollBarWidth":
                    return true;
                // These properties are rejected explicitly, with the same result as an unlisted
                // name.
                case "ActiveWindowTrackingDelay":
                case "BorderMultiplierFactor":
                case "CaretBlinkTime":
                case "CaretWidth":
                case "DoubleClickTime":
                case "FontSmoothingContrast":
                case "FontSmoothingType":
                case "KeyboardDelay":
                case "KeyboardSpeed":
                case "MenuBarButtonSize":
                case "MenuShowDelay":
                case "MonitorCount":
                case "MouseButtons":
                case "MouseHoverSize":
                case "MouseHoverTime":
                case "MouseSpeed":
                case "MouseWheelScrollDelta":
                case "MouseWheelScrollLines":
                case "SizingBorderWidth":
                case "SmallCaptionButtonSize":
                case "VirtualScreen":
                    return false;
            }

            // Any property name not matched above is rejected.
            return false;
        }

        /// <summary>
        /// Maps a SystemInformation property name to the names of the metrics that back it. Size
        /// properties get two names, width then height. Int properties get one.
        /// </summary>
        private static string[] GetNativeWindowMethodsSystemMetricsStrings(PropertyInfo prop)
        {
            // Returns null for any name without a mapping. Callers must handle a null result.
            switch (prop.Name)
            {
                case "Border3DSize":
                    return new[] { "SM_CXEDGE", "SM_CYEDGE" };
                case "BorderSize":
                    return new[] { "SM_CXBORDER", "SM_CYBORDER" };
                case "DoubleClickSize":
                    return new[] { "SM_CXDOUBLECLK", "SM_CYDOUBLECLK" };
                case "DragSize":
                    return new[] { "SM_CXDRAG", "SM_CYDRAG" };
                case "FixedFrameBorderSize":
                    return new[] { "SM_CXFIXEDFRAME", "SM_CYFIXEDFRAME" };
                case "HorizontalFocusThickness":
                    return new[] { "SM_CXFOCUSBORDER" };
                case "KanjiWindowHeight":
                    return new[] { "SM_CYKANJIWINDOW" };
                case "MinimizedWindowSize":
                    return new[] { "SM_CXMINIMIZED", "SM_CYMINIMIZED" };
                case "MinimizedWindowSpacingSize":
                    return new[] { "SM_CXMINSPACING", "SM_CYMINSPACING" };
                case "PrimaryMonitorMaximizedWindowSize":
                    return new[] { "SM_CXMAXIMIZED", "SM_CYMAXIMIZED" };
                case "PrimaryMonitorSize":
                    return new[] { "SM_CXSCREEN", "SM_CYSCREEN" };
                case "VerticalFocusThickness":
                    return new[] { "SM_CYFOCUSBORDER" };
                case "CaptionHeight":
                    return new[] { "SM_CYCAPTION" };
                case "CaptionButtonSize":
                    return new[] { "SM_CXSIZE", "SM_CYSIZE" };
                case "CursorSize":
                    return new[] { "SM_CXCURSOR", "SM_CYCURSOR" };
                case "FrameBorderSize":
                    return new[] { "SM_CXFRAME", "SM_CYFRAME" };
                case "HorizontalResizeBorderThickness":
                    return new[] { "SM_CXFRAME" };
                case "HorizontalScrollBarArrowWidth":
                    return new[] { "SM_CXHSCROLL" };
                case "HorizontalScrollBarHeight":
                    return new[] { "SM_CYHSCROLL" };
                case "HorizontalScrollBarThumbWidth":
                    return new[] { "SM_CXHTHUMB" };
                case "IconHorizontalSpacing":
                    return new[] { "SM_CXICONSPACING" };
                case "IconSize":
                    return new[] { "SM_CXICON", "SM_CYICON" };
                case "IconSpacingSize":
                    return new[] { "SM_CXICONSPACING", "SM_CYICONSPACING" };
                case "IconVerticalSpacing":
                    return new[] { "SM_CYICONSPACING" };
                case "MaxWindowTrackSize":
                    return new[] { "SM_CXMAXTRACK", "SM_CYMAXTRACK" };
                case "MenuButtonSize":
                    return new[] { "SM_CXMENUSIZE", "SM_CYMENUSIZE" };
                case "MenuCheckSize":
                    return new[] { "SM_CXMENUCHECK", "SM_CYMENUCHECK" };
                case "MenuHeight":
                    return new[] { "SM_CYMENU" };
                case "MinimumWindowSize":
                    return new[] { "SM_CXMIN", "SM_CYMIN" };
                case "MinWindowTrackSize":
                    return new[] { "SM_CXMINTRACK", "SM_CYMINTRACK" };
                case "SmallIconSize":
                    return new[] { "SM_CXSMICON", "SM_CYSMICON" };
                case "ToolWindowCaptionButtonSize":
                    return new[] { "SM_CXSMSIZE", "SM_CYSMSIZE" };
                case "ToolWindowCaptionHeight":
                    return new[] { "SM_CYSMCAPTION" };
                case "VerticalResizeBorderThickness":
                    return new[] { "SM_CYFRAME" };
                case "VerticalScrollBarArrowHeight":
                    return new[] { "SM_CYVSCROLL" };
                case "VerticalScrollBarThumbHeight":
                    return new[] { "SM_CYVTHUMB" };
                case "VerticalScrollBarWidth":
                    return new[] { "SM_CXVSCROLL" };
            }

            // No mapping exists for this property name.
            return null;
        }

        #endregion Private members

        #region Public methods

        #region GetBorder3DSize

        /// <summary>
        /// Gets the (scaled) size of a 3-D border. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The 3-D border size.</returns>
        public static Size GetBorder3DSize(Control control)
        {
            int width;
            // Asks Windows for the metric at the DPI of the control's monitor. A false result
            // means the value is unusable and the SystemInformation fallback below must be used
            // instead.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXEDGE,
                control,
                out width);

            // The query failed, so the system-wide value is rescaled for the control's monitor.
            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.Border3DSize); 
            }

            // The height query's success flag is not checked; whatever value it writes out becomes
            // the height. Because C# requires an out argument to be assigned by the callee, the 0
            // initializer is always overwritten.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYEDGE,
                control,
                out height);

            // Width and height both come from the per-DPI query here and are never mixed with
            // fallback values. Only the width query decides whether the fallback is used at all.
            return new Size(width, height);
        }

        #endregion // GetBorder3DSize

        #region GetBorderSize

        /// <summary>
        /// Gets the (scaled) size of a single-pixel, single-color window border. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The window border size.</returns>
        public static Size GetBorderSize(Control control)
        {
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            int width;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXBORDER,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.BorderSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYBORDER,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetBorderSize

        #region GetCaptionButtonSize

        /// <summary>
        /// Gets the (scaled) size of a button on a window's caption. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The caption button size.</returns>
        public static Size GetCaptionButtonSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXSIZE,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.CaptionButtonSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYSIZE,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetCaptionButtonSize

        #region GetCaptionHeight

        /// <summary>
        /// Gets the (scaled) height of a window's caption area. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The caption height.</returns>
        public static int GetCaptionHeight(Control control)
        {
            int value;
            // A single metric is queried. If it fails, the int fallback overload rescales the
            // system value.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYCAPTION,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.CaptionHeight);
            }

            return value;
        }

        #endregion // GetCaptionHeight

        #region GetCursorSize

        /// <summary>
        /// Gets the (scaled) cursor size.
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The cursor size.</returns>
        public static Size GetCursorSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXCURSOR,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.CursorSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYCURSOR,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetCursorSize

        #region GetDoubleClickSize

        /// <summary>
        /// Gets the (scaled) rectangle, in client coordinates, that the mouse can move before Windows generates a mouse double-click message. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The double click size.</returns>
        public static Size GetDoubleClickSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXDOUBLECLK,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.DoubleClickSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYDOUBLECLK,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetDoubleClickSize

        #region GetDragSize

        /// <summary>
        /// Gets the (scaled) rectangle, in client coordinates, that the mouse can move before dragging begins. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The drag size.</returns>
        public static Size GetDragSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXDRAG,
                control,
                out width);

            if (!result)
            {
                // The fallback is based on SystemInformation.DragSize.
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.DragSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYDRAG,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetDragSize

        #region GetFixedFrameBorderSize

        /// <summary>
        /// Gets the (scaled) size of a window frame. This value is the same as SPI_GETBORDER for windows with captions and sizing borders, 
        /// and is otherwise equal to SystemInformation.BorderSize.
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The fixed frame border size.</returns>
        public static Size GetFixedFrameBorderSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXFIXEDFRAME,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.FixedFrameBorderSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYFIXEDFRAME,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetFixedFrameBorderSize

        #region GetFrameBorderSize

        /// <summary>
        /// Gets the (scaled) thickness, in pixels, of the sizing border around the perimeter of a window that can be resized. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The frame border size.</returns>
        public static Size GetFrameBorderSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXFRAME,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.FrameBorderSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYFRAME,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetFrameBorderSize

        #region GetHorizontalFocusThickness

        /// <summary>
        /// Determines the (scaled) thickness of the top and bottom border, in pixels, of the focus rectangle. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The horizontal focus thickness.</returns>
        public static int GetHorizontalFocusThickness(Control control)
        {
            int value;
            // A single metric is queried. If it fails, the system value is rescaled instead.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXFOCUSBORDER,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.HorizontalFocusThickness);
            }

            return value;                  
        }

        #endregion // GetHorizontalFocusThickness

        #region GetHorizontalResizeBorderThickness

        /// <summary>
        /// Determines the (scaled) thickness, in pixels, of a resizable border around a window client area. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The horizontal resize border thickness.</returns>
        public static int GetHorizontalResizeBorderThickness(Control control)
        {
            int value;
            // This is the same metric that GetFrameBorderSize uses for its width.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXFRAME,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.HorizontalResizeBorderThickness);
            }

            return value;
        }

        #endregion // GetHorizontalResizeBorderThickness

        #region GetHorizontalScrollBarArrowWidth

        /// <summary>
        /// Determines the (scaled) width of an arrow bitmap on a horizontal scroll bar. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The horizontal scroll bar arrow width.</returns>
        public static int GetHorizontalScrollBarArrowWidth(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXHSCROLL,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.HorizontalScrollBarArrowWidth);
            }

            return value;    
        }

        #endregion // GetHorizontalScrollBarArrowWidth

        #region GetHorizontalScrollBarHeight

        /// <summary>
        /// Determines the (scaled) height of a horizontal scroll bar. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The height of a horizontal scroll bar.</returns>
        public static int GetHorizontalScrollBarHeight(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYHSCROLL,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.HorizontalScrollBarHeight);
            }

            return value;
        }

        #endregion // GetHorizontalScrollBarHeight

        #region GetHorizontalScrollBarThumbWidth

        /// <summary>
        /// Determines the (scaled) width of the thumb on a horizontal scroll bar.  
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The width of the horizontal scroll bar thumb.</returns>
        public static int GetHorizontalScrollBarThumbWidth(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXHTHUMB,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.HorizontalScrollBarThumbWidth);
            }

            return value;
        }

        #endregion // GetHorizontalScrollBarThumbWidth

        #region GetIconHorizontalSpacing

        /// <summary>
        /// Determines the (scaled) width of a grid cell for items in large icon view. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The horizontal icon spacing.</returns>
        public static int GetIconHorizontalSpacing(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXICONSPACING,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.IconHorizontalSpacing);
            }

            return value;
        }

        #endregion // GetIconHorizontalSpacing

        #region GetIconSize

        /// <summary>
        /// Determines the (scaled) height and width, in pixels, that the system uses to store icon bitmaps. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The icon size.</returns>
        public static Size GetIconSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXICON,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.IconSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYICON,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetIconSize

        #region GetIconSpacingSize

        /// <summary>
        /// Gets the (scaled) width and height of a grid cell for items in large icon view.
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The icon spacing size.</returns>
        public static Size GetIconSpacingSize(Control control)
        {
            int width;
            // This is the same metric that GetIconHorizontalSpacing returns on its own.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXICONSPACING,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.IconSpacingSize);
            }

            // This height is the same metric that GetIconVerticalSpacing returns on its own. The
            // result of the query is ignored.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYICONSPACING,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetIconSpacingSize

        #region IconVerticalSpacing

        /// <summary>
        /// Gets the (scaled) height, in pixels, of a grid cell for items in large icon view. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The vertical icon spacing.</returns>
        public static int GetIconVerticalSpacing(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYICONSPACING,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.IconVerticalSpacing);
            }

            return value;
        }

        #endregion // IconVerticalSpacing

        #region GetKanjiWindowHeight

        /// <summary>
        /// Determines the (scaled) height of the Kanji window at the bottom of the screen for double-byte character set (DBCS) versions of Windows. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The Kanji window height.</returns>
        public static int GetKanjiWindowHeight(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYKANJIWINDOW,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.KanjiWindowHeight);
            }

            return value;
        }

        #endregion // GetKanjiWindowHeight

        #region GetMaxWindowTrackSize

        /// <summary>
        /// Determines the (scaled) default maximum width and height of a window that has a caption and sizing borders. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The maximum window track size.</returns>
        public static Size GetMaxWindowTrackSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXMAXTRACK,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.MaxWindowTrackSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYMAXTRACK,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetMaxWindowTrackSize

        #region GetMenuButtonSize

        /// <summary>
        /// Gets the (scaled) size of menu bar buttons, such as those used for minimize, restore, and close functions. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The menu button size.</returns>
        public static Size GetMenuButtonSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXMENUSIZE,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.MenuButtonSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYMENUSIZE,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetMenuButtonSize

        #region GetMenuCheckSize

        /// <summary>
        /// Determines the (scaled) dimensions of the default menu check-mark bitmap.  The dimensions are specified in pixels.
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The menu check size.</returns>
        public static Size GetMenuCheckSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXMENUCHECK,
                control,
                out width);

            if (!result)
            {
                // The fallback is based on SystemInformation.MenuCheckSize.
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.MenuCheckSize);
            }

            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYMENUCHECK,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetMenuCheckSize

        #region GetMenuHeight

        /// <summary>
        /// Determines the (scaled) height of a single-line menu bar. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The menu height.</returns>
        public static int GetMenuHeight(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYMENU,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.MenuHeight);
            }

            return value;
        }

        #endregion // GetMenuHeight

        #region GetMinimizedWindowSize

        /// <summary>
        /// Gets the (scaled) size of a minimized window. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The minimized window size.</returns>
        public static Size GetMinimizedWindowSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXMINIMIZED,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.MinimizedWindowSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYMINIMIZED,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetMinimizedWindowSize

        #region GetMinimizedWindowSpacingSize

        /// <summary>
        /// Gets the (scaled) size of the grid cell for arranging minimized windows.  Each minimized window fits into a grid cell whose size is at least as large as the size returned by this property.
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The minimized window spacing size.</returns>
        public static Size GetMinimizedWindowSpacingSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXMINSPACING,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.MinimizedWindowSpacingSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYMINSPACING,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetMinimizedWindowSpacingSize

        #region GetMinimumWindowSize

        /// <summary>
        /// Gets the (scaled) minimum tracking size of a window. The minimum tracking size is the minimum window size that can be produced by using the border to size the window. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The minimum window size.</returns>
        public static Size GetMinimumWindowSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXMIN,
                control,
                out width);

            if (!result)
            {
                // The fallback is based on SystemInformation.MinimumWindowSize.
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.MinimumWindowSize);
            }

            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYMIN,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetMinimumWindowSize

        #region GetMinWindowTrackSize

        /// <summary>
        /// Determines the (scaled) default minimum width and height of a window that has a caption and sizing borders. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The minimum window track size.</returns>
        public static Size GetMinWindowTrackSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXMINTRACK,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.MinWindowTrackSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYMINTRACK,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetMinWindowTrackSize

        #region GetPrimaryMonitorMaximizedWindowSize

        /// <summary>
        /// Gets the (scaled) default size, in pixels, of a maximized top-level window on the primary monitor. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The primary monitor maximized window size.</returns>
        public static Size GetPrimaryMonitorMaximizedWindowSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXMAXIMIZED,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.PrimaryMonitorMaximizedWindowSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYMAXIMIZED,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetPrimaryMonitorMaximizedWindowSize

        #region GetPrimaryMonitorSize

        /// <summary>
        /// Gets the (scaled) size of the primary monitor. The size is expressed in pixels.
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The primary monitor size.</returns>
        public static Size GetPrimaryMonitorSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXSCREEN,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.PrimaryMonitorSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYSCREEN,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetPrimaryMonitorSize

        #region GetSmallIconSize

        /// <summary>
        /// Gets the recommended height and width, in pixels, of small icons.
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The small icon size.</returns>
        public static Size GetSmallIconSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXSMICON,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.SmallIconSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYSMICON,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetSmallIconSize

        #region GetToolWindowCaptionButtonSize

        /// <summary>
        /// Gets the (scaled) size of a button on a tool window's caption. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The tool window caption button size.</returns>
        public static Size GetToolWindowCaptionButtonSize(Control control)
        {
            int width;
            // The width query alone decides whether the per-DPI path or the fallback is taken.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXSMSIZE,
                control,
                out width);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.ToolWindowCaptionButtonSize);
            }

            // The result of the height query is ignored, and the value it writes out is used as it
            // stands.
            int height = 0;
            NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYSMSIZE,
                control,
                out height);

            return new Size(width, height);
        }

        #endregion // GetToolWindowCaptionButtonSize

        #region GetToolWindowCaptionHeight

        /// <summary>
        /// Gets the (scaled) height of a tool window's caption area. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The tool window caption height.</returns>
        public static int GetToolWindowCaptionHeight(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYSMCAPTION,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.ToolWindowCaptionHeight);
            }

            return value;
        }

        #endregion // GetToolWindowCaptionHeight

        #region GetVerticalFocusThickness

        /// <summary>
        /// Determines the (scaled) thickness of the side borders, in pixels, of the focus rectangle. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The vertical focus thickness.</returns>
        public static int GetVerticalFocusThickness(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYFOCUSBORDER,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.VerticalFocusThickness);
            }

            return value;
        }

        #endregion // GetVerticalFocusThickness

        #region GetVerticalResizeBorderThickness

        /// <summary>
        /// Determines the (scaled) thickness, in pixels, of a resizable border around a window client area. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The vertical resize border thickness.</returns>
        public static int GetVerticalResizeBorderThickness(Control control)
        {
            int value;
            // This is the same metric that GetFrameBorderSize uses for its height.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYFRAME,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.VerticalResizeBorderThickness);
            }

            return value;
        }

        #endregion // GetVerticalResizeBorderThickness

        #region GetVerticalScrollBarArrowHeight

        /// <summary>
        /// Determines the (scaled) height of an arrow bitmap on a vertical scroll bar. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The vertical scroll bar arrow height.</returns>
        public static int GetVerticalScrollBarArrowHeight(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYVSCROLL,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.VerticalScrollBarArrowHeight);
            }

            return value;
        }

        #endregion // GetVerticalScrollBarArrowHeight

        #region GetVerticalScrollBarThumbHeight

        /// <summary>
        /// Determines the (scaled) height of the thumb on a vertical scroll bar. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The vertical scroll bar thumb height.</returns>
        public static int GetVerticalScrollBarThumbHeight(Control control)
        {
            int value;
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CYVTHUMB,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.VerticalScrollBarThumbHeight);
            }

            return value;
        }

        #endregion // GetVerticalScrollBarThumbHeight

        #region GetVerticalScrollBarWidth

        /// <summary>
        /// Determines the (scaled) width of a vertical scroll bar. 
        /// </summary>
        /// <param name="control">The control instance used to determine DPI awareness and the relevant monitor.</param>
        /// <returns>The vertical scroll bar width.</returns>
        public static int GetVerticalScrollBarWidth(Control control)
        {
            int value;
            // A single metric is queried. If it fails, the system value is rescaled instead.
            var result = NativeWindowMethods.TryGetSystemMetricsForDpiApi(NativeWindowMethods.SystemMetric.SM_CXVSCROLL,
                control,
                out value);

            if (!result)
            {
                return GetMonitorDpiScaledValueForSystemDpiScaledValue(control, SystemInformation.VerticalScrollBarWidth);
            }

            return value; 
        }

        #endregion // GetVerticalScrollBarWidth

        #region GetScrollButtonSize

        /// <summary>
        /// Returns the size of a square scroll button based on the scaled scroll bar dimensions.
        /// </summary>
        /// <param name="control">The Control instance used to determine the monitor where its Handle is visible and to determine the DpiAwareness mode of its Application.</param>
        /// <returns>A <see cref="Size"/> instance containing the size of a square scroll button.</returns>
        public static Size GetScrollButtonSize(Control control)
        {
            // This method does not query the per-monitor metric. It scales the system scroll bar
            // values directly through ConvertToScaledDpi, so it follows a different path from
            // GetVerticalScrollBarWidth and GetHorizontalScrollBarHeight. The width comes from the
            // vertical scroll bar and the height from the horizontal one.
            return DpiUtilities.ConvertToScaledDpi(control, new Size(SystemInformation.VerticalScrollBarWidth, SystemInformation.HorizontalScrollBarHeight));
        }

        #endregion // GetScrollButtonSize

        #endregion // #Public methods

        #region Private methods

        /// <summary>
        /// Fallback used when the per-monitor metric query reports failure. The values in
        /// SystemInformation are already scaled for the system DPI. Only the per-monitor awareness
        /// mode needs them converted; in every other mode the system value is returned unchanged.
        /// </summary>
        private static int GetMonitorDpiScaledValueForSystemDpiScaledValue(Control control, int systemDpiValue)
        {
            var dpiAwareness = DpiUtilities.DpiAwarenessResolved;

            // Only per-monitor awareness can place a control on a monitor whose DPI differs from
            // the system DPI. The system-scaled value is correct as it stands for every other
            // resolved awareness value.
            if (dpiAwareness == InfragisticsDpiAwareness.PerMonitorDpiAware)
            {
                var systemScaleFactor = DpiUtilities.GetSystemScaleFactor();
                // Divides out the system-wide scale factor to recover the unscaled value, rounding
                // up. For example, a system value of 17 at a factor of 1.5 gives 11.33, which
                // becomes 12. Rounding up means the recovered value never falls below the exact
                // quotient, so a thin border or thumb is never rescaled to a smaller size than the
                // system value implies.
                var originalValue = (int)Math.Ceiling(systemDpiValue / systemScaleFactor);
                
                // The recovered unscaled value is rescaled for the DPI of the monitor that the
                // control is on. The per-monitor result can therefore differ from the system value
                // even when the same metric is asked for.
                return DpiUtilities.ConvertToScaledDpi(control, originalValue);
            }

            // Not per-monitor aware, so the system-scaled value already matches what the control
            // is drawn at.
            return systemDpiValue;
        }

        /// <summary>
        /// Size overload of the fallback. Width and height are each converted separately through
        /// the int overload, so each one is rounded up on its own.
        /// </summary>
        private static Size GetMonitorDpiScaledValueForSystemDpiScaledValue(Control control, Size systemDpiValue)
        {
            var dpiAwareness = DpiUtilities.DpiAwarenessResolved;

            // This awareness check repeats the one in the int overload. Without it, the Size would
            // be rebuilt even when no conversion applies.
            if (dpiAwareness == InfragisticsDpiAwareness.PerMonitorDpiAware)
            {
                // Width and height go through the same divide, round up and rescale steps as a
                // single value. For example, (17, 17) at a factor of 1.5 first becomes (12, 12)
                // before it is rescaled for the monitor.
                return new Size(
                    GetMonitorDpiScaledValueForSystemDpiScaledValue(control, systemDpiValue.Width),
                    GetMonitorDpiScaledValueForSystemDpiScaledValue(control, systemDpiValue.Height)
                );
            }

            // Returned as given when the awareness mode needs no monitor conversion.
            return systemDpiValue;
        }

        #endregion // Private methods
    }
}
