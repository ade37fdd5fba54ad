/*
 * Static holder for the session list unit. Its static constructor runs the static constructors of
 * the four units it depends on, in order, and then the empty Initialization.
 */
using System.Runtime.CompilerServices;

namespace IWSessionList.Units
{
    public sealed class IWSessionList
    {
        static IWSessionList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            Initialization();
        }

        public static void Initialization() { }

        private static class UnitTypes
        {
            private static TIWSessionList TIWSessionList;
            private static EIWSessionListException EIWSessionListException;
        }
    }
}
