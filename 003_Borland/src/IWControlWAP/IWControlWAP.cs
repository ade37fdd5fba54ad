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


namespace IWControlWAP
{
	/// <summary>
	///  Base Custom Control - Cannot be placed on a form
	/// </summary>
	[TUnitName("IWControlWAP")]
	public partial class TIWCustomControlWAP : IWBaseWAPControl.TIWBaseWAPControl, IIWXHTMLMPComponent, IWBaseInterfaces.IIWTabOrder
	{
    /// <summary>
    ///  Used in other IW controls.
    /// </summary>
    internal string FTitle;
    /// <summary>
    ///  Not used as of now
    /// </summary>
    internal IWTypes.TIWControlEncode FControlEncode;

    /// <summary>
    ///  Not used as of now
    /// </summary>
    protected internal IWTypes.TIWControlEncode ControlEncode
    {
      get
      {
        TIWControlEncode result;
        result = FControlEncode;
        return result;
      }

      set
      {
        FControlEncode = value;
      }
    }

    protected internal override void InitControl()
    {
      base.InitControl();
      // These are the default design sizes. Subclasses override them after calling the base.
      Width = 24;
      Height = 24;
      FTitle = "";
    }

    /// <summary>
    ///  Called by the server controller if the component needs any
    /// values that it posted.
    /// </summary>
    protected internal void SetValue(string AValue)
    {
      // The parent is notified only when it asks for update notification. Otherwise the posted
      // value is dropped here.
      if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
        IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
    }

    protected internal void SetFileValue(THTTPFile AFile)
    {
    }

    /// <summary>
    ///  All classes that register must override this function to setup the callback
    /// to be executed
    /// </summary>
    protected internal virtual void Submit(string AValue)
    {
    }

    /// <summary>
    ///  This function returns the submit procedure for registration of a callback.  The server
    /// controller can use this for any callback subroutine defined in a subclass to allow it to run.
    /// </summary>
    /// <returns>
    /// Submit procedure pointer
    /// </returns>
    protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
    {
      // The delegate is bound to the virtual Submit, so the override of the concrete control runs
      // when the server controller invokes it.
      return new IWBaseInterfaces.TSubmitProc(Submit);
    }

    /// <summary>
    ///  This is for registration and is overridden for specific controls
    /// that have different names for each control created.
    /// </summary>
    protected internal void GetInputControlNames(TStringList ANames)
    {
      // The list is cleared first, so callers get exactly one name, ComponentName, and never
      // leftovers.
      ANames.Clear();
      ANames.Add(ComponentName);
    }

    /// <summary>
    ///  This checks to see if the passed name is for this control.  This is
    /// used for the AJAX update calls to match the requestion object with the
    /// calling object.
    /// </summary>
    protected internal bool IsForThisControl(string AName)
    {
      bool result;
      // Names are compared without regard to case, so "Button1" matches "BUTTON1".
      result = Borland.Vcl.Units.SysUtils.AnsiSameText(AName, ComponentName);
      return result;
    }

    protected internal IWBaseWAPControl.TIWBaseWAPControlImplementation WAPControlImplementation()
    {
      IWBaseWAPControl.TIWBaseWAPControlImplementation result;
      result = BaseWAPControlImplementation;
      return result;
    }

