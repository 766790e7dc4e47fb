namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Categories of pane properties, as bit flags.
	/// </summary>
	[System.Flags]
	public enum PropertyCategories
	{
		/// <summary>
		/// No category.
		/// </summary>
		None = 0,

		/// <summary>
		/// The general properties.
		/// </summary>
		General = 1,

		/// <summary>
		/// The pane settings.
		/// </summary>
		Settings = 2,

		/// <summary>
		/// The default pane settings.
		/// </summary>
		DefaultPaneSettings = 4,

		/// <summary>
		/// The group settings.
		/// </summary>
		GroupSettings = 8,
	}
}
