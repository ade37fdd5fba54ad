// Class reference (metaclass) of TIWContainerImplementation, which its class-information methods name as dp and no file
// of the parts declared.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWContainer
{
	public partial class TIWContainerImplementation
	{
		/// <summary>
		/// Class reference for TIWContainerImplementation: Instance holds the one instance, made before the class's own
		/// static constructor is forced to run.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class dp : __na21253d601aa31a4612b438b
		{
			public static dp Instance;
			
			public dp()
			{
				FInstanceTypeHandle = typeof(TIWContainerImplementation).TypeHandle;
			}
			
			static dp()
			{
				Instance = new TIWContainerImplementation.dp();
				RuntimeHelpers.RunClassConstructor(typeof(TIWContainerImplementation).TypeHandle);
			}
			
			public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AContainer)
			{
				object Result = new TIWContainerImplementation(AContainer);
				return Result;
			}
		}
	}
}
