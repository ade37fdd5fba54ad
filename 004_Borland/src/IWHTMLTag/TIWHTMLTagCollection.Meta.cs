// Class reference (metaclass) of TIWHTMLTagCollection, which callers name as TIWHTMLTagCollection.dt and no file of the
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
        /// Class reference for TIWHTMLTagCollection: bha holds the one instance, made before TIWHTMLTagCollection's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class dt : IWMarkupLanguageTag.TIWMarkupLanguageTagCollection.de
        {
            public static dt bha;

            public dt()
            {
                FInstanceTypeHandle = typeof(TIWHTMLTagCollection).TypeHandle;
                FClassParent = IWMarkupLanguageTag.TIWMarkupLanguageTagCollection.de.bgm;
            }

            static dt()
            {
                bha = new TIWHTMLTagCollection.dt();
                RuntimeHelpers.RunClassConstructor(typeof(TIWHTMLTagCollection).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta ATagClass)
            {
                object Result = new TIWHTMLTagCollection(AParentElement, ATagClass);
                return Result;
            }
        }
    }
}
