/*
 * Forces only the runtime System unit to initialize, then calls the empty StaticFlagInitialize.
 * InTask and InThread both trigger it.
 */
namespace InYarn.Units
{
  public sealed class InYarn
  {
  	private class TypeReferences
  	{
  		private TInYarn yarn;
  	}
  	static InYarn()
  	{
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		StaticFlagInitialize();
  	}
  	public static void StaticFlagInitialize()
  	{
  	}
  }
}
