/*
 * Shows a message page with a text block and an OK button. Clicking OK releases that page and, if
 * no form is left active, opens a new instance of the registered main form class.
 * InitializeAndShow must run first: it creates both controls, wires the button to
 * ShowMessageOnClick32, attaches an HTML template when its file exists, and shows the form. The
 * explicit IIWMessageForm member lets callers reach that method through the interface.
 * TIWAppForm32Class is a class-reference alias whose GetOriginalType reports the type rn nested in
 * TIWAppForm32.
 */
using System;
using Borland.Vcl;
using IWExtCtrls;
using IWCompForm32;
using IWCompButton32;
using IWCompText32;
using IWBaseHTMLControl;
using IWTypes;
using IWBaseLayout;
using IWBaseForm;

using Borland.Vcl.Units;

using Borland.Vcl.TypesAndConsts.Form;
using Borland.Vcl.TypesAndConsts.Component;
using IWAppForm32.Units;
using IWGlobal.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace IWAppForm32
{
	[TUnitNameAttribute("IWAppForm32")]
	public class TIWShowMessage32 : TIWAppForm32, IWBaseForm.IIWMessageForm
	{
		protected internal void ShowMessageOnClick32(System.Object ASender)
		{
			TIWAppForm32 lForm = null;
			object[] lParams = new object[1];
			
			lForm = WebApplication.ActiveForm as TIWAppForm32;
			// The active form is matched by class name with a case-insensitive comparison, so only
			// a form whose class is named TIWShowMessage32 is released here.
			if (SysUtils.SameText(TObjectHelper.ClassName(lForm), "TIWShowMessage32"))
			{
				lForm.Release();
				// Releasing the message may leave another form active; only when none remains does
				// the code create a main form.
				if (WebApplication.ActiveForm == null)
				{
					// With no main form class registered there is nothing to fall back to, so the
					// click ends in an exception.
					if (IWGlobal.Units.IWGlobal.GMainForm32Class_NET == null)
						throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSNoMainForm);
					
					// The main form class is built by reflection with the application as its only
					// constructor argument, so that class needs a public constructor taking one
					// such argument.
					lParams[0] = WebApplication;
					((IWBaseForm.TIWBaseForm)System.Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainForm32Class_NET, lParams)).Show();
				}
			}
		}
		
		protected internal void InitializeAndShow(string AMsg, string ATemplate, IWTypes.TIWShowMessageType AType)
		{
			IWCompText32.TIWText32 Text1 = new IWCompText32.TIWText32(this);
			
			Text1.SetBounds(8, 8, 337, 121);
			Text1.Lines.Text = AMsg;
			Text1.Name = "Text1";
			Text1.Parent = this;
			IWCompButton32.TIWButton32 OK1 = new IWCompButton32.TIWButton32(this);
			
			OK1.SetBounds(136, 136, 75, 25);
			OK1.Caption = "OK";
			OK1.set_OnClick(new TNotifyEvent(ShowMessageOnClick32));
			OK1.Name = "OK1";
			OK1.Parent = this;
			// The template applies only when its file exists under the server's template
			// directory; otherwise the layout manager is left as it is and the controls keep their
			// fixed bounds.
			if (SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + ATemplate))
			{
				LayoutMgr = new IWTemplateProcessorHTML32.TIWTemplateProcessorHTML32(this);
				((IWTemplateProcessorHTML32.TIWTemplateProcessorHTML32)LayoutMgr).Templates.Default = ATemplate;
			}
			Show();
		}
		
		void IWBaseForm.IIWMessageForm.InitializeAndShow(string AMsg, string ATemplate, IWTypes.TIWShowMessageType AType)
		{
			InitializeAndShow(AMsg, ATemplate, AType);
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FFormType = IWTypes.TIWFormType.ftApp;
		}
		
		public TIWShowMessage32(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		[TIdentifierAttribute("CreateNew")]
		public TIWShowMessage32(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.In] int ADummy, [System.Runtime.InteropServices.DefaultParameterValue(IWBaseForm.TIWBaseFormCreateMarker.CreateNew)] [System.Runtime.InteropServices.In] IWBaseForm.TIWBaseFormCreateMarker ACreateMode) : base(AOwner, ADummy, ACreateMode)
		{
		}
		
		static TIWShowMessage32()
		{
			// Forces the unit's static initializer to run before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm32.Units.IWAppForm32).TypeHandle);
		}
	}
	
	
	[TClassRefAttribute(typeof(TIWAppForm32))]
	public class TIWAppForm32Class : TAliasTypeBase
	{
		public TIWAppForm32Class() : base()
		{
		}
		
		public Type GetOriginalType()
		{
			Type result = default(Type);
			result = typeof(TIWAppForm32.rn);
			return result;
		}
	}
}
