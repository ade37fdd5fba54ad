/*
 * Has no behavior of its own. Loading it runs the initializers of the units it depends on, in the
 * order listed, and then the empty Initialization.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using InGlobalProtocols.Units;


namespace InHash.Units
{
    public sealed class InHash
    {
        static InHash()
        {
            // Asking again for the type already being initialized on this thread returns at once,
            // so this line has no effect.
            RuntimeHelpers.RunClassConstructor(typeof(InHash).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobalProtocols.Units.InGlobalProtocols).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            Initialization();
        }


        public static void Initialization()
        {
        }


    }

}
