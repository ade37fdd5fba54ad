/*
 * Forces the class constructors of the System, Classes, Variants and InGlobal units to run in that
 * order, then calls the empty Initialization hook.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using InGlobal;

namespace InBaseComponent
{
  namespace Units
  {
    public sealed class InBaseComponent
    {
      internal static int GInitsCalled;

      static InBaseComponent()
      {
        // Requesting this type's own class constructor from inside it returns at once, because the
        // runtime already treats the type as initializing.
        RuntimeHelpers.RunClassConstructor(typeof(InBaseComponent).TypeHandle);
        GInitsCalled = 0;
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
        Initialization();
      }

      static public void Initialization()
      {
      }
    }
  }
}
