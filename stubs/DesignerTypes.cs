// Stand-in for the designer-host types that the dock manager names only in attributes (its property
// tab, its property page, a flags-enum editor and the pane converter). They carry no logic.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.UltraWinDock.Design
{
	/// <summary>Stand-in: the property grid tab that lists a component's properties for control panes.</summary>
	public class ControlPanePropertyTab : PropertyTab
	{
		// A blank placeholder image.
		public override Bitmap Bitmap
		{
			get { return new Bitmap( 16, 16 ); }
		}

		public override string TabName
		{
			get { return "Control Panes"; }
		}

		public override PropertyDescriptorCollection GetProperties( object component, Attribute[] attributes )
		{
			return TypeDescriptor.GetProperties( component, attributes );
		}
	}

	/// <summary>Stand-in: the property page of the dock manager's panes.</summary>
	public class DockablePanesPropertyPage : UserControl
	{
	}
}

namespace Infragistics.Win.Design
{
	/// <summary>Stand-in: the editor of a flags enumeration that has a Default value.</summary>
	public class DefaultableFlagsEnumerationUITypeEditor : UITypeEditor
	{
	}
}

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Stand-in: the type converter of dock panes (expandable in a property grid).</summary>
	public class PaneBaseConverter : ExpandableObjectConverter
	{
	}
}
