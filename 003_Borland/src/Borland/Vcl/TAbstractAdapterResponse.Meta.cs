// Class reference (metaclass) of TAbstractAdapterResponse, which its class-information methods name as __Class and
// no file of the parts declared.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	public partial class TAbstractAdapterResponse
	{
		/// <summary>
		/// Class reference for TAbstractAdapterResponse: Instance holds the one instance, made before the class's own
		/// static constructor is forced to run.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class __Class : TClassReference
		{
			public static __Class Instance;
			
			public __Class()
			{
				FInstanceTypeHandle = typeof(TAbstractAdapterResponse).TypeHandle;
			}
			
			static __Class()
			{
				Instance = new TAbstractAdapterResponse.__Class();
				RuntimeHelpers.RunClassConstructor(typeof(TAbstractAdapterResponse).TypeHandle);
			}
			
			public virtual object Create()
			{
				return new TAbstractAdapterResponse();
			}
		}
	}
}
