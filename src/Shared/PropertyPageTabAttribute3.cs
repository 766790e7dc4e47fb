/*
 * Tags a class with property page tabs, each pairing a caption with a property control type or
 * type name, and resolves the caption through ResourceStrings when it is read.
 */
using System;

namespace Infragistics.Shared
{
    /// <summary>
    /// AllowMultiple lets one class declare several tabs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    internal sealed class PropertyPageTabAttribute3 : UltraPropertyPageAttribute
    {
        public PropertyPageTabAttribute3(string tabCaption, Type ultraPropControlType)
            : base(tabCaption, ultraPropControlType)
        {

        }

        public PropertyPageTabAttribute3(string tabCaption, string ultraPropControlType)
            : base(tabCaption, ultraPropControlType)
        {

        }

        public override string TabCaption
        {
            get
            {
                // The caption from the base class goes through this lookup with a null first
                // argument, so callers get the lookup's result rather than the raw constructor
                // text.
                return ResourceStrings.GetUncustomizedString(null, base.TabCaption);
            }
        }

    }
}
