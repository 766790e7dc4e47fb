namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Where a pane goes relative to another pane.
	/// </summary>
	public enum PanePosition
	{
		/// <summary>
		/// First in the other pane's group.
		/// </summary>
		First,

		/// <summary>
		/// Last in the other pane's group.
		/// </summary>
		Last,

		/// <summary>
		/// Before the other pane.
		/// </summary>
		Prior,

		/// <summary>
		/// After the other pane.
		/// </summary>
		Next,

		/// <summary>
		/// Into the other pane, a group.
		/// </summary>
		Parent,
	}
}
