/*
 * Builds and drives the right-click menu of an UltraScrollBar, offering Scroll Here, jumps to
 * either edge, page moves and small steps. Each time the menu opens, the Popup handler records the
 * mouse point in the bar's client coordinates. It enables Scroll Here only when that point lies
 * inside the bar, and relabels the other items for vertical or horizontal orientation. The click
 * handlers map each item to an Up/Left or Down/Right ScrollButton from the current orientation,
 * call a ScrollBarInfo method with it and then EndScroll. Scroll Here depends on the point stored
 * by the most recent popup, so Popup must run before that click is handled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.IGControls;

namespace Infragistics.Win.UltraWinScrollBar
{	
	[ToolboxItem(false)]
	public class ScrollContextMenuManager : ContextMenuManager
	{
		private UltraScrollBar	scrollBar;
		/// <summary>
		/// Scroll bar client point captured by the Popup handler and later passed to ScrollHere; it
		/// stays at the origin until the first popup.
		/// </summary>
		private System.Drawing.Point position = new System.Drawing.Point(0,0);

		/// <summary>
		/// Item references are kept so the Popup handler can change their text and enabled state
		/// after construction.
		/// </summary>
		private ContextMenuItem scrollHereMenuItem;
		private ContextMenuItem topLeftEdgeMenuItem;
		private ContextMenuItem bottomRightEdgeMenuItem;
		private ContextMenuItem pageUpLeftMenuItem;
		private ContextMenuItem pageDownRightMenuItem;
		private ContextMenuItem scrollUpLeftMenuItem;
		private ContextMenuItem scrollDownRightMenuItem;

		private bool			isDisposed = false;

		/// <summary>
		/// Throws ArgumentNullException for a null bar. Items start with vertical labels, and three
		/// separators split them into four groups: Scroll Here, edges, pages and small steps.
		/// </summary>
		internal ScrollContextMenuManager(UltraScrollBar scrollBar)
		{
			this.Style = MenuStyle.System;

			if ( scrollBar == null )
				throw new ArgumentNullException();

			this.scrollBar = scrollBar;

			// initialize the underlying popupmenu
			this.scrollHereMenuItem   = this.MenuItems.Add(Shared.ResourceStrings.GetString("ScrollContextMenuScrollHere"), new EventHandler(OnScrollHere));
			this.MenuItems.AddSeparator();
			this.topLeftEdgeMenuItem  = this.MenuItems.Add(Shared.ResourceStrings.GetString("ScrollContextMenuTop"),  new EventHandler(OnTopLeftEdge));
			this.bottomRightEdgeMenuItem = this.MenuItems.Add(Shared.ResourceStrings.GetString("ScrollContextMenuBottom"), new EventHandler(OnBottomRightEdge));
			this.MenuItems.AddSeparator();
			this.pageUpLeftMenuItem    = this.MenuItems.Add(Shared.ResourceStrings.GetString("ScrollContextMenuPageUp"), new EventHandler(OnPageUpLeft));
			this.pageDownRightMenuItem = this.MenuItems.Add(Shared.ResourceStrings.GetString("ScrollContextMenuPageDown"), new EventHandler(OnPageDownRight));
			this.MenuItems.AddSeparator();
			this.scrollUpLeftMenuItem   = this.MenuItems.Add(Shared.ResourceStrings.GetString("ScrollContextMenuScrollUp"), new EventHandler(OnScrollUpLeft));
			this.scrollDownRightMenuItem = this.MenuItems.Add(Shared.ResourceStrings.GetString("ScrollContextMenuScrollDown"), new EventHandler(OnScrollDownRight));

			this.Popup += new EventHandler(ScrollContextMenuManager_Popup);
		}

		
		/// <summary>
		/// The getter always reports the scroll bar's direction, so a value assigned here reaches
		/// the base but is not what the getter returns.
		/// </summary>
		public override RightToLeft RightToLeft
		{
			get
			{
				return this.scrollBar.RightToLeft;
			}

			set
			{
				base.RightToLeft = value;
			}
		}

		private void ScrollContextMenuManager_Popup(object sender, EventArgs e)
		{
			if ( this.scrollBar != null )
			{
				// A bar that is being torn down gets no PointToClient call; the point is reset to
				// Point.Empty and Scroll Here is disabled.
				if ( this.scrollBar.Disposing || this.scrollBar.IsDisposed )
				{
					this.position = System.Drawing.Point.Empty;
					this.scrollHereMenuItem.Enabled = false;
				}
				else
				{
					this.position = this.scrollBar.PointToClient(Control.MousePosition);
					// For example, on a 17x200 bar a mouse mapping to (-5, 40) fails Contains, so
					// Scroll Here is greyed out; (8, 40) enables it.
					this.scrollHereMenuItem.Enabled = this.scrollBar.ClientRectangle.Contains(this.position);
				}

				// Labels are recomputed on every popup, so an orientation change made after
				// construction shows up the next time the menu opens.
				bool isVertical = this.scrollBar.Orientation == Orientation.Vertical;

				this.topLeftEdgeMenuItem.Text = isVertical ? Shared.ResourceStrings.GetString("ScrollContextMenuTop") : Shared.ResourceStrings.GetString("ScrollContextMenuLeftEdge");
				this.bottomRightEdgeMenuItem.Text = isVertical ? Shared.ResourceStrings.GetString("ScrollContextMenuBottom") : Shared.ResourceStrings.GetString( "ScrollContextMenuRightEdge");
				this.pageUpLeftMenuItem.Text = isVertical ? Shared.ResourceStrings.GetString("ScrollContextMenuPageUp") : Shared.ResourceStrings.GetString("ScrollContextMenuPageLeft");
				this.pageDownRightMenuItem.Text = isVertical ? Shared.ResourceStrings.GetString("ScrollContextMenuPageDown") : Shared.ResourceStrings.GetString("ScrollContextMenuPageRight");
				this.scrollUpLeftMenuItem.Text = isVertical ? Shared.ResourceStrings.GetString("ScrollContextMenuScrollUp") : Shared.ResourceStrings.GetString("ScrollContextMenuScrollLeft");
				this.scrollDownRightMenuItem.Text = isVertical ? Shared.ResourceStrings.GetString("ScrollContextMenuScrollDown") : Shared.ResourceStrings.GetString("ScrollContextMenuScrollRight");
			}
		}

		protected override void OnDispose()
		{
			// The flag is set before the base cleanup runs, so IsDisposed already reads true
			// during that cleanup.
			this.isDisposed = true;
			base.OnDispose();
		}

        public bool IsDisposed
        {
            get
            {
                return this.isDisposed;
            }
        }

		public UltraScrollBar UltraScrollBar
		{
			get
			{
				return this.scrollBar;
			}
		}

		/// <summary>
		/// Uses the point from the last popup; if that popup found the bar disposing, this passes
		/// Point.Empty.
		/// </summary>
		private void OnScrollHere(object sender, EventArgs e)
		{
			if ( this.scrollBar == null )
				return;
			this.scrollBar.ScrollHere(this.position);
		}

		/// <summary>
		/// For a vertical bar this uses the Up button and for a horizontal bar the Left button;
		/// MinMaxButtonPressed receives the button. Every move handler below follows the move call
		/// with EndScroll, so keep that pairing when adding items.
		/// </summary>
		private void OnTopLeftEdge(object sender, EventArgs e)
		{
			if ( this.scrollBar == null )
				return;

			ScrollButton button = this.scrollBar.Orientation == Orientation.Vertical ? 
							ScrollButton.Up : ScrollButton.Left;

			ScrollBarInfo info = this.scrollBar.ScrollBarInfo;
			info.MinMaxButtonPressed(button);	
			info.EndScroll();
		}

		private void OnBottomRightEdge(object sender, EventArgs e)
		{
			if ( this.scrollBar == null )
				return;

			ScrollButton button = this.scrollBar.Orientation == Orientation.Vertical ? ScrollButton.Down : ScrollButton.Right;
			ScrollBarInfo info = this.scrollBar.ScrollBarInfo;
			info.MinMaxButtonPressed(button);	
			info.EndScroll();
		}

		/// <summary>
		/// Same button choice as the edge handlers, but calls LargeIncrement to move by one page.
		/// </summary>
		private void OnPageUpLeft(object sender, EventArgs e)
		{
			if ( this.scrollBar == null )
				return;

			ScrollButton button = this.scrollBar.Orientation == Orientation.Vertical ? 
				ScrollButton.Up : ScrollButton.Left;
			ScrollBarInfo info = this.scrollBar.ScrollBarInfo;
			info.LargeIncrement(button);	
			info.EndScroll();
		}

		private void OnPageDownRight(object sender, EventArgs e)
		{
			if ( this.scrollBar == null )
				return;

			ScrollButton button = this.scrollBar.Orientation == Orientation.Vertical ? 
				ScrollButton.Down : ScrollButton.Right;
			ScrollBarInfo info = this.scrollBar.ScrollBarInfo;
			info.LargeIncrement(button);	
			info.EndScroll();
		}

		/// <summary>
		/// Calls SmallIncrement to move by one line step in the Up/Left direction; the handler that
		/// follows does the same for Down/Right.
		/// </summary>
		private void OnScrollUpLeft(object sender, EventArgs e)
		{
			if ( this.scrollBar == null )
				return;

			ScrollButton button = this.scrollBar.Orientation == Orientation.Vertical ? 
				ScrollButton.Up : ScrollButton.Left;

			ScrollBarInfo info = this.scrollBar.ScrollBarInfo;
			info.SmallIncrement(button);	
			info.EndScroll();
		}

		private void OnScrollDownRight(object sender, EventArgs e)
		{
			if ( this.scrollBar == null )
				return;

			ScrollButton button = this.scrollBar.Orientation == Orientation.Vertical ? 
				ScrollButton.Down : ScrollButton.Right;
			ScrollBarInfo info = this.scrollBar.ScrollBarInfo;
			info.SmallIncrement(button);	
			info.EndScroll();
		}
	}
}
