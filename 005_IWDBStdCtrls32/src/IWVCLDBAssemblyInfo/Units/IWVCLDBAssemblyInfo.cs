namespace IWVCLDBAssemblyInfo.Units
{
    public sealed class IWVCLDBAssemblyInfo
    {
        static IWVCLDBAssemblyInfo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLDBAssemblyInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
