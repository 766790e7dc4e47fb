// Stand-in for the spell checker's types: a caller hands in an IUltraSpellChecker, and its
// MenuItemDefinitions become menu items that run their click.
using System;
using System.Drawing;
using Infragistics.Win.IGControls;

namespace Infragistics.Win.UltraWinSpellChecker
{
	/// <summary>Stand-in: a spell checker that offers menu items for a point of its target.</summary>
	public interface IUltraSpellChecker
	{
		MenuItemDefinition[] GetContextMenuItemsAt( object target, Point location );
	}

	/// <summary>Stand-in: a menu item offered by a spell checker.</summary>
	public class MenuItemDefinition
	{
		private EventHandler click;

		public MenuItemDefinition( string text, EventHandler click )
		{
			this.Text = text;
			this.click = click;
		}

		public string Text { get; }

		public void OnClick()
		{
			if ( this.click != null )
				this.click( this, EventArgs.Empty );
		}

		// Adds an item for each definition, tagged with it; at the top, with a separator after them.
		public static void CreateMenuItems( ContextMenuItemCollection items, MenuItemDefinition[] definitions, EventHandler clickHandler, bool atTop )
		{
			int index = atTop ? 0 : items.Count;

			foreach ( MenuItemDefinition definition in definitions )
			{
				ContextMenuItem item = new ContextMenuItem( definition.Text, false );
				item.Tag = definition;
				item.Click += clickHandler;
				items.Insert( index++, item );
			}

			if ( atTop )
				items.Insert( index, ContextMenuManager.CreateSeparator() );
		}
	}
}
