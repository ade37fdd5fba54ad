/*
 * Static holder for the markup tag unit. Its static constructor forces the static constructors of
 * the units it depends on to run in a fixed order, then calls Initialization, which has an empty
 * body. Touching the class therefore has no effect beyond that ordering.
 */
using System.Runtime.CompilerServices;

namespace IWMarkupLanguageTag.Units
{
    public sealed class IWMarkupLanguageTag
    {
        static IWMarkupLanguageTag()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            // Initialization runs only after every listed dependency has been initialized.
            Initialization();
        }

        public static void Initialization() { }

        private static class UnitTypes
        {
            private static TIWTagParamsStringList TIWTagParamsStringList;
            private static TIWCloseTag TIWCloseTag;
            private static TIWMarkupLanguageTagCollection TIWMarkupLanguageTagCollection;
        }
    }
}