    /// <summary>
    ///  Adds the session information fields to the form tag.
    /// </summary>
    protected internal void AddSessionFields(TIWWAPTag ATag, TIWBaseWAPComponentContext AContext)
    {
      TIWWAPTag LTag;
      // The session ID is posted only for hidden-field tracking. The other methods carry it by
      // their own means.
      if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == TIWSessionTrackingMethod.tmHidden)
      {
        LTag = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default(IWWapTag.TIWWAPTagCreateMarker));
        LTag.AddStringParam("name", "IW_SessionID_");
        LTag.AddStringParam("value", AContext.WebApplication.AppID);
        ATag.Contents.AddTagAsObject(LTag, false);
      }
      // The range tmHidden..tmCookie is inclusive and depends on the declared order of
      // TIWSessionTrackingMethod. Hidden tracking therefore posts both IW_SessionID_ and
      // IW_TrackID_, while cookie tracking posts only the track ID.
      if ((IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod >= TIWSessionTrackingMethod.tmHidden) && (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod <= TIWSessionTrackingMethod.tmCookie))
      {
        LTag = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default(IWWapTag.TIWWAPTagCreateMarker));
        LTag.AddStringParam("name", "IW_TrackID_");
        LTag.AddIntegerParam("value", ((int)AContext.WebApplication.TrackID));
        ATag.Contents.AddTagAsObject(LTag, false);
      }
    }


    public virtual string RenderCSSClass(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext)
    {
      string result;
      result = WAPControlImplementation().RenderCSSClass(AComponentContext);
      return result;
    }

    /// <summary>
    ///  Renders the style for this control.  This sets the wap/xhtml_mp class and all the properties from xhtml_basic
    /// </summary>
    public virtual string RenderStyle(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext)
    {
      string result;
      result = WAPControlImplementation().RenderStyle(AComponentContext);
      return result;
    }

    public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
    {
      return default(IWWapTag.TIWWAPTag);
    }

    /// <summary>
    ///  This is the title property used by other controls for error messages on image maps.
    /// </summary>
    [Browsable(false)]
    public string Title
    {
      get
      {
        string result;
        result = FTitle;
        return result;
      }

      set
      {
        FTitle = value;
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public TTabOrder get_TabOrder()
    {
      TTabOrder result;
      result = base.TabOrder;
      return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_TabOrder(TTabOrder AValue)
    {
      base.TabOrder = AValue;
    }

    public TIWCustomControlWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    protected internal TTabOrder get_RealTabOrder()
    {
      TTabOrder result;
      result = base.get_RealTabOrder();
      return result;
    }

    protected internal override bool ShouldRenderTabOrder { get
    {
      bool result;
      result = base.ShouldRenderTabOrder;
      return result;
    } }

    public override bool HasTabOrder { get
    {
      bool result;
      result = base.HasTabOrder;
      return result;
    } }
    TTabOrder IWBaseInterfaces.IIWTabOrder.TabOrder { get { return this.get_TabOrder(); } set { this.set_TabOrder(value); } }
    bool IWBaseInterfaces.IIWTabOrder.HasTabOrder { get { return this.HasTabOrder; } }

	}
}

namespace IWCompLabelWAP
{
	/// <summary>
	///  Base wap label
	/// </summary>
	[TUnitName("IWCompLabelWAP")]
	public partial class TIWCustomLabelWAP : IWControlWAP.TIWCustomControlWAP
	{
    /// <summary>
    ///  if true then the text is not converted to valid wml code by translating invalid characters
    /// </summary>
    protected internal bool FRawText;

    protected internal override void InitControl()
    {
      base.InitControl();
      Height = 21;
      Width = 121;
    }

    // Rendering is based on the mode. (wml, xhtml)
    public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
    {
      IWWapTag.TIWWAPTag result = default(IWWapTag.TIWWAPTag);
      // In WML the label is bare text in an unnamed tag. In XHTML MP it is wrapped in a span.
      if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.wotWML)
      {
        result = new IWWapTag.TIWWAPTag(null);
        try
        {
          if (RawText)
          {
            result.Contents.AddText(Caption, false);
          }
          else
          {
            // Unless RawText is set, the caption is escaped for WML so markup characters in it
            // cannot break the deck.
            result.Contents.AddText(TIWBaseWAPControl.TextToWML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomLabelWAP.MetaTIWCustomLabelWAP, Caption, true, false), false);
          }
        }
        catch (Exception)
        {
          // Set to nil so object free is not called at the destructor again.
          Object LTemp = result;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
          result = ((IWWapTag.TIWWAPTag)LTemp);
          throw;
        }
      }
      // Default to xhtml
      else
      {
        result = new IWWapTag.TIWWAPTag("span", TIWCloseTag.cbTrue, null, default(IWWapTag.TIWWAPTagCreateMarker));
        try
        {
          if (RawText)
          {
            result.Contents.AddText(Caption, false);
          }
          else
          {
            result.Contents.AddText(TIWBaseWAPControl.TextToXHTMLMP(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomLabelWAP.MetaTIWCustomLabelWAP, Caption, true, false), false);
          }
        }
        catch (Exception)
        {
          // Set to nil so object free is not called at the destructor again.
          Object LTemp = result;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
          result = ((IWWapTag.TIWWAPTag)LTemp);
          throw;
        }
      }
      return result;
    }

    [Browsable(false)]
    public bool RawText
    {
      get
      {
        bool result;
        result = FRawText;
        return result;
      }

      set
      {
        FRawText = value;
      }
    }

    public TIWCustomLabelWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

	}
}

