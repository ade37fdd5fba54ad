/*
 * Declares the contracts for input controls, invisible-control rendering, multi-value input, form
 * render needs, submit handling, tab order and update notification, plus the TSubmitProc callback
 * type. Each interface carries a fixed GUID for interop identity, and every property they declare
 * is hidden from the designer with Browsable(false). Input values reach a control as plain strings
 * through SetValue or SetValueByName, or as a THTTPFile through SetFileValue. IIWSubmitControl
 * pairs its string Submit method with a getter that hands out a TSubmitProc of the same shape.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWNETFileParser;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWBaseInterfaces
{
  /// <summary>
  /// Has the same single-string signature as IIWSubmitControl.Submit, so that method group converts
  /// to this delegate type.
  /// </summary>
  public delegate void TSubmitProc(string AValue);

  [System.Runtime.InteropServices.GuidAttribute("73BDC717-0255-4469-89D3-662F836A8AA0")]
  [TUnitNameAttribute("IWBaseInterfaces")]
  public interface IIWInputControl
  {

    [Browsable(false)]
    TIWControlEncode ControlEncode { get; set; }

    void SetValue([System.Runtime.InteropServices.InAttribute()] string AValue);
    void SetFileValue(THTTPFile AFile);

    [Browsable(false)]
    bool Editable { get; set; }

    [Browsable(false)]
    bool NonEditableAsLabel { get; set; }


    /// <summary>
    /// Takes a list from the caller instead of returning one, so the caller supplies and keeps the
    /// TStringList.
    /// </summary>
    void GetInputControlNames(TStringList ANames);

    bool IsForThisControl(string AName);
  }

  [System.Runtime.InteropServices.GuidAttribute("F74DD0C9-1F3E-45FF-8690-4CA6DB82560D")]
  [TUnitNameAttribute("IWBaseInterfaces")]
  public interface IIWInvisibleControlRenderer
  {
    [Browsable(false)]
    bool RenderInvisibleControls { get; [param: System.Runtime.InteropServices.InAttribute()] set; }

  }

  [System.Runtime.InteropServices.GuidAttribute("A73C7D6B-9C22-4B20-9F3F-E73ED2C666E6")]
  [TUnitNameAttribute("IWBaseInterfaces")]
  public interface IIWMultiInputControl
  {
    void SetValueByName([System.Runtime.InteropServices.InAttribute()] string AName, [System.Runtime.InteropServices.InAttribute()] string AValue);
  }

  [System.Runtime.InteropServices.GuidAttribute("0992A91F-2A20-4750-BB42-6EE908F4749B")]
  [TUnitNameAttribute("IWBaseInterfaces")]
  public interface IIWRequieresFormRender
  {
    bool GetEnabled();
    TStringList GetContentFiles();
    string GetOnReadyProc();
  }

  [System.Runtime.InteropServices.GuidAttribute("93665CD9-F743-4965-BE3F-C6534913E7F7")]
  [TUnitNameAttribute("IWBaseInterfaces")]
  public interface IIWSubmitControl
  {
    void Submit([System.Runtime.InteropServices.InAttribute()] string AValue);
    /// <summary>
    /// Returns a delegate rather than invoking anything, so a caller can hold on to the submit
    /// handler and call it later with a string.
    /// </summary>
    TSubmitProc getSubmitProc();
    string GetSubmitParam();
  }

  [System.Runtime.InteropServices.GuidAttribute("2DAF65B7-B5AE-4786-BAF8-42229FA4073B")]
  [TUnitNameAttribute("IWBaseInterfaces")]
  public interface IIWTabOrder
  {
    [Browsable(false)]
    TTabOrder TabOrder { get; set; }

    [Browsable(false)]
    TTabOrder RealTabOrder { get; }

    [Browsable(false)]
    bool ShouldRenderTabOrder { get; }

    [Browsable(false)]
    bool HasTabOrder { get; }

  }

  [System.Runtime.InteropServices.GuidAttribute("6F9A03D0-96B8-4F35-8592-A4A59DB5B133")]
  [TUnitNameAttribute("IWBaseInterfaces")]
  public interface IIWUpdateNotified
  {
    void NotifyUpdate(object AObject, string AValue);
  }

}
