using System; 
namespace Infragistics.Shared 
{
 /// <summary>
 /// AllowMultiple lets one class declare several tab pages.
 /// </summary>
 [AttributeUsage( AttributeTargets.Class, AllowMultiple = true ) ]    
internal sealed class  LocalizedTabCaptionAttribute : UltraPropertyPageAttribute
{
 public LocalizedTabCaptionAttribute( string tabCaption, System.Type ultraPropControlType )
: base( tabCaption, ultraPropControlType ) 
{ 
} 
public LocalizedTabCaptionAttribute( string tabCaption, string ultraPropControlType )
: base( tabCaption, ultraPropControlType ) 
  { 
} 
public override string TabCaption {
 get {
 // The base caption is a lookup key, not display text; a null culture means the current UI culture.
 return ResourceStrings.GetUncustomizedString( null, base.TabCaption ); 
}
} 
} 
} 
