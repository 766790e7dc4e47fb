/*
 * Drives the formatted-text context menu with real right-clicks on a multiline text box on a shown
 * form. Each test builds a FormattedLinkEditor on the box, picks menu items through
 * ContextMenuItems and reads the shown items back as text. The helpers mark a hidden item as
 * (text) and a disabled one as [text], so one assertion can compare the whole menu in order. The
 * tests use the system clipboard and cursor, and the form is disposed after each test.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinSpellChecker;
using Xunit;

namespace Tests.Win.FormattedLinkLabel
{
	public class EditContextMenuManagerTests : IDisposable
	{
		private Form form = new Form();
		private TextBox box = new TextBox { Multiline = true, Size = new Size( 200, 100 ) };
		/// <summary>
		/// Each test sets this itself, because one test passes its own owner to the constructor and
		/// the others pass none.
		/// </summary>
		private FormattedLinkEditor editor;

		public EditContextMenuManagerTests()
		{
			this.form.Controls.Add( this.box );
			this.form.Show();
		}

		public void Dispose()
		{
			this.form.Dispose();
		}

		// A caller's owner with a spell checker that offers two suggestions.
		private class SpellCheckingOwner : EmbeddableEditorOwnerBase, IUltraSpellChecker
		{
			public string Chosen;

			public override IUltraSpellChecker GetSpellChecker( object ownerContext )
			{
				return this;
			}

			public MenuItemDefinition[] GetContextMenuItemsAt( object target, Point location )
			{
				// Each suggestion's handler records its own word, so the test can see which
				// suggestion ran.
				return new[] { "Hello", "Help" }.Select( word => new MenuItemDefinition( word, delegate { this.Chosen = word; } ) ).ToArray();
			}
		}

		// Right-clicks the text box and returns the shown items as text, with (hidden) and [disabled].
		private string[] RightClick()
		{
			// The cursor is moved over the box first, so a mouse position read while the menu pops
			// up lies inside the control.
			Cursor.Position = this.box.PointToScreen( new Point( 5, 5 ) );
			NativeMenu.ShowAndClose( this.box, new Point( 5, 5 ) );
			// Visibility is tested before Enabled, so an item that is both hidden and disabled
			// shows as (text), not [text].
			return this.box.ContextMenu.MenuItems.Cast<MenuItem>()
				.Select( item => !item.Visible ? "(" + item.Text + ")" : item.Enabled ? item.Text : "[" + item.Text + "]" ).ToArray();
		}

		// Right-clicks the text box and clicks the enabled, visible item with the text.
		private void Click( string text )
		{
			Assert.Contains( text, this.RightClick() );
			// Single throws if two items share the text, so the text must name exactly one item.
			this.box.ContextMenu.MenuItems.Cast<MenuItem>().Single( item => item.Text == text ).PerformClick();
		}

		[Fact]
		public void MenuItemsEditTheTextSelectionClipboardAndStyles()
		{
			this.editor = new FormattedLinkEditor( this.box );
			this.editor.ContextMenuItems = FormattedTextMenuItems.Cut | FormattedTextMenuItems.Copy | FormattedTextMenuItems.Paste
				| FormattedTextMenuItems.Undo | FormattedTextMenuItems.Redo | FormattedTextMenuItems.SelectAll
				| FormattedTextMenuItems.Bold | FormattedTextMenuItems.LineAlignment;
			this.box.Text = "Hello world";
			this.box.Select( 0, 5 );

			this.Click( "Copy" );
			Assert.Equal( "Hello", Clipboard.GetText() );
			// None of the five selected characters is bold, so the toggle turns bold on for all of
			// them.
			this.Click( "Bold" );
			Assert.Equal( "bold", this.editor.EditInfo.GetCurrentStyle()[ "font-weight" ] );
			// Cut puts Hello on the clipboard and leaves the caret at 0. Paste below inserts that
			// text again.
			this.Click( "Cut" );
			Assert.Equal( " world", this.box.Text );
			// This puts the caret after the last of the six characters of " world".
			this.box.Select( 6, 0 );
			this.Click( "Paste" );
			Assert.Equal( " worldHello", this.box.Text );
			// The first undo takes back the Paste.
			this.Click( "Undo" );
			Assert.Equal( " world", this.box.Text );
			// The second undo restores the state saved before Cut, when Hello was already bold.
			this.Click( "Undo" );
			Assert.Equal( "Hello world", this.box.Text );
			Assert.Equal( "bold", this.editor.EditInfo.GetCurrentStyle()[ "font-weight" ] );
			this.Click( "Redo" );
			Assert.Equal( " world", this.box.Text );
			this.Click( "Select All" );
			Assert.Equal( 6, this.box.SelectionLength );

			this.Click( "Line Alignment" );
			// The submenu's second entry is clicked directly, and it sets text-align to center.
			this.box.ContextMenu.MenuItems.Cast<MenuItem>().Single( item => item.Text == "Line Alignment" ).MenuItems[ 1 ].PerformClick();
			Assert.Equal( "center", this.editor.EditInfo.GetCurrentStyle()[ "text-align" ] );
		}

		[Fact]
		public void ItemsThatDoNotApplyAreDisabledOrHiddenAndSeparatorsAreTidied()
		{
			this.editor = new FormattedLinkEditor( this.box );
			// Casting -1 sets every flag bit. The bits of Default are then cleared, so each item
			// is asked for on its own.
			this.editor.ContextMenuItems = (FormattedTextMenuItems)( -1 ) & ~FormattedTextMenuItems.Default;
			this.box.Text = "Hello";
			// The caret is at the end, so nothing is selected. The text assignment above left a
			// step to undo, and the clipboard holds text to paste.
			this.box.Select( 5, 0 );
			Clipboard.SetText( "x" );

			// No selection: the clipboard and formatting items that need one are disabled or hidden,
			// and the dialog items are hidden, for their dialogs' assembly is absent.
			Assert.Equal( new[] { "[Cut]", "[Copy]", "Paste", "(Delete)", "-", "Select All", "-", "Undo", "[Redo]", "-",
				"(Bold)", "(Italics)", "(Underline)", "(Strikeout)", "(Subscript)", "(Superscript)", "(-)",
				"(Font...)", "(Insert Image...)", "(Image Settings...)", "(Insert Link...)", "(Link Settings...)", "(Create Link)",
				"Line Alignment", "(Paragraph...)" }, this.RightClick() );

			this.box.ReadOnly = true;
			this.box.Select( 0, 5 );
			// Read-only with everything selected: nothing but Copy applies, and the separator
			// that would trail the menu is hidden.
			Assert.Equal( new[] { "[Cut]", "Copy", "[Paste]", "(Delete)", "-", "(Select All)", "(-)", "[Undo]", "[Redo]", "(-)",
				"(Bold)", "(Italics)", "(Underline)", "(Strikeout)", "(Subscript)", "(Superscript)", "(-)",
				"(Font...)", "(Insert Image...)", "(Image Settings...)", "(Insert Link...)", "(Link Settings...)", "(Create Link)",
				"(Line Alignment)", "(Paragraph...)" }, this.RightClick() );
		}

		[Fact]
		public void SuggestionsOfTheCallersSpellCheckerComeFirstAndRun()
		{
			SpellCheckingOwner owner = new SpellCheckingOwner();
			// The owner's spell checker supplies the suggestions.
			this.editor = new FormattedLinkEditor( this.box, owner );
			this.editor.ContextMenuItems = FormattedTextMenuItems.Cut | FormattedTextMenuItems.SpellChecker;
			this.box.Text = "Helo";

			// The two suggestions come first, then a separator. Cut is disabled because nothing is
			// selected.
			Assert.Equal( new[] { "Hello", "Help", "-", "[Cut]" }, this.RightClick() );
			this.Click( "Help" );
			Assert.Equal( "Help", owner.Chosen );
			// The second right-click shows the same list, with no suggestion repeated.
			Assert.Equal( new[] { "Hello", "Help", "-", "[Cut]" }, this.RightClick() );
		}
	}
}
