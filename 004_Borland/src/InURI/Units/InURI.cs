/*
 * Forces the runtime, exception, global, protocol resource-string, protocol global and SysUtils
 * units that the URI types depend on to initialize, in the listed order, when this class is first
 * used. Each one runs at most once through RuntimeHelpers.RunClassConstructor, and
 * StaticFlagInitialize, called last, does nothing.
 */
namespace InURI.Units
{
  public sealed class InURI
  {
  	private class TypeReferences
  	{
  		private TInURIOptionalFields optionalFields;
  		private TInURIOptionalFieldsSet optionalFieldsSet;
  		private TInURI uri;
  		private EInURIException uriException;
  	}
  	static InURI()
  	{
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InResourceStringsProtocols.Units.InResourceStringsProtocols).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobalProtocols.Units.InGlobalProtocols).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  		StaticFlagInitialize();
  	}
  	public static void StaticFlagInitialize()
  	{
  	}
  }
}
