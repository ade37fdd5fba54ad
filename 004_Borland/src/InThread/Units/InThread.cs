/*
 * Sets up process-wide thread support: a shared thread counter and a name for the thread that
 * initializes the class. The static constructor clears GThreadCount and forces the runtime,
 * global, exception, yarn, task, thread-safe, SysUtils and resource-string units to initialize in
 * order. It then registers Finalization through AddFinalization, and only after that calls
 * StaticFlagInitialize to build the counter.
 */
using Borland.Delphi;

namespace InThread.Units
{
  public sealed class InThread
  {
  	private class TypeReferences
  	{
  		private EInThreadException threadException;
  		private EInThreadTerminateAndWaitFor terminateAndWaitFor;
  		private TInThreadStopMode stopMode;
  		private TInExceptionThreadEvent exceptionThreadEvent;
  		private TIdNotifyThreadEvent notifyThreadEvent;
  		private TInSynchronizeThreadEvent synchronizeThreadEvent;
  		private TInThreadOptions threadOptions;
  		private TInThread thread;
  		private TInThreadWithTask threadWithTask;
  	}
  	/// <summary>
  	/// A ushort tops out at 65535 and a byte at 255, so neither constant can grow much before it no
  	/// longer fits its type.
  	/// </summary>
  	public const ushort IdWaitAllThreadsTerminatedCount = 60000;
  	public const byte IdWaitAllThreadsTerminatedStep = 250;
  	static InThread()
  	{
  		GThreadCount = null;
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InYarn.Units.InYarn).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InTask.Units.InTask).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InThreadSafe.Units.InThreadSafe).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InResourceStringsCore.Units.InResourceStringsCore).TypeHandle);
  		Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
  		StaticFlagInitialize();
  	}
  	public static void Finalization()
  	{
  		try
  		{
  		}
  		finally
  		{
  		}
  	}
  	public static void StaticFlagInitialize()
  	{
  		// Passes "Main" to SetThreadName while still running on whichever thread first triggered
  		// this class's initialization.
  		InGlobal.Units.InGlobal.SetThreadName("Main");
  		// Created only after InThreadSafe has been initialized, and until this line GThreadCount
  		// stays null. Because this method is public, calling it again replaces the counter with a
  		// fresh instance and drops the old value.
  		GThreadCount = new InThreadSafe.TInThreadSafeInteger();
  	}
  	public static InThreadSafe.TInThreadSafeInteger GThreadCount;
  }
}
