using System;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The settings of a pane resolved: the pane's own value, else the manager's default pane
	/// settings, else the built-in default.
	/// </summary>
	public class PaneSettingsResolved
	{
		#region Private Members

		private DockablePaneBase pane;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates the resolved settings of the pane.
		/// </summary>
		public PaneSettingsResolved( DockablePaneBase pane )
		{
			this.pane = pane;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>Whether the pane can be closed.</summary>
		public DefaultableBoolean AllowClose => this.Resolve( s => s.AllowClose );

		/// <summary>Whether the pane can be dragged by its caption.</summary>
		public DefaultableBoolean AllowDragging => this.Resolve( s => s.AllowDragging );

		/// <summary>Whether the pane can float.</summary>
		public DefaultableBoolean AllowFloating => this.Resolve( s => s.AllowFloating );

		/// <summary>Whether the pane can be maximized.</summary>
		public DefaultableBoolean AllowMaximize => this.Resolve( s => s.AllowMaximize );

		/// <summary>Whether the pane can be minimized.</summary>
		public DefaultableBoolean AllowMinimize => this.Resolve( s => s.AllowMinimize );

		/// <summary>Whether the pane can be unpinned.</summary>
		public DefaultableBoolean AllowPin => this.Resolve( s => s.AllowPin );

		/// <summary>Whether the pane can be resized.</summary>
		public DefaultableBoolean AllowResize => this.Resolve( s => s.AllowResize );

		/// <summary>Whether the pane can be shown as an MDI child form.</summary>
		public DefaultableBoolean CanDisplayAsMdiChild => this.Resolve( s => s.CanDisplayAsMdiChild );

		/// <summary>Whether the caption is shown; a dock area shows none, its window is its frame.</summary>
		public DefaultableBoolean ShowCaption => this.pane is DockAreaPane ? DefaultableBoolean.False : this.Resolve( s => s.ShowCaption );

		/// <summary>The border style of the caption.</summary>
		public UIElementBorderStyle BorderStyleCaption => this.Resolve( s => s.BorderStyleCaption, UIElementBorderStyle.Default, UIElementBorderStyle.None );

		/// <summary>The border style of the pane.</summary>
		public UIElementBorderStyle BorderStylePane => this.Resolve( s => s.BorderStylePane, UIElementBorderStyle.Default, UIElementBorderStyle.None );

		/// <summary>What a double-click on the caption does.</summary>
		public PaneDoubleClickAction DoubleClickAction => this.Resolve( s => s.DoubleClickAction, PaneDoubleClickAction.Default, PaneDoubleClickAction.ToggleDockedState );

		/// <summary>The padding at the left of the contents.</summary>
		public int PaddingLeft => this.Resolve( s => s.PaddingLeft, PaneSettings.PaddingDefault, 0 );

		/// <summary>The padding at the right of the contents.</summary>
		public int PaddingRight => this.Resolve( s => s.PaddingRight, PaneSettings.PaddingDefault, 0 );

		/// <summary>The padding at the top of the contents.</summary>
		public int PaddingTop => this.Resolve( s => s.PaddingTop, PaneSettings.PaddingDefault, 0 );

		/// <summary>The padding at the bottom of the contents.</summary>
		public int PaddingBottom => this.Resolve( s => s.PaddingBottom, PaneSettings.PaddingDefault, 0 );

		/// <summary>The fixed width of the pane's tab, or 0 for a width that fits its text.</summary>
		public int TabWidth => this.Resolve( s => s.TabWidth, PaneSettings.TabWidthDefault, 0 );

		/// <summary>Whether a tab appearance gives the tab an image.</summary>
		public bool HasTabImage
		{
			get
			{
				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags requested = AppearancePropFlags.Image;
				this.ResolveTabAppearance( ref appearance, ref requested, TabState.Normal, false );
				return appearance.HasPropertyBeenSet( AppearancePropFlags.Image );
			}
		}

		#endregion //Properties

		#region Appearances

		/// <summary>Resolves the appearance of the caption.</summary>
		internal void ResolveCaptionAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveCaptionAppearance( ref appearance, ref requestedProps, this.pane.IsActive, false );
		}

		/// <summary>Resolves the appearance of the caption of an active or hot-tracked pane.</summary>
		internal void ResolveCaptionAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool active, bool hotTracking )
		{
			this.Merge( ref appearance, ref requestedProps,
				s => active && s.HasActiveCaptionAppearance ? s.ActiveCaptionAppearance : null,
				s => hotTracking && s.HasHotTrackingCaptionAppearance ? s.HotTrackingCaptionAppearance : null,
				s => s.HasCaptionAppearance ? s.CaptionAppearance : null,
				s => s.HasAppearance ? s.Appearance : null );
		}

		/// <summary>Resolves the appearance of the sliding group header.</summary>
		internal void ResolveSlidingGroupAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool selected )
		{
			this.ResolveSlidingGroupAppearance( ref appearance, ref requestedProps, selected, this.pane.IsActive, false, false );
		}

		/// <summary>Resolves the appearance of the sliding group header in a state.</summary>
		internal void ResolveSlidingGroupAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool selected, bool active, bool hotTracking, bool pressed )
		{
			this.Merge( ref appearance, ref requestedProps,
				s => active && s.HasActiveSlidingGroupAppearance ? s.ActiveSlidingGroupAppearance : null,
				s => ( hotTracking || pressed ) && s.HasHotTrackingSlidingGroupAppearance ? s.HotTrackingSlidingGroupAppearance : null,
				s => selected && s.HasSelectedSlidingGroupAppearance ? s.SelectedSlidingGroupAppearance : null,
				s => s.HasSlidingGroupAppearance ? s.SlidingGroupAppearance : null,
				s => s.HasAppearance ? s.Appearance : null );
		}

		/// <summary>Resolves the appearance of the tab in a state.</summary>
		internal void ResolveTabAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, TabState state, bool includePaneAppearance )
		{
			this.Merge( ref appearance, ref requestedProps,
				s => ( state & TabState.Active ) != 0 && s.HasActiveTabAppearance ? s.ActiveTabAppearance : null,
				s => ( state & TabState.Hot ) != 0 && s.HasHotTrackingTabAppearance ? s.HotTrackingTabAppearance : null,
				s => ( state & TabState.Selected ) != 0 && s.HasSelectedTabAppearance ? s.SelectedTabAppearance : null,
				s => s.HasTabAppearance ? s.TabAppearance : null,
				s => includePaneAppearance && s.HasAppearance ? s.Appearance : null );
		}

		#endregion //Appearances

		#region Resolution

		// The pane's own settings, then the manager's default pane settings.
		private PaneSettings[] SettingsChain
		{
			get
			{
				UltraDockManager manager = this.pane.Manager;
				return new PaneSettings[]
				{
					this.pane.HasSettings ? this.pane.Settings : null,
					manager != null ? manager.DefaultPaneSettings : null,
				};
			}
		}

		private DefaultableBoolean Resolve( Func<PaneSettings, DefaultableBoolean> value )
		{
			return this.Resolve( value, DefaultableBoolean.Default, DefaultableBoolean.True );
		}

		private T Resolve<T>( Func<PaneSettings, T> value, T unset, T fallback )
		{
			foreach ( PaneSettings settings in this.SettingsChain )
			{
				if ( settings != null && !object.Equals( value( settings ), unset ) )
					return value( settings );
			}

			return fallback;
		}

		// Each settings object in turn gives its appearances, the more specific first.
		private void Merge( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, params Func<PaneSettings, AppearanceBase>[] appearances )
		{
			foreach ( PaneSettings settings in this.SettingsChain )
			{
				if ( settings == null )
					continue;

				foreach ( Func<PaneSettings, AppearanceBase> get in appearances )
				{
					AppearanceBase source = get( settings );
					if ( source != null )
						source.MergeData( ref appearance, ref requestedProps );
				}
			}
		}

		#endregion //Resolution
	}
}
