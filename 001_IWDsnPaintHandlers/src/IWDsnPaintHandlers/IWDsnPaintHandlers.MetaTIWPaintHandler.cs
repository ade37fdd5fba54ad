/*
 * Declares six paint handler types: tab control, tab page, radio group, rectangle, label and
 * button. Each derives directly from IWDsnPaint.TIWPaintHandlerDsn. Each carries a metaclass of
 * the same shape: the constructor stores the handler's type handle and points FClassParent at the
 * Dsn metaclass singleton. A static constructor builds the metaclass's own Instance and then
 * forces the handler type's static initialisation. Create(AControl) returns a new handler of that
 * type for the given control, so code that holds only a metaclass can build the matching handler.
 */
namespace IWDsnPaintHandlers {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWBaseControl;
	using IWDsnPaint;
	
	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerTabControl : IWDsnPaint.TIWPaintHandlerDsn {
		/// <summary>
		/// Metaclass for the tab control handler; its parent is the Dsn metaclass.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaTIWPaintHandlerTabControl : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
			
			public MetaTIWPaintHandlerTabControl() {
				FInstanceTypeHandle = typeof(IWDsnPaintHandlers.TIWPaintHandlerTabControl).TypeHandle;
				// Reading the Dsn Instance runs that metaclass's static constructor first, so the
				// parent link is filled in.
				FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			/// <summary>
			/// new hides the Dsn metaclass's Instance so that this level has its own singleton.
			/// </summary>
			new public static MetaTIWPaintHandlerTabControl Instance;
			
			/// <summary>
			/// Instance is assigned before the handler type's static constructor is forced to run.
			/// </summary>
			static MetaTIWPaintHandlerTabControl() {
				Instance = new MetaTIWPaintHandlerTabControl();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.TIWPaintHandlerTabControl).TypeHandle);
			}
			
			/// <summary>
			/// Returns a tab control handler bound to the given control.
			/// </summary>
			public override object Create(Borland.Vcl.TControl AControl) {
				return new IWDsnPaintHandlers.TIWPaintHandlerTabControl(AControl);
			}
		}
		
	}
	
	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerTabPage : IWDsnPaint.TIWPaintHandlerDsn {
		/// <summary>
		/// Metaclass for the tab page handler, with the same parent link and singleton as the tab
		/// control's.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWPaintHandlerTabPage : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
			
			public MetaTIWPaintHandlerTabPage() {
				FInstanceTypeHandle = typeof(IWDsnPaintHandlers.TIWPaintHandlerTabPage).TypeHandle;
				FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			new public static MetaTIWPaintHandlerTabPage Instance;
			
			static MetaTIWPaintHandlerTabPage() {
				Instance = new MetaTIWPaintHandlerTabPage();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.TIWPaintHandlerTabPage).TypeHandle);
			}
			
			/// <summary>
			/// Returns a tab page handler for the given control.
			/// </summary>
			public override object Create(Borland.Vcl.TControl AControl) {
				return new IWDsnPaintHandlers.TIWPaintHandlerTabPage(AControl);
			}
		}
		
	}
	
	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRadioGroup : IWDsnPaint.TIWPaintHandlerDsn {
		/// <summary>
		/// Metaclass for the radio group handler, chained to the Dsn metaclass.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWPaintHandlerRadioGroup : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
			
			public MetaTIWPaintHandlerRadioGroup() {
				FInstanceTypeHandle = typeof(IWDsnPaintHandlers.TIWPaintHandlerRadioGroup).TypeHandle;
				FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			new public static MetaTIWPaintHandlerRadioGroup Instance;
			
			static MetaTIWPaintHandlerRadioGroup() {
				Instance = new MetaTIWPaintHandlerRadioGroup();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.TIWPaintHandlerRadioGroup).TypeHandle);
			}
			
			/// <summary>
			/// Returns a radio group handler for the given control.
			/// </summary>
			public override object Create(Borland.Vcl.TControl AControl) {
				return new IWDsnPaintHandlers.TIWPaintHandlerRadioGroup(AControl);
			}
		}
		
	}
	
	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRectangle : IWDsnPaint.TIWPaintHandlerDsn {
		/// <summary>
		/// Metaclass for the rectangle handler, chained to the Dsn metaclass.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWPaintHandlerRectangle : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
			
			public MetaTIWPaintHandlerRectangle() {
				FInstanceTypeHandle = typeof(IWDsnPaintHandlers.TIWPaintHandlerRectangle).TypeHandle;
				FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			new public static MetaTIWPaintHandlerRectangle Instance;
			
			static MetaTIWPaintHandlerRectangle() {
				Instance = new MetaTIWPaintHandlerRectangle();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.TIWPaintHandlerRectangle).TypeHandle);
			}
			
			/// <summary>
			/// Returns a rectangle handler for the given control.
			/// </summary>
			public override object Create(Borland.Vcl.TControl AControl) {
				return new IWDsnPaintHandlers.TIWPaintHandlerRectangle(AControl);
			}
		}
		
	}
	
	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerLabel : IWDsnPaint.TIWPaintHandlerDsn {
		/// <summary>
		/// Metaclass for the label handler, chained to the Dsn metaclass.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaTIWPaintHandlerLabel : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
			
			public MetaTIWPaintHandlerLabel() {
				FInstanceTypeHandle = typeof(IWDsnPaintHandlers.TIWPaintHandlerLabel).TypeHandle;
				FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			new public static MetaTIWPaintHandlerLabel Instance;
			
			static MetaTIWPaintHandlerLabel() {
				Instance = new MetaTIWPaintHandlerLabel();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.TIWPaintHandlerLabel).TypeHandle);
			}
			
			/// <summary>
			/// Returns a label handler for the given control.
			/// </summary>
			public override object Create(Borland.Vcl.TControl AControl) {
				return new IWDsnPaintHandlers.TIWPaintHandlerLabel(AControl);
			}
		}
		
	}
	
	[TUnitNameAttribute("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerButton : IWDsnPaint.TIWPaintHandlerDsn {
		/// <summary>
		/// Metaclass for the button handler, chained to the Dsn metaclass.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWPaintHandlerButton : IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn {
			
			public MetaTIWPaintHandlerButton() {
				FInstanceTypeHandle = typeof(IWDsnPaintHandlers.TIWPaintHandlerButton).TypeHandle;
				FClassParent = IWDsnPaint.TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			new public static MetaTIWPaintHandlerButton Instance;
			
			static MetaTIWPaintHandlerButton() {
				Instance = new MetaTIWPaintHandlerButton();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnPaintHandlers.TIWPaintHandlerButton).TypeHandle);
			}
			
			/// <summary>
			/// Returns a button handler for the given control.
			/// </summary>
			public override object Create(Borland.Vcl.TControl AControl) {
				return new IWDsnPaintHandlers.TIWPaintHandlerButton(AControl);
			}
		}
		
	}
	
}
