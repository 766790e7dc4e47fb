namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Where the navigator describes the selected item.
	/// </summary>
	public enum NavigatorItemDescriptionLocation
	{
		/// <summary>
		/// Resolved from the navigator style.
		/// </summary>
		Default,

		/// <summary>
		/// Nowhere.
		/// </summary>
		None,

		/// <summary>
		/// Below the lists.
		/// </summary>
		BelowLists,

		/// <summary>
		/// In the header and footer.
		/// </summary>
		HeaderAndFooter,
	}
}
