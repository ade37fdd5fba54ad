/*
 * Narrows the base tag collection's add methods to TIWHTMLTag. Each one calls the base method and
 * returns null when the object added is not an HTML tag.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWHTMLTag
{
	[TUnitName("IWHTMLTag")]
	public partial class TIWHTMLTagCollection : IWMarkupLanguageTag.TIWMarkupLanguageTagCollection
	{
		public TIWHTMLTagCollection(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta ATagClass) : base(AParentElement, ATagClass)
		{
		}
		/// <summary>
		/// With ASetParentElement false by default, the tag's parent element is not set unless the
		/// caller asks for it.
		/// </summary>
		public new TIWHTMLTag AddTagAsObject([In] TIWHTMLTag ATag, [In, DefaultParameterValue(false)] bool ASetParentElement)
		{
			TIWHTMLTag result = null;
			object o = base.AddTagAsObject(ATag, ASetParentElement);
			// A non-HTML tag added by the base yields null, so callers should check for null.
			result = (o is TIWHTMLTag) ? (TIWHTMLTag)o : null;
			return result;
		}
		public new TIWHTMLTag AddTag([In] string ATag, [In, DefaultParameterValue(false)] bool ASetParentElement)
		{
			TIWHTMLTag result = null;
			object o = base.AddTag(ATag, ASetParentElement);
			result = (o is TIWHTMLTag) ? (TIWHTMLTag)o : null;
			return result;
		}
	}
}
