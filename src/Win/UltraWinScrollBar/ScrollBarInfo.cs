using System.Windows.Forms;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>
	/// The scroll actions of an <see cref="UltraScrollBar"/>. Up and Left move towards the
	/// minimum, Down and Right towards the maximum.
	/// </summary>
	public class ScrollBarInfo
	{
		#region Private Members

		private UltraScrollBar scrollBar;

		#endregion //Private Members

		#region Constructor

		internal ScrollBarInfo( UltraScrollBar scrollBar )
		{
			this.scrollBar = scrollBar;
		}

		#endregion //Constructor

		#region Methods

		/// <summary>
		/// Scrolls to the minimum (Up, Left or Min) or to the end of the range (Down, Right or Max).
		/// </summary>
		public void MinMaxButtonPressed( ScrollButton button )
		{
			if ( IsTowardsMinimum( button ) )
				this.scrollBar.PerformScroll( ScrollEventType.First, this.scrollBar.Minimum );
			else
				this.scrollBar.PerformScroll( ScrollEventType.Last, this.scrollBar.ScrollMaximum );
		}

		/// <summary>
		/// Scrolls a page in the button's direction.
		/// </summary>
		public void LargeIncrement( ScrollButton button )
		{
			if ( IsTowardsMinimum( button ) )
				this.scrollBar.PerformScroll( ScrollEventType.LargeDecrement, this.scrollBar.Value - this.scrollBar.LargeChange );
			else
				this.scrollBar.PerformScroll( ScrollEventType.LargeIncrement, this.scrollBar.Value + this.scrollBar.LargeChange );
		}

		/// <summary>
		/// Scrolls a line in the button's direction.
		/// </summary>
		public void SmallIncrement( ScrollButton button )
		{
			if ( IsTowardsMinimum( button ) )
				this.scrollBar.PerformScroll( ScrollEventType.SmallDecrement, this.scrollBar.Value - this.scrollBar.SmallChange );
			else
				this.scrollBar.PerformScroll( ScrollEventType.SmallIncrement, this.scrollBar.Value + this.scrollBar.SmallChange );
		}

		/// <summary>
		/// Ends the scroll: raises Scroll with EndScroll at the current value.
		/// </summary>
		public void EndScroll()
		{
			this.scrollBar.PerformScroll( ScrollEventType.EndScroll, this.scrollBar.Value );
		}

		private static bool IsTowardsMinimum( ScrollButton button )
		{
			return button == ScrollButton.Up || button == ScrollButton.Left || button == ScrollButton.Min;
		}

		#endregion //Methods
	}
}
