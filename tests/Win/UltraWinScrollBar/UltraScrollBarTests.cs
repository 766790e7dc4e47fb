/*
 * Puts an UltraScrollBar on a shown form and tests its right-click menu. RightClick moves the
 * cursor over a client point, opens and closes the native menu there, and returns the bar's
 * context menu items. The tests then run those commands with PerformClick while watching Value and
 * the Scroll events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;
using Xunit;

namespace Tests.Win.UltraWinScrollBar
{
	public class UltraScrollBarTests : IDisposable
	{
		private Form form = new Form();

		// Values 0 to 109 with pages of 10, so scrolling reaches 100.
		private UltraScrollBar bar = new UltraScrollBar { Maximum = 109, LargeChange = 10, SmallChange = 1 };

		public UltraScrollBarTests()
		{
			this.form.Controls.Add( this.bar );
			this.form.Show();
		}

		public void Dispose()
		{
			this.form.Dispose();
		}

		// Opens the bar's menu with the pointer at the client point, as a right-click there does.
		private Menu.MenuItemCollection RightClick( Point point )
		{
			// The cursor and the point passed on both refer to the same client position.
			Cursor.Position = this.bar.PointToScreen( point );
			NativeMenu.ShowAndClose( this.bar, point );
			return this.bar.ContextMenu.MenuItems;
		}

		[Theory]
		[InlineData( Orientation.Vertical, "Top", "Bottom", "Page Up", "Page Down", "Scroll Up", "Scroll Down" )]
		[InlineData( Orientation.Horizontal, "Left Edge", "Right Edge", "Page Left", "Page Right", "Scroll Left", "Scroll Right" )]
		public void EachMenuItemMovesTheValue( Orientation orientation, string first, string last, string pageBack, string pageOn, string stepBack, string stepOn )
		{
			bool vertical = orientation == Orientation.Vertical;
			this.bar.Orientation = orientation;
			this.bar.Size = vertical ? new Size( 17, 200 ) : new Size( 200, 17 );
			List<ScrollEventType> scrolls = new List<ScrollEventType>();
			this.bar.Scroll += delegate( object sender, ScrollEventArgs e ) { scrolls.Add( e.Type ); };

			// The middle of the track is the middle of the scroll range.
			Menu.MenuItemCollection items = this.RightClick( vertical ? new Point( 8, 100 ) : new Point( 100, 8 ) );
			// Only indexes 0, 2, 3, 5, 6, 8 and 9 are checked; 1, 4 and 7 are left out.
			Assert.Equal( new[] { "Scroll Here", first, last, pageBack, pageOn, stepBack, stepOn },
				new[] { items[ 0 ].Text, items[ 2 ].Text, items[ 3 ].Text, items[ 5 ].Text, items[ 6 ].Text, items[ 8 ].Text, items[ 9 ].Text } );
			Assert.True( items[ 0 ].Enabled );
			items[ 0 ].PerformClick();
			Assert.Equal( 50, this.bar.Value );
			Assert.Equal( ScrollEventType.ThumbPosition, Assert.Single( scrolls ) );

			// Moves stop at both ends. From 100, paging on stays at 100, paging back gives 90, a
			// step on gives 91 and a step back 90. The first item gives 0, a step back from 0
			// stays at 0, and paging on gives 10.
			items[ 3 ].PerformClick();
			Assert.Equal( 100, this.bar.Value );
			Assert.Equal( ScrollEventType.EndScroll, scrolls[ scrolls.Count - 1 ] );
			items[ 6 ].PerformClick();
			Assert.Equal( 100, this.bar.Value );
			items[ 5 ].PerformClick();
			Assert.Equal( 90, this.bar.Value );
			items[ 9 ].PerformClick();
			Assert.Equal( 91, this.bar.Value );
			items[ 8 ].PerformClick();
			Assert.Equal( 90, this.bar.Value );
			items[ 2 ].PerformClick();
			Assert.Equal( 0, this.bar.Value );
			items[ 8 ].PerformClick();
			Assert.Equal( 0, this.bar.Value );
			items[ 6 ].PerformClick();
			Assert.Equal( 10, this.bar.Value );
		}

		[Fact]
		public void ScrollHereIsDisabledWhenTheMenuOpensOutsideTheBar()
		{
			this.bar.Size = new Size( 17, 200 );
			// The bar is 17 wide, so x = 30 lies outside it, while (8, 199) is just inside its
			// height of 200.
			Assert.False( this.RightClick( new Point( 30, 100 ) )[ 0 ].Enabled );
			Assert.True( this.RightClick( new Point( 8, 199 ) )[ 0 ].Enabled );
		}
	}
}
