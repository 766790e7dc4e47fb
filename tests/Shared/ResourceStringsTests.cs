/*
 * Checks the shared resource lookup. Property-page tab attributes take their caption from the
 * uncustomized text of their key. The dock resources format their arguments, give null for an
 * unknown key and pass customizations on to the shared strings. Each customization is reset in a
 * finally block, so the other tests see the default text.
 */
using System;
using Infragistics.Shared;
using Xunit;

namespace Tests.Shared
{
	// Customizations are global, so every test that sets one is in this class and cleans up.
	public class ResourceStringsTests
	{
		[Fact]
		public void TabCaptionsAreTheUncustomizedResourceTextOfTheirKey()
		{
			const string key = "DockablePanesPropertyPageTabCaption";
			Type page = typeof( object );
			UltraPropertyPageAttribute[] attributes =
			{
				new PropertyPageTabAttribute( key, page ),
				new PropertyPageTabAttribute2( key, page ),
				new PropertyPageTabAttribute3( key, page.AssemblyQualifiedName ),
				new LocalizedTabCaptionAttribute( key, page ),
				new LocalizedTabCaptionAttribute2( key, page ),
				new LocalizedTabCaptionAttribute3( key, page.AssemblyQualifiedName ),
				new UncustomizedTabCaptionAttribute( key, page ),
			};

			ResourceStrings.Customizer.SetCustomizedString( key, "Customized" );
			try
			{
				Assert.Equal( "Customized", ResourceStrings.GetString( key ) );
				// Every attribute keeps the base caption even though GetString now returns the
				// customized text.
				foreach ( UltraPropertyPageAttribute attribute in attributes )
					Assert.Equal( "Dockable Panes", attribute.TabCaption );
			}
			finally
			{
				ResourceStrings.Customizer.ResetCustomizedString( key );
			}
		}

		[Fact]
		public void GetStringFormatsAndAppliesCustomizationsThroughTheDockResources()
		{
			// The -1 argument is formatted into the resource text.
			Assert.Equal( "The value cannot be less than -1.", Infragistics.Win.UltraWinDock.Resources.GetString( "LE_V2_Exception_38", -1 ) );
			Assert.Null( ResourceStrings.GetString( "NoSuchResource" ) );

			Infragistics.Win.UltraWinDock.Resources.Customizer.SetCustomizedString( "ContextMenuHide", "Close it" );
			try
			{
				Assert.Equal( "Close it", ResourceStrings.GetString( "ContextMenuHide" ) );
				// GetUncustomizedString and GetObject still give the base text while the
				// customization is in force.
				Assert.Equal( "Hide", ResourceStrings.GetUncustomizedString( null, "ContextMenuHide" ) );
				Assert.Equal( "Hide", Infragistics.Win.UltraWinDock.Resources.GetObject( "ContextMenuHide" ) );
			}
			finally
			{
				ResourceStrings.Customizer.ResetCustomizedString( "ContextMenuHide" );
			}
			// After the reset, GetString gives the base text again.
			Assert.Equal( "Hide", Infragistics.Win.UltraWinDock.Resources.GetString( "ContextMenuHide" ) );
		}
	}
}
