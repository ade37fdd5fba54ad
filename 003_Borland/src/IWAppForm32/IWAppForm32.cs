/*
 * Builds application forms that render as HTML 3.2, and a message form that shows text with an Ok
 * button. TIWAppForm32 marks itself as an application form with HTML 3.2 output in InitControl. It
 * copies the web application's form action before each render and names TIWShowMessage32 as its
 * message form class. The static SetAsMainForm overloads store main-form registrations in
 * IWGlobal. When the message form's Ok button is clicked, the message form releases itself; if no
 * form is left active, it creates and shows a new main form from the stored .NET type, passing the
 * web application to its constructor.
 */
namespace IWAppForm32
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using IWBaseControl;
	using IWBaseForm;
	using IWBaseInterfaces;
	using IWCompButton32;
	using IWCompText32;
	using IWGlobal.Units;
	using IWResourceStrings.Units;
	using IWStreams;
	using IWTemplateProcessorHTML32;
	using IWTypes;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	public partial class TIWAppForm32 : IWForm32.TIWForm32
	{
		protected internal override void InitControl()
		{
			base.InitControl();
			FFormType = TIWFormType.ftApp;
			FFormOutput = TIWFormOutput.foHTML32;
			// A release flagged in FReleaseCalled is carried out only here, after the base
			// initialization and after the form type and output are set.
			if (FReleaseCalled)
			{
				Release();
			}
		}

		public override void GenerateForm(TIWRenderStream AStream)
		{
			// FormAction is taken from the web application on every render, before the base class
			// writes the form, so each render uses the application's current action.
			FormAction = WebApplication.FormAction;
			base.GenerateForm(AStream);
		}

		public override TIWBaseForm.MetaTIWBaseForm MessageForm()
		{
			TIWBaseForm.MetaTIWBaseForm result;
			// Returns the TIWShowMessage32 metaclass rather than a form instance, so messages
			// raised from this form use that class.
			result = TIWShowMessage32.MetaTIWShowMessage32.Instance;
			return result;
		}

		/// <summary>
		/// Two registrations are kept: a .NET Type used to construct the main form, and a metaclass
		/// that is kept alongside it; the .NET Type is checked before a message form returns to the main form.
		/// </summary>
		public static void SetAsMainForm([In] Type AMainFormType)
		{
			IWGlobal.GMainForm32Class_NET = AMainFormType;
		}

		[TMethod(4u)]
		public static void SetAsMainForm([In] TIWAppForm32.MetaTIWAppForm32 Self)
		{
			IWGlobal.GMainForm32Class = Self;
		}

		static TIWAppForm32()
		{
			// Forces the unit class constructor of IWAppForm32.Units.IWAppForm32 to run before
			// this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm32.Units.IWAppForm32).TypeHandle);
		}

		public TIWAppForm32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TIWAppForm32(System.ComponentModel.Component AOwner, [In, Optional] int ADummy, [In, Optional] IWBaseForm.TIWBaseFormCreateMarker AMarker) : base(AOwner, ADummy, AMarker)
		{
		}
	}

	public partial class TIWShowMessage32 : TIWAppForm32, IIWMessageForm
	{
		protected internal void ShowMessageOnClick32(object ASender)
		{
			TIWAppForm32 Self;
			object[] Params;
			// The web application is the only constructor argument given to
			// Activator.CreateInstance below, so the registered main-form type needs a constructor
			// that accepts it.
			Params = new object[1] { WebApplication };
			Self = WebApplication.ActiveForm as TIWAppForm32;
			// Acts only when the active form's class name equals TIWShowMessage32, compared
			// case-insensitively by SameText; otherwise the click does nothing.
			if (SysUtils.SameText(TControl.ClassName((TControl.MetaClass)(Borland.Delphi.Units.System.GetMetaFromObject(Self) as TIWAppForm32.MetaTIWAppForm32)), "TIWShowMessage32"))
			{
				Self.Release();
				// After the release, a fresh main form is created only if no form is active; if
				// another form became active, it stays in view.
				if (WebApplication.ActiveForm == null)
				{
					if ((object)IWGlobal.GMainForm32Class_NET == null)
					{
						// The instance is built from GMainForm32Class_NET, so that is the
						// registration checked here.
						throw new Exception(IWResourceStrings.RSNoMainForm);
					}
					((TIWBaseForm)Activator.CreateInstance(IWGlobal.GMainForm32Class_NET, Params)).Show();
				}
			}
		}

		protected internal void InitializeAndShow(string AMsg, string ATemplate, TIWShowMessageType AType)
		{
			TIWText32 Msg;
			// Controls are built in code with this form as owner and parent: a text area at (8,8)
			// sized 337x121 that holds the message, and an Ok button at (136,136) sized 75x25 that
			// runs ShowMessageOnClick32.
			Msg = new TIWText32(this);
			Msg.SetBounds(8, 8, 337, 121);
			Msg.Lines.Text = AMsg;
			Msg.Name = "textMessage";
			Msg.Parent = this;
			TIWButton32 Ok = new TIWButton32(this);
			Ok.SetBounds(136, 136, 75, 25);
			Ok.Caption = "Ok";
			Ok.OnClick = new TNotifyEvent(ShowMessageOnClick32);
			Ok.Name = "butnOk";
			Ok.Parent = this;
			// The template name is appended directly to the server's TemplateDir. Only if that
			// file exists is an HTML 3.2 template processor installed, with the template as its
			// default; otherwise the form keeps its own layout.
			if (SysUtils.FileExists(IWGlobal.GServerController.TemplateDir + ATemplate))
			{
				LayoutMgr = new TIWTemplateProcessorHTML32(this);
				(LayoutMgr as TIWTemplateProcessorHTML32).Templates.Default = ATemplate;
			}
			Show();
		}

		void IIWMessageForm.InitializeAndShow(string AMsg, string ATemplate, TIWShowMessageType AType)
		{
			this.InitializeAndShow(AMsg, ATemplate, AType);
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			FFormType = TIWFormType.ftApp;
		}

		static TIWShowMessage32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm32.Units.IWAppForm32).TypeHandle);
		}

		public TIWShowMessage32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TIWShowMessage32(System.ComponentModel.Component AOwner, [In, Optional] int ADummy, [In, Optional] IWBaseForm.TIWBaseFormCreateMarker AMarker) : base(AOwner, ADummy, AMarker)
		{
		}
	}
}
