/*
 * Holds a shared sorted list of HTML tag names that never take a closing tag. The list is built
 * once when the class is first used and freed by the finalizer that the static constructor
 * registers.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;

namespace IWHTMLTag.Units
{
    public sealed class IWHTMLTag
    {
        /// <summary>
        /// Comma-separated tag names. The value is assigned first in the static constructor because
        /// Initialization reads it.
        /// </summary>
        internal static readonly string NeverClosedTags;

        // List of tags never closed:
        internal static TStringList GClosingTagList;
        static IWHTMLTag()
        {
            NeverClosedTags = "area,br,frame,hr,img,input,link";

            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            // Finalization is passed to AddFinalization before Initialization creates
            // the list that Finalization frees.
            Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
            Initialization();
        }

        public static void Finalization()
        {
            GClosingTagList.Free();
        }

        public static void Initialization()
        {
            // Assigning CommaText splits the string on commas, so the sorted list ends up with
            // seven entries such as "br" and "img".
            GClosingTagList = new TStringList();
            GClosingTagList.Sorted = true;
            GClosingTagList.CommaText = NeverClosedTags;
        }

        private static class UnitTypes
        {
            private static TIWHTMLTagCollection TIWHTMLTagCollection;
        }
    }
}
