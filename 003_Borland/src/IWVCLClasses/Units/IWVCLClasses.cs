/*
 * Forces the static constructors of this unit and of the Delphi System, VCL Classes and VCL
 * Graphics units to run, then calls an empty __initialization hook; the private TypeAliases class
 * pairs TIWStringList with TStringList and TIWPicture with TPicture.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace IWVCLClasses.Units
{
    public sealed class IWVCLClasses
    {
        static IWVCLClasses()
        {
            // The call targets this type's own constructor, which is already running, so the
            // runtime returns at once instead of re-entering it.
            RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLClasses.Units.IWVCLClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            __initialization();
        }

        public static void __initialization()
        {
        }

        private static class TypeAliases
        {
            private static TStringList TIWStringList;
            private static TPicture TIWPicture;
        }
    }
}
