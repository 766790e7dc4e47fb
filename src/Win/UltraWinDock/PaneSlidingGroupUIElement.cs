/*
 * Serves as the clickable sliding-group header of a dockable pane. It finds its pane through the
 * element context and takes its button style, UI role, appearance and text from that pane's
 * resolved settings. A left mouse down records the button and may be claimed by the dock manager's
 * drag manager; the later click selects the pane's tab and activates a control pane. Hovering
 * shows the pane's tooltip caption, or the header text when it was cut short.
 */
using System.Windows.Forms;
using System.Globalization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// DockPane UI Element
    /// </summary>
    public class PaneSlidingGroupUIElement : ImageAndTextButtonUIElement
    {
        /// <summary>
        /// Button of the most recent mouse down; OnClick treats a click as left-button when this is
        /// Left or leftButtonDown is set.
        /// </summary>
        MouseButtons																lastMouseDownButton;

        public PaneSlidingGroupUIElement(UIElement parent)
            : base(parent)
        {
            // Tracking rendered characters lets OnMouseHover compare CharactersRendered with the
            // text length to detect a truncated header.
            this.ImageAndTextElement.TextElement.TrackCharactersRendered = true;
        }

        protected override bool WantsMouseHoverNotification
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the context pane
        /// </summary>
        public DockablePaneBase Pane
        {
            get
            {
                // Searches the element's context chain for a DockablePaneBase and yields null when
                // none is found, a case the members here check for.
                return GetContext(typeof(DockablePaneBase), true) as DockablePaneBase;
            }
        }

        private UltraDockManager DockManager
        {
            get
            {
                return this.ControlElement.UltraControl as UltraDockManager;
            }
        }

        public override UIElementButtonStyle ButtonStyle
        {
            get
            {
                // Falls back to the base style when there is no pane or the pane has no resolved
                // parent group settings.
                DockablePaneBase										pane = this.Pane;

                if ( null == pane )
                    return base.ButtonStyle;

                GroupSettingsResolved									groupSettings =
                    pane.ParentGroupSettingsResolved;

                return null == groupSettings ? 
                    base.ButtonStyle : groupSettings.SlidingGroupButtonStyle;
            }
        }
        
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                DockablePaneBase pane = this.Pane;
                return pane == null ? null : pane.UIRoleSlidingGroupHeader;
            }
        }

        protected internal override void OnMouseHover()
        {
            UltraDockManager									dockManager = this.DockManager;
            DockablePaneBase									pane = this.Pane;

            if ( null != dockManager && null != pane )
            {
                string											toolTip = pane.ToolTipCaption;

                // With no tooltip caption, the header text is used only when truncated: a
                // 17-character text with 10 characters drawn gives 17 > 10 and selects the full
                // text, while a fully drawn text leaves toolTip null or empty.
                if ( null == toolTip || 0 == toolTip.Length )
                {
                    TextUIElementBase							textElement =
                        this.ImageAndTextElement.TextElement;

                    if ( null != textElement.Text &&
                        textElement.Text.Length > textElement.CharactersRendered )
                        toolTip = textElement.Text;

                    if ( null != toolTip && toolTip.Length > 2 )
                        toolTip = Infragistics.Win.Utilities.StripMnemonics( toolTip );
                }

                dockManager.ShowToolTip( this, toolTip, false );
            }

            base.OnMouseHover();
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            DockablePaneBase										pane = this.Pane;
            if ( null != pane )
            {
                // Text is synced from the pane on each appearance pass; the comparison is
                // case-sensitive, so a change in case alone also updates it.
                if ( 0 != string.Compare( pane.Text, this.Text, false, CultureInfo.CurrentCulture ) )
                    this.Text = pane.Text;

                pane.SettingsResolved.ResolveSlidingGroupAppearance( ref appearance, ref requestedProps, true );
            }

            base.InitAppearance( ref appearance, ref requestedProps );
        }



        /// <summary>
        /// Handles a Click event if this element was clicked on.
        /// </summary>
        /// <remarks>
        /// <p class="body">Derived classes can override this method to provide custom behaviors when then element is clicked.</p>
        /// </remarks>
        protected internal override void OnClick()
        {
            // Only a left-button click acts; control panes are also activated, while other pane
            // kinds are only made the selected tab.
            if ( this.leftButtonDown ||
                MouseButtons.Left == this.lastMouseDownButton )
            {
                DockablePaneBase										pane = this.Pane;

                if ( null != pane )
                {
                    pane.IsSelectedTab = true;

                    DockableControlPane								controlPane =
                        pane as DockableControlPane;

                    if ( null != controlPane )
                        controlPane.Activate();
                }
            }

            base.OnClick();
        }

        protected internal override bool CanClickButton
        {
            get
            {
                DockablePaneBase										pane = this.Pane;
                // Clickable only when the pane has a parent holding at least one visible pane.
                return null != pane && null != pane.Parent ? 
                    pane.Parent.Panes.GetVisibleCount() > 0 : false;
            }
        }

        protected internal override void OnDoubleClick(bool adjustableArea)
        {
            // The base handler runs first; the dock state toggles only for a left-button
            // double-click and only when the resolved DoubleClickAction is ToggleDockedState.
            base.OnDoubleClick(adjustableArea);

            DockablePaneBase										pane = this.Pane;
            if ( null == pane || false == this.leftButtonDown )
                return;

            if ( PaneDoubleClickAction.ToggleDockedState ==
                pane.SettingsResolved.DoubleClickAction )
                pane.ToggleDockState();
        }



        protected internal override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            // Recorded for every button before any handling, so OnClick sees the button of this
            // press.
            this.lastMouseDownButton = e.Button;

            if ( ( e.Button & MouseButtons.Left) == MouseButtons.Left )
            {
                DockablePaneBase									pane = this.Pane;
                // For a left press on a pane that is absent or not unpinned, the drag manager may
                // take the press; when it returns true the base handler is skipped.
                if ( null == pane || false == pane.IsUnpinned )
                if ( this.DockManager.DragManager.ProcessMouseDown( this, e ) )
                    return true;
            }

            return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
        }

        protected internal override void OnMouseEnter()
        {
            base.OnMouseEnter();

            // dirty the appearance in case the hottracking appearance
            // is different.
            //
            this.Parent.DirtyChildElements( false );
        }

        protected internal override void OnMouseLeave()
        {
            base.OnMouseLeave();

            // The header's tooltip goes with the mouse.
            this.DockManager.HideToolTip();

            // dirty the appearance in case the hottracking appearance
            // is different.
            //
            this.Parent.DirtyChildElements( false );
        }
    }
}
