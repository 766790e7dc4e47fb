/*
 * Tags a class with one or more property page tabs, each a caption plus a control type given as a
 * Type or a type name, with the caption read through ResourceStrings.
 */
namespace Infragistics.Shared
{
	[System.AttributeUsage( System.AttributeTargets.Class, AllowMultiple = true )]
	internal sealed class PropertyPageTabAttribute : UltraPropertyPageAttribute
    {
		public PropertyPageTabAttribute( string tabCaption, System.Type ultraPropControlType )
			: base( tabCaption, ultraPropControlType )
		{
		}

		public PropertyPageTabAttribute( string tabCaption, string ultraPropControlType )
			: base( tabCaption, ultraPropControlType )
		{
		}

        /// <summary>
        /// The lookup runs again on every read, since nothing is cached here.
        /// </summary>
        public override string TabCaption => ResourceStrings.GetUncustomizedString(null, base.TabCaption);
    }
}
