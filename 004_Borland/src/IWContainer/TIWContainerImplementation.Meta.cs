// Class reference (metaclass) of TIWContainerImplementation, which its class-information methods name as MetaTIWContainerImplementation and no file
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
		public class MetaTIWContainerImplementation : TClassReference
		{
			public static MetaTIWContainerImplementation Instance;
			
			public MetaTIWContainerImplementation()
			{
				FInstanceTypeHandle = typeof(TIWContainerImplementation).TypeHandle;
			}
			
			static MetaTIWContainerImplementation()
			{
				Instance = new TIWContainerImplementation.MetaTIWContainerImplementation();
				RuntimeHelpers.RunClassConstructor(typeof(TIWContainerImplementation).TypeHandle);
			}
			
			public virtual object Create(System.ComponentModel.Component AContainer)
			{
				return new TIWContainerImplementation(AContainer);
			}
		}
	}
}
