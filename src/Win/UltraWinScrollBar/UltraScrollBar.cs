using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>
	/// A scroll bar with a track and a thumb, and a context menu of scroll actions. As with the
	/// Windows Forms scroll bar, the largest value reached by scrolling is
	/// <see cref="Maximum"/> - <see cref="LargeChange"/> + 1.
	/// </summary>
	public class UltraScrollBar : Control
	{
		#region Constants

		private const int MinimumThumbLength = 8;

		#endregion //Constants

		#region Private Members

		private int minimum = 0;
		private int maximum = 100;
		private int value = 0;
		private int smallChange = 1;
		private int largeChange = 10;
		private Orientation orientation = Orientation.Vertical;
		private ScrollBarInfo scrollBarInfo;
		private ScrollContextMenuManager contextMenuManager;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates a scroll bar with its context menu.
		/// </summary>
		public UltraScrollBar()
		{
			this.SetStyle( ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true );
			this.scrollBarInfo = new ScrollBarInfo( this );
			this.contextMenuManager = new ScrollContextMenuManager( this );
			this.contextMenuManager.ApplyToControl( this );
		}

		#endregion //Constructor

		#region Events

		/// <summary>
		/// Occurs when <see cref="Value"/> changes.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Occurs when the bar is scrolled by the user or its context menu.
		/// </summary>
		public event ScrollEventHandler Scroll;

		#endregion //Events

		#region Properties

		/// <summary>
		/// The lowest value.
		/// </summary>
		public int Minimum
		{
			get { return this.minimum; }
			set { this.minimum = value; this.Value = this.value; this.Invalidate(); }
		}

		/// <summary>
		/// The highest value.
		/// </summary>
		public int Maximum
		{
			get { return this.maximum; }
			set { this.maximum = value; this.Value = this.value; this.Invalidate(); }
		}

		/// <summary>
		/// The position of the thumb, kept between <see cref="Minimum"/> and <see cref="Maximum"/>.
		/// </summary>
		public int Value
		{
			get { return this.value; }
			set
			{
				int newValue = Math.Max( this.minimum, Math.Min( this.maximum, value ) );

				if ( newValue == this.value )
					return;

				this.value = newValue;
				this.Invalidate();

				if ( this.ValueChanged != null )
					this.ValueChanged( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// The amount a line scroll moves the value.
		/// </summary>
		public int SmallChange
		{
			get { return this.smallChange; }
			set { this.smallChange = value; }
		}

		/// <summary>
		/// The amount a page scroll moves the value; it is also the share of the track the thumb takes.
		/// </summary>
		public int LargeChange
		{
			get { return this.largeChange; }
			set { this.largeChange = value; this.Invalidate(); }
		}

		/// <summary>
		/// Whether the bar scrolls vertically or horizontally.
		/// </summary>
		public Orientation Orientation
		{
			get { return this.orientation; }
			set { this.orientation = value; this.Invalidate(); }
		}

		/// <summary>
		/// Performs the scroll actions of the bar.
		/// </summary>
		public ScrollBarInfo ScrollBarInfo
		{
			get { return this.scrollBarInfo; }
		}

		/// <summary>
		/// The largest value reached by scrolling.
		/// </summary>
		internal int ScrollMaximum
		{
			get { return Math.Max( this.minimum, this.maximum - this.largeChange + 1 ); }
		}

		private int TrackLength
		{
			get { return this.orientation == Orientation.Vertical ? this.ClientSize.Height : this.ClientSize.Width; }
		}

		private int ThumbLength
		{
			get
			{
				int range = Math.Max( 1, this.maximum - this.minimum + 1 );
				int length = (int)( (long)this.TrackLength * Math.Max( 0, this.largeChange ) / range );
				return Math.Min( this.TrackLength, Math.Max( MinimumThumbLength, length ) );
			}
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Scrolls so that the thumb is centred on the given client point of the track.
		/// </summary>
		/// <param name="point">A point in client coordinates.</param>
		public void ScrollHere( Point point )
		{
			int along = this.orientation == Orientation.Vertical ? point.Y : point.X;
			int freeLength = this.TrackLength - this.ThumbLength;
			int newValue = this.minimum;

			if ( freeLength > 0 )
				newValue += (int)Math.Round( (double)( along - this.ThumbLength / 2 ) * ( this.ScrollMaximum - this.minimum ) / freeLength );

			this.PerformScroll( ScrollEventType.ThumbPosition, newValue );
		}

		/// <summary>
		/// Raises Scroll with the new value, kept within the scroll range, and then sets the value
		/// the handlers leave in the event arguments.
		/// </summary>
		internal void PerformScroll( ScrollEventType type, int newValue )
		{
			newValue = Math.Max( this.minimum, Math.Min( this.ScrollMaximum, newValue ) );

			ScrollEventArgs e = new ScrollEventArgs( type, this.value, newValue, this.orientation == Orientation.Vertical ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll );

			if ( this.Scroll != null )
				this.Scroll( this, e );

			this.Value = e.NewValue;
		}

		/// <summary>
		/// Paints the track and the thumb.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			e.Graphics.Clear( SystemColors.ScrollBar );

			int freeLength = this.TrackLength - this.ThumbLength;
			int range = this.ScrollMaximum - this.minimum;
			int offset = range > 0 ? (int)( (long)freeLength * ( this.value - this.minimum ) / range ) : 0;
			offset = Math.Max( 0, Math.Min( freeLength, offset ) );

			Rectangle thumb = this.orientation == Orientation.Vertical
				? new Rectangle( 0, offset, this.ClientSize.Width, this.ThumbLength )
				: new Rectangle( offset, 0, this.ThumbLength, this.ClientSize.Height );

			ControlPaint.DrawButton( e.Graphics, thumb, ButtonState.Normal );
			base.OnPaint( e );
		}

		/// <summary>
		/// Disposes of the bar and its context menu.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
				this.contextMenuManager.Dispose();

			base.Dispose( disposing );
		}

		#endregion //Methods
	}
}
