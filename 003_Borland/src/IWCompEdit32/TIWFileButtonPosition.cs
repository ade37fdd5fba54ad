/*
 * Redeclares TIWFileButtonPosition; inside this namespace the local type takes precedence over the
 * one imported from IWCompEdit.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCompEdit;
using IWCompLabel;
using IWControl;
using IWForm;
using IWInit;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWCompEdit32
{
  public enum TIWFileButtonPosition : byte { ubpBelowEdit, ubpNextToBrowse };
}