namespace IWCompLabelWAP
{
	/// <summary>
	///  Custom wap label with extra published properties such as caption
	/// </summary>
	[TUnitName("IWCompLabelWAP")]
	public partial class TIWLabelWAP : IWCompLabelWAP.TIWCustomLabelWAP
	{
    [System.Runtime.CompilerServices.SpecialName]
    [return: TCaption()]
    public string get_Caption()
    {
      string result;
      result = base.Caption;
      return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_Caption([TCaption()]string Value)
    {
      base.Caption = Value;
    }

    public bool stored_Caption()
    {
      bool result;
      result = base.stored_Caption();
      return result;
    }

    [Browsable(true)]
    public bool RawText
    {
      get
      {
        bool result;
        result = base.RawText;
        return result;
      }

      set
      {
        base.RawText = value;
      }
    }

    public TIWLabelWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

	}
}

namespace IWCompButtonWAP
{
	/// <summary>
	///  Base WAP button
	/// </summary>
	[TUnitName("IWCompButtonWAP")]
	public partial class TIWCustomButtonWAP : IWControlWAP.TIWCustomControlWAP, IWBaseInterfaces.IIWSubmitControl
	{
    /// <summary>
    ///  Passed parameter upon submit
    /// </summary>
    protected internal string FSubmitParam;
    /// <summary>
    ///  type of button
    /// </summary>
    protected internal TIWXHTMLMPButtonType FButtonType;

    /// <summary>
    ///  Called by the server controller.  Sets the proper value when
    /// a true Input submit type exists or when the request type is a callback
    /// 
    /// We can override the default submit with meaningful values
    /// </summary>
    protected internal override void Submit(string AValue)
    {
      // The parameter is stored before DoClick so that an OnClick handler can read it through
      // GetSubmitParam.
      FSubmitParam = AValue;
      DoClick();
    }

    protected internal override void InitControl()
    {
      base.InitControl();
      Height = 25;
      Width = 75;
    }

    protected internal string GEtSubmitParam()
    {
      string result;
      result = FSubmitParam;
      return result;
    }

    string IIWSubmitControl.GetSubmitParam()
    {
      string result;
      result = this.GEtSubmitParam();
      return result;
    }

