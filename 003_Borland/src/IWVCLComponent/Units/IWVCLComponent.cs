/*
 * Makes sure the Delphi System unit and the VCL Controls, Classes and Variants units are
 * initialized, in that order, before this unit's empty __initialization hook runs; the private
 * TypeAliases class pairs TPlatformComponent with Component, TPlatformControl with TControl and
 * keeps TIWVCLDataModule under its own name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace IWVCLComponent.Units
{
    public sealed class IWVCLComponent
    {
        static IWVCLComponent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            // This call comes last, so any code added to __initialization can rely on all four
            // dependency units already being initialized.
            __initialization();
        }

        public static void __initialization()
        {
        }

        private static class TypeAliases
        {
            private static TIWVCLDataModule TIWVCLDataModule;
            private static Component TPlatformComponent;
            private static TControl TPlatformControl;
        }
    }
}
