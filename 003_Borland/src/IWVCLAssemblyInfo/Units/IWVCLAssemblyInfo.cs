namespace IWVCLAssemblyInfo.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class IWVCLAssemblyInfo
    {
        static IWVCLAssemblyInfo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
#pragma warning disable SA1642
        public static void Initialize()
        {
        }
#pragma warning restore SA1642
    }
}
