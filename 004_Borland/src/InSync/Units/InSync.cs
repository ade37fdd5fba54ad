/*
 * Holds the lazily created shared notify thread and ties its release to finalization. The static
 * constructor clears notifyInstance, initializes its dependencies, then registers Finalization
 * through AddFinalization. CreateNotifyInstance creates the thread on its first call, and
 * Finalization passes the notify metaclass instance to TIdNotify.FreeThread.
 */
using Borland.Delphi;

namespace InSync.Units
{
  public sealed class InSync
  {
  	private class TypeReferences
  	{
  		private TInSync sync;
  		private TIdNotify notify;
  		private TIdNotifyMethod notifyMethod;
  	}
  	internal static TIdNotifyThread notifyInstance;
  	static InSync()
  	{
  		notifyInstance = null;
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InThread.Units.InThread).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  		Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
  		StaticFlagInitialize();
  	}
  	internal static void CreateNotifyInstance()
  	{
  		// The object cast makes this a reference check for null that ignores any operator
  		// overloaded on TIdNotifyThread. A second call keeps the existing instance.
  		if ((object)notifyInstance == null)
  		{
  			notifyInstance = new TIdNotifyThread();
  		}
  	}
  	public static void Finalization()
  	{
  		try
  		{
  			TIdNotify.FreeThread(TIdNotify.MetaTIdNotify.Instance);
  		}
  		finally
  		{
  		}
  	}
  	public static void StaticFlagInitialize()
  	{
  	}
  }
}
