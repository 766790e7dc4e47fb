// Stand-in for the formatted text's node tree, styles, parser and utilities. The edited text is
// one block; its selection is given as a text node, its paragraph style is the block's Style.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Stand-in: a node of the formatted text.</summary>
	public abstract class NodeBase
	{
		private List<NodeBase> children = new List<NodeBase>();
		private string text;

		protected NodeBase( string text )
		{
			this.text = text;
		}

		public NodeBase Parent { get; private set; }

		public StyleInfo Style { get; set; } = new StyleInfo();

		public NodeBlock BlockNode => (NodeBlock)this.GetAncestor( typeof( NodeBlock ) );

		// The node itself or its nearest parent of the type.
		public NodeBase GetAncestor( Type type )
		{
			NodeBase node = this;
			while ( node != null && !type.IsInstanceOfType( node ) )
				node = node.Parent;
			return node;
		}

		public string GetText( bool includeChildren )
		{
			string text = this.text ?? string.Empty;
			if ( includeChildren )
				foreach ( NodeBase child in this.children )
					text += child.GetText( true );
			return text;
		}

		public void AddChildNode( NodeBase node )
		{
			node.Parent = this;
			this.children.Add( node );
		}

		public void ClearChildNodes()
		{
			this.children.Clear();
		}

		// The nearest node that is, or holds, every one of the nodes.
		public static NodeBase GetCommonAncestor( IEnumerable<NodeBase> nodes )
		{
			NodeBase first = nodes.FirstOrDefault();
			for ( NodeBase candidate = first; candidate != null; candidate = candidate.Parent )
				if ( nodes.All( node => IsAncestorOrSelf( candidate, node ) ) )
					return candidate;
			return null;
		}

		private static bool IsAncestorOrSelf( NodeBase ancestor, NodeBase node )
		{
			for ( ; node != null; node = node.Parent )
				if ( node == ancestor )
					return true;
			return false;
		}
	}

	/// <summary>Stand-in: a paragraph.</summary>
	public class NodeBlock : NodeBase
	{
		public NodeBlock() : base( null )
		{
		}

		public DefaultableBoolean WrapText { get; set; }
	}

	/// <summary>Stand-in: a run of text.</summary>
	public class NodeText : NodeBase
	{
		public NodeText( string text ) : base( text )
		{
		}
	}

	/// <summary>Stand-in: a link.</summary>
	public class NodeAnchor : NodeBase
	{
		public NodeAnchor() : base( null )
		{
		}

		public string HRef { get; set; }
		public string Title { get; set; }
	}

	/// <summary>Stand-in: an image.</summary>
	public class NodeImage : NodeBase
	{
		public NodeImage() : base( null )
		{
		}

		public string ImageURI { get; set; }
		public Image Image { get; set; }
		public bool ImageEmbedded { get; set; }
		public string Title { get; set; }
	}

	/// <summary>Stand-in: a horizontal rule, which reads as a line break.</summary>
	public class NodeHR : NodeBase
	{
		public NodeHR() : base( Environment.NewLine )
		{
		}
	}

	/// <summary>Stand-in: style attributes, written "name:value;name:value".</summary>
	public class StyleInfo
	{
		private SortedDictionary<string, string> attributes = new SortedDictionary<string, string>();

		// The value of an attribute, or null; setting null removes it.
		public string this[ string name ]
		{
			get { string value; return this.attributes.TryGetValue( name, out value ) ? value : null; }
			set { if ( value == null ) this.attributes.Remove( name ); else this.attributes[ name ] = value; }
		}

		public static StyleInfo Parse( string s )
		{
			StyleInfo style = new StyleInfo();
			foreach ( string part in ( s ?? string.Empty ).Split( ';' ) )
			{
				int colon = part.IndexOf( ':' );
				if ( colon > 0 )
					style[ part.Substring( 0, colon ).Trim() ] = part.Substring( colon + 1 ).Trim();
			}
			return style;
		}

		public StyleInfo Clone()
		{
			return Parse( this.ToString() );
		}

		// Sets every attribute of the other style on this one.
		internal void Apply( StyleInfo other )
		{
			foreach ( KeyValuePair<string, string> pair in other.attributes )
				this[ pair.Key ] = pair.Value;
		}

		// An attribute's value as a set of space-separated tokens, e.g. "underline line-through".
		internal bool HasToken( string name, string token )
		{
			return ( this[ name ] ?? string.Empty ).Split( ' ' ).Contains( token );
		}

		// Turns the token on or off; an exclusive attribute holds one token at most.
		internal void SetToken( string name, string token, bool on, bool exclusive )
		{
			List<string> tokens = exclusive ? new List<string>() : ( this[ name ] ?? string.Empty ).Split( new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries ).Where( t => t != token ).ToList();
			if ( on )
				tokens.Add( token );
			this[ name ] = tokens.Count > 0 ? string.Join( " ", tokens ) : null;
		}

		public override string ToString()
		{
			return string.Join( ";", this.attributes.Select( pair => pair.Key + ":" + pair.Value ) );
		}
	}

	/// <summary>Stand-in: conversions of the formatted text's parser.</summary>
	public static class Parser
	{
		public static string ToString( object o )
		{
			return Convert.ToString( o );
		}
	}

	/// <summary>Stand-in: helpers of the formatted text.</summary>
	public static class FormattedTextUtils
	{
		// Means that no point was recorded.
		public static Point NullPoint => new Point( int.MinValue, int.MinValue );

		// The spell checker checks the control the editor edits in.
		public static object GetSpellCheckerTarget( FormattedTextEditInfo editInfo )
		{
			return editInfo.OwnerContext;
		}

		public static bool IsObjectOfType( Type type, Type baseType )
		{
			return baseType.IsAssignableFrom( type );
		}

		public static IEnumerable<T> FilterOut<T>( IEnumerable<T> items, FormattedTextEditInfo.FilterFormattingNodes filter ) where T : NodeBase
		{
			return items.Where( item => !filter.Matches( item ) ).ToList();
		}

		// The item when there is exactly one, else null.
		public static object GetFirstAndOnlyFirstItem( IEnumerable items )
		{
			object[] all = items.Cast<object>().Take( 2 ).ToArray();
			return all.Length == 1 ? all[ 0 ] : null;
		}

		// Parses one element: <a href title>, <img src title>, <hr/>, or else its text.
		public static NodeBase ParseToNode( string text )
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml( text );
			XmlElement element = document.DocumentElement;
			NodeBase node;

			switch ( element.Name )
			{
				case "a":
					node = new NodeAnchor { HRef = element.GetAttribute( "href" ), Title = element.GetAttribute( "title" ) };
					node.AddChildNode( new NodeText( element.InnerText ) );
					return node;
				case "img":
					return new NodeImage { ImageURI = element.GetAttribute( "src" ), Title = element.GetAttribute( "title" ) };
				case "hr":
					return new NodeHR();
				default:
					return new NodeText( element.InnerText );
			}
		}
	}
}
