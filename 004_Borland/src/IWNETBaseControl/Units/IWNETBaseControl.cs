/*
 * Supplies layout helpers for TIWNETBaseControl: one decides whether a control's anchors differ
 * from the set its alignment implies, the other orders two controls along their shared alignment
 * edge. The static fields only name related types, and Initialize does nothing.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System.Drawing;
using IWColor.Units;

namespace IWNETBaseControl.Units
{
    public sealed class IWNETBaseControl
    {
        private static TAlign alignValue;
        private static TAnchorKind anchorKind;
        private static TAnchors anchorsValue;
        private static System.Drawing.FontStyle fontStyle;
        private static TIWControlCanvas controlCanvas;
        private static TOnParentChange onParentChange;
        private static TIWNETBaseControl baseControl;
        private static TIWNETBaseControl otherControl;
        public static void Initialize()
        {
        }

        /// <summary>
        /// Returns false only when the anchors exactly match the default set for the alignment,
        /// e.g. alTop with akLeft, akTop and akRight; alignments without a case keep the initial
        /// true.
        /// </summary>
        internal static bool IsAnchorsStored(TAnchors anchors, TAlign align)
        {
            bool result = true;
            switch (align)
            {
                case TAlign.alTop: result = (anchors != (TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight)); break;
                case TAlign.alBottom: result = (anchors != (TAnchors.akLeft | TAnchors.akRight | TAnchors.akBottom)); break;
                case TAlign.alLeft: result = (anchors != (TAnchors.akLeft | TAnchors.akTop | TAnchors.akBottom)); break;
                case TAlign.alRight: result = (anchors != (TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom)); break;
                case TAlign.alClient: result = (anchors != (TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom)); break;
                case TAlign.alNone: result = (anchors != (TAnchors.akLeft | TAnchors.akTop)); break;
            }
            return result;
        }

        /// <summary>
        /// Uses only the first item's alignment: top-aligned controls ascend by Top and
        /// bottom-aligned ones descend, e.g. Tops 10 and 30 under alBottom give 30 - 10 = 20, so
        /// the lower control sorts first. Other alignments return 0, and checked makes an
        /// overflowing difference throw.
        /// </summary>
        internal static int CompareByAlign(object item1, object item2)
        {
            TIWNETBaseControl first;
            int result = 0;
            first = item1 as TIWNETBaseControl;
            TIWNETBaseControl second = item2 as TIWNETBaseControl;
            switch (first.Align)
            {
                case TAlign.alTop: result = checked(first.Top - second.Top); break;
                case TAlign.alBottom: result = checked(second.Top - first.Top); break;
                case TAlign.alLeft: result = checked(first.Left - second.Left); break;
                case TAlign.alRight: result = checked(second.Left - first.Left); break;
            }
            return result;
        }
    }
}
