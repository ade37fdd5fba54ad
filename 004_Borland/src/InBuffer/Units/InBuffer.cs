/*
 * Forces the runtime, VCL, exception, global, resource-string, stream and stack units that the
 * in-buffer types depend on to initialize the first time this class is used. Each dependency's
 * static constructor runs through RuntimeHelpers.RunClassConstructor in the listed order, and then
 * the empty StaticFlagInitialize is called.
 */
namespace InBuffer.Units
{
  public sealed class InBuffer
  {
  	private class TypeReferences
  	{
  		private EIdNotEnoughDataInBuffer notEnoughDataInBuffer;
  		private EIdTooMuchDataInBuffer tooMuchDataInBuffer;
  		private TInBufferBytesRemoved bytesRemoved;
  		private TInBuffer buffer;
  	}
  	static InBuffer()
  	{
  		// Nine units in a fixed order. The runtime runs each static constructor only once, so when
  		// other units trigger the same ones later, nothing runs again.
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InResourceStringsCore.Units.InResourceStringsCore).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InStream.Units.InStream).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InStack.Units.InStack).TypeHandle);
  		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InStreamNET.Units.InStreamNET).TypeHandle);
  		StaticFlagInitialize();
  	}
  	public static void StaticFlagInitialize()
  	{
  	}
  }
}
