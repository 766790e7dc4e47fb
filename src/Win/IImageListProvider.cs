using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// An object that supplies the image list in which image indexes of appearances are looked up.
	/// </summary>
	public interface IImageListProvider
	{
		/// <summary>
		/// The image list, or null.
		/// </summary>
		ImageList ImageList { get; }
	}
}
