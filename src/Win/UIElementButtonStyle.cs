namespace Infragistics.Win
{
	/// <summary>
	/// The look of a button element.
	/// </summary>
	public enum UIElementButtonStyle
	{
		/// <summary>
		/// Resolved from elsewhere.
		/// </summary>
		Default,

		/// <summary>
		/// A raised three-dimensional button.
		/// </summary>
		Button3D,
	}

	/// <summary>
	/// The behaviour of a button element.
	/// </summary>
	public enum UIElementButtonType
	{
		/// <summary>
		/// A button that is pressed while the mouse is down on it.
		/// </summary>
		PushButton,
	}
}
