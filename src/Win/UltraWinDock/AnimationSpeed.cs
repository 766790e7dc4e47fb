namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The speed of the flyout animation of unpinned panes.
	/// </summary>
	public enum AnimationSpeed
	{
		/// <summary>
		/// The standard speed.
		/// </summary>
		StandardSpeed,
	}
}
