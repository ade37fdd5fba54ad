/*
 * Declares design-time paint handler classes, each with a nested factory that the framework's
 * metaclass scheme uses to build a handler for a given TControl. TIWPaintHandlerDsn derives from
 * IWBaseControl.TIWPaintHandler. Its factory's parent link points at that base class's factory
 * Instance, and the DsnPaintHandlerFactory static constructor stores a DsnPaintHandlerFactory
 * instance in fz. Thirteen handlers in IWDsnPaintHandlers, and TIWPaintHandlerComponent in
 * IWDsnPaint, derive from TIWPaintHandlerDsn. Their factories set their own instance type and use
 * fz as parent, which gives a two-level chain above them. Each factory's static constructor
 * creates that factory's instance and then forces the handler class's own class constructor to
 * run.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWDsnPaintHandlers
{
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerTabControl : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class TabControlPaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public TabControlPaintHandlerFactory() : base()
			{
				// Instances of this factory report TIWPaintHandlerTabControl as the type they
				// create.
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerTabControl).TypeHandle;
				// Reading fz first runs DsnPaintHandlerFactory's static constructor if it has not
				// run yet, so the parent link receives the instance that constructor stored.
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static TabControlPaintHandlerFactory() 
			{
				// The factory field is assigned before the handler type's class constructor is
				// forced to run by the next line.
				ga = new TIWPaintHandlerTabControl.TabControlPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerTabControl)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Each call creates a new handler bound to the control that was passed in; nothing
				// is cached per control.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerTabControl(AControl);
				return result;
			}
		}
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerTabPage : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class TabPagePaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public TabPagePaintHandlerFactory() : base()
			{
				// The same pattern as the tab control factory, with TIWPaintHandlerTabPage as the
				// instance type.
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerTabPage).TypeHandle;
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static TabPagePaintHandlerFactory() 
			{
				// The factory is stored first, then the TIWPaintHandlerTabPage class constructor
				// is run.
				gb = new TIWPaintHandlerTabPage.TabPagePaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerTabPage)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Returns a new tab page handler for AControl.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerTabPage(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRadioGroup : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class RadioGroupPaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public RadioGroupPaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerRadioGroup).TypeHandle;
				// The parent is again the shared fz factory, not the tab handlers' factories, so
				// all these factories are siblings.
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static RadioGroupPaintHandlerFactory() 
			{
				// The factory is assigned, then the radio group handler's class constructor is
				// forced.
				gc = new TIWPaintHandlerRadioGroup.RadioGroupPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerRadioGroup)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Builds a TIWPaintHandlerRadioGroup around the given control.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerRadioGroup(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerRectangle : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class RectanglePaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public RectanglePaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerRectangle).TypeHandle;
				// The parent link goes to fz, the DsnPaintHandlerFactory instance.
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static RectanglePaintHandlerFactory() 
			{
				// The rectangle factory is created before the TIWPaintHandlerRectangle type
				// initializer runs.
				gd = new TIWPaintHandlerRectangle.RectanglePaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerRectangle)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// A fresh rectangle handler is created for each call.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerRectangle(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerLabel : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class LabelPaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public LabelPaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerLabel).TypeHandle;
				// The parent link goes to the shared fz factory.
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static LabelPaintHandlerFactory() 
			{
				// The label factory is created, then the label handler's class constructor is run.
				ge = new TIWPaintHandlerLabel.LabelPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerLabel)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Builds a TIWPaintHandlerLabel for AControl.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerLabel(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerButton : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class ButtonPaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public ButtonPaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerButton).TypeHandle;
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static ButtonPaintHandlerFactory() 
			{
				// The button factory is stored before TIWPaintHandlerButton is initialized.
				gf = new TIWPaintHandlerButton.ButtonPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerButton)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Returns a new button handler wrapping AControl.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerButton(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerEdit : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class EditPaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public EditPaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerEdit).TypeHandle;
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static EditPaintHandlerFactory() 
			{
				// The edit factory is stored, then the edit handler type is initialized.
				gg = new TIWPaintHandlerEdit.EditPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerEdit)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Builds a TIWPaintHandlerEdit for the given control.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerEdit(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerMemo : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class MemoPaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public MemoPaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerMemo).TypeHandle;
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static MemoPaintHandlerFactory() 
			{
				// The memo factory is stored before the memo handler's class constructor runs.
				gh = new TIWPaintHandlerMemo.MemoPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerMemo)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Returns a new memo handler for AControl.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerMemo(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerLink : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class LinkPaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public LinkPaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerLink).TypeHandle;
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static LinkPaintHandlerFactory() 
			{
				// The link factory is stored, then TIWPaintHandlerLink is initialized.
				gi = new TIWPaintHandlerLink.LinkPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerLink)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Creates a TIWPaintHandlerLink bound to AControl.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerLink(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerText : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class TextPaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public TextPaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerText).TypeHandle;
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static TextPaintHandlerFactory() 
			{
				// The text factory is stored before the text handler type is initialized.
				gj = new TIWPaintHandlerText.TextPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerText)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Returns a new text handler for the control.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerText(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerList : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class ListPaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public ListPaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerList).TypeHandle;
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static ListPaintHandlerFactory() 
			{
				// The list factory is stored, then the list handler's class constructor is forced.
				gk = new TIWPaintHandlerList.ListPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerList)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Builds a TIWPaintHandlerList around AControl.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerList(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerHRule : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class HRulePaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public HRulePaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerHRule).TypeHandle;
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static HRulePaintHandlerFactory() 
			{
				// The HRule factory is stored before TIWPaintHandlerHRule is initialized.
				gl = new TIWPaintHandlerHRule.HRulePaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerHRule)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Creates a new TIWPaintHandlerHRule for the given control.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerHRule(AControl);
				return result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("IWDsnPaintHandlers")]
	public partial class TIWPaintHandlerImage : IWDsnPaint.TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class ImagePaintHandlerFactory : IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public ImagePaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerImage).TypeHandle;
				this.FClassParent = IWDsnPaint.TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static ImagePaintHandlerFactory() 
			{
				// The image factory is stored, then the image handler type is initialized.
				gm = new TIWPaintHandlerImage.ImagePaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerImage)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Returns a new TIWPaintHandlerImage for AControl; this is the last of the
				// thirteen handler factories in this namespace.
				object result = new IWDsnPaintHandlers.TIWPaintHandlerImage(AControl);
				return result;
			}
		}
		
	}
	
}

namespace IWDsnPaint
{
	[Borland.Delphi.TUnitName("IWDsnPaint")]
	public partial class TIWPaintHandlerDsn : IWBaseControl.TIWPaintHandler
	{
		[CLSCompliant( false )]
		[ComVisible( false )]
		public partial class DsnPaintHandlerFactory : IWBaseControl.TIWPaintHandler.__n2fa98eac18953f25aaf216e5
		{
			public DsnPaintHandlerFactory() : base()
			{
				// This factory sits one level above the control-specific factories and creates
				// plain TIWPaintHandlerDsn instances.
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerDsn).TypeHandle;
				// Links upward to the base paint handler factory's Instance, which completes the
				// parent chain from every factory in this file.
				this.FClassParent = IWBaseControl.TIWPaintHandler.__n2fa98eac18953f25aaf216e5.Instance;
			}
		
			static DsnPaintHandlerFactory() 
			{
				// Stores the instance that every other factory in this file reads as its parent.
				fz = new TIWPaintHandlerDsn.DsnPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerDsn)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Used when no more specific factory is picked; builds the generic design-time
				// handler for AControl.
				object result = new IWDsnPaint.TIWPaintHandlerDsn(AControl);
				return result;
			}
		}
		
	}
	
}

namespace IWDsnPaint
{
	[Borland.Delphi.TUnitName("IWDsnPaint")]
	public partial class TIWPaintHandlerComponent : TIWPaintHandlerDsn
	{
		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class ComponentPaintHandlerFactory : TIWPaintHandlerDsn.DsnPaintHandlerFactory
		{
			public ComponentPaintHandlerFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TIWPaintHandlerComponent).TypeHandle;
				// The parent is fz, the same as the thirteen handler factories, even though this
				// class lives in the IWDsnPaint namespace.
				this.FClassParent = TIWPaintHandlerDsn.DsnPaintHandlerFactory.fz;
			}
		
			static ComponentPaintHandlerFactory() 
			{
				// The component factory is stored, then TIWPaintHandlerComponent's class
				// constructor is run.
				fy = new TIWPaintHandlerComponent.ComponentPaintHandlerFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWPaintHandlerComponent)).TypeHandle);
			}

			public override object CreateInstance (TControl AControl)
			{
				// Returns a new TIWPaintHandlerComponent for AControl.
				object result = new IWDsnPaint.TIWPaintHandlerComponent(AControl);
				return result;
			}
		}
		
	}
	
}
