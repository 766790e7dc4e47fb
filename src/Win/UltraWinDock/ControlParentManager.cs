/*
 * Calls the given handler, with the watched control as sender, whenever that control or any of its
 * ancestors gets a new parent. It does this by hooking ParentChanged on every control up the
 * Parent chain. Every change unhooks the old chain before hooking the new one, so no control is
 * hooked twice, and Dispose unhooks them all.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Tells when a control, or any control that holds it, gets a new parent.
	/// </summary>
	internal class ControlParentManager : IDisposable
	{
		private Control control;
		private EventHandler parentChanged;
		private List<Control> hooked = new List<Control>();

		internal ControlParentManager( Control control, EventHandler parentChanged )
		{
			this.control = control;
			this.parentChanged = parentChanged;
			this.Hook();
		}

		private void Hook()
		{
			for ( Control c = this.control; c != null; c = c.Parent )
			{
				c.ParentChanged += this.OnParentChanged;
				this.hooked.Add( c );
			}
		}

		private void OnParentChanged( object sender, EventArgs e )
		{
			this.Unhook();
			this.Hook();
			// The chain is rebuilt before the callback, so a reparenting done inside the callback
			// is caught too.
			this.parentChanged( this.control, e );
		}

		private void Unhook()
		{
			foreach ( Control c in this.hooked )
				c.ParentChanged -= this.OnParentChanged;

			this.hooked.Clear();
		}

		public void Dispose()
		{
			this.Unhook();
		}
	}
}
