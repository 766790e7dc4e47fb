namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// A side of an element.
	/// </summary>
	public enum Location
	{
		/// <summary>
		/// Resolved from elsewhere.
		/// </summary>
		Default,

		/// <summary>
		/// The top.
		/// </summary>
		Top,

		/// <summary>
		/// The bottom.
		/// </summary>
		Bottom,

		/// <summary>
		/// The left.
		/// </summary>
		Left,

		/// <summary>
		/// The right.
		/// </summary>
		Right,
	}
}
