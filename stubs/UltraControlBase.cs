// Stand-in for the library's control base class. Only its assembly and namespace are used here:
// they locate the blank placeholder check glyph (Graphics/Glyphs/ContextMenu) in the resources.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Stand-in: base of the library's controls.</summary>
	public abstract class UltraControlBase : Control
	{
	}
}
