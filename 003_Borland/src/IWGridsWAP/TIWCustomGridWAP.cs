/*
 * Supplies the run-time class reference for the abstract TIWCustomGridWAP. Its class type derives
 * from MetaTIWCustomControlWAP, takes its parent from that type's Instance field, and keeps its
 * own ClassInstance for TIWGridWAP's class type.
 */
using System;
using Borland.Vcl;
using System.Web.UI;
using Borland.Delphi;
using IWControlWAP;
using IWBaseInterfaces;
using IWBaseForm;
using IWBaseRenderContext;
using IWRenderContext;
using IWWapInterfaces;
using IWBaseWAPInterfaces;

namespace IWGridsWAP
{
	public abstract partial class TIWCustomGridWAP : TIWCustomControlWAP
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class TIWCustomGridWAPClassType : TIWCustomControlWAP.MetaTIWCustomControlWAP
		{
			/// <summary>
			/// Singleton assigned by the static constructor and read as the parent by TIWGridWAP's
			/// class type.
			/// </summary>
			public static TIWCustomGridWAPClassType ClassInstance;
			public TIWCustomGridWAPClassType()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomGridWAP).TypeHandle;
				FClassParent = TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance;
			}
			
			static TIWCustomGridWAPClassType()
			{
				ClassInstance = new TIWCustomGridWAPClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomGridWAP).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				// The grid type is abstract and cannot be constructed, so this factory returns
				// null and builds no grid.
				return null;
			}
		}
	}
}
