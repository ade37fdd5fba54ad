/*
 * Declares metaclasses for two paint handler types. TIWPaintHandlerDsn derives from
 * IWBaseControl.TIWPaintHandler, and TIWPaintHandlerComponent derives from TIWPaintHandlerDsn.
 * Each metaclass stores its handler's type handle, points FClassParent at the parent type's
 * metaclass singleton, and exposes its own static Instance. Its Create(AControl) builds a handler
 * of that type for the given control, so the parent links form the chain Component, then Dsn, then
 * the base handler.
 */
namespace IWDsnPaint {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWBaseControl;
	
	[TUnitNameAttribute("IWDsnPaint")]
	public partial class TIWPaintHandlerComponent : IWDsnPaint.TIWPaintHandlerDsn {
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaTIWPaintHandlerComponent : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
			
			public MetaTIWPaintHandlerComponent() {
				FInstanceTypeHandle = typeof(IWDsnPaint.TIWPaintHandlerComponent).TypeHandle;
				// Reading the parent's Instance triggers the parent metaclass's static
				// constructor, so the parent link is filled in here.
				FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			/// <summary>
			/// new hides the inherited Instance so that each metaclass level keeps its own
			/// singleton.
			/// </summary>
			new public static MetaTIWPaintHandlerComponent Instance;
			
			static MetaTIWPaintHandlerComponent() {
				Instance = new MetaTIWPaintHandlerComponent();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaint.TIWPaintHandlerComponent).TypeHandle);
			}
			
			/// <summary>
			/// Builds a component paint handler bound to the given control.
			/// </summary>
			public override object Create(Borland.Vcl.TControl AControl) {
				return new IWDsnPaint.TIWPaintHandlerComponent(AControl);
			}
		}
		
	}
	
	[TUnitNameAttribute("IWDsnPaint")]
	public partial class TIWPaintHandlerDsn : IWBaseControl.TIWPaintHandler {
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWPaintHandlerDsn : IWBaseControl.TIWPaintHandler.MetaTIWPaintHandler {
			
			public MetaTIWPaintHandlerDsn() {
				FInstanceTypeHandle = typeof(IWDsnPaint.TIWPaintHandlerDsn).TypeHandle;
				FClassParent = IWBaseControl.TIWPaintHandler.MetaTIWPaintHandler.Instance;
			}
			
			public static MetaTIWPaintHandlerDsn Instance;
			
			static MetaTIWPaintHandlerDsn() {
				Instance = new MetaTIWPaintHandlerDsn();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaint.TIWPaintHandlerDsn).TypeHandle);
			}
			
			/// <summary>
			/// Builds a Dsn paint handler bound to the given control.
			/// </summary>
			public override object Create(Borland.Vcl.TControl AControl) {
				return new IWDsnPaint.TIWPaintHandlerDsn(AControl);
			}
		}
		
	}
	
}
