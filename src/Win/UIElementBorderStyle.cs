namespace Infragistics.Win
{
	/// <summary>
	/// The border style of an element.
	/// </summary>
	public enum UIElementBorderStyle
	{
		/// <summary>
		/// The border style is resolved from elsewhere.
		/// </summary>
		Default,

		/// <summary>
		/// No border.
		/// </summary>
		None,

		/// <summary>
		/// A border with rounded corners of three pixels.
		/// </summary>
		Rounded3,
	}
}
