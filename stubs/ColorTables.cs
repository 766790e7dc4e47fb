// Stand-in for the library's style colour tables. Every table hands on to the colours of WinForms'
// ProfessionalColorTable; the styles are not told apart.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Stand-in: the colours the menu renderer draws with.</summary>
	public class MicrosoftColorTable : ProfessionalColorTable
	{
		public Color HighlightPopupMenuItem => this.MenuItemSelected;
		public Color HighlightPressedGradientDark => this.MenuItemPressedGradientEnd;
		public Color HighlightPressedGradientLight => this.MenuItemPressedGradientBegin;
		public Color MenuDroppedBackColor => this.ToolStripDropDownBackground;
		public Color MenuIconAreaGradientDark => this.ImageMarginGradientEnd;
		public Color MenuIconAreaGradientLight => this.ImageMarginGradientBegin;
		public Color PopupMenuBorder => this.MenuBorder;
		public Color ToolBorder => this.ToolStripBorder;
		public Color ButtonHighlightBorderColor => this.ButtonSelectedBorder;
		public Color ButtonHighlightBorderGradientDark => this.ButtonSelectedBorder;
		public Color ButtonHighlightBorderGradientLight => this.ButtonSelectedBorder;
		public Color ButtonHighlightBorderInner => this.ButtonSelectedHighlight;
		public Color ButtonHighlightGradientDark => this.ButtonSelectedGradientEnd;
		public Color ButtonHighlightGradientLight => this.ButtonSelectedGradientBegin;
		public Color ColorBoxHotTrackedBorder1 => this.ButtonSelectedBorder;
		public Color ContextMenuForeColor => SystemColors.MenuText;
		public Color ContextMenuHighlightForeColor => SystemColors.MenuText;
		public Color ContextMenuImageBackColor => this.CheckBackground;
		public Color ContextMenuImageBorderColor => this.ButtonSelectedBorder;
		public Color MenuItemBackColor => this.ToolStripDropDownBackground;
		public Color MenuItemForeColor => SystemColors.MenuText;
		public Color MenuItemForeColorDisabled => SystemColors.GrayText;
		public Color MenuIconAreaSeparator => this.SeparatorDark;
		public Color MenuItemCheckmark => this.CheckBackground;
		public Color MenuItemCheckmarkBorder => this.ButtonSelectedBorder;
		public Color MenuItemCheckmarkHighlight => this.CheckSelectedBackground;
		public Color MenuItemCheckmarkHighlightBorder => this.ButtonSelectedBorder;
		public Color MenuItemHighlightBorder => this.MenuItemBorder;
		public Color MenuItemHighlightGradientDark => this.MenuItemSelectedGradientEnd;
		public Color MenuItemHighlightGradientLight => this.MenuItemSelectedGradientBegin;
	}

	/// <summary>Stand-in: Office 2003 colours.</summary>
	public class Office2003ColorTable : MicrosoftColorTable
	{
		public static Office2003ColorTable Colors { get; } = new Office2003ColorTable();
	}

	/// <summary>Stand-in: Office 2007 colours.</summary>
	public class Office2007ColorTable : MicrosoftColorTable
	{
		public static Office2007ColorTable Colors { get; } = new Office2007ColorTable();

		// The colour scheme never changes here, so this is never raised.
		public static event EventHandler ColorSchemeChanged { add { } remove { } }
	}

	/// <summary>Stand-in: Office 2010 colours.</summary>
	public class Office2010ColorTable : MicrosoftColorTable
	{
		public static Office2010ColorTable Colors { get; } = new Office2010ColorTable();
	}

	/// <summary>Stand-in: Office 2013 colours.</summary>
	public class Office2013ColorTable : MicrosoftColorTable
	{
		public static Office2013ColorTable Colors { get; } = new Office2013ColorTable();
	}

	/// <summary>Stand-in: scenic ribbon colours.</summary>
	public class ScenicRibbonColorTable : MicrosoftColorTable
	{
		public static ScenicRibbonColorTable Colors { get; } = new ScenicRibbonColorTable();
	}

	/// <summary>Stand-in: Visual Studio 2005 colours.</summary>
	public class VisualStudio2005ColorTable : MicrosoftColorTable
	{
		public static VisualStudio2005ColorTable Colors { get; } = new VisualStudio2005ColorTable();
	}

	/// <summary>Stand-in: Visual Studio 2008 colours.</summary>
	public class VisualStudio2008ColorTable : MicrosoftColorTable
	{
		public static VisualStudio2008ColorTable Colors { get; } = new VisualStudio2008ColorTable();
	}
}
