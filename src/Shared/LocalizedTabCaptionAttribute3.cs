/*
 * Declares a class attribute, allowed several times per class, that pairs a tab caption with a
 * property page control type and returns the caption through ResourceStrings when read.
 */
namespace Infragistics.Shared {
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    internal sealed class LocalizedTabCaptionAttribute3 : UltraPropertyPageAttribute {
        public LocalizedTabCaptionAttribute3(string tabCaption, System.Type ultraPropControlType) : base(tabCaption, ultraPropControlType) {
        }
        public LocalizedTabCaptionAttribute3(string tabCaption, string ultraPropControlType) : base(tabCaption, ultraPropControlType) {
        }
        public override string TabCaption {
            get {
                // Each read passes the constructor's caption, with null as the first argument, to
                // GetUncustomizedString and returns its result instead of the raw value.
                return ResourceStrings.GetUncustomizedString(null, base.TabCaption);
            }
        }
    }
}
