// Stand-in for the formatted text editing engine: the editor, its owner and its enums. The editor
// edits the plain text of a TextBoxBase that the caller gives it, with per-character style
// attributes, a selection, the clipboard and an undo history (FormattedTextEditInfo), and carries
// the edit context menu.
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSpellChecker;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Stand-in: the items the edit context menu offers, as bit flags.</summary>
	[Flags]
	public enum FormattedTextMenuItems
	{
		None = 0,
		Cut = 1 << 0,
		Copy = 1 << 1,
		Paste = 1 << 2,
		Delete = 1 << 3,
		SelectAll = 1 << 4,
		Undo = 1 << 5,
		Redo = 1 << 6,
		Bold = 1 << 7,
		Italics = 1 << 8,
		Underline = 1 << 9,
		Strikeout = 1 << 10,
		Subscript = 1 << 11,
		Superscript = 1 << 12,
		Font = 1 << 13,
		Image = 1 << 14,
		Link = 1 << 15,
		LineAlignment = 1 << 16,
		Paragraph = 1 << 17,
		SpellChecker = 1 << 18,
		// Stands for the basic clipboard, undo and select-all set (see EditContextMenuManager).
		Default = 1 << 30,
	}

	/// <summary>Stand-in: the actions of the editor.</summary>
	public enum FormattedLinkEditorAction
	{
		Cut,
		Copy,
		Paste,
		Delete,
		SelectAll,
		Undo,
		Redo,
		ToggleBold,
		ToggleItalics,
		ToggleUnderline,
		ToggleStrikeout,
		ToggleSubscript,
		ToggleSuperscript,
	}

	/// <summary>Stand-in: edits the text of a control, with its edit context menu on that control.</summary>
	public class FormattedLinkEditor
	{
		private TextBoxBase control;
		private EmbeddableEditorOwnerBase owner;
		private FormattedTextEditInfo editInfo;
		private FormattedTextMenuItems contextMenuItems = FormattedTextMenuItems.Default;
		private EditContextMenuManager contextMenu;

		public FormattedLinkEditor( TextBoxBase control ) : this( control, null )
		{
		}

		// The owner gives the menu's display style and the spell checker; without one there is none.
		public FormattedLinkEditor( TextBoxBase control, EmbeddableEditorOwnerBase owner )
		{
			this.control = control;
			this.owner = owner ?? new DefaultOwner();
			this.editInfo = new FormattedTextEditInfo( this, control );
			this.CreateContextMenu();
		}

		public EmbeddableEditorOwnerBase Owner => this.owner;

		public FormattedTextEditInfo EditInfo => this.editInfo;

		// The menu builds its items once, so a change builds a new menu.
		public FormattedTextMenuItems ContextMenuItems
		{
			get { return this.contextMenuItems; }
			set { this.contextMenuItems = value; this.CreateContextMenu(); }
		}

		private void CreateContextMenu()
		{
			if ( this.contextMenu != null )
				this.contextMenu.Dispose();

			this.contextMenu = new EditContextMenuManager( this );
			this.contextMenu.ApplyToControl( this.control );
		}

		private class DefaultOwner : EmbeddableEditorOwnerBase
		{
		}
	}
}

namespace Infragistics.Win
{
	using Infragistics.Win.UltraWinSpellChecker;

	/// <summary>Stand-in: the owner of an embeddable editor.</summary>
	public abstract class EmbeddableEditorOwnerBase
	{
		public virtual IUltraSpellChecker GetSpellChecker( object ownerContext )
		{
			return null;
		}

		public virtual EmbeddableElementDisplayStyle GetDisplayStyle( object ownerContext )
		{
			return EmbeddableElementDisplayStyle.Default;
		}
	}

	/// <summary>Stand-in: a dialog of the support-dialogs assembly, which is absent here.</summary>
	public interface ISupportDialog : IDisposable
	{
		void Initialize( Hashtable settings, object context );
		DialogResult ShowDialog( IWin32Window owner );
		Hashtable Result { get; }
	}
}
