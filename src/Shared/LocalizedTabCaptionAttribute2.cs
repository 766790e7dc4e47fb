/*
 * Marks classes with property page tabs, each pairing a caption with a control given as a Type or
 * a type-name string; reading the caption resolves it through ResourceStrings.
 */
namespace Infragistics.Shared
{
	using System;

    /// <summary>
    /// AllowMultiple lets one class declare several tabs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    sealed internal class LocalizedTabCaptionAttribute2 : UltraPropertyPageAttribute
    {
        public LocalizedTabCaptionAttribute2(string tabCaption, Type ultraPropControlType) :    
            base(tabCaption, ultraPropControlType)
        {
        }
        public LocalizedTabCaptionAttribute2(string tabCaption, string ultraPropControlType) :
            base(tabCaption, ultraPropControlType)
        {
        }       

        public override string TabCaption
        {
            get
            {
                // The stored caption is used as the lookup key rather than shown as is.
                return ResourceStrings.GetUncustomizedString(null, base.TabCaption);            
            }
        }
    }
}
