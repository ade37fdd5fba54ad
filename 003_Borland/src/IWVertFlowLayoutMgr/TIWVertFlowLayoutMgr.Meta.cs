/*
 * The nested rc class reference stands for TIWVertFlowLayoutMgr. Its static constructor keeps a
 * single instance in buc and then forces the layout manager's class constructor to run. Create
 * overrides the base factory so that building through this class reference yields a
 * TIWVertFlowLayoutMgr.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseForm;
using IWBaseHTMLInterfaces;
using IWStreams;
using IWContainer32Layout;
using IWBaseRenderContext;
using IWRenderContext;
using IWHTMLTag;
using SWSystem;
using IWHTML32Interfaces;


namespace IWVertFlowLayoutMgr  {
	public partial class TIWVertFlowLayoutMgr : TIWContainer32Layout {
		// Class Trailer

		[ComVisibleAttribute(false)]
		[CLSCompliantAttribute(false)]
		public partial class rc : TIWContainer32Layout.MetaTIWContainer32Layout {
			public static rc buc;

			public rc() : base() {
				FInstanceTypeHandle = typeof(TIWVertFlowLayoutMgr).TypeHandle;
				// The parent link points to the TIWContainer32Layout class reference.
				FClassParent = TIWContainer32Layout.MetaTIWContainer32Layout.Instance;
			}
			static rc() {
				buc = new rc();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWVertFlowLayoutMgr).TypeHandle);
			}
			/// <summary>
			/// Overrides the base factory so the given component owns a new TIWVertFlowLayoutMgr.
			/// </summary>
			public override object Create(Component AOnwer) {
				object result;
				result = new TIWVertFlowLayoutMgr(AOnwer);
				return result;
			}
		}
	}
}
