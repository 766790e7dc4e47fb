using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Base of the dock windows: a control whose elements show panes.
	/// </summary>
	public abstract class DockControlBase : Control
	{
		#region Private Members

		private UltraDockManager manager;
		private RootElement mainElement;
		private PaneUIElement paneElement;

		#endregion //Private Members

		#region Constructor

		internal DockControlBase( UltraDockManager manager )
		{
			this.manager = manager;
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true );
			this.mainElement = new RootElement( this );
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The manager whose panes the window shows.
		/// </summary>
		public UltraDockManager Manager
		{
			get { return this.manager; }
		}

		/// <summary>
		/// The root of the window's elements.
		/// </summary>
		public UIElement MainUIElement
		{
			get { return this.mainElement; }
		}

		/// <summary>
		/// The pane, dock area or side the window shows.
		/// </summary>
		internal abstract object PaneObject { get; }

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Returns the size for touch input; touch metrics are not in use, so the size is kept.
		/// </summary>
		internal Size AdjustForTouchMode( Size size )
		{
			return size;
		}

		/// <summary>
		/// Places the elements of the window in the root element.
		/// </summary>
		protected abstract void PositionElements( UIElement root );

		/// <summary>
		/// Places the element of the pane so that it fills the root element.
		/// </summary>
		protected void PositionPaneElement( UIElement root, DockablePaneBase pane )
		{
			if ( this.paneElement == null )
				this.paneElement = new PaneUIElement( root );

			this.paneElement.Initialize( pane );
			this.paneElement.Rect = root.Rect;
			root.ChildElements.Clear();
			root.ChildElements.Add( this.paneElement );
		}

		/// <summary>
		/// Lays the window out again after the panes changed.
		/// </summary>
		internal virtual void SyncLayout()
		{
			this.mainElement.DirtyChildElements( true );
		}

		/// <summary>
		/// Returns the element that shows the pane in this window, or null.
		/// </summary>
		internal PaneUIElement FindPaneElement( DockablePaneBase pane )
		{
			return FindPaneElement( this.mainElement, pane );
		}

		private static PaneUIElement FindPaneElement( UIElement element, DockablePaneBase pane )
		{
			foreach ( UIElement child in element.ChildElements )
			{
				PaneUIElement paneElement = child as PaneUIElement;

				if ( paneElement != null && paneElement.Pane == pane )
					return paneElement;

				paneElement = FindPaneElement( child, pane );

				if ( paneElement != null )
					return paneElement;
			}

			return null;
		}

		/// <summary>
		/// Takes the window off its parent and disposes of it; the windows of the panes placed in it
		/// are taken out first, so that they and the caller's controls stay alive.
		/// </summary>
		internal virtual void Release()
		{
			this.mainElement.Unhook();

			foreach ( Control child in new ArrayList( this.Controls ) )
			{
				if ( child is DockableWindow )
				{
					child.Visible = false;
					this.Controls.Remove( child );
				}
			}

			if ( this.Parent != null )
				this.Parent.Controls.Remove( this );

			this.Dispose();
		}

		/// <summary>
		/// Hands a mnemonic on to the manager, which activates the pane whose caption or tab text has it.
		/// </summary>
		protected override bool ProcessMnemonic( char charCode )
		{
			return this.manager.ProcessMnemonic( charCode, this ) || base.ProcessMnemonic( charCode );
		}

		#endregion //Methods

		#region RootElement

		private class RootElement : ControlUIElementBase
		{
			private DockControlBase owner;

			internal RootElement( DockControlBase owner ) : base( owner, owner.Manager )
			{
				this.owner = owner;
			}

			protected override void PositionChildElements()
			{
				this.owner.PositionElements( this );
			}
		}

		#endregion //RootElement
	}
}
