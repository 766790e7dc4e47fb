namespace Infragistics.Win
{
	/// <summary>
	/// Horizontal alignment.
	/// </summary>
	public enum HAlign
	{
		/// <summary>
		/// Resolved from elsewhere.
		/// </summary>
		Default,

		/// <summary>
		/// Left.
		/// </summary>
		Left,

		/// <summary>
		/// Centre.
		/// </summary>
		Center,

		/// <summary>
		/// Right.
		/// </summary>
		Right,
	}

	/// <summary>
	/// Vertical alignment.
	/// </summary>
	public enum VAlign
	{
		/// <summary>
		/// Resolved from elsewhere.
		/// </summary>
		Default,

		/// <summary>
		/// Top.
		/// </summary>
		Top,

		/// <summary>
		/// Middle.
		/// </summary>
		Middle,

		/// <summary>
		/// Bottom.
		/// </summary>
		Bottom,
	}
}
