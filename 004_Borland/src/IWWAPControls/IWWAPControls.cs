/*
 * Link-style WAP controls share a base that sets a default size and re-exposes Enabled. The
 * hyperlink and link classes render an enabled link that targets the active form's action URL and
 * names this component, the form and the form's class. When the server reports a submit for one of
 * them, Submit keeps the value and fires DoClick. When disabled, both render a temporary label
 * with the same name, caption and size, then free it. The URL control renders an anchor to FURL,
 * or, with TerminateApp, an address built from the application id and the target. Captions are
 * escaped for WML or XHTML MP according to the page's output tag type.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWBaseControl;
using IWBaseForm;
using IWBaseHTML40;
using IWBaseHTMLComponent;
using IWBaseInterfaces;
using IWBaseLayoutComponent;
using IWBaseLayoutManager;
using IWBaseServerController;
using IWColor;
using IWCompCheckBox;
using IWCompCheckBoxEntry;
using IWCompEdit;
using IWCompEditBox;
using IWCompExtCtrls;
using IWCompFormLink;
using IWCompGrids;
using IWCompLabel;
using IWCompRadioButton;
using IWCompRadioButtonEntry;
using IWCompText;
using IWCompThemedLabel;
using IWControl;
using IWEnhancedForm;
using IWFileReference;
using IWForm;
using IWGlobal;
using IWHTMLControls;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWTMetaData;
using IWTypes;
using IWController;
using IWExtCtrls;
using IWProxy;
using IWServerControllerBase;
using IWServerGlobal;
using IWSyncObj;
using IWTypesOldRanges;
using IWViewWindow;
using IWViewWindowGeneric;
using IWWAPControls;
using IWWAPForm;
using IWWAPHTMLTag;
using IWWAPRenderContext;
using IWWAPServerController;
using IWWapTag;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IWWAPControls
{
  public class TIWLinkBaseWAP : IWControlWAP.TIWCustomControlWAP
  {
    protected internal override void InitControl()
    {
      base.InitControl();
      // Default size of a newly created link control: 65 wide by 17 high.
      Width = 65;
      Height = 17;
    }
    /// <summary>
    /// This accessor, the setter and the stored check below only forward to the inherited Enabled
    /// members.
    /// </summary>
    public bool get_Enabled()
    {
      bool Result = base.Enabled;
      return Result;
    }
    public void set_Enabled(bool Value)
    {
      base.Enabled = Value;
    }
    public bool stored_Enabled()
    {
      bool Result = base.stored_Enabled();
      return Result;
    }

    public TIWLinkBaseWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
  }
  public class TIWHyperLinkWAP : TIWLinkBaseWAP, IIWSubmitControl
  {
    protected internal string FSubmitParam;
    /// <summary>
    /// The value is stored before DoClick, so OnClick handlers can read it through GetSubmitParam.
    /// </summary>
    protected internal override void Submit([In] string AValue)
    {
      FSubmitParam = AValue;
      DoClick();
    }
    public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
    {
      IWBaseForm.TIWBaseForm LForm;
      IWWapTag.TIWWAPTag Result;
      IWCompLabelWAP.TIWLabelWAP LLabel;
      string LActionURL;
      // Separator placed between the query parts of the href.
      string LSeparator = "?!";
      object LResultObject, LLabelObject;
      if (Enabled)
      {
        // If building fails, the partly built tag is freed and the exception rethrown, so a caller
        // gets either a complete tag or none.
        Result = new IWWapTag.TIWWAPTag("a", null);
        try
        {
          LForm = AContext.WebApplication.ActiveForm as IWBaseForm.TIWBaseForm;
          LActionURL = LForm.FormAction;
          IWServerControllerBase.TIWSessionTrackingMethod LTrackingMethod = IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod;
          // With tmHidden tracking the href also carries the track id and application id;
          // otherwise it looks like
          // ActionURL\ASPXHTML.dll?Link1?!IW_FormName=Form1?!IW_FormClass=TForm1 for component
          // Link1 on form Form1 of class TForm1.
          if (LTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden)
            Result.AddStringParam("href", LActionURL + "\\ASPXHTML.dll~" + ComponentName + LSeparator + "IW_FormName=" + ((Borland.Vcl.TControl) LForm).Name + LSeparator + "IW_FormClass=" + LForm.GetType().Name + "\\~SESSIONID=" + SysUtils.IntToStr(AContext.WebApplication.TrackID) + "\\APPID=" + AContext.WebApplication.AppID);
          else
            Result.AddStringParam("href", LActionURL + "\\ASPXHTML.dll?" + ComponentName + LSeparator + "IW_FormName=" + ((Borland.Vcl.TControl) LForm).Name + LSeparator + "IW_FormClass=" + LForm.GetType().Name);
          // WML pages get TextToWML escaping; every other output type gets TextToXHTMLMP.
          if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.otWML)
            Result.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Caption, true, false), false);
          else
            Result.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToXHTMLMP(Caption, true, false), false);
        }
        catch
        {
          LResultObject = Result;
          SysUtils.FreeAndNil(ref LResultObject);
          Result = LResultObject as IWWapTag.TIWWAPTag;
          throw;
        }
      }
      else
      {
        // The label is owned by this control and exists only for this call: it renders once and is
        // freed in finally, and the tag it produced is returned.
        LLabel = new IWCompLabelWAP.TIWLabelWAP(this);
        try
        {
          LLabel.Name = base.Name;
          if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.otWML)
            LLabel.Caption = IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Caption, true, false);
          else
            LLabel.Caption = IWBaseWAPControl.TIWBaseWAPControl.TextToXHTMLMP(Caption, true, false);
          LLabel.Width = base.Width;
          LLabel.Height = base.Height;
          LLabel.Visible = true;
          Result = LLabel.RenderWAP(AContext);
        }
        finally
        {
          LLabelObject = LLabel;
          SysUtils.FreeAndNil(ref LLabelObject);
          LLabel = LLabelObject as IWCompLabelWAP.TIWLabelWAP;
        }
      }
      return Result;
    }
    public string GetSubmitParam()
    {
      string result = FSubmitParam;
      return result;
    }
    /// <summary>
    /// Synchronized makes the event accessors take a lock on the instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnClick()
    {
      Borland.Vcl.TNotifyEvent result = base.OnClick;
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnClick(Borland.Vcl.TNotifyEvent value)
    {
      base.OnClick = value;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      bool Result = base.stored_OnClick();
      return Result;
    }
    [return:TCaption()]
    public string get_Caption()
    {
      string Result = base.Caption;
      return Result;
    }
    public void set_Caption([In] [TCaption()] string Value)
    {
      base.Caption = Value;
    }
    public bool stored_Caption()
    {
      bool Result = base.stored_Caption();
      return Result;
    }

    public TIWHyperLinkWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    /// <summary>
    /// The interface member forwards to the protected method, which returns the inherited submit
    /// procedure.
    /// </summary>
    IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
    {
      return this.getSubmitProc();
    }
    protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
    {
      IWBaseInterfaces.TSubmitProc result = base.getSubmitProc();
      return result;
    }
  }
  public class TIWLinkWAP : TIWLinkBaseWAP, IIWSubmitControl
  {
    protected internal string FSubmitParam;
    protected internal override void Submit([In] string AValue)
    {
      FSubmitParam = AValue;
      DoClick();
    }
    public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
    {
      IWWapTag.TIWWAPTag LInputTag, LFormTag;
      IWBaseForm.TIWBaseForm LForm;
      IWWapTag.TIWWAPTag Result;
      IWCompLabelWAP.TIWLabelWAP LLabel;
      string LActionURL;
      object LWMLObject, LXHTMLObject, LLabelObject;
      if (Enabled)
      {
        // WML output builds an "anchor" element that holds the escaped caption and a nested FORM
        // that posts back to the application.
        if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.otWML)
        {
          Result = new IWWapTag.TIWWAPTag("anchor", null);
          try
          {
            // This parameter carries the caption unescaped, while the anchor text below is
            // escaped.
            Result.AddStringParam("$$XHTMLURL$$", Caption);
            Result.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Caption, true, false), false);
            LForm = AContext.WebApplication.ActiveForm as IWBaseForm.TIWBaseForm;
            LActionURL = LForm.FormAction;
            LFormTag = new IWWapTag.TIWWAPTag("FORM", null);
            // accept-charset is emitted only when the server controller has a non-empty CharSet.
            if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.CharSet))
              LFormTag.AddStringParam("accept-charset", IWGlobal.Units.IWGlobal.GServerController.CharSet);
            // The action URL always carries the track id and application id, whatever the tracking
            // method.
            LFormTag.AddStringParam("action", LActionURL + "\\ASPXHTML.dll~TRACKID=" + SysUtils.IntToStr(AContext.WebApplication.TrackID) + "\\APPID=" + AContext.WebApplication.AppID);
            LFormTag.AddStringParam("method", "post");
            // Three hidden inputs are added in order: component name, form name, then form class.
            LInputTag = new IWWapTag.TIWWAPTag("input", (IWMarkupLanguageTag.TIWCloseTag) 3, null);
            LInputTag.AddStringParam("type", "hidden");
            LInputTag.AddStringParam("value", ComponentName);
            LFormTag.Contents.AddTagAsObject(LInputTag, false);
            LInputTag = new IWWapTag.TIWWAPTag("input", (IWMarkupLanguageTag.TIWCloseTag) 3, null);
            LInputTag.AddStringParam("type", "hidden");
            // A control with an empty Name is renamed "noname" as a side effect of rendering.
            if (string.IsNullOrEmpty(base.Name))
              base.Name = "noname";
            LInputTag.AddStringParam("value", ((Borland.Vcl.TControl) LForm).Name);
            LFormTag.Contents.AddTagAsObject(LInputTag, false);
            LInputTag = new IWWapTag.TIWWAPTag("input", (IWMarkupLanguageTag.TIWCloseTag) 3, null);
            LInputTag.AddStringParam("type", "hidden");
            LInputTag.AddStringParam("value", LForm.GetType().Name);
            LFormTag.Contents.AddTagAsObject(LInputTag, false);
            // Session fields follow the hidden inputs, and the "{$FORMTAG$}" text is appended last
            // inside the form.
            AddSessionFields(LFormTag, AContext);
            LFormTag.Contents.AddText("{$FORMTAG$}", false);
            Result.Contents.AddTagAsObject(LFormTag, false);
          }
          catch
          {
            LWMLObject = Result;
            SysUtils.FreeAndNil(ref LWMLObject);
            Result = LWMLObject as IWWapTag.TIWWAPTag;
            throw;
          }
        }
        else
        {
          // Non-WML output puts the data in backslash-separated segments, e.g.
          // ActionURL\~EVENT=Link1\IW_FormName=Form1\IW_FormClass=TForm1, followed by \~TRACKID=
          // and \~APPID= segments under tmHidden.
          Result = new IWWapTag.TIWWAPTag("&?WML?&", null);
          try
          {
            LForm = AContext.WebApplication.ActiveForm as IWBaseForm.TIWBaseForm;
            LActionURL = LForm.FormAction;
            IWServerControllerBase.TIWSessionTrackingMethod LTrackingMethod = IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod;
            if (LTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden)
              Result.AddStringParam("href", LActionURL + "\\~EVENT=" + ComponentName + "\\IW_FormName=" + ((Borland.Vcl.TControl) LForm).Name + "\\IW_FormClass=" + LForm.GetType().Name + "\\~TRACKID=" + SysUtils.IntToStr(AContext.WebApplication.TrackID) + "\\~APPID=" + AContext.WebApplication.AppID);
            else
              Result.AddStringParam("href", LActionURL + "\\~EVENT=" + ComponentName + "\\IW_FormName=" + ((Borland.Vcl.TControl) LForm).Name + "\\IW_FormClass=" + LForm.GetType().Name);
            Result.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToXHTMLMP(Caption, true, false), false);
          }
          catch
          {
            LXHTMLObject = Result;
            SysUtils.FreeAndNil(ref LXHTMLObject);
            Result = LXHTMLObject as IWWapTag.TIWWAPTag;
            throw;
          }
        }
      }
      else
      {
        // Disabled links fall back to a throwaway label, the same way as the hyperlink control.
        LLabel = new IWCompLabelWAP.TIWLabelWAP(this);
        try
        {
          LLabel.Name = base.Name;
          if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.otWML)
            LLabel.Caption = IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Caption, true, false);
          else
            LLabel.Caption = IWBaseWAPControl.TIWBaseWAPControl.TextToXHTMLMP(Caption, true, false);
          LLabel.Width = base.Width;
          LLabel.Height = base.Height;
          LLabel.Visible = true;
          Result = LLabel.RenderWAP(AContext);
        }
        finally
        {
          LLabelObject = LLabel;
          SysUtils.FreeAndNil(ref LLabelObject);
          LLabel = LLabelObject as IWCompLabelWAP.TIWLabelWAP;
        }
      }
      return Result;
    }
    public string GetSubmitParam()
    {
      string result = FSubmitParam;
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnClick()
    {
      Borland.Vcl.TNotifyEvent result = base.OnClick;
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnClick(Borland.Vcl.TNotifyEvent value)
    {
      base.OnClick = value;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      bool Result = base.stored_OnClick();
      return Result;
    }
    [return:TCaption()]
    public string get_Caption()
    {
      string Result = base.Caption;
      return Result;
    }
    public void set_Caption([In] [TCaption()] string Value)
    {
      base.Caption = Value;
    }
    public bool stored_Caption()
    {
      bool Result = base.stored_Caption();
      return Result;
    }

    public TIWLinkWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
    {
      return this.getSubmitProc();
    }
    protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
    {
      IWBaseInterfaces.TSubmitProc result = base.getSubmitProc();
      return result;
    }
  }
  public class TIWCustomURLWAP : TIWLinkBaseWAP
  {
    protected internal bool FTerminateApp;
    protected internal string FURL;
    protected internal string URL
    {
      get
      {
        string Result = FURL;
        return Result;
      }
      set
      {
        FURL = value;
      }
    }
    protected internal override void InitControl()
    {
      base.InitControl();
      // The URL starts empty on each newly initialized control.
      FURL = "";
    }
    public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
    {
      // Result starts as null, so a disabled URL control returns null and renders no label
      // fallback.
      IWWapTag.TIWWAPTag Result = null;
      if (Enabled)
      {
        Result = new IWWapTag.TIWWAPTag("anchor", null);
        try
        {
          if (TerminateApp)
          {
            // A null URL is treated as empty. The Min calls stop Substring from failing on URLs
            // shorter than the prefix, so "ww" is compared as "ww" and left unchanged.
            string LFURL = FURL ?? "";
            if (SysUtils.AnsiSameText(LFURL.Substring(0, System.Math.Min(4, LFURL.Length)), "www."))
              LFURL = LFURL.Substring(System.Math.Min(4, LFURL.Length));
            else if (SysUtils.AnsiSameText(LFURL.Substring(0, System.Math.Min(7, LFURL.Length)), "http://"))
            {
              LFURL = LFURL.Substring(System.Math.Min(7, LFURL.Length));
              LFURL = "http--" + LFURL;
            }
            Result.AddStringParam("href", "http://" + AContext.WebApplication.AppID + ".terminate?" + LFURL);
          }
          else
            Result.AddStringParam("href", FURL);
          // The caption is escaped with TextToWML whatever the page's output type.
          Result.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Caption, true, false), false);
        }
        catch
        {
          object LResultObject = Result;
          SysUtils.FreeAndNil(ref LResultObject);
          Result = LResultObject as IWWapTag.TIWWAPTag;
          throw;
        }
      }
      return Result;
    }

    /// <summary>
    /// Selects between the plain FURL href and the rewritten address that carries the application
    /// id.
    /// </summary>
    [BrowsableAttribute(true)]
    public bool TerminateApp
    {
      get
      {
        bool Result = FTerminateApp;
        return Result;
      }
      set
      {
        FTerminateApp = value;
      }
    }

    public TIWCustomURLWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
  }
}
