/*
 * Initializes the IWFormDsn unit by running, in the listed order, the static constructors of the
 * units it depends on, among them IWBaseForm, and then calling the empty InitializeUnit.
 */
using System.Runtime.CompilerServices;

namespace IWFormDsn.Units
{
    public sealed class IWFormDsn
    {
        /// <summary>
        /// IWBaseForm's static constructor also runs this one. Whichever of the two starts first on
        /// a thread makes the other's call to it return at once, without rerunning it or waiting.
        /// </summary>
        static IWFormDsn()
        { RuntimeHelpers.RunClassConstructor(typeof (IWFormDsn).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Controls).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWVCLComponent.Units.IWVCLComponent).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWVCLClasses.Units.IWVCLClasses).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Windows).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Graphics).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWContainer.Units.IWContainer).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWColor.Units.IWColor).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWBaseForm.Units.IWBaseForm).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Types).TypeHandle);
          InitializeUnit();
        }

        private static class UnitTypes
        { private static TIWModuleDsn TIWModuleDsn;
        }

        /// <summary>
        /// Runs last in the static constructor. Its body is empty, so this unit adds no setup of
        /// its own beyond its dependencies.
        /// </summary>
        public static void InitializeUnit()
        { }
    }
}
