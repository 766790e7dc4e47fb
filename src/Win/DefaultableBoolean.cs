namespace Infragistics.Win
{
	/// <summary>
	/// A boolean setting that can also be left to its default.
	/// </summary>
	public enum DefaultableBoolean
	{
		/// <summary>
		/// The setting is resolved from elsewhere.
		/// </summary>
		Default,

		/// <summary>
		/// True.
		/// </summary>
		True,

		/// <summary>
		/// False.
		/// </summary>
		False,
	}
}
