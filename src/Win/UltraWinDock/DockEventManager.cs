using System;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Turns the events of a dock manager on and off, and tells which are being raised.
	/// </summary>
	public class DockEventManager
	{
		#region Private Members

		private bool[] disabled;
		private int[] inProgress;

		#endregion //Private Members

		#region Constructor

		internal DockEventManager()
		{
			int count = Enum.GetValues( typeof( DockManagerEventIds ) ).Length;
			this.disabled = new bool[ count ];
			this.inProgress = new int[ count ];
		}

		#endregion //Constructor

		#region Methods

		/// <summary>
		/// Returns true if the event is raised.
		/// </summary>
		public bool IsEnabled( DockManagerEventIds id )
		{
			return !this.disabled[ (int)id ];
		}

		/// <summary>
		/// Turns the event on or off.
		/// </summary>
		public void SetEnabled( DockManagerEventIds id, bool enabled )
		{
			this.disabled[ (int)id ] = !enabled;
		}

		/// <summary>
		/// Returns true while the event's handlers run.
		/// </summary>
		public bool InProgress( DockManagerEventIds id )
		{
			return this.inProgress[ (int)id ] > 0;
		}

		internal void BeginEvent( DockManagerEventIds id )
		{
			this.inProgress[ (int)id ]++;
		}

		internal void EndEvent( DockManagerEventIds id )
		{
			this.inProgress[ (int)id ]--;
		}

		#endregion //Methods
	}
}
