/*
 * Declares the common properties an async update can render, both as an ordinal enum and as a
 * ushort flag set built from it, plus async-event and click-with-value callbacks.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWForm;
using IWGlobal;
using IWHTMLTag;
using IWInit;
using IWRenderContext;
using IWScriptEvents;
using IWServerController;
using IWTypes;

namespace IWControl
{
  public enum TIWAsyncCommonProp : byte { acpEnabled, acpCSS, acpVisible, acpLeft, acpTop,
    acpHeight, acpWidth, acpZIndex, acpHint, acpFont, acpAlignment
  };

  [Serializable]
  [Flags]
  [TSetElementTypeAttribute(typeof(TIWAsyncCommonProp))]
  public enum TIWAsyncCommonPropToRender : ushort
  {
    /// <summary>
    /// Each flag is 1 shifted left by its TIWAsyncCommonProp ordinal. For example, acpLeft has
    /// ordinal 3, so its flag is 0x8, and acpLeft plus acpTop is 0x18.
    /// </summary>
    acpEnabled = 0x1,
    acpCSS = 0x2,
    acpVisible = 0x4,
    acpLeft = 0x8,
    acpTop = 0x10,
    acpHeight = 0x20,
    acpWidth = 0x40,
    acpZIndex = 0x80,
    acpHint = 0x100,
    acpFont = 0x200,
    acpAlignment = 0x400
  }

  public delegate void TIWAsyncEvent(object Sender, TStringList EventParams);

  public delegate void TIWOnClickWithValue(object ASender, string AValue);

}
