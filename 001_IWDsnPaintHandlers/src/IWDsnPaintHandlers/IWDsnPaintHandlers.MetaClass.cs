/*
 * Builds, for each handler class declared here, a nested MetaClass that acts as that handler's
 * class reference. It records the handler's runtime type handle and points to the shared
 * TIWPaintHandlerDsn metaclass as its parent. Its Create method builds a new handler around a
 * given VCL control. Each MetaClass keeps one instance in a static field, which its static
 * constructor sets and then forces the outer handler type's own static initialization. Code
 * holding a metaclass can therefore make the matching handler without naming the concrete type. It
 * can also follow the parent link up to the base metaclass.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Studio.ToolsAPI;
using IWDsnPaint;
namespace IWDsnPaintHandlers
{
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRadioButton : TIWPaintHandlerDsn
	{
		/// <summary>
		/// Class-reference type for TIWPaintHandlerRadioButton. It derives from the base handler's
		/// metaclass, so it fits wherever a MetaTIWPaintHandlerDsn is expected. The attributes hide
		/// it from COM and exempt it from CLS compliance checks.
		/// </summary>
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			/// <summary>
			/// The base constructor runs first, and the two assignments below then overwrite what
			/// it set. That way the fields describe this handler type rather than the base.
			/// </summary>
			public MetaClass() : base()
			{
				// Type handle of the outer handler class, which tells code holding this metaclass
				// which concrete type Create will produce.
				FInstanceTypeHandle = typeof(TIWPaintHandlerRadioButton).TypeHandle;
				// The parent is the shared base metaclass instance, not another handler's
				// metaclass. Reading Instance may first run that class's own static
				// initialization.
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			/// <summary>
			/// Holds the instance made by the static constructor. A first outside read of this
			/// field triggers that constructor, so the value is normally set by the time it is
			/// read.
			/// </summary>
			public static MetaClass gn;
			static MetaClass()
			{
				gn = new TIWPaintHandlerRadioButton.MetaClass();
				// Order matters here: the field is assigned before the outer type's initializer is
				// forced to run. Any static code in TIWPaintHandlerRadioButton that reads this
				// field therefore finds it already set.
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerRadioButton).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Passes the control straight to the handler's constructor and returns the result
				// typed as object, so callers cast it to the handler type they need. AControl is
				// not checked for null at this point.
				return new TIWPaintHandlerRadioButton(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerComboBox : TIWPaintHandlerDsn
	{
		/// <summary>
		/// Same metaclass pattern for TIWPaintHandlerComboBox. Only the target type and the name of
		/// the static field differ from the radio button version above.
		/// </summary>
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerComboBox).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass go;
			static MetaClass()
			{
				// The instance is created before the outer class is initialized, so static code in
				// TIWPaintHandlerComboBox can rely on this field.
				go = new TIWPaintHandlerComboBox.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerComboBox).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Given a control C, returns a new TIWPaintHandlerComboBox built around C. Each
				// call yields a separate handler and nothing is cached.
				return new TIWPaintHandlerComboBox(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerListBox : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Records TIWPaintHandlerListBox as the type this metaclass produces.
				FInstanceTypeHandle = typeof(TIWPaintHandlerListBox).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gp;
			static MetaClass()
			{
				gp = new TIWPaintHandlerListBox.MetaClass();
				// Forcing the outer type initializer here means that touching the metaclass is
				// enough to have TIWPaintHandlerListBox initialized too. If that type is already
				// initialized, the call does nothing further.
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerListBox).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerListBox(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerCheckBox : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Calling new MetaClass() directly makes an extra instance with the same field
				// values. The static field holds only the one created during type initialization.
				FInstanceTypeHandle = typeof(TIWPaintHandlerCheckBox).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gq;
			static MetaClass()
			{
				gq = new TIWPaintHandlerCheckBox.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerCheckBox).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Builds a check box handler for the supplied control.
				return new TIWPaintHandlerCheckBox(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerProgressBar : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerProgressBar).TypeHandle;
				// As with the other handlers, the parent link points at the common base metaclass,
				// so following FClassParent from here reaches it in one step.
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gr;
			static MetaClass()
			{
				gr = new TIWPaintHandlerProgressBar.MetaClass();
				// Runs the progress bar handler's type initializer only after the static field is
				// set.
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerProgressBar).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerProgressBar(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerDBNavigator : TIWPaintHandlerDsn
	{
		/// <summary>
		/// Metaclass for TIWPaintHandlerDBNavigator. This outer class carries no TUnitName
		/// attribute, but the nested metaclass is built the same way as the others.
		/// </summary>
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerDBNavigator).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gs;
			static MetaClass()
			{
				gs = new TIWPaintHandlerDBNavigator.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerDBNavigator).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Returns a new navigator handler for AControl. As with every Create here, the
				// return type is object.
				return new TIWPaintHandlerDBNavigator(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerEdit32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Ties this metaclass to TIWPaintHandlerEdit32.
				FInstanceTypeHandle = typeof(TIWPaintHandlerEdit32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gt;
			static MetaClass()
			{
				// The instance goes into the field first, then the Edit32 handler type is
				// initialized.
				gt = new TIWPaintHandlerEdit32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerEdit32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerEdit32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerComboBox32 : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerComboBox32).TypeHandle;
				// The parent here is the base metaclass, not TIWPaintHandlerComboBox.MetaClass, so
				// the two combo box handlers sit side by side under the same parent.
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gu;
			static MetaClass()
			{
				gu = new TIWPaintHandlerComboBox32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerComboBox32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerComboBox32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerCheckBox32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerCheckBox32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gv;
			static MetaClass()
			{
				gv = new TIWPaintHandlerCheckBox32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerCheckBox32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Given control C, returns a new TIWPaintHandlerCheckBox32 built around C.
				return new TIWPaintHandlerCheckBox32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerLabel32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerLabel32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gw;
			static MetaClass()
			{
				// Stores the Label32 metaclass instance, then triggers the outer label handler's
				// static setup.
				gw = new TIWPaintHandlerLabel32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerLabel32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerLabel32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerListBox32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Type handle of TIWPaintHandlerListBox32, which is separate from the non-32 list
				// box handler above.
				FInstanceTypeHandle = typeof(TIWPaintHandlerListBox32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gx;
			static MetaClass()
			{
				gx = new TIWPaintHandlerListBox32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerListBox32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Each call constructs a fresh list box handler for the given control.
				return new TIWPaintHandlerListBox32(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerMemo32 : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerMemo32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gy;
			static MetaClass()
			{
				// Sets the Memo32 metaclass field before forcing TIWPaintHandlerMemo32's
				// initializer, keeping the same order as the other classes.
				gy = new TIWPaintHandlerMemo32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerMemo32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerMemo32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerText32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Records TIWPaintHandlerText32 as the product type of this metaclass.
				FInstanceTypeHandle = typeof(TIWPaintHandlerText32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass gz;
			static MetaClass()
			{
				gz = new TIWPaintHandlerText32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerText32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Wraps the supplied control in a new Text32 handler.
				return new TIWPaintHandlerText32(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerImage32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Identifies TIWPaintHandlerImage32 as the type Create returns.
				FInstanceTypeHandle = typeof(TIWPaintHandlerImage32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass ha;
			static MetaClass()
			{
				ha = new TIWPaintHandlerImage32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerImage32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Creates the image handler for AControl. The result is not stored anywhere by
				// this class.
				return new TIWPaintHandlerImage32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerRadioGroup32 : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerRadioGroup32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hb;
			static MetaClass()
			{
				// The static field gets its instance here, and then TIWPaintHandlerRadioGroup32 is
				// initialized.
				hb = new TIWPaintHandlerRadioGroup32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerRadioGroup32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Builds a radio group handler around the given control.
				return new TIWPaintHandlerRadioGroup32(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerLabelWAP : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerLabelWAP).TypeHandle;
				// The WAP handlers also link straight to the base metaclass, so none of them has a
				// 32 or plain handler's metaclass as its parent.
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hc;
			static MetaClass()
			{
				hc = new TIWPaintHandlerLabelWAP.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerLabelWAP).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Returns a new TIWPaintHandlerLabelWAP for the control.
				return new TIWPaintHandlerLabelWAP(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerEditWAP : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerEditWAP).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hd;
			static MetaClass()
			{
				hd = new TIWPaintHandlerEditWAP.MetaClass();
				// Initializes TIWPaintHandlerEditWAP after its metaclass field is already set.
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerEditWAP).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerEditWAP(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerCheckBoxWAP : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Type handle for TIWPaintHandlerCheckBoxWAP.
				FInstanceTypeHandle = typeof(TIWPaintHandlerCheckBoxWAP).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass he;
			static MetaClass()
			{
				he = new TIWPaintHandlerCheckBoxWAP.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerCheckBoxWAP).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Builds a WAP check box handler bound to AControl.
				return new TIWPaintHandlerCheckBoxWAP(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerComboBoxWAP : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerComboBoxWAP).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hf;
			static MetaClass()
			{
				// Creates the ComboBoxWAP metaclass instance, then forces the outer type's static
				// initialization.
				hf = new TIWPaintHandlerComboBoxWAP.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerComboBoxWAP).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerComboBoxWAP(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerListBoxWAP : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Records TIWPaintHandlerListBoxWAP as the produced type.
				FInstanceTypeHandle = typeof(TIWPaintHandlerListBoxWAP).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hg;
			static MetaClass()
			{
				hg = new TIWPaintHandlerListBoxWAP.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerListBoxWAP).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Returns a fresh WAP list box handler for the control passed in.
				return new TIWPaintHandlerListBoxWAP(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerImageWAP : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerImageWAP).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hh;
			static MetaClass()
			{
				hh = new TIWPaintHandlerImageWAP.MetaClass();
				// The field is set before TIWPaintHandlerImageWAP's initializer runs.
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerImageWAP).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerImageWAP(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerCSNavigator : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Type handle for TIWPaintHandlerCSNavigator, which shares the base metaclass as
				// parent like every other handler here.
				FInstanceTypeHandle = typeof(TIWPaintHandlerCSNavigator).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hi;
			static MetaClass()
			{
				hi = new TIWPaintHandlerCSNavigator.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerCSNavigator).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Builds a CSNavigator handler for the given control.
				return new TIWPaintHandlerCSNavigator(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerButton32 : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Ties this metaclass to TIWPaintHandlerButton32.
				FInstanceTypeHandle = typeof(TIWPaintHandlerButton32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hj;
			static MetaClass()
			{
				hj = new TIWPaintHandlerButton32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerButton32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Given control C, returns a new Button32 handler around C.
				return new TIWPaintHandlerButton32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerList32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerList32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hk;
			static MetaClass()
			{
				hk = new TIWPaintHandlerList32.MetaClass();
				// Stores the List32 metaclass instance, then initializes TIWPaintHandlerList32.
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerList32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerList32(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerLink32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Records TIWPaintHandlerLink32 as the type Create produces.
				FInstanceTypeHandle = typeof(TIWPaintHandlerLink32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hl;
			static MetaClass()
			{
				hl = new TIWPaintHandlerLink32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerLink32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Returns a new link handler for AControl.
				return new TIWPaintHandlerLink32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerRadioButton32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerRadioButton32).TypeHandle;
				// Type handle of TIWPaintHandlerRadioButton32, which is separate from the plain
				// radio button handler at the top.
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hm;
			static MetaClass()
			{
				hm = new TIWPaintHandlerRadioButton32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerRadioButton32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Builds a RadioButton32 handler for the control.
				return new TIWPaintHandlerRadioButton32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerRectangle32 : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerRectangle32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hn;
			static MetaClass()
			{
				// The field assignment precedes forcing TIWPaintHandlerRectangle32's type
				// initializer.
				hn = new TIWPaintHandlerRectangle32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerRectangle32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Wraps the supplied control in a new rectangle handler.
				return new TIWPaintHandlerRectangle32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerFile32 : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Ties this metaclass to TIWPaintHandlerFile32.
				FInstanceTypeHandle = typeof(TIWPaintHandlerFile32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass ho;
			static MetaClass()
			{
				ho = new TIWPaintHandlerFile32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerFile32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Creates a File32 handler for the given control on each call.
				return new TIWPaintHandlerFile32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerRegion : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Records TIWPaintHandlerRegion. This is a separate type from
				// TIWPaintHandlerRegion32 below, with its own metaclass.
				FInstanceTypeHandle = typeof(TIWPaintHandlerRegion).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hp;
			static MetaClass()
			{
				hp = new TIWPaintHandlerRegion.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerRegion).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Returns a new Region handler for AControl.
				return new TIWPaintHandlerRegion(AControl);
			}
			
		}
		
	}
	
	[TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRegion32 : TIWPaintHandlerDsn
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(TIWPaintHandlerRegion32).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hq;
			static MetaClass()
			{
				// Sets the Region32 metaclass field, then runs the outer type's static setup.
				hq = new TIWPaintHandlerRegion32.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerRegion32).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				return new TIWPaintHandlerRegion32(AControl);
			}
			
		}
		
	}
	
	public partial class TIWPaintHandlerRadioButtonWAP : TIWPaintHandlerDsn
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaClass : TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn
		{
			public MetaClass() : base()
			{
				// Type handle for TIWPaintHandlerRadioButtonWAP, the last handler registered this
				// way.
				FInstanceTypeHandle = typeof(TIWPaintHandlerRadioButtonWAP).TypeHandle;
				FClassParent = TIWPaintHandlerDsn.MetaTIWPaintHandlerDsn.Instance;
			}
			
			public static MetaClass hr;
			static MetaClass()
			{
				hr = new TIWPaintHandlerRadioButtonWAP.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWPaintHandlerRadioButtonWAP).TypeHandle);
			}
			
			public override object Create(Borland.Vcl.TControl AControl)
			{
				// Builds a WAP radio button handler around the given control and returns it as
				// object.
				return new TIWPaintHandlerRadioButtonWAP(AControl);
			}
			
		}
		
	}
	
}
