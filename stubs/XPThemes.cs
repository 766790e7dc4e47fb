// Stand-in for the library's XP theme queries and XP menu colours; they hand on to WinForms' visual
// style information and ProfessionalColors.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Infragistics.Shared
{
	/// <summary>Stand-in: whether visual styles are in use.</summary>
	public static class XPThemes
	{
		public static bool ThemesSupported => VisualStyleInformation.IsSupportedByOS;
		public static bool IsThemeActive => VisualStyleInformation.IsEnabledByUser;
		public static bool AppControlsThemeThemed => Application.RenderWithVisualStyles;
	}

	/// <summary>Stand-in: the colours of Office XP menus.</summary>
	public static class XPItemColor
	{
		public static Color MenuDroppedBackColor => ProfessionalColors.ToolStripDropDownBackground;
		public static Color MenuDroppedBorder => ProfessionalColors.MenuBorder;
		public static Color MenuIconArea => ProfessionalColors.ImageMarginGradientMiddle;
		public static Color HighlightMouseOver => ProfessionalColors.MenuItemSelected;
		public static Color HighlightMouseDown => ProfessionalColors.MenuItemPressedGradientBegin;
		public static Color HighlightBorder => ProfessionalColors.MenuItemBorder;
		public static Color ToolSeparator => ProfessionalColors.SeparatorDark;
	}
}
