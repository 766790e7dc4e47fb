using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{



    /// <summary>
    /// SplitterUIElement
    /// </summary>
    public class PaneSplitterUIElement : PaneSplitterUIElementBase
    {
        DockablePaneBase paneBefore;
        DockablePaneBase paneAfter;

        /// <summary>
        /// PaneSplitterUIElement constructor
        /// </summary>
        /// <param name="parent">Parent element.</param>
        /// <param name="verticalSplit">True if this splitter is an horizontal splitter. False if this splitter is a vertical splitter bar.</param>
		/// <param name="paneBefore">The first visible pane (to the top/left) that immediately precedes the splitter bar</param>
		/// <param name="paneAfter">The first visible pane (to the bottom/right) that immediately follows the splitter bar</param>
        public PaneSplitterUIElement(UIElement parent, bool verticalSplit, DockablePaneBase paneBefore, DockablePaneBase paneAfter)
            : base(parent, verticalSplit)
        {
            this.Initialize(paneBefore, paneAfter);
        }
        /// <summary>
        /// The first visible pane (to the top/left) that immediately precedes the splitter bar
        /// </summary>
        public DockablePaneBase PaneBefore
        {
            get
            {
                return this.paneBefore;
            }
        }

        /// <summary>
        /// The first visible pane (to the bottom/right) that immediately follows the splitter bar
        /// </summary>
        public DockablePaneBase PaneAfter
        {
            get
            {
                return this.paneAfter;
            }
        }

        /// <summary>
        /// The group pane that contains the splitter bar.
        /// </summary>
        public DockableGroupPane GroupPane
        {
            get
            {
                return this.GetContext(typeof(Infragistics.Win.UltraWinDock.DockableGroupPane)) as DockableGroupPane;
            }
        }

        /// <summary>
        /// Returns all the panes that reference this splitter bar.
        /// </summary>
        protected override DockablePaneBase[] Panes
        {
            get
            {
                return new DockablePaneBase[] { this.PaneBefore, this.PaneAfter };
            }
        }

        /// <summary>
        /// Returns the <see cref="StyleUtils.SplitterRole"/>
        /// </summary>
        internal override StyleUtils.SplitterRole Role
        {
            get
            {
                return this.IsVerticalSplitterBar
                    ? StyleUtils.SplitterRole.GroupPaneSplitterVert
                    : StyleUtils.SplitterRole.GroupPaneSplitterHorz;
            }
        }

        /// <summary>
        /// Both panes must be non-null, distinct and share the same parent. Otherwise the matching
        /// exception is thrown and neither field is changed.
        /// </summary>
        internal void Initialize(DockablePaneBase paneBefore, DockablePaneBase paneAfter)
        {
            if (paneBefore == null || paneAfter == null)
                throw new ArgumentNullException(Shared.ResourceStrings.GetString("LE_V2_Exception_39"));

            if (paneBefore == paneAfter)
                throw new ArgumentException(Shared.ResourceStrings.GetString("LE_V2_Exception_40"));

            if (paneBefore.Parent != paneAfter.Parent)
                throw new NotSupportedException(Shared.ResourceStrings.GetString("LE_V2_Exception_41"));

            this.paneAfter = paneAfter;
            this.paneBefore = paneBefore;
        }

        /// <summary>
        /// The group pane works out how far the splitter may move each way; those limits are copied
        /// to the axis this bar moves along.
        /// </summary>
        public override void GetAdjustmentRange(Point point, out UIElementAdjustmentRangeParams range)
        {
            base.GetAdjustmentRange(point, out range);

            // Used without a null check, unlike ApplyAdjustment and Adjustable.
            DockableGroupPane groupPane = this.GroupPane;

            int maxDeltaLeftUp, maxDeltaRightDown;
            groupPane.GetSplitterRange(this.paneBefore, this.paneAfter, out maxDeltaLeftUp, out maxDeltaRightDown);

            if (this.IsVerticalSplitterBar)
            {
                range.leftRightAdjustmentBar.Width = this.Rect.Width;
                range.maxDeltaLeft = maxDeltaLeftUp;
                range.maxDeltaRight = maxDeltaRightDown;
            }
            else
            {
                range.upDownAdjustmentBar.Height = this.Rect.Height;
                range.maxDeltaUp = maxDeltaLeftUp;
                range.maxDeltaDown = maxDeltaRightDown;
            }
        }

        public override void ApplyAdjustment(Point delta)
        {
            DockableGroupPane groupPane = this.GroupPane;
            if (groupPane == null)
                return;

            // The group pane resizes first, then child elements are dirtied and pane controls
            // checked, and only then does the base fire AfterSplitterDrag.
            groupPane.SplitterBarMoved(this.PaneBefore, this.PaneAfter, delta);

            if (this.ControlElement != null)
                this.ControlElement.DirtyChildElements();

            this.UltraDockManager.VerifyPaneControlElements(this.Control);

            base.ApplyAdjustment(delta);
        }

        /// <summary>
        /// Determines if this element currently allows adjustment.
        /// </summary>
        /// <returns>Returns true if adjustment can take place.</returns>
        /// <remarks>
        /// <p class="body">Derived classes can override this method to support custom conditional behaviors.
        /// </p>
        /// </remarks>
        public override bool Adjustable
        {
            get
            {
                DockableGroupPane groupPane = this.GroupPane;
                if (groupPane == null)
                    return false;

                // A minimized or maximized pane on either side locks the splitter.
                if (this.PaneAfter.MinimizedResolved || this.PaneAfter.MaximizedResolved || this.PaneBefore.MinimizedResolved || this.PaneBefore.MaximizedResolved)
                    return false;

                if (this.PaneBefore.SettingsResolved.AllowResize == Infragistics.Win.DefaultableBoolean.False ||
                    this.PaneAfter.SettingsResolved.AllowResize == Infragistics.Win.DefaultableBoolean.False)
                    return false;

                // The base also checks for null or disposed panes and repeats the AllowResize
                // test.
                return base.Adjustable;
            }
        }

        protected internal override void OnDoubleClick(bool adjustableArea)
        {
            DockableGroupPane groupPane = this.GroupPane;
            if (groupPane != null && groupPane.Manager != null)
            {
                // The double-click event carries the two neighbouring panes, before then after.
                PanesEventArgs e = new PanesEventArgs(new DockablePaneBase[] { this.PaneBefore, this.PaneAfter });
                groupPane.Manager.FireEvent(DockManagerEventIds.DoubleClickSplitterBar, e);
            }

            base.OnDoubleClick(adjustableArea);
        }
    }
}
