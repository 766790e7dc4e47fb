namespace Infragistics.Win
{
	/// <summary>
	/// How alpha-blended colours and images are drawn.
	/// </summary>
	public enum AlphaBlendMode
	{
		/// <summary>
		/// Alpha blending through the standard drawing calls.
		/// </summary>
		Standard,

		/// <summary>
		/// Alpha blending with the fastest drawing calls available.
		/// </summary>
		Optimized,

		/// <summary>
		/// No alpha blending.
		/// </summary>
		Disabled,
	}
}
