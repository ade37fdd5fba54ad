/*
 * Holds the alignment keywords for grid code and references the grid refresh, option, line,
 * border, alignment and cell-click types; the static constructor fills the alignment table and
 * then calls Initialize, which does nothing further.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWColor;
using IWTypes;
using IWFont;
using IWBaseHTMLControl;
using IWScriptEvents;
using IWVCLBaseControl;
using IWContainer;
using IWApplication;
using IWBaseInterfaces;
using IWServerControllerBase;

namespace IWGridCommon.Units
{
    // Start of declarations section

    public sealed class IWGridCommon
    {
        private class TypeReferences
        {
            private TIWDBGridRefreshMode TIWDBGridRefreshMode;
            private TIWDBGridOption TIWDBGridOption;
            private TIWDBGridOptions TIWDBGridOptions;
            private TIWGridLines TIWGridLines;
            private TIWGridBorderStyle TIWGridBorderStyle;
            private TIWGridVAlign TIWGridVAlign;
            private TIWOnCellClick TIWOnCellClick;
        }
        
        public static void Initialize()
        {
        }

        // arrays
        public static string[] IWGridAlignments;

        static IWGridCommon()
        {
            // Callers that look up by position get "left" at index 0, "right" at 1 and "center" at
            // 2.
            IWGridAlignments = new string[] { "left", "right", "center" };
            IWGridCommon.Initialize();
        }
    }

    // End of class IWGridCommon

    // End of declarations section
}
