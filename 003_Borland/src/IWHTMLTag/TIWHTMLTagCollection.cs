/*
 * HTML tag collection that adds nothing to the markup language tag collection; its constructor
 * forwards the parent element and tag class.
 */
using Borland.Delphi;

namespace IWHTMLTag
{
	[TUnitNameAttribute("IWHTMLTag")]
	public class TIWHTMLTagCollection : IWMarkupLanguageTag.TIWMarkupLanguageTagCollection
	{
		public TIWHTMLTagCollection(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, IWMarkupLanguageTag.TIWMarkupLanguageTag.TIWMarkupLanguageTagClass ATagClass) : base(AParentElement, ATagClass)
		{
		}
	}
}
