/*
 * Brings up a unit that depends on System, SysUtils, Types, Classes, Windows, Graphics and
 * IWResourceStrings. The class constructor runs each of these type initializers in that order and
 * then calls the empty InitializeUnit. Any first use of the class, including a call to
 * InitializeUnit, therefore leaves every listed dependency initialized. The private nested class
 * declares static fields of TJPEGPerformance and TJpegImage.
 */
namespace IWNETJpeg
{
    namespace Units
    {
        public sealed class IWNETJpeg
        {
            private static class UnitTypes
            {
                private static TJPEGPerformance TJPEGPerformance;
                private static TJpegImage TJpegImage;
            }

            static IWNETJpeg()
            {
                // This type's initializer is already in progress here, so the runtime does not
                // start it a second time.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                // The order of these calls is the order the dependencies initialize in: each call
                // returns only after that unit's class constructor has finished, unless it is
                // already running on this thread.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
                InitializeUnit();
            }

            /// <summary>
            /// Has no body, but calling it still triggers the class constructor first, so it can be
            /// used to force this unit and its dependencies to initialize.
            /// </summary>
            public static void InitializeUnit()
            {
            }
        }
    }
}
