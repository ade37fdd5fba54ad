// Class reference (metaclass) of TIWHTMLTable, which no file of the parts declared: the menu's
// tables. A tag's contents make their child tags ("tr", "td") of the tag's own class, so a table's
// rows and cells are tables too, made by the tag constructor every tag class has.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWMarkupLanguageTag;

namespace IWCompMenu
{
	internal partial class TIWHTMLTable
	{
		public TIWHTMLTable(string ATag, TIWMarkupLanguageElement AParentElement, TIWMarkupLanguageTagCreateMarker AFormat) : base(ATag, AParentElement, AFormat)
		{
		}

		/// <summary>
		/// Class reference for TIWHTMLTable: Instance holds the one instance, made before
		/// TIWHTMLTable's own static constructor is forced to run.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TIWHTMLTableMeta : IWHTMLTag.TIWHTMLTag.TIWHTMLTagClass
		{
			public static TIWHTMLTableMeta Instance;

			public TIWHTMLTableMeta()
			{
				FInstanceTypeHandle = typeof(TIWHTMLTable).TypeHandle;
				FClassParent = IWHTMLTag.TIWHTMLTag.TIWHTMLTagClass.bgz;
			}

			static TIWHTMLTableMeta()
			{
				Instance = new TIWHTMLTable.TIWHTMLTableMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWHTMLTable).TypeHandle);
			}

			public override object CreateTag([In] string ATag, [In, Optional, DefaultParameterValue(null)] TIWMarkupLanguageElement AParentElement, [In, Optional, DefaultParameterValue(default(TIWMarkupLanguageTagCreateMarker))] TIWMarkupLanguageTagCreateMarker AFormat)
			{
				return new TIWHTMLTable(ATag, AParentElement, AFormat);
			}
		}
	}
}
