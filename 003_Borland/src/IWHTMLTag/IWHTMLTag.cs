/*
 * Narrows the return type of the markup-language tag collection to HTML tags: the constructor
 * passes the parent element and tag class straight to the base, and both add methods call the base
 * method and cast its result with `as`, so a caller gets null instead of an exception if the base
 * returns a tag that is not a TIWHTMLTag.
 */
using System.Web;
using System.Web.UI;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;

using IWClasses;
using IWMarkupLanguageTag;
using IWTypes;
using IWHTMLTag;

namespace IWHTMLTag
{
	namespace Units
	{
		public sealed class IWHTMLTag
		{
		}
	}

	[TUnitName("IWHTMLTag")]
	public class TIWHTMLTagCollection : TIWMarkupLanguageTagCollection
	{
		public TIWHTMLTagCollection(TIWMarkupLanguageElement AParentElement, TIWMarkupLanguageTag.jh ATagClass) : base(AParentElement, ATagClass) {}

		public new TIWHTMLTag AddTagAsObject([In]TIWHTMLTag ATag, [In, DefaultParameterValue(false)]bool ASetParentElement)
		{
			TIWHTMLTag Result;
            Result = (base.AddTagAsObject(ATag, ASetParentElement) as TIWHTMLTag);
			return Result;
		}

		public new TIWHTMLTag AddTag([In]string ATag, [In, DefaultParameterValue(false)]bool ASetParentElement)
		{
			TIWHTMLTag Result;
			Result = (base.AddTag(ATag, ASetParentElement) as TIWHTMLTag);
			return Result;
		}

	}
}
