namespace Infragistics.Win
{
	/// <summary>
	/// When images are scaled to the image size.
	/// </summary>
	public enum ScaleImage
	{
		/// <summary>
		/// Only images larger than the image size are scaled down.
		/// </summary>
		OnlyWhenNeeded,

		/// <summary>
		/// Images are always scaled to the image size.
		/// </summary>
		Always,

		/// <summary>
		/// Images are never scaled.
		/// </summary>
		Never,
	}
}
