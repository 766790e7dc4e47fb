namespace Infragistics.Shared
{
	/// <summary>
	/// An orientation, or Default to take it from elsewhere.
	/// </summary>
	public enum DefaultableOrientation
	{
		/// <summary>
		/// The orientation is taken from elsewhere.
		/// </summary>
		Default,

		/// <summary>
		/// Horizontal.
		/// </summary>
		Horizontal,

		/// <summary>
		/// Vertical.
		/// </summary>
		Vertical,
	}
}
