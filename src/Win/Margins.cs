using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The widths of the four sides of a frame.
	/// </summary>
	public struct Margins
	{
		#region Fields

		/// <summary>
		/// The width of the left side.
		/// </summary>
		public int Left;

		/// <summary>
		/// The width of the top side.
		/// </summary>
		public int Top;

		/// <summary>
		/// The width of the right side.
		/// </summary>
		public int Right;

		/// <summary>
		/// The width of the bottom side.
		/// </summary>
		public int Bottom;

		#endregion //Fields

		#region Constructor

		/// <summary>
		/// Creates margins of the given widths.
		/// </summary>
		public Margins( int left, int top, int right, int bottom )
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
		}

		#endregion //Constructor

		#region Inflate

		/// <summary>
		/// Adds the widths of other margins on the given sides.
		/// </summary>
		/// <param name="margins">The widths to add.</param>
		/// <param name="sides">The sides that grow.</param>
		public void Inflate( Margins margins, Border3DSide sides )
		{
			if ( ( sides & Border3DSide.Left ) != 0 )
				this.Left += margins.Left;

			if ( ( sides & Border3DSide.Top ) != 0 )
				this.Top += margins.Top;

			if ( ( sides & Border3DSide.Right ) != 0 )
				this.Right += margins.Right;

			if ( ( sides & Border3DSide.Bottom ) != 0 )
				this.Bottom += margins.Bottom;
		}

		#endregion //Inflate
	}
}
