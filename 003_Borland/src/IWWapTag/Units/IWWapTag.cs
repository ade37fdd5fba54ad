/*
 * Keeps a global string list built from a fixed comma-separated set of tag names, and registers a
 * finalization handler that frees that list at shutdown.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWColor;
using IWMarkupLanguageTag;
using SWSystem;

namespace IWWapTag.Units
{
    public sealed class IWWapTag
    {
        internal static readonly string NeverClosedTags;

        internal static TStringList GClosingTagList;

        public static void Finalization()
        {
            ((TStrings)(GClosingTagList)).Free();
        }

        public static void Initialize()
        {
            GClosingTagList = new TStringList();
            ((TStrings)(GClosingTagList)).CommaText = NeverClosedTags;
        }

        static IWWapTag()
        {
            // This must be set before Initialize runs below, because Initialize parses this text
            // into seven list entries.
            NeverClosedTags = "area,br,frame,hr,img,input,link";
            Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
            IWWapTag.Initialize();
        }
    }

    // End of class IWWapTag

    // End of declarations section
}
