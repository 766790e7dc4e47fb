using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The settings of a group pane resolved: the group's own value, else the manager's default
	/// group settings, else the built-in default.
	/// </summary>
	public class GroupSettingsResolved
	{
		#region Private Members

		private DockableGroupPane group;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the resolved settings of the group.
		/// </summary>
		public GroupSettingsResolved( DockableGroupPane group )
		{
			this.group = group;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>Where the captions of the children are.</summary>
		public Location CaptionLocation => this.Resolve( s => s.CaptionLocation, Location.Default, Location.Top );

		/// <summary>Where the tabs of a tab group are.</summary>
		public Location TabLocation => this.Resolve( s => s.TabLocation, Location.Default, Location.Bottom );

		/// <summary>What the close button of a child closes.</summary>
		public CloseButtonBehavior CloseButtonBehavior => this.Resolve( s => s.CloseButtonBehavior, CloseButtonBehavior.Default, CloseButtonBehavior.ClosePane );

		/// <summary>Where close buttons are shown.</summary>
		public CloseButtonLocation CloseButtonLocation => this.Resolve( s => s.CloseButtonLocation, CloseButtonLocation.Default, CloseButtonLocation.Caption );

		/// <summary>What the pin button of a child unpins.</summary>
		public PinButtonBehavior PinButtonBehavior => this.Resolve( s => s.PinButtonBehavior, PinButtonBehavior.Default, PinButtonBehavior.PinPane );

		/// <summary>The look of the sliding group headers.</summary>
		public UIElementButtonStyle SlidingGroupButtonStyle => this.Resolve( s => s.SlidingGroupButtonStyle, UIElementButtonStyle.Default, UIElementButtonStyle.Button3D );

		/// <summary>The orientation of the sliding group headers.</summary>
		public DefaultableOrientation SlidingGroupOrientation => this.Resolve( s => s.SlidingGroupOrientation, DefaultableOrientation.Default, DefaultableOrientation.Horizontal );

		#endregion //Properties

		#region Resolution

		private T Resolve<T>( Func<GroupSettings, T> value, T unset, T fallback )
		{
			UltraDockManager manager = this.group.Manager;
			GroupSettings[] chain =
			{
				this.group.HasGroupSettings ? this.group.GroupSettings : null,
				manager != null ? manager.DefaultGroupSettings : null,
			};

			foreach ( GroupSettings settings in chain )
			{
				if ( settings != null && !object.Equals( value( settings ), unset ) )
					return value( settings );
			}

			return fallback;
		}

		#endregion //Resolution
	}
}
