/*
 * Declares the navigator button ordinals, a bit-flag set over them, an orientation choice and a
 * render-data struct. None of these types contains executable code.
 */
using Borland.Delphi.Units;
using IWBaseControl.Units;
using IWBaseHTMLControl.Units;
using IWBaseInterfaces.Units;
using IWDBCommon.Units;
using IWExtCtrls.Units;
using IWFont.Units;
using IWVCLBaseControl.Units;
using IWVCLClasses.Units;
using IWTypes.Units;
using Borland.Vcl;
using System;
using SWSystem.Units;
namespace IWDBStdCtrls {
  /// <summary>
  /// Each button's bit is 1 shifted left by its TNavigateBtn ordinal: nbNext is 2 there and 4 here,
  /// and nbFirst with nbLast gives 1|8 = 9. The names match TNavigateBtn but the values differ, so
  /// convert by shifting, never by a direct cast. All ten bits together make 1023, which fits in a
  /// ushort.
  /// </summary>
  [Serializable]
  [FlagsAttribute]
  [Borland.Delphi.TSetElementType(typeof(TNavigateBtn))]
  public enum TButtonSet : ushort {
    nbFirst  =  1,
    nbPrior  =  2,
    nbNext   =  4,
    nbLast   =  8,
    nbInsert = 16,
    nbDelete = 32,
    nbEdit   = 64,
    nbPost   = 128,
    nbCancel = 256,
    nbRefresh= 512
  }
}
namespace IWDBStdCtrls {
  /// <summary>
  /// orHorizontal is 0, so a default value is horizontal.
  /// </summary>
  public enum TIWOrientation : byte {
    orHorizontal,
    orVertical
  }
}
namespace IWDBStdCtrls {
  public enum TNavigateBtn : byte {
    nbFirst,
    nbPrior,
    nbNext,
    nbLast,
    nbInsert,
    nbDelete,
    nbEdit,
    nbPost,
    nbCancel,
    nbRefresh
  }
}
namespace IWCSStdCtrls {
  /// <summary>
  /// Auto layout, like the image variant, so fields may be reordered and the struct is not for
  /// unmanaged use.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  internal struct NavigatorRenderData {
    public IWRenderContext.TIWBaseHTMLComponentContext AContext;
    public string[] DBNavButtonNames;
    public IWHTMLTag.TIWHTMLTag LineTag;
    public IWHTMLTag.TIWHTMLTag LTable;
  }
}
