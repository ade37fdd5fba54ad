/*
 * Declares alignment, anchor kinds and an anchor flags set with a design-time set editor, plus a
 * parent-change event.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using IWNETBaseControl;
using IWBaseInterfaces;

namespace IWNETBaseControl {
    public enum TAlign : byte {
        alNone,
        alTop,
        alBottom,
        alLeft,
        alRight,
        alClient,
    }
    public enum TAnchorKind : byte {
        akNone,
        akLeft,
        akTop,
        akRight,
        akBottom,
    }
    /// <summary>
    /// Each flag is 1 shifted by its TAnchorKind ordinal, so akNone is 1, not 0. An empty set is 0,
    /// and akLeft with akTop gives 2 | 4 = 6.
    /// </summary>
    [Serializable]
    [FlagsAttribute()]
    [EditorAttribute("Torrerix.Intraweb.Design.SetEditor, Torrerix.Intraweb.Design", typeof(UITypeEditor))]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(IWNETBaseControl.TAnchorKind))]
    public enum TAnchors : byte {
        akNone = 1,
        akLeft = 2,
        akTop = 4,
        akRight = 8,
        akBottom = 16,
    }
    public delegate void TOnParentChange(System.ComponentModel.Component ASelf, System.ComponentModel.Component AOldParent, System.ComponentModel.Component ANewParent);
}
