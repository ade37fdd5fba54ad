// Class reference (metaclass) of TIWBaseControlImplementation, which its class-information methods name as MetaTIWBaseControlImplementation and no file
// of the parts declared.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWBaseControl
{
	public partial class TIWBaseControlImplementation
	{
		/// <summary>
		/// Class reference for TIWBaseControlImplementation: Instance holds the one instance, made before the class's own
		/// static constructor is forced to run.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWBaseControlImplementation : TClassReference
		{
			public static MetaTIWBaseControlImplementation Instance;
			
			public MetaTIWBaseControlImplementation()
			{
				FInstanceTypeHandle = typeof(TIWBaseControlImplementation).TypeHandle;
			}
			
			static MetaTIWBaseControlImplementation()
			{
				Instance = new TIWBaseControlImplementation.MetaTIWBaseControlImplementation();
				RuntimeHelpers.RunClassConstructor(typeof(TIWBaseControlImplementation).TypeHandle);
			}
			
			public virtual object Create(System.ComponentModel.Component AComponent)
			{
				return new TIWBaseControlImplementation(AComponent);
			}
		}
	}
}
