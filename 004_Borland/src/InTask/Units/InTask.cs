/*
 * Forces the runtime, InYarn, SysUtils and InGlobal units to initialize, in that order, the first
 * time this class is used. It then calls StaticFlagInitialize, which does nothing.
 */
namespace InTask.Units
{
  public sealed class InTask
  {
  	private class TypeReferences
  	{
  		private TInTask task;
  	}
  	static InTask()
  	{
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InYarn.Units.InYarn).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
  		StaticFlagInitialize();
  	}
  	public static void StaticFlagInitialize()
  	{
  	}
  }
}
