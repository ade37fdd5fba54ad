/*
 * Initializes the image list unit by forcing a short, fixed list of VCL and IW units to initialize
 * in order and then calling an empty InitializeUnit.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWControl.Units;
using IWBaseHTMLControl.Units;
using IWServerControllerBase.Units;
using IWJpegOptions.Units;

namespace IWImageList.Units {
public sealed class IWImageList
{
    static IWImageList()
    {
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        // IWBaseHTMLControl reaches this class again through IWHTMLContainer, IWContainerLayout
        // and IWCompMenu. If this call starts that chain, the inner call returns at once while
        // this initializer runs. IWCompMenu can then register its files before this unit finishes.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWJpegOptions.Units.IWJpegOptions).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        // Called last, after every listed unit has finished or been found already in progress on
        // this thread.
        InitializeUnit();
    }
    public static void InitializeUnit()
    {
    }
    private static class TypeReferences
    {
        private static TIWImageList imageList;
    }
}
}
