// Class reference (metaclass) of TAbstractAdapterRequest, which its class-information methods name as __Class and
// no file of the parts declared.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	public partial class TAbstractAdapterRequest
	{
		/// <summary>
		/// Class reference for TAbstractAdapterRequest: Instance holds the one instance, made before the class's own
		/// static constructor is forced to run.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class __Class : TClassReference
		{
			public static __Class Instance;
			
			public __Class()
			{
				FInstanceTypeHandle = typeof(TAbstractAdapterRequest).TypeHandle;
			}
			
			static __Class()
			{
				Instance = new TAbstractAdapterRequest.__Class();
				RuntimeHelpers.RunClassConstructor(typeof(TAbstractAdapterRequest).TypeHandle);
			}
			
			public virtual object Create()
			{
				return new TAbstractAdapterRequest();
			}
		}
	}
}
