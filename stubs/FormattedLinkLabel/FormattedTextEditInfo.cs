// Stand-in for the formatted text's editing state: the text of the control with a style per
// character, the paragraph style, the selection, the clipboard and an undo and redo history.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Stand-in: edits the text of a control.</summary>
	public class FormattedTextEditInfo
	{
		// The attribute and token that each toggle action turns on or off.
		private static readonly Dictionary<FormattedLinkEditorAction, string[]> Toggles = new Dictionary<FormattedLinkEditorAction, string[]>
		{
			{ FormattedLinkEditorAction.ToggleBold, new[] { "font-weight", "bold" } },
			{ FormattedLinkEditorAction.ToggleItalics, new[] { "font-style", "italic" } },
			{ FormattedLinkEditorAction.ToggleUnderline, new[] { "text-decoration", "underline" } },
			{ FormattedLinkEditorAction.ToggleStrikeout, new[] { "text-decoration", "line-through" } },
			{ FormattedLinkEditorAction.ToggleSubscript, new[] { "vertical-align", "sub" } },
			{ FormattedLinkEditorAction.ToggleSuperscript, new[] { "vertical-align", "super" } },
		};

		private FormattedLinkEditor editor;
		private TextBoxBase control;
		private FormattedTextUIElement element;
		private NodeBlock block = new NodeBlock();
		private string text = string.Empty;
		private List<StyleInfo> styles = new List<StyleInfo>();
		private Stack<State> undo = new Stack<State>();
		private Stack<State> redo = new Stack<State>();
		private State pending;
		private bool changed;
		private bool updating;

		internal FormattedTextEditInfo( FormattedLinkEditor editor, TextBoxBase control )
		{
			this.editor = editor;
			this.control = control;
			this.element = new FormattedTextUIElement( new UIStateInfo( control ) );
			control.TextChanged += this.OnTextChanged;
			this.OnTextChanged( null, EventArgs.Empty );
			this.undo.Clear();
		}

		/// <summary>Stand-in: the kinds of content a selection can hold.</summary>
		public enum ContentType
		{
			Text,
		}

		/// <summary>Stand-in: matches the nodes that carry only formatting. This text keeps its
		/// formatting on the characters, so it has no such nodes.</summary>
		public class FilterFormattingNodes
		{
			internal bool Matches( NodeBase node )
			{
				return false;
			}
		}

		public bool ReadOnly => this.control.ReadOnly;

		public bool HasSelection => this.control.SelectionLength > 0;

		public bool HasSpellCheckerTarget => this.control != null;

		public EmbeddableEditorOwnerBase Owner => this.editor.Owner;

		public object OwnerContext => this.control;

		public FormattedTextUIElement FormattedTextElem => this.element;

		private int SelectionStart => this.control.SelectionStart;

		private int SelectionEnd => this.control.SelectionStart + this.control.SelectionLength;

		private string SelectedText => this.text.Substring( this.SelectionStart, this.control.SelectionLength );

		#region Actions

		public bool CanPerformAction( FormattedLinkEditorAction action, bool a, bool b, bool c )
		{
			switch ( action )
			{
				case FormattedLinkEditorAction.Copy:
					return this.HasSelection;
				case FormattedLinkEditorAction.Paste:
					return !this.ReadOnly && Clipboard.ContainsText();
				case FormattedLinkEditorAction.SelectAll:
					return this.control.SelectionLength < this.text.Length;
				case FormattedLinkEditorAction.Undo:
					return !this.ReadOnly && this.undo.Count > 0;
				case FormattedLinkEditorAction.Redo:
					return !this.ReadOnly && this.redo.Count > 0;
				default:
					// Cut, Delete and the toggles change the selected text.
					return !this.ReadOnly && this.HasSelection;
			}
		}

		public bool PerformAction( FormattedLinkEditorAction action )
		{
			if ( !this.CanPerformAction( action, false, false, true ) )
				return false;

			switch ( action )
			{
				case FormattedLinkEditorAction.Cut:
					Clipboard.SetText( this.SelectedText );
					this.Replace( string.Empty );
					break;
				case FormattedLinkEditorAction.Copy:
					Clipboard.SetText( this.SelectedText );
					break;
				case FormattedLinkEditorAction.Paste:
					this.Replace( Clipboard.GetText() );
					break;
				case FormattedLinkEditorAction.Delete:
					this.Replace( string.Empty );
					break;
				case FormattedLinkEditorAction.SelectAll:
					this.control.SelectAll();
					break;
				case FormattedLinkEditorAction.Undo:
					this.redo.Push( this.Capture() );
					this.Restore( this.undo.Pop() );
					break;
				case FormattedLinkEditorAction.Redo:
					this.undo.Push( this.Capture() );
					this.Restore( this.redo.Pop() );
					break;
				default:
					string[] toggle = Toggles[ action ];
					bool on = !Enumerable.Range( this.SelectionStart, this.control.SelectionLength ).All( i => this.styles[ i ].HasToken( toggle[ 0 ], toggle[ 1 ] ) );
					for ( int i = this.SelectionStart; i < this.SelectionEnd; i++ )
						this.styles[ i ].SetToken( toggle[ 0 ], toggle[ 1 ], on, toggle[ 0 ] != "text-decoration" );
					this.changed = true;
					break;
			}

			return true;
		}

		// One action is one undo step: the state before it is kept when it changed something.
		public void BeginAtomicOperation( bool begin )
		{
			if ( begin )
			{
				this.pending = this.Capture();
				this.changed = false;
			}
		}

		public void EndAtomicOperation( bool commit )
		{
			if ( commit && this.changed && this.pending != null )
			{
				this.undo.Push( this.pending );
				this.redo.Clear();
			}

			this.pending = null;
		}

		#endregion //Actions

		#region Styles

		// The style at the start of the selection, with the paragraph style.
		public StyleInfo GetCurrentStyle()
		{
			StyleInfo style = this.block.Style.Clone();
			int index = Math.Min( this.SelectionStart, this.styles.Count - 1 );
			if ( index >= 0 )
				style.Apply( this.styles[ index ] );
			return style;
		}

		// Sets the attributes on the paragraph, or on the selected characters.
		public void ApplyStyle( string style, bool paragraph )
		{
			StyleInfo attributes = StyleInfo.Parse( style );

			if ( paragraph )
				this.block.Style.Apply( attributes );
			else
				for ( int i = this.SelectionStart; i < this.SelectionEnd; i++ )
					this.styles[ i ].Apply( attributes );

			this.changed = true;
			this.DirtyElem( false );
		}

		public void ClearStyleAttributes( string[] attributes )
		{
			for ( int i = this.SelectionStart; i < this.SelectionEnd; i++ )
				foreach ( string name in attributes )
					this.styles[ i ][ name ] = null;

			this.changed = true;
		}

		#endregion //Styles

		#region Nodes

		public bool DoesSelectionHaveContentOfType( ContentType type )
		{
			return this.HasSelection;
		}

		public NodeBase GetNodeFromPoint( Point point, Type nodeType )
		{
			return nodeType.IsInstanceOfType( this.block ) && this.control.ClientRectangle.Contains( point ) ? this.block : null;
		}

		// The selected text, as one text node of the paragraph.
		public IEnumerable<NodeBase> GetSelectedNodes( bool includeAncestors )
		{
			if ( !this.HasSelection )
				return new NodeBase[ 0 ];

			this.block.ClearChildNodes();
			NodeText node = new NodeText( this.SelectedText );
			this.block.AddChildNode( node );
			return new NodeBase[] { node };
		}

		public void InsertValue( NodeBase node, bool select )
		{
			int start = this.SelectionStart;
			string value = node.GetText( true );
			this.Replace( value );

			if ( select )
				this.control.Select( start, value.Length );
		}

		public void InsertValue( string value )
		{
			this.InsertValue( FormattedTextUtils.ParseToNode( value ), false );
		}

		public bool CanMakeSelectionIntoLink()
		{
			return !this.ReadOnly && this.HasSelection;
		}

		// A link is the href attribute on the selected characters.
		public bool MakeSelectionIntoLink( string anchorTag )
		{
			NodeAnchor anchor = FormattedTextUtils.ParseToNode( anchorTag ) as NodeAnchor;
			if ( anchor == null || !this.CanMakeSelectionIntoLink() )
				return false;

			for ( int i = this.SelectionStart; i < this.SelectionEnd; i++ )
				this.styles[ i ][ "href" ] = anchor.HRef;

			this.changed = true;
			return true;
		}

		public void ScrollNodeIntoView( NodeBase node, bool b )
		{
			this.control.ScrollToCaret();
		}

		public void DirtyElem( bool a )
		{
			this.control.Invalidate();
		}

		public void DirtyElem( bool a, bool b )
		{
			this.control.Invalidate();
		}

		#endregion //Nodes

		#region Text

		// Replaces the selection with the value, whose characters take the style before it.
		private void Replace( string value )
		{
			int start = this.SelectionStart;
			StyleInfo style = start > 0 ? this.styles[ start - 1 ] : new StyleInfo();

			this.styles.RemoveRange( start, this.control.SelectionLength );
			this.styles.InsertRange( start, value.Select( c => style.Clone() ) );
			this.SetText( this.text.Substring( 0, start ) + value + this.text.Substring( this.SelectionEnd ), start + value.Length, 0 );
			this.changed = true;
		}

		private void SetText( string text, int selectionStart, int selectionLength )
		{
			this.updating = true;
			try
			{
				this.text = text;
				this.control.Text = text;
				this.control.Select( selectionStart, selectionLength );
			}
			finally
			{
				this.updating = false;
			}
		}

		// Text typed into the control: the changed range gets the style before it, as one undo step.
		private void OnTextChanged( object sender, EventArgs e )
		{
			string newText = this.control.Text;
			if ( this.updating || newText == this.text )
				return;

			int prefix = 0;
			while ( prefix < Math.Min( this.text.Length, newText.Length ) && this.text[ prefix ] == newText[ prefix ] )
				prefix++;
			int suffix = 0;
			while ( suffix < Math.Min( this.text.Length, newText.Length ) - prefix && this.text[ this.text.Length - 1 - suffix ] == newText[ newText.Length - 1 - suffix ] )
				suffix++;

			this.undo.Push( new State( this.text, prefix, 0, this.styles, this.block.Style ) );
			this.redo.Clear();

			StyleInfo style = prefix > 0 ? this.styles[ prefix - 1 ] : new StyleInfo();
			this.styles.RemoveRange( prefix, this.text.Length - prefix - suffix );
			this.styles.InsertRange( prefix, Enumerable.Range( 0, newText.Length - prefix - suffix ).Select( i => style.Clone() ) );
			this.text = newText;
		}

		private State Capture()
		{
			return new State( this.text, this.SelectionStart, this.control.SelectionLength, this.styles, this.block.Style );
		}

		private void Restore( State state )
		{
			this.styles = state.Styles.Select( s => s.Clone() ).ToList();
			this.block.Style = state.BlockStyle.Clone();
			this.SetText( state.Text, state.SelectionStart, state.SelectionLength );
		}

		private class State
		{
			public State( string text, int selectionStart, int selectionLength, List<StyleInfo> styles, StyleInfo blockStyle )
			{
				this.Text = text;
				this.SelectionStart = selectionStart;
				this.SelectionLength = selectionLength;
				this.Styles = styles.Select( s => s.Clone() ).ToList();
				this.BlockStyle = blockStyle.Clone();
			}

			public string Text;
			public int SelectionStart;
			public int SelectionLength;
			public List<StyleInfo> Styles;
			public StyleInfo BlockStyle;
		}

		#endregion //Text
	}

	/// <summary>Stand-in: the element that shows the formatted text.</summary>
	public class FormattedTextUIElement
	{
		internal FormattedTextUIElement( UIStateInfo uiStateInfo )
		{
			this.UIStateInfo = uiStateInfo;
		}

		public UIStateInfo UIStateInfo { get; }
	}

	/// <summary>Stand-in: the mouse state of the element.</summary>
	public class UIStateInfo
	{
		private Control control;

		internal UIStateInfo( Control control )
		{
			this.control = control;
		}

		// The mouse position in the control, or NullPoint when the mouse is outside it.
		public Point GetCurrMousePos()
		{
			Point point = this.control.PointToClient( Control.MousePosition );
			return this.control.ClientRectangle.Contains( point ) ? point : FormattedTextUtils.NullPoint;
		}
	}
}
