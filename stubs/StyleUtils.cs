// Stand-in for the dock manager's application-styling helper: the styling roles of the dock
// elements and a per-manager cache of resolved border styles. No style library is loaded here,
// so a role sets no border style and a resolved value is the manager's own, else the fallback.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Stand-in: styling roles and resolved style values of the dock manager.</summary>
	internal static class StyleUtils
	{
		internal enum Role
		{
			DockMgrPane,
			DockMgrPaneCaptionFloatingHorz,
			DockMgrPaneCaptionFloatingVert,
			DockMgrPaneCaptionHorz,
			DockMgrPaneCaptionVert,
			DockMgrPaneContent,
			DockMgrSplitter,
			SlidingGroupHeader,
			UnpinnedTabArea,
		}

		internal enum SplitterRole
		{
			GroupPaneSplitterVert,
			GroupPaneSplitterHorz,
		}

		internal enum CachedProperty
		{
			BorderCaptionHorz,
			BorderCaptionVert,
			BorderControlPane,
			BorderDockArea,
			BorderFloatingCaptionHorz,
			BorderFloatingCaptionVert,
			BorderGroupPane,
			BorderUnpinnedTabArea,
		}

		// The pane's share of the cached properties: all but the unpinned tab area's.
		internal const int PaneCachePropertyCount = (int)CachedProperty.BorderUnpinnedTabArea;

		private static readonly Dictionary<string, UIRole> roles = new Dictionary<string, UIRole>();
		private static readonly ConditionalWeakTable<UltraDockManager, Dictionary<CachedProperty, object>> caches = new ConditionalWeakTable<UltraDockManager, Dictionary<CachedProperty, object>>();

		internal static UIRole GetRole( UltraDockManager manager, Role role )
		{
			return GetRole( role.ToString() );
		}

		internal static UIRole GetRole( UltraDockManager manager, SplitterRole role )
		{
			return GetRole( role.ToString() );
		}

		private static UIRole GetRole( string name )
		{
			lock ( roles )
			{
				UIRole role;
				if ( !roles.TryGetValue( name, out role ) )
					roles[ name ] = role = new UIRole( name );
				return role;
			}
		}

		internal static bool GetCachedPropertyVal( UltraDockManager manager, CachedProperty prop, out object value )
		{
			return caches.GetOrCreateValue( manager ).TryGetValue( prop, out value );
		}

		internal static object CacheBorderStylePropertyValue( UltraDockManager manager, CachedProperty prop, Role role, UIElementBorderStyle value, UIElementBorderStyle defaultValue )
		{
			object resolved = StyleUtilities.CalculateResolvedValue( manager.ComponentRole.ResolutionOrder, GetRoleBorderStyle( manager, role ), value, UIElementBorderStyle.Default, defaultValue );
			caches.GetOrCreateValue( manager )[ prop ] = resolved;
			return resolved;
		}

		// A role sets no border style here.
		internal static object GetRoleBorderStyle( UltraDockManager manager, Role role )
		{
			return UIElementBorderStyle.Default;
		}

		internal static void DirtyCachedPropertyVals( UltraDockManager manager )
		{
			caches.GetOrCreateValue( manager ).Clear();
		}
	}
}
