using System;

namespace Infragistics.Shared
{
    /// <summary>
    /// AllowMultiple lets one class declare several tabs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    internal sealed class PropertyPageTabAttribute2 : UltraPropertyPageAttribute
    {
        public PropertyPageTabAttribute2(string tabCaption, Type ultraPropControlType)
            : base(tabCaption, ultraPropControlType)
        {
        }

        public PropertyPageTabAttribute2(string tabCaption, string ultraPropControlType)
            : base(tabCaption, ultraPropControlType)
        {
        }

        /// <summary>
        /// The base caption is a resource key here; the shown text comes from ResourceStrings'
        /// uncustomized lookup, so user customizations never change it.
        /// </summary>
        public override string TabCaption => ResourceStrings.GetUncustomizedString(null, base.TabCaption);
    }
}
