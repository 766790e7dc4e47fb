using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Example
{
	// One form that uses the library the way a caller would.
	internal class ExampleForm : Form
	{
		public ExampleForm()
		{
			this.Text = "Controls example";
			this.ClientSize = new Size( 640, 420 );

			// Scaled system metrics of this form.
			ListBox metrics = new ListBox { Dock = DockStyle.Right, Width = 300 };
			metrics.Items.Add( "Caption height: " + ScaledSystemInformation.GetCaptionHeight( this ) );
			metrics.Items.Add( "Border 3D size: " + ScaledSystemInformation.GetBorder3DSize( this ) );
			metrics.Items.Add( "Scroll bar width: " + ScaledSystemInformation.GetVerticalScrollBarWidth( this ) );
			metrics.Items.Add( "Scroll button size: " + ScaledSystemInformation.GetScrollButtonSize( this ) );
			metrics.Items.Add( "Menu check size: " + ScaledSystemInformation.GetMenuCheckSize( this ) );
			this.Controls.Add( metrics );
		}

		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run( new ExampleForm() );
		}
	}
}
