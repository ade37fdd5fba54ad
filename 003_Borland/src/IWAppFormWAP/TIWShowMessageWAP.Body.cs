/*
 * Shows a message to a WAP user as an ordinary form. InitializeAndShow adds a label and an OK
 * button, optionally lays them out from a template, and makes the form active. The OK click and
 * the form's default action both run ShowMessageOnClickWAP. That handler releases the message form
 * when it is the active one, and builds the main form if the session is then left with no active
 * form.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using IWResourceStrings;
using System.ComponentModel;
using IWTypes;
using IWBaseWAPControl;
using System.Drawing;
using IWBaseInterfaces;
using IWWAPRenderContext;
using IWWapTag;
using IWMarkupLanguageTag;
using IWGlobal;
using IWWapInterfaces;
using System.Web;
using IWNETFileParser;
using IWServerControllerBase;
using IWBaseForm;
using IWTemplateProcessorWAP;
using IWCompLabelWAP;
using IWCompButtonWAP;

namespace IWAppFormWAP
{
	/// <summary>
	///  Show the message in an IW form so that we use our parsing to show it.
	/// </summary>
	public partial class TIWShowMessageWAP : IWAppFormWAP.TIWAppFormWAP, IIWMessageForm
	{
    /// <summary>
    /// The default action ends the message the same way the OK button does.
    /// </summary>
    protected internal void ShowMessageOnClickWAPDefaultAction(object ASender)
    {
      ShowMessageOnClickWAP(ASender);
    }

    /// <summary>
    /// This looks at the session's active form, not at this instance, and acts only when that
    /// form's type name matches "TIWShowMessageWAP"; SameText ignores case.
    /// </summary>
    protected internal void ShowMessageOnClickWAP(object ASender)
    {
      TIWAppFormWAP LParentForm;
      object[] LArgs = new object[1];
      LParentForm = WebApplication.ActiveForm as TIWAppFormWAP;
      if (Borland.Vcl.Units.SysUtils.SameText(LParentForm.GetType().Name, "TIWShowMessageWAP"))
      {
        // Release takes the form off the active stack, so an earlier form can become active again;
        // the main form is made only when no form is left.
        LParentForm.Release();
        if (WebApplication.ActiveForm == null)
        {
          // The instance is built from GMainFormWAPClass_NET, so that is the registration
          // checked here.
          if (IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET == null)
          {
            throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSNoMainForm);
          }
          else
          {
            // The session is passed as the owner argument to the main form's one-argument
            // constructor, as the message form is freed once released.
            LArgs[0] = WebApplication;
            ((IWBaseForm.TIWBaseForm)Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET, LArgs)).Show();
          }
        }
      }
    }

    /// <summary>
    /// Placement is in fixed pixels: the label at (8,8) is 337x121, so it ends at 129, and the
    /// button at (136,136) sits just below it.
    /// </summary>
    protected internal void InitializeAndShow(string AMsg, string ATemplate, IWTypes.TIWShowMessageType AType)
    {
      TIWLabelWAP MessageLabel;
      TIWButtonWAP Button;
      MessageLabel = new TIWLabelWAP(this);
      MessageLabel.SetBounds(8, 8, 337, 121);
      MessageLabel.Caption = AMsg;
      MessageLabel.Name = "textMessage";
      MessageLabel.Parent = this;
      Button = new TIWButtonWAP(this);
      Button.SetBounds(136, 136, 75, 25);
      Button.Caption = IWResourceStrings.Units.IWResourceStrings.RSOK;
      Button.set_OnClick(new TNotifyEvent(ShowMessageOnClickWAP));
      set_OnDefaultAction(new TNotifyEvent(ShowMessageOnClickWAPDefaultAction));
      Button.Name = "butnOk";
      Button.Parent = this;
      DefaultActionName = IWResourceStrings.Units.IWResourceStrings.RSOK;
      // The template path is TemplateDir joined to ATemplate with no separator added; when no such
      // file exists, the form keeps its default layout.
      if (System.IO.File.Exists((IWGlobal.Units.IWGlobal.GServerController.TemplateDir+ATemplate)))
      {
        LayoutMgr = new IWTemplateProcessorWAP.TIWTemplateProcessorWAP(this);
        // The template becomes either the WML or the XHTML default, chosen by the markup the
        // session's WAP client receives.
        if (WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML)
        {
          TIWTemplateProcessorWAP tempVarValue = LayoutMgr as TIWTemplateProcessorWAP;
          if (tempVarValue != null)
          {
            tempVarValue.Templates.DefaultWML = ATemplate;
          }
        }
        else
        {
          TIWTemplateProcessorWAP tempVarValue2 = LayoutMgr as TIWTemplateProcessorWAP;
          if (tempVarValue2 != null)
          {
            tempVarValue2.Templates.DefaultXHTML = ATemplate;
          }
        }
      }
      // Show makes this the session's active form, so it is the one rendered next.
      Show();
    }

    void IIWMessageForm.InitializeAndShow(string AMsg, string ATemplate, IWTypes.TIWShowMessageType AType)
    {
      this.InitializeAndShow(AMsg, ATemplate, AType);
    }

    /// <summary>
    /// The base InitControl runs first, as it fixes WebApplication and creates the form's lists.
    /// </summary>
    protected internal override void InitControl()
    {
      base.InitControl();
      FFormType = TIWFormType.ftApp;
      Name = "IWShowMessageWAP";
    }

    public TIWShowMessageWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    /// <summary>
    /// This is the constructor marked as CreateNew; it passes the dummy argument and the create
    /// options on to the base.
    /// </summary>
    [TIdentifier("CreateNew")]
    public TIWShowMessageWAP(System.ComponentModel.Component AOwner, int ADummy = 0, IWBaseForm.TIWBaseFormCreateMarker AOption = default(IWBaseForm.TIWBaseFormCreateMarker)) : base(AOwner, ADummy, AOption)
    {
    }

	}
}
