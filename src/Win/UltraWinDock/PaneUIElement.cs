/*
 * Lays out the visual tree of one dockable pane: an optional header carved from one edge of the
 * pane's inner rectangle, and a control area taking the rest. The header is either the
 * sliding-group button or the ordinary caption, chosen by the pane's child style, with its edge,
 * orientation, size, image and color maps taken from the pane, its metrics and its resolved
 * appearance. Initialize must run first to bind the pane; each layout pass then clears the
 * children and re-adds lazily created elements reused from pass to pass.
 */
using System.Windows.Forms;


using System.Drawing;
using Infragistics.Win;


namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// DockPane UI Element
    /// </summary>
    public class PaneUIElement : UIElement
    {
        /// <summary>
        /// Header for sliding-group panes, created on first use by SlidingGroupElement and kept for
        /// later layouts.
        /// </summary>
        internal PaneSlidingGroupUIElement	slidingGroupElement;
        /// <summary>
        /// Caption header for other pane styles, created on first use by CaptionElement.
        /// </summary>
        internal PaneCaptionUIElement		captionElement;

        /// <summary>
        /// Fills whatever part of the inner rectangle the header leaves.
        /// </summary>
        private PaneControlAreaUIElement	controlAreaElement;
        private DockablePaneBase			pane;

        /// <summary>
        /// PaneUIElement constructor
        /// </summary>
        /// <param name="parent">Parent element, may not be null</param>
        public PaneUIElement(UIElement parent) : base(parent) {}

        /// <summary>
        /// Returns sliding group not allocating memory to avoid false composition checks in our tests
        /// </summary>
        private PaneSlidingGroupUIElement SlidingGroupElement
        {
            get
            {
                // Created once on first access; later layouts reuse the same instance.
                if ( this.slidingGroupElement == null )
                {
                    this.slidingGroupElement = 
                        new PaneSlidingGroupUIElement( this ); 
                }
                return this.slidingGroupElement;
            }
        }

        /// <summary>
        /// Returns caption not allocating memory to avoid false composition checks in our tests
        /// </summary>
        private PaneCaptionUIElement CaptionElement
        {
            get
            {
                if ( this.captionElement == null )
                {
                    this.captionElement = 
                        new PaneCaptionUIElement( this );
                }
                return this.captionElement;
            }
        }

        /// <summary>
        /// Returns controlArea not allocating memory to avoid false composition checks in our tests
        /// </summary>
        private PaneControlAreaUIElement ControlAreaElement
        {
            get
            {
                if ( this.controlAreaElement == null )
                {
                    this.controlAreaElement = 
                        new PaneControlAreaUIElement( this ); 
                }
                return this.controlAreaElement;
            }
        }

        /// <summary>
        /// Returns the pane associated with this element in the drawing 
        /// chain.
        /// </summary>
        public DockablePaneBase Pane
        {
            get
            {
                return this.pane;
            }
        }

        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                DockablePaneBase paneBase = this.Pane;
                return null != paneBase ? paneBase.UIRole : null;
            }
        }

        internal void Initialize(DockablePaneBase pane)
        {
            this.pane = pane;
            // The pane also becomes the primary context that lookups such as
            // PaneSlidingGroupUIElement.Pane search through GetContext.
            this.PrimaryContext = pane;
        }

        // Virtual override to layout the child elements
        protected override void PositionChildElements()
        {
            // Children are rebuilt from scratch each pass, so an early return below leaves the
            // element with no children.
            this.ChildElements.Clear();

            DockablePaneBase									pane =
                this.Pane;

            if ( null == pane || null == pane.Manager )
                return;

            Rectangle											workRect =
                this.DrawingRectInsideBorders;

            // A collapsed inner area hides the pane's controls instead of laying out a header and
            // control area.
            if ( workRect.Width <= 0 || workRect.Height <= 0 )
            {
                pane.HideControls();
                return;
            }

            // DisplaySize is the full inner size, recorded before any header space is taken off.
            pane.DisplaySize = workRect.Size;

            this.PositionPaneElements( workRect, pane, null );
        }

        private void PositionPaneElements( 
            Rectangle workRect, DockablePaneBase pane, 
            UIElementsCollection oldElements )
        {
            // Only an explicit True shows a header; otherwise the whole inner rectangle becomes
            // the control area.
            bool												showCaption =
                pane.SettingsResolved.ShowCaption == DefaultableBoolean.True;

            if ( showCaption )
            {
                GroupSettingsResolved								groupSettings =
                    pane.ParentGroupSettingsResolved;

                bool												useSlidingGroupButton =
                    ChildPaneStyle.SlidingGroup == pane.PaneStyle;

                // prop caption location and size
                bool												verticalText;
                Location											captionLocation;
                // A sliding-group button sits only on the left, when its text is vertical, or on
                // top; an ordinary caption follows the pane's CaptionLocation, which may also be
                // bottom or right.
                if ( useSlidingGroupButton )
                {
                    verticalText = pane.HasVerticalSlidingGroupButton;
                    captionLocation = verticalText ?
                        Location.Left : Location.Top;
                }
                else
                {
                    captionLocation = pane.CaptionLocation;
                    verticalText = pane.HasVerticalCaption;
                }

                // Metrics give the header's thickness; the switch below stretches its other side
                // across the work area.
                Size										captionSizeFromMetrics = useSlidingGroupButton ?
                    pane.Metrics.SlidingGroupSize : pane.Metrics.CaptionSize;

                // prop caption image
                AppearanceData								appData = new AppearanceData();
                AppearancePropFlags							requestedProps = AppearancePropFlags.AllRender;

                // Take into consideration whether or not caption 
                // is for sliding group button or not as well.
                //
                if ( useSlidingGroupButton )
                    pane.SettingsResolved.ResolveSlidingGroupAppearance( ref appData, ref requestedProps, false );
                else
                    pane.SettingsResolved.ResolveCaptionAppearance( ref appData, ref requestedProps );

                Image capImage					
                    = appData.GetImage( pane.Manager.ImageList );


                ImageAndTextUIElement						captionElement;
                // Same test as useSlidingGroupButton, so the image goes to the element that is
                // added below.
                if ( pane.PaneStyle == ChildPaneStyle.SlidingGroup )
                {
                    SlidingGroupElement.Image = capImage;

                    captionElement = SlidingGroupElement.ImageAndTextElement;
                }
                else
                {
                    CaptionElement.ImageAndTextElement.Image = capImage;

                    captionElement = CaptionElement.ImageAndTextElement;
                }

                // Color maps are looked up for the appearance's image setting and applied to
                // whichever header was chosen.
                captionElement.ImageElement.ColorMaps = 
                    pane.Manager.GetImageColorMapTable( appData.Image );

                // calc caption position in workRect
                Point											captionPoint;
                // Each case places the header on one edge and shrinks workRect by its thickness.
                // With workRect (0,0,200,300) and a 20-pixel top caption, the caption is
                // (0,0,200,20) and workRect becomes (0,20,200,280); a 24-pixel left header gives
                // (0,0,24,300) and (24,0,176,300). Right and Bottom only shrink Width or Height,
                // since the remaining area keeps its origin.
                switch ( captionLocation )
                {
                    case Location.Bottom:
                    {
                        captionPoint = new Point( workRect.X,
                            workRect.Bottom - captionSizeFromMetrics.Height );

                        captionSizeFromMetrics.Width = workRect.Width;

                        workRect.Height =
                            workRect.Height - captionSizeFromMetrics.Height;
                        break;
                    }
                    case Location.Left:
                    {
                        captionPoint = workRect.Location;
                        captionSizeFromMetrics.Height = workRect.Height;

                        workRect.Width =
                            workRect.Width - captionSizeFromMetrics.Width;
                        workRect.X = workRect.X + captionSizeFromMetrics.Width;
                        break;
                    }
                    case Location.Right:
                    {
                        captionPoint = new Point( workRect.Right -
                            captionSizeFromMetrics.Width, workRect.Y );

                        captionSizeFromMetrics.Height = workRect.Height;

                        workRect.Width =
                            workRect.Width - captionSizeFromMetrics.Width;
                        break;
                    }
                    case Location.Top:
                    default:
                    {
                        captionPoint = workRect.Location;
                        captionSizeFromMetrics.Width = workRect.Width;

                        workRect.Height =
                            workRect.Height - captionSizeFromMetrics.Height;
                        workRect.Y = workRect.Y + captionSizeFromMetrics.Height;
                        break;
                    }
                }

                // Vertical text both lays the button out vertically and rotates its text.
                if ( useSlidingGroupButton )
                {
                    SlidingGroupElement.Vertical = verticalText;
                    SlidingGroupElement.RotateText = verticalText;

                    SlidingGroupElement.ImageAndTextElement.TranslateAlignments = true;
						
                    SlidingGroupElement.UseTextPlacement = false;
                    // Image size and scaling come from the manager, and are set only for the
                    // sliding-group button.
                    SlidingGroupElement.ScaledImageSize = pane.Manager.ImageSizeCaptionResolved;
                    SlidingGroupElement.ScaleImage = pane.Manager.ScaleImages;

                    SlidingGroupElement.Rect = new Rectangle( captionPoint, captionSizeFromMetrics );

                    ChildElements.Add( SlidingGroupElement );
                }
                else
                {
                    CaptionElement.ImageAndTextElement.Vertical = verticalText;
                    CaptionElement.ImageAndTextElement.RotateText = verticalText;

                    CaptionElement.ImageAndTextElement.TranslateAlignments = true;

                    CaptionElement.ImageAndTextElement.UseTextPlacement = false;

                    CaptionElement.Rect = new Rectangle( captionPoint, captionSizeFromMetrics );

                    ChildElements.Add( CaptionElement );
                }
            }

            // The control area is always added last with the remaining rectangle, with or without
            // a header.
            this.ControlAreaElement.Rect = workRect;
            this.ChildElements.Add( this.ControlAreaElement );
        }
    }
}
