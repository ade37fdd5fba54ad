/*
 * Runs the static setup of the 32-suffixed checkbox, edit, label, list box, memo and text units,
 * along with the shared control, tag, render-context, font and database units, in the order
 * written, then calls an empty Initialize hook. Anything that first touches this class therefore
 * finds every one of those units initialized. Nine data-aware control types are named, but none is
 * created, and the class holds no fields.
 */
using Borland.Delphi.Units;
using IWBaseControl.Units;
using IWBaseHTMLControl.Units;
using IWBaseInterfaces.Units;
using IWCompCheckbox32.Units;
using IWCompEdit32.Units;
using IWCompLabel32.Units;
using IWCompListbox32.Units;
using IWCompMemo32.Units;
using IWCompText32.Units;
using IWDBCommon.Units;
using IWControl32.Units;
using IWFont.Units;
using IWHTMLTag.Units;
using IWRenderContext.Units;
using IWVCLBaseControl.Units;
using IWTypes.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using SWSystem.Units;
namespace IWDBStdCtrls32.Units {
  public sealed class IWDBStdCtrls32 {
    /// <summary>
    /// Runs once, before the first use of any static member of this class, so an outside call to
    /// Initialize is enough to start it. If one listed unit's static constructor throws, the units
    /// after it are not run from here, and this class stays unusable.
    /// </summary>
    static IWDBStdCtrls32() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      // The base 32 control unit comes before the component units listed after it, so their setup
      // can rely on its static state.
      RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckbox32.Units.IWCompCheckbox32).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit32.Units.IWCompEdit32).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel32.Units.IWCompLabel32).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox32.Units.IWCompListbox32).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo32.Units.IWCompMemo32).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWCompText32.Units.IWCompText32).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
      // Each line only takes the type's default value and discards it; no control is created and
      // no constructor of these types runs.
      _ = default(TIWDBCheckBox32);
      _ = default(TIWDBComboBox32);
      _ = default(TIWDBEdit32);
      _ = default(TIWDBLabel32);
      _ = default(TIWDBListbox32);
      _ = default(TIWDBLookupComboBox32);
      _ = default(TIWDBLookupListBox32);
      _ = default(TIWDBMemo32);
      _ = default(TIWDBText32);
      // Runs after every unit above is ready; its body is empty.
      IWDBStdCtrls32.Initialize();
    }
    public static void Initialize() {
    }
  }
}