    // Setting up the page parameters.
    public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
    {
      IWWapTag.TIWWAPTag result = default(IWWapTag.TIWWAPTag);
      TIWWAPTag LGo = default(TIWWAPTag);
      TIWWAPTag LTag = default(TIWWAPTag);
      TIWBaseForm LPage;
      string LFormAction;
      if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.wotWML)
      {
        result = new IWWapTag.TIWWAPTag("do", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
        try
        {
          // An "accept" do element binds the button to the device's accept softkey. Its label is
          // the caption.
          result.AddStringParam("type", "accept");
          result.AddStringParam("label", Caption);
          result.AddStringParam("name", ComponentName);
          LPage = AContext.WebApplication.ActiveForm as IWBaseForm.TIWBaseForm;
          LFormAction = LPage.FormAction;
          LGo = new IWWapTag.TIWWAPTag("go", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
          if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.CharSet)) 
          {
            LGo.AddStringParam("accept-charset", IWGlobal.Units.IWGlobal.GServerController.CharSet);
          }
          // The go target has the form FormAction/TrackID/AppID. For example, FormAction "/exec",
          // TrackID 12 and AppID "x9" give "/exec/12/x9", so the session and track are carried in
          // the path even when no postfields are added.
          LGo.AddStringParam("href", LFormAction+"/"+Borland.Vcl.Units.SysUtils.IntToStr((long)AContext.WebApplication.TrackID)+"/"+AContext.WebApplication.AppID);
          LGo.AddStringParam("method", "post");
          LTag = new IWWapTag.TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default(IWWapTag.TIWWAPTagCreateMarker));
          LTag.AddStringParam("name", "IW_Action");
          LTag.AddStringParam("value", ComponentName);
          LGo.Contents.AddTagAsObject(LTag, false);
          LTag = new IWWapTag.TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default(IWWapTag.TIWWAPTagCreateMarker));
          LTag.AddStringParam("name", "IW_FormName");
          if (string.IsNullOrEmpty(Name))
          {
            Name = "noname";
          }
          LTag.AddStringParam("value", LPage.Name);
          LGo.Contents.AddTagAsObject(LTag, false);
          LTag = new IWWapTag.TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default(IWWapTag.TIWWAPTagCreateMarker));
          LTag.AddStringParam("name", "IW_FormClass");
          LTag.AddStringParam("value", LPage.GetType().Name);
          LGo.Contents.AddTagAsObject(LTag, false);
          // Session fields are added to the go tag, not to the do tag, because WML only posts
          // postfields that are children of go.
          AddSessionFields(LGo, AContext);
          // This placeholder text is added after all postfields and session fields. It stays
          // inside the go element so the template processor can later expand it among the posted
          // fields.
          LGo.Contents.AddText("{$FORMTAG$}", false);
          result.Contents.AddTagAsObject(LGo, false);
        }
        catch (Exception)
        {
          // Set to nil so object free is not called at the destructor again.
          Object LTemp = result;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
          result = ((IWWapTag.TIWWAPTag)LTemp);
          throw;
        }
      }
      else if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP)
      {
        result = new IWWapTag.TIWWAPTag("input", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
        try
        {
          // Button types other than btSubmit and btReset add no type attribute.
          switch (ButtonType)
          {
            case TIWXHTMLMPButtonType.btSubmit: 
                result.AddStringParam("type", "submit");
                break;
            case TIWXHTMLMPButtonType.btReset: 
                result.AddStringParam("type", "reset");
                break;
          }
          // Input type=submit
          result.AddStringParam("name", base.Name);
          result.AddStringParam("value", TIWBaseWAPControl.TextToXHTMLMP(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomButtonWAP.MetaTIWCustomButtonWAP, Caption, true, false));
          if (!Enabled)
          {
            // "disabled" is added as an attribute with no value.
            result.Add("disabled");
          }
        }
        catch (Exception)
        {
          // Set to nil so object free is not called at the destructor again.
          Object LTemp = result;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
          result = ((IWWapTag.TIWWAPTag)LTemp);
          throw;
        }
      }
      // Default for html
      else
      {
        // Any other output type falls back to the base class, whose RenderWAP returns null.
        result = base.RenderWAP(AContext);
      }
      return result;
    }

    /// <summary>
    ///  Determines what type of button to use.  This is switch for
    /// Input and Button html type controls in XHTML.  WAP does not
    /// support buttons and is an Input element
    /// </summary>
    [Browsable(false)]
    public TIWXHTMLMPButtonType ButtonType
    {
      get
      {
        TIWXHTMLMPButtonType result;
        result = FButtonType;
        return result;
      }

      set
      {
        FButtonType = value;
      }
    }

    public TIWCustomButtonWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
    {
      IWBaseInterfaces.TSubmitProc result;
      result = base.getSubmitProc();
      return result;
    }

    void IWBaseInterfaces.IIWSubmitControl.Submit(string AValue) { this.Submit(AValue); }
    IWBaseInterfaces.TSubmitProc IIWSubmitControl.getSubmitProc()
    {
      IWBaseInterfaces.TSubmitProc result;
      result = this.getSubmitProc();
      return result;
    }

	}
}

namespace IWCompButtonWAP
{
	/// <summary>
	///  Base WAP button
	/// </summary>
	[TUnitName("IWCompButtonWAP")]
	public partial class TIWButtonWAP : IWCompButtonWAP.TIWCustomButtonWAP
	{
    [System.Runtime.CompilerServices.SpecialName]
    [return: TCaption()]
    public string get_Caption()
    {
      string result;
      result = base.Caption;
      return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_Caption([TCaption()]string Value)
    {
      base.Caption = Value;
    }

    public bool stored_Caption()
    {
      bool result;
      result = base.stored_Caption();
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnClick()
    {
      TNotifyEvent result;
      result = base.OnClick;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnClick(TNotifyEvent Value)
    {
      base.OnClick = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      bool result;
      result = base.stored_OnClick();
      return result;
    }

    [Browsable(true)]
    public new TIWXHTMLMPButtonType ButtonType
    {
      get
      {
        TIWXHTMLMPButtonType result;
        result = base.ButtonType;
        return result;
      }

      set
      {
        base.ButtonType = value;
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool get_Enabled()
    {
      bool result;
      result = base.Enabled;
      return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_Enabled(bool Value)
    {
      base.Enabled = Value;
    }

    public bool stored_Enabled()
    {
      bool result;
      result = base.stored_Enabled();
      return result;
    }

    public TIWButtonWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

	}
}
