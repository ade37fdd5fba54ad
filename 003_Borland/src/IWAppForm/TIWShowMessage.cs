/*
 * Acts as a message form: it builds a text control and an OK button, optionally switches to an
 * HTML template layout, then shows itself. Clicking OK releases the active form when that form is
 * a TIWShowMessage. If no form is active afterwards, it creates and shows the registered main form
 * class, and throws when none is registered. The interface method only forwards to the protected
 * InitializeAndShow.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWAppForm
{
  [TUnitNameAttribute("IWAppForm")]
  public partial class TIWShowMessage : TIWAppForm, IWBaseForm.IIWMessageForm
  {
    protected internal void ShowMessageOnClick(object ASender)
    {
      TIWAppForm activeForm;
      object[] args = new object[1];
      activeForm = WebApplication.ActiveForm as TIWAppForm;
      // The class is matched by name and SameText ignores case, so only a TIWShowMessage that is
      // active is released; any other active form is left untouched.
      if (Borland.Vcl.Units.SysUtils.SameText(Borland.Vcl.TControl.ClassName((Borland.Vcl.TControl.MetaTControl)(Borland.Delphi.Units.System.GetMetaFromObject(activeForm) as TIWAppForm.MetaTIWAppForm)), "TIWShowMessage"))
      {
        activeForm.Release();
        // Runs only when releasing left no active form. The main form class is then built through
        // Activator with the WebApplication as its single constructor argument.
        if (WebApplication.ActiveForm == null)
        {
          if (IWGlobal.Units.IWGlobal.GMainFormClass_NET == null)
            throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSNoMainForm);
          args[0] = (object)WebApplication;
          ((IWBaseForm.TIWBaseForm)Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormClass_NET, args)).Show();
        }
      }
    }

    protected internal void InitializeAndShow(string AMsg, string ATemplate, IWTypes.TIWShowMessageType AType)
    {
      IWCompText.TIWText messageText = new IWCompText.TIWText(this);
      ((IWControl.TIWCustomControl)messageText).SetBounds(8, 8, 337, 121);
      messageText.Name = "textMessage";
      ((Borland.Vcl.TStrings)messageText.Lines).Text = AMsg;
      // The frame is used only for the smSameWindowFrame type; every other message type renders
      // the text without one.
      messageText.UseFrame = AType == IWTypes.TIWShowMessageType.smSameWindowFrame;
      messageText.Parent = (Borland.Vcl.TWinControl)this;
      IWCompButton.TIWButton okButton = new IWCompButton.TIWButton(this);
      ((IWControl.TIWCustomControl)okButton).SetBounds(136, 136, 75, 25);
      okButton.Caption = "Ok";
      okButton.set_OnClick(new Borland.Vcl.TNotifyEvent(this.ShowMessageOnClick));
      okButton.Name = "butnOk";
      okButton.Parent = (Borland.Vcl.TWinControl)this;
      // The path is TemplateDir and ATemplate joined with no separator added. If no file exists
      // there, the form keeps its default layout manager.
      if (Borland.Vcl.Units.SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + ATemplate))
      {
        this.LayoutMgr = (IWContainerLayout.TIWContainerLayout)new IWTemplateProcessorHTML.TIWTemplateProcessorHTML(this);
        ((IWTemplateProcessorHTML.TIWTemplateProcessorHTML)this.LayoutMgr).Templates.Default = ATemplate;
      }
      this.Show();
    }

    void IWBaseForm.IIWMessageForm.InitializeAndShow(string AMsg, string ATemplate, IWTypes.TIWShowMessageType AType)
    {
      this.InitializeAndShow(AMsg, ATemplate, AType);
    }

    protected internal override void InitControl()
    {
      base.InitControl();
      // Set after base.InitControl so the form type chosen by the base is replaced with ftApp.
      this.FFormType = IWTypes.TIWFormType.ftApp;
    }

    static TIWShowMessage()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
    }

    public TIWShowMessage(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public TIWShowMessage(System.ComponentModel.Component AOwner, [InAttribute] int ADummy = 0, [InAttribute] IWBaseForm.TIWBaseFormCreateMarker ACreateMode = 0)
      : base(AOwner, ADummy, ACreateMode)
    {
    }
  }
}
