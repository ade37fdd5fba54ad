// Class reference (metaclass) of TIWHTMLTagCollection, which callers name as TIWHTMLTagCollection.MetaTIWHTMLTagCollection and no file of the
// parts declared: HTML tag collections.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWHTMLTag
{
    public partial class TIWHTMLTagCollection
    {
        /// <summary>
        /// Class reference for TIWHTMLTagCollection: MetaTIWHTMLTagCollection.Instance holds the one instance, made before TIWHTMLTagCollection's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWHTMLTagCollection : IWMarkupLanguageTag.TIWMarkupLanguageTagCollection.MetaTIWMarkupLanguageTagCollection
        {
            public static MetaTIWHTMLTagCollection Instance;

            public MetaTIWHTMLTagCollection()
            {
                FInstanceTypeHandle = typeof(TIWHTMLTagCollection).TypeHandle;
                FClassParent = IWMarkupLanguageTag.TIWMarkupLanguageTagCollection.MetaTIWMarkupLanguageTagCollection.Instance;
            }

            static MetaTIWHTMLTagCollection()
            {
                Instance = new TIWHTMLTagCollection.MetaTIWHTMLTagCollection();
                RuntimeHelpers.RunClassConstructor(typeof(TIWHTMLTagCollection).TypeHandle);
            }

            public override object Create(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta ATagClass)
            {
                return new TIWHTMLTagCollection(AParentElement, ATagClass);
            }
        }
    }
}
