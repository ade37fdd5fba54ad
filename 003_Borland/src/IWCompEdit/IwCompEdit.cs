using Borland.Delphi;
using Borland.Vcl;
using IWAXInterfaces;
using IWBaseFont;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCompLabel;
using IWControl;
using IWForm;
using IWHTMLConst;
using IWInit;
using IWDispatcher;
using IWNETFileParser;
using IWNudge;
using IWModuleController;
using IWRenderContext;
using IWScriptEvents;
using IWSystem;

namespace IWCompEdit
{
  /// <summary>
  /// AFilename is the name of the received file. ASender is the control that received it.
  /// </summary>
  public enum TIWFileButtonPosition : byte { ubpBelowEdit, ubpNextToBrowse };

  public delegate void TReceivedFileEvent(object ASender, string AFilename);
}
