using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinScrollBar;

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

			// A label with a drawn context menu; each item's effect shows on the label.
			Label target = new Label { Text = "Right-click here", Location = new Point( 10, 10 ), Size = new Size( 300, 40 ), BorderStyle = BorderStyle.FixedSingle };
			ContextMenuManager menu = new ContextMenuManager { Style = MenuStyle.Office2007, ShowShortcuts = true };
			ContextMenuItem bold = menu.MenuItems.Add( "Bold", delegate( object sender, EventArgs e )
			{
				ContextMenuItem item = (ContextMenuItem)sender;
				item.Checked = !item.Checked;
				target.Font = new Font( target.Font, item.Checked ? FontStyle.Bold : FontStyle.Regular );
			} );
			bold.PerformClick();
			bold.Shortcut = Shortcut.CtrlB;
			menu.MenuItems.Add( "Unavailable", null ).Enabled = false;
			menu.MenuItems.AddSeparator();
			ContextMenuItem colour = menu.MenuItems.Add( "Colour", null );
			colour.MenuItems.Add( "Red", delegate { target.ForeColor = Color.Red; } );
			colour.MenuItems.Add( "Blue", delegate { target.ForeColor = Color.Blue; } );
			menu.ApplyToControl( target );
			this.Controls.Add( target );

			// A scroll bar whose right-click menu scrolls it; the label below shows its value.
			UltraScrollBar scrollBar = new UltraScrollBar { Location = new Point( 10, 60 ), Size = new Size( 17, 200 ), Maximum = 109 };
			Label value = new Label { Location = new Point( 40, 60 ), AutoSize = true, Text = "Value: 0" };
			scrollBar.ValueChanged += delegate { value.Text = "Value: " + scrollBar.Value; };
			this.Controls.Add( scrollBar );
			this.Controls.Add( value );

			// A text area edited through a FormattedLinkEditor; its right-click menu edits the text.
			TextBox text = new TextBox { Multiline = true, Location = new Point( 40, 100 ), Size = new Size( 270, 150 ), Text = "Select some text and right-click it." };
			this.Controls.Add( text );
			new FormattedLinkEditor( text ).ContextMenuItems = FormattedTextMenuItems.Cut | FormattedTextMenuItems.Copy | FormattedTextMenuItems.Paste
				| FormattedTextMenuItems.Delete | FormattedTextMenuItems.SelectAll | FormattedTextMenuItems.Undo | FormattedTextMenuItems.Redo;

			// The dock manager's licence check refuses: this library has no licence key.
			Label licence = new Label { Location = new Point( 10, 270 ), Size = new Size( 300, 60 ) };
			try
			{
				new UltraDockManager();
			}
			catch ( System.ComponentModel.LicenseException e )
			{
				licence.Text = "UltraDockManager: " + e.Message;
			}
			this.Controls.Add( licence );
		}

		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run( new ExampleForm() );
		}
	}
}
