/*
 * Defines the application-level HTML 3.2 form. Initialization marks it as an app form with HTML
 * 3.2 output. Rendering copies the application's current form action before the base class
 * generates markup. Messages use the HTML 3.2 show-message form class. The two static
 * SetAsMainForm overloads record the main form in IWGlobal, one as a .NET Type and one as a
 * metaclass, each in its own global field.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseForm;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseTypes;
using IWForm32;
using IWGlobal;
using IWLang;
using IWMarkupLanguageTag;
using IWMessageQueue;
using IWRenderContext;
using IWStreams;
using IWSystem;
using IWSystemForm;
using IWTypes;
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;

namespace IWAppForm32.Units
{
	public class IWAppForm32
	{
	}
}
namespace IWAppForm32
{
	[TUnitName("IWAppForm32")]
	public partial class TIWAppForm32 : TIWForm32
	{
		protected internal override void InitControl()
		{
			base.InitControl();
			FFormType = TIWFormType.ftApp;
			FFormOutput = TIWFormOutput.foHTML32;
			// If FReleaseCalled is already set, the release runs only here, after the form type
			// and output have been assigned.
			if (FReleaseCalled)
			{
				Release();
			}
		}

		public override void GenerateForm(TIWRenderStream AStream)
		{
			FormAction = WebApplication.FormAction;
			base.GenerateForm(AStream);
		}

		public override TIWBaseForm.MetaClass MessageForm()
		{
			TIWBaseForm.MetaClass result = TIWShowMessage32.MetaClass.Instance;
			return result;
		}

		public static void SetAsMainForm(System.Type AMainFormType)
		{
			IWGlobal.Units.IWGlobal.GMainForm32Class_NET = AMainFormType;
		}

		[TMethod(4u)]
		public static void SetAsMainForm(TIWAppForm32.MetaClass Self)
		{
			IWGlobal.Units.IWGlobal.GMainForm32Class = Self;
		}

		public TIWAppForm32(Component AOwner) : base(AOwner)
		{
		}
		[TIdentifier("CreateNew")]
		public TIWAppForm32(Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue(default(TIWFormCreateMode))] TIWFormCreateMode ACreateMode) : base(AOwner, ADummy, ACreateMode)
		{
		}
	}
}
