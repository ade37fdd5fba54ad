/*
 * Declares alignment and anchor enums, an anchor flag set, and a callback that reports a
 * component's old and new parent.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Drawing.Design;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWColor;
using IWScriptEvents;
using IWServerController;
using IWTypes;

namespace IWNETBaseControl
{
  public enum TAlign : byte { alNone, alTop, alBottom, alLeft, alRight, alClient };

  public enum TAnchorKind : byte { akNone, akLeft, akTop, akRight, akBottom };

  /// <summary>
  /// Each flag is 1 shifted left by its TAnchorKind ordinal, so akNone is its own bit (0x1) and the
  /// empty set is 0; akLeft plus akTop is 0x6.
  /// </summary>
  [Serializable]
  [TSetElementTypeAttribute(typeof(TAnchorKind))]
  [Flags]
  [Editor("Torrerix.Intraweb.Design.SetEditor, Torrerix.Intraweb.Design", typeof(System.Drawing.Design.UITypeEditor))]
  public enum TAnchors : byte { akNone = 0x1, akLeft = 0x2, akTop = 0x4, akRight = 0x8, akBottom = 0x10 };

  public delegate void TOnParentChange(System.ComponentModel.Component ASelf, System.ComponentModel.Component AOldParent, System.ComponentModel.Component ANewParent);

}
