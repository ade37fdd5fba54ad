/*
 * Runs ordered start-up for the WAP versions of the data-aware standard controls. Its static
 * constructor forces the class constructors of the system and VCL units, the WAP check box, edit,
 * label and list box units, the WAP tag and render-context units and the other listed units, then
 * calls the empty Initialize. The first access to the class triggers this once, and the runtime
 * skips any listed type whose constructor has already run. No state is held.
 */
namespace IWDBStdCtrlsWAP.Units
{
    public sealed class IWDBStdCtrlsWAP
    {
        /// <summary>
        /// Entries run in a fixed order, so when one unit's initialization relies on another's, the
        /// earlier line finishes first; rearranging the lines changes that sequence.
        /// </summary>
        static IWDBStdCtrlsWAP()
        {
            // Refers to this class, whose initialization is already under way on this thread, so
            // nothing further runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControlWAP.Units.IWControlWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckBoxWAP.Units.IWCompCheckBoxWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompEditWAP.Units.IWCompEditWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabelWAP.Units.IWCompLabelWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListBoxWAP.Units.IWCompListBoxWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWapTag.Units.IWWapTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBCommon.Units.IWDBCommon).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPControl.Units.IWBaseWAPControl).TypeHandle);
            // Called only after all listed dependencies have been initialized.
            Initialize();
        }

        /// <summary>
        /// Has no body; calling it publicly is what sets off the static constructor.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
