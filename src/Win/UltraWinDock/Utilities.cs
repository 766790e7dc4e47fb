using System;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Helpers of the dock manager.
	/// </summary>
	internal static class Utilities
	{
		#region TabManagerChangeType

		/// <summary>
		/// What a change does to the tabs that show panes.
		/// </summary>
		[Flags]
		internal enum TabManagerChangeType
		{
			/// <summary>
			/// The tabs are not affected.
			/// </summary>
			None = 0,

			/// <summary>
			/// The tabs must be drawn again.
			/// </summary>
			Appearance = 1,

			/// <summary>
			/// The tabs must be measured and laid out again.
			/// </summary>
			Layout = 2,
		}

		#endregion //TabManagerChangeType

		#region HoldControl and ReleaseControl

		/// <summary>
		/// Moves the pane's control into the holder, filling it, and shows it.
		/// </summary>
		internal static void HoldControl( Control holder, Control control )
		{
			if ( control == null )
				return;

			if ( control.Parent != holder )
			{
				holder.Controls.Add( control );
				control.Dock = DockStyle.Fill;
			}

			control.Visible = true;
		}

		/// <summary>
		/// Takes the pane's control out of the holder, hidden, so that the holder's disposal spares it.
		/// </summary>
		internal static void ReleaseControl( Control holder, Control control )
		{
			if ( control != null && control.Parent == holder )
			{
				control.Visible = false;
				holder.Controls.Remove( control );
			}
		}

		#endregion //HoldControl and ReleaseControl

		#region GetTabChangeType

		/// <summary>
		/// Returns what a change of the property does to the tabs.
		/// </summary>
		internal static TabManagerChangeType GetTabChangeType( PropertyIds propId )
		{
			switch ( propId )
			{
				case PropertyIds.Text:
				case PropertyIds.TextTab:
				case PropertyIds.TabWidth:
				case PropertyIds.ShowCloseButton:
				case PropertyIds.CloseButtonLocation:
				case PropertyIds.TabSizing:
				case PropertyIds.TabStyle:
				case PropertyIds.TabLocation:
					return TabManagerChangeType.Layout | TabManagerChangeType.Appearance;

				case PropertyIds.Appearance:
				case PropertyIds.TabAppearance:
				case PropertyIds.ActiveTabAppearance:
				case PropertyIds.SelectedTabAppearance:
				case PropertyIds.HotTrackingTabAppearance:
				case PropertyIds.TabAreaAppearance:
				case PropertyIds.ToolTipTab:
					return TabManagerChangeType.Appearance;
			}

			return TabManagerChangeType.None;
		}

		/// <summary>
		/// Returns what a change does to the tabs; a change of the Settings is judged by the setting
		/// that changed.
		/// </summary>
		internal static TabManagerChangeType GetTabChangeType( PropertyIds propId, PropChangeInfo propChange )
		{
			while ( propId == PropertyIds.Settings && propChange != null && propChange.PropId is PropertyIds )
			{
				propId = (PropertyIds)propChange.PropId;
				propChange = propChange.Trigger;
			}

			return GetTabChangeType( propId );
		}

		#endregion //GetTabChangeType

		#region GetParent

		/// <summary>
		/// Returns the top-level control that holds the control, or the control itself.
		/// </summary>
		internal static Control GetParent( Control control )
		{
			while ( control != null && control.Parent != null )
				control = control.Parent;

			return control;
		}

		#endregion //GetParent
	}
}
