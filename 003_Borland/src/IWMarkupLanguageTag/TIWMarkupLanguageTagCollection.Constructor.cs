/*
 * Constructor of the TList-based tag collection; it takes a parent element and a tag class, and
 * its body is empty.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace IWMarkupLanguageTag
{
	[TUnitNameAttribute("IWMarkupLanguageTag")]
	public partial class TIWMarkupLanguageTagCollection : TList
	{
		public TIWMarkupLanguageTagCollection(TIWMarkupLanguageElement AParentElement, TIWMarkupLanguageTag.TIWMarkupLanguageTagClass ATagClass)
		{
		}
	}
}
