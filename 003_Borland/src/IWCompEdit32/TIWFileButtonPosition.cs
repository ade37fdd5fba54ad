using Borland.Delphi;
using Borland.Vcl;
using IWAXInterfaces;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCompEdit;
using IWCompLabel;
using IWControl;
using IWDispatcher;
using IWForm;
using IWInit;
using IWModuleController;
using IWNudge;
using IWRenderContext;
using IWScriptEvents;
using IWSystem;
using IWTypes;

namespace IWCompEdit32
{
  /// <summary>
  /// This has the same members as IWCompEdit.TIWFileButtonPosition, but it is a separate type and
  /// needs a conversion between the two.
  /// </summary>
  public enum TIWFileButtonPosition : byte { ubpBelowEdit, ubpNextToBrowse };
}
