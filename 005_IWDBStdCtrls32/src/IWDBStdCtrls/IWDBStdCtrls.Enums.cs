/*
 * Enumerations naming record-navigation buttons, a flag set of those buttons, and an orientation.
 */
using System;

namespace IWDBStdCtrls
{
    /// <summary>
    /// Each button's bit is 1 shifted left by its TNavigateBtn ordinal; for example nbEdit has
    /// ordinal 6 and gives 64. With all ten bits set the value is 1023, which fits in the ushort.
    /// </summary>
    [Serializable]
    [Borland.Delphi.TSetElementType(typeof(TNavigateBtn))]
    [Flags]
    [Borland.Delphi.TUnitName("IWDBStdCtrls")]
    public enum TButtonSet : ushort
    {
        nbFirst = 1,
        nbPrior = 2,
        nbNext = 4,
        nbLast = 8,
        nbInsert = 16,
        nbDelete = 32,
        nbEdit = 64,
        nbPost = 128,
        nbCancel = 256,
        nbRefresh = 512,
    }

    [Borland.Delphi.TUnitName("IWDBStdCtrls")]
    public enum TIWOrientation : byte
    {
        orHorizontal,
        orVertical,
    }

    [Borland.Delphi.TUnitName("IWDBStdCtrls")]
    public enum TNavigateBtn : byte
    {
        nbFirst,
        nbPrior,
        nbNext,
        nbLast,
        nbInsert,
        nbDelete,
        nbEdit,
        nbPost,
        nbCancel,
        nbRefresh,
    }
}
