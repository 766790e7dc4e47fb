/*
 * Marks a class with property page tabs, each naming a control type and a caption that
 * ResourceStrings.GetUncustomizedString resolves instead of returning it as stored.
 */
using System;
namespace Infragistics.Shared;

/// <summary>
/// AllowMultiple lets one class declare several tabs.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
internal sealed class UncustomizedTabCaptionAttribute : UltraPropertyPageAttribute
{
	public UncustomizedTabCaptionAttribute(string tabCaption, Type ultraPropControlType)
		: base(tabCaption, ultraPropControlType)
	{
	}

	public UncustomizedTabCaptionAttribute(string tabCaption, string ultraPropControlType)
		: base(tabCaption, ultraPropControlType)
	{
	}

	public override string TabCaption => ResourceStrings.GetUncustomizedString(null, base.TabCaption);
}
