namespace Infragistics.Win.IGControls
{
	/// <summary>
	/// Implemented by the shown items of a menu to give the ContextMenuItem they were built from.
	/// </summary>
	internal interface IProvideContextMenuItem
	{
		/// <summary>
		/// The item this one was built from.
		/// </summary>
		ContextMenuItem ContextMenuItem { get; }
	}
}
