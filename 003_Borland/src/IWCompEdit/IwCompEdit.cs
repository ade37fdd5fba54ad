/*
 * Declares a byte-backed two-position enum for a file button and a callback that passes a sender
 * and a file name.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCompLabel;
using IWControl;
using IWForm;
using IWInit;
using IWNETFileParser;
using IWRenderContext;
using IWScriptEvents;

namespace IWCompEdit
{
  public enum TIWFileButtonPosition : byte { ubpBelowEdit, ubpNextToBrowse };

  public delegate void TReceivedFileEvent(object ASender, string AFilename);
}
