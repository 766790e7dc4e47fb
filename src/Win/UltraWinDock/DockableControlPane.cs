using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// A pane that shows a control. The control's name is saved with the layout, so that a load
	/// binds the pane back to the host's control of that name.
	/// </summary>
	[Serializable]
	public class DockableControlPane : DockablePaneBase
	{
		#region Private Members

		[NonSerialized]
		private Control control;
		private string controlName;
		private bool isMdiChild;
		private bool isUnpinned;

		#endregion //Private Members

		#region Constructors

		/// <summary>
		/// Creates a pane without a control.
		/// </summary>
		public DockableControlPane() : this( null, null )
		{
		}

		/// <summary>
		/// Creates a pane that shows the control.
		/// </summary>
		public DockableControlPane( Control control ) : this( null, control )
		{
		}

		/// <summary>
		/// Creates a pane with a key that shows the control.
		/// </summary>
		public DockableControlPane( string key, Control control ) : base( key, control == null ? string.Empty : control.Text )
		{
			this.Control = control;
		}

		/// <summary>
		/// Restores a pane from serialized data; its control is bound by name when the layout loads.
		/// </summary>
		protected DockableControlPane( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "ControlName":
						this.controlName = (string)Utils.DeserializeProperty( entry, typeof( string ), null );
						break;
					case "IsMdiChild":
						this.isMdiChild = (bool)Utils.DeserializeProperty( entry, typeof( bool ), false );
						break;
					case "Unpinned":
						this.isUnpinned = (bool)Utils.DeserializeProperty( entry, typeof( bool ), false );
						break;
				}
			}
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// The control the pane shows.
		/// </summary>
		[DefaultValue( null )]
		public Control Control
		{
			get { return this.control; }
			set
			{
				if ( this.control == value )
					return;

				this.control = value;

				if ( value != null )
					this.controlName = value.Name;

				if ( this.Manager != null )
					this.Manager.OnLayoutChanged();
			}
		}

		/// <summary>
		/// The name of the control, saved with the layout.
		/// </summary>
		internal string ControlName
		{
			get { return this.control != null ? this.control.Name : this.controlName; }
		}

		/// <summary>
		/// Whether the pane is shown as an MDI child form of the host form.
		/// </summary>
		[DefaultValue( false )]
		public bool IsMdiChild
		{
			get { return this.isMdiChild; }
			set
			{
				if ( this.isMdiChild == value )
					return;

				this.isMdiChild = value;

				if ( this.Manager != null )
					this.Manager.OnLayoutChanged();
			}
		}

		/// <summary>
		/// True if the pane is the manager's active pane.
		/// </summary>
		public override bool IsActive
		{
			get { return this.Manager != null && this.Manager.ActivePaneInternal == this; }
		}

		/// <summary>
		/// True if the pane is open and shown in a dock area, an unpinned tab area or an MDI child form.
		/// </summary>
		public override bool IsVisible
		{
			get
			{
				if ( this.Closed || this.IsAncestorClosed || this.Manager == null )
					return false;

				return this.DockAreaPane != null || this.IsMdiChild;
			}
		}

		/// <summary>
		/// True if the pane is unpinned to the unpinned tab area of its side.
		/// </summary>
		protected internal override bool IsUnpinned
		{
			get { return this.isUnpinned; }
		}

		/// <summary>
		/// The dock window that shows the pane.
		/// </summary>
		protected internal override DockControlBase ContainingControl
		{
			get { return this.Manager == null ? null : this.Manager.GetContainingControl( this ); }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Shows the pane, selects it in its group and gives its control the focus.
		/// </summary>
		public override bool Activate()
		{
			UltraDockManager manager = this.Manager;

			if ( manager == null )
				return false;

			if ( this.Closed )
				this.Show();

			if ( this.IsUnpinned )
				this.Flyout( true, false );
			else if ( this.Parent != null && ( this.PaneStyle == ChildPaneStyle.TabGroup || this.PaneStyle == ChildPaneStyle.SlidingGroup ) )
				this.IsSelectedTab = true;

			if ( this.control != null && this.control.CanFocus )
				this.control.Focus();

			manager.SetActivePane( this );
			return true;
		}

		/// <summary>
		/// Tells the manager that the pane came into or went out of view.
		/// </summary>
		internal override void OnIsInViewChanged()
		{
			if ( this.Manager != null )
				this.Manager.OnPaneIsInViewChanged( this );
		}

		/// <summary>
		/// Creates a pane without a control.
		/// </summary>
		protected internal override DockablePaneBase CreateNewPane()
		{
			return new DockableControlPane();
		}

		/// <summary>
		/// Hides the control and the window that holds it, unless the window is flown out: the
		/// flyout shows and hides its own pane. A control held by the pane's MDI child form stays.
		/// </summary>
		protected internal override void HideControls()
		{
			DockableWindow window = this.Manager == null ? null : this.Manager.GetDockableWindow( this );
			if ( window != null && window.Parent is AutoHideControl )
				return;

			if ( this.control != null && !( this.control.Parent is MdiChildFormBase ) )
				this.control.Visible = false;

			if ( window != null )
				window.Visible = false;
		}

		/// <summary>
		/// A control pane has no children.
		/// </summary>
		protected internal override bool CanParent( DockablePaneBase pane )
		{
			return false;
		}

		/// <summary>
		/// Unpins the pane to the unpinned tab area of its side.
		/// </summary>
		public override void Unpin()
		{
			base.Unpin();

			if ( this.isUnpinned || this.Manager == null )
				return;

			this.isUnpinned = true;
			this.Parent.OnPanesChanged();
		}

		/// <summary>
		/// Pins the unpinned pane back into its dock area.
		/// </summary>
		public override void Pin()
		{
			base.Pin();

			if ( !this.isUnpinned || this.Manager == null )
				return;

			this.isUnpinned = false;
			this.Parent.OnPanesChanged();
		}

		/// <summary>
		/// Shows the unpinned pane beside its unpinned tab area.
		/// </summary>
		public void Flyout( bool activate, bool animate )
		{
			if ( this.isUnpinned && this.Manager != null )
				this.Manager.ShowFlyout( this, activate );
		}

		/// <summary>
		/// Writes the pane and the name of its control.
		/// </summary>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			base.GetObjectData( info, context );

			if ( !string.IsNullOrEmpty( this.ControlName ) )
				Utils.SerializeProperty( info, "ControlName", this.ControlName );

			if ( this.isMdiChild )
				Utils.SerializeProperty( info, "IsMdiChild", true );

			if ( this.isUnpinned )
				Utils.SerializeProperty( info, "Unpinned", true );
		}

		#endregion //Methods
	}
}
