/*
 * Forces the runtime, Classes, InGlobal and SysUtils units to initialize, in that order, the first
 * time this class is used. It then calls StaticFlagInitialize, which does nothing. InThread runs
 * this class's static constructor before it creates its shared TInThreadSafeInteger counter.
 */
namespace InThreadSafe.Units
{
  public sealed class InThreadSafe
  {
  	private class TypeReferences
  	{
  		private TInThreadSafe threadSafe;
  		private TInThreadSafeInteger threadSafeInteger;
  		private TInThreadSafeBoolean threadSafeBoolean;
  		private TInThreadSafeCardinal threadSafeCardinal;
  		private TInThreadSafeInt64 threadSafeInt64;
  		private TInThreadSafeString threadSafeString;
  		private TInThreadSafeStringList threadSafeStringList;
  		private TInThreadSafeDateTime threadSafeDateTime;
  		private TInThreadSafeDouble threadSafeDouble;
  		private TInThreadSafeList threadSafeList;
  	}
  	static InThreadSafe()
  	{
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  		StaticFlagInitialize();
  	}
  	public static void StaticFlagInitialize()
  	{
  	}
  }
}
