/*
 * Implements a WAP message form and what happens when it is dismissed. InitializeAndShow adds a
 * caption label and an OK button to the form at runtime. If a template file with the given name
 * exists, it attaches a template layout manager. Then it shows the form. Clicking the button and
 * the form's default action both go to ShowMessageOnClickWAP. That method releases the active form
 * when it is a TIWShowMessageWAP. If no form is active afterwards, it creates and shows a new main
 * form from the Type registered through TIWAppFormWAP.SetAsMainForm.
 */
namespace IWAppFormWAP
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	
	

	[TUnitName("IWAppFormWAP")]
	public partial class TIWShowMessageWAP : TIWAppFormWAP, IWBaseForm.IIWMessageForm
	{
		/// <summary>
		/// Adapter so the default action, which is wired in InitializeAndShow, runs the same
		/// dismissal path as the OK button.
		/// </summary>
		protected internal void ShowMessageOnClickWAPDefaultAction(object ASender)
		{
			this.ShowMessageOnClickWAP(ASender);
		}
		
		/// <summary>
		/// Dismissal rule: only a message form is released. The check compares the active form's
		/// class name with "TIWShowMessageWAP" case-insensitively, so any other active form is left
		/// alone.
		/// </summary>
		protected internal void ShowMessageOnClickWAP(object ASender)
		{
			TIWAppFormWAP activeForm;
			object[] args = new object[1];
			activeForm = this.WebApplication.ActiveForm as TIWAppFormWAP;
			if (SysUtils.SameText(TControl.ClassName((TControl.MetaClass)((object)Borland.Delphi.Units.System.GetMetaFromObject((object)activeForm) as TIWAppFormWAP.MetaClass)), "TIWShowMessageWAP"))
			{
				activeForm.Release();
				// Releasing the message form can leave the application with no active form. In
				// that case a new main form is created so the session still has a page to show.
				if (this.WebApplication.ActiveForm == null)
				{
					// Throws RSNoMainForm when SetAsMainForm(Type) was never called.
					if ((object)IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET == null)
					{
						throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSNoMainForm);
					}
					// The main form type needs a constructor that accepts the WebApplication as
					// its single argument, because Activator.CreateInstance is called with exactly
					// that one argument.
					args[0] = this.WebApplication;
					((IWBaseForm.TIWBaseForm) System.Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET, args)).Show();
				}
			}
		}
		
		/// <summary>
		/// Builds the dialog at runtime, then calls Show at the end. AMsg becomes the label
		/// caption. ATemplate is only used when the template file exists.
		/// </summary>
		protected internal void InitializeAndShow(string AMsg, string ATemplate, IWTypes.TIWShowMessageType AType)
		{
			IWCompLabelWAP.TIWLabelWAP label;
			IWCompButtonWAP.TIWButtonWAP button;
			label = new IWCompLabelWAP.TIWLabelWAP(this);
			((IWBaseControl.TIWBaseControl) label).SetBounds(8, 8, 337, 121);
			label.Caption = AMsg;
			label.Name = string.Intern(Base.__ls("IW_POST_TIWLABEL_TORRIES"));
			label.Parent = this;
			button = new IWCompButtonWAP.TIWButtonWAP(this);
			((IWBaseControl.TIWBaseControl) button).SetBounds(136, 136, 75, 25);
			button.Caption = IWResourceStrings.Units.IWResourceStrings.RSOK;
			// Both this click handler and the default action below lead to ShowMessageOnClickWAP.
			button.set_OnClick(new Borland.Vcl.TNotifyEvent(this.ShowMessageOnClickWAP));
			this.set_OnDefaultAction(new Borland.Vcl.TNotifyEvent(this.ShowMessageOnClickWAPDefaultAction));
			button.Name = string.Intern(Base.__ls("IW_POST_TIWBUTTON_TORRIES"));
			button.Parent = this;
			// The default action is named with the same RSOK text that is the button caption.
			this.DefaultActionName = IWResourceStrings.Units.IWResourceStrings.RSOK;
			// The path is a plain concatenation of TemplateDir and ATemplate with no separator
			// added. TemplateDir therefore has to end with one for the file to be found.
			if (SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + ATemplate))
			{
				this.LayoutMgr = new IWTemplateProcessorWAP.TIWTemplateProcessorWAP(this);
				// Only the template slot matching the client's output tag type is filled: WML or
				// XHTML.
				if (this.WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
				{
					((IWTemplateProcessorWAP.TIWTemplateProcessorWAP) this.LayoutMgr).Templates.DefaultWML = ATemplate;
				}
				else
				{
					((IWTemplateProcessorWAP.TIWTemplateProcessorWAP) this.LayoutMgr).Templates.DefaultXHTML = ATemplate;
				}
			}
			this.Show();
		}

		/// <summary>
		/// Explicit IIWMessageForm implementation that forwards to the protected InitializeAndShow.
		/// </summary>
		void IWBaseForm.IIWMessageForm.InitializeAndShow(string AMsg, string ATemplate, IWTypes.TIWShowMessageType AType)
		{
			this.InitializeAndShow(AMsg, ATemplate, AType);
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			this.FFormType = IWTypes.TIWFormType.ftApp;
			this.Name = "IWShowMessageWAP";
		}

		/// <summary>
		/// CreateNew constructor. It forwards every argument to the TIWAppFormWAP base.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TIWShowMessageWAP(System.ComponentModel.Component AOwner, [In] [System.Runtime.InteropServices.DefaultParameterValue(0)] int ADummy, [In] [System.Runtime.InteropServices.DefaultParameterValue(IWBaseForm.TIWCreateNewKind.cnDefault)] IWBaseForm.TIWCreateNewKind Create) : base(AOwner, ADummy, Create)
		{
		}

		/// <summary>
		/// Runs the unit class constructor before this type is first used.
		/// </summary>
		static TIWShowMessageWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppFormWAP.Units.IWAppFormWAP).TypeHandle);
		}

		public TIWShowMessageWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
