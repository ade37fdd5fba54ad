/*
 * Performs the same ordered start-up for the WAP variant. Its static constructor forces the class
 * constructors of the system, VCL, WAP control, tag and render-context units and the others
 * listed, then calls the empty Initialize. Any first access to the class, such as a call to
 * Initialize, triggers this once, and nothing is stored.
 */
namespace IWDBExtCtrlsWAP.Units
{
    public sealed class IWDBExtCtrlsWAP
    {
        /// <summary>
        /// A RunClassConstructor call does nothing for a type that is already initialized, so a
        /// dependency that another unit also forces costs only a check here.
        /// </summary>
        static IWDBExtCtrlsWAP()
        {
            // Names this class itself; its initialization is already running on this thread, so
            // the call returns at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrlsWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControlWAP.Units.IWControlWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrlsWAP.Units.IWExtCtrlsWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWapTag.Units.IWWapTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            Initialize();
        }

        /// <summary>
        /// Kept empty as a public entry point whose call guarantees the static constructor has run.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
