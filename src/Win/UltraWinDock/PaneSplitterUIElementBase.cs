/*
 * Supplies the shared behavior of dock-manager splitter bars, leaving derived classes to name the
 * panes the bar separates and its splitter role. The role drives the border style, the
 * application-styling role and the appearance, each resolved through the owning UltraDockManager.
 * A left mouse down raises the cancelable BeforeSplitterDrag event before the base splitter
 * handling runs, and AfterSplitterDrag is raised both when an adjustment is applied and when it is
 * aborted.
 */
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// Base class for PaneUIElement and PaneSplitterUIElement
    /// </summary>
    public abstract class PaneSplitterUIElementBase : SplitterUIElement
    {
        protected PaneSplitterUIElementBase(UIElement parent, bool verticalSplit)
            : base(parent, verticalSplit)
        {
        }

        /// <summary>
        /// Returns all the panes that reference this splitter bar.
        /// </summary>
        protected abstract DockablePaneBase[] Panes { get; }

        /// <summary>
        /// Returns the splitter role used to resolve the style of this splitter bar.
        /// </summary>
        internal abstract StyleUtils.SplitterRole Role { get; }

        /// <summary>
        /// Returns true if this splitter bar is a vertical splitter bar, returns false otherwise.
        /// </summary>
        public bool IsVerticalSplitterBar
        {
            get
            {
                // Vertical here means the bar supports left-right adjustment.
                return this.SupportsLeftRightAdjustments;
            }
        }

        public override Border3DSide BorderSides
        {
            get
            {
                // Borders run along the bar's long sides: left and right for a vertical bar, top
                // and bottom otherwise.
                return this.IsVerticalSplitterBar
                    ? Border3DSide.Left | Border3DSide.Right
                    : Border3DSide.Top | Border3DSide.Bottom;
            }
        }

        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                UltraDockManager dockManager = this.UltraDockManager;
                if (dockManager != null)
                    return dockManager.GetBorderStyleSplitterResolved(this.Role);

                return base.BorderStyle;
            }
        }

        public UltraDockManager UltraDockManager
        {
            get
            {
                // The cast yields null when the owning control is not an UltraDockManager;
                // BorderStyle, InitAppearance, OnMouseDown and the after-drag event then skip
                // their manager work.
                return this.ControlElement.UltraControl as UltraDockManager;
            }
        }







        public override bool Adjustable
        {
            get
            {
                // Not adjustable when there are no panes or any pane is null, disposed, lacks
                // resolved settings, or has AllowResize resolved to False; Default counts as
                // allowed.
                DockablePaneBase[] panes = this.Panes;
                if (panes == null || panes.Length == 0)
                    return false;

                foreach (DockablePaneBase pane in panes)
                {
                    if (pane == null || pane.Disposed || pane.SettingsResolved == null)
                        return false;

                    if (pane.SettingsResolved.AllowResize == Infragistics.Win.DefaultableBoolean.False)
                        return false;
                }

                return panes.Length > 0;
            }
        }

        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                return StyleUtils.GetRole(this.UltraDockManager, this.Role);
            }
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraDockManager dockManager = this.UltraDockManager;

            if (dockManager != null)
            {
                Orientation orientation = this.IsVerticalSplitterBar
                    ? Orientation.Vertical
                    : Orientation.Horizontal;




                dockManager.ResolveSplitterBarAppearance(ref appearance, ref requestedProps, orientation, this.Role);
            }

            base.InitAppearance(ref appearance, ref requestedProps);

            unchecked
            {
                // After all resolution the flags are ANDed with a fixed mask, so bits missing from
                // it are no longer requested of later resolvers; doing this last leaves this
                // element's own resolution unaffected.
                requestedProps &= (AppearancePropFlags)(-137438953472L);
            }
        }

        protected override void InvertRect(Rectangle rect)
        {
            // The rectangle arrives in control coordinates and is converted to screen coordinates
            // before the reversible frame is drawn against the control's parent.
            rect = this.Control.RectangleToScreen(rect);
            NativeWindowMethods.FillReversibleFrame(rect, Utilities.GetParent(this.Control));
        }

        protected override void InvertLine(Rectangle rect)
        {
            // Line feedback uses the same reversible frame as rectangle feedback.
            this.InvertRect(rect);
        }

        protected internal override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            // Other buttons, a missing manager, or a handler setting Cancel return false before
            // the base handler is reached.
            if (e.Button != MouseButtons.Left)
                return false;

            UltraDockManager dockManager = this.UltraDockManager;
            if (dockManager == null)
                return false;

            CancelablePanesEventArgs args = new CancelablePanesEventArgs(this.Panes);

            dockManager.FireEvent(DockManagerEventIds.BeforeSplitterDrag, args);
            if (args.Cancel)
                return false;

            return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
        }

        public override void ApplyAdjustment(Point delta)
        {
            // Only raises AfterSplitterDrag with the panes; overrides that move panes must call
            // this to raise the event.
            this.InvokeAfterSplitterDrag();
        }

        private void InvokeAfterSplitterDrag()
        {
            UltraDockManager dockManager = this.UltraDockManager;
            if (dockManager == null)
                return;

            PanesEventArgs args = new PanesEventArgs(this.Panes);
            dockManager.FireEvent(DockManagerEventIds.AfterSplitterDrag, args);
        }

        public override void OnElementAdjustmentAborted()
        {
            // An aborted drag also raises AfterSplitterDrag, after the base has handled the abort.
            base.OnElementAdjustmentAborted();
            this.InvokeAfterSplitterDrag();
        }

        public override System.Windows.Forms.Cursor GetAdjustableCursor(Point point)
        {
            return base.GetAdjustableCursor(point);
        }
    }
}
