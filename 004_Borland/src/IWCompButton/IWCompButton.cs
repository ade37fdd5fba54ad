using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IWCompButton
{
  #region Base classes

  public partial class TIWCustomButton : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl
  {
    private const Borland.Vcl.TColor ColorBtnFace = Borland.Vcl.TColor.clBtnFace;
    private const Borland.Vcl.TReplaceFlags ReplaceIgnoreCase = (Borland.Vcl.TReplaceFlags)2;

    protected internal string FSubmitParam;
    protected internal IWBaseHTMLControl.TIWButtonType FButtonType;
    protected internal string FHotKey;

    public TIWCustomButton(Component AOwner) : base(AOwner)
    {
    }

    private static string Decoded(int key)
    {
#if HIDDEN_STRINGS // the decoder that holds the button's markup strings is in no file
      return string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", key));
#else
      return null;
#endif
    }

    private static T Freed<T>(T tag) where T : class
    {
      object temp = tag;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp);
      return temp as T;
    }

    private MetaTIWCustomButton ClassMeta
    {
      get { return Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTIWCustomButton; }
    }

    protected internal override void Submit(string AValue)
    {
      FSubmitParam = AValue;
      DoClick();
    }

    protected internal override void HookEvents(IWRenderContext.TIWPageContext40 APageContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
    {
      base.HookEvents(APageContext, AScriptEvents);
      string eventName = Decoded(2092373600);
      bool submits = HasOnClick() || ButtonType == IWBaseHTMLControl.TIWButtonType.btSubmit;
      AScriptEvents.HookEvent(eventName, SWSystem.Units.SWSystem.iif(submits, SubmitHandler("", "", false), ""));
    }

    protected internal override void InitControl()
    {
      base.InitControl();
      WebColor = IWColor.Units.IWColor.fromTColor(ColorBtnFace);
      FNeedsFormTag = true;
      FButtonType = IWBaseHTMLControl.TIWButtonType.btButton;
      RenderSize = true;
      base.Height = 25;
      base.Width = 75;
      FHotKey = "";
      FCanReceiveFocus = true;
    }

    protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      IWXMLTag.TIWXMLTag tag = new IWXMLTag.TIWXMLTag("control", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
      try
      {
        tag.AddStringParam(Decoded(381077034), HTMLName);
        tag.AddStringParam(Decoded(1099479336), "IWBUTTON");
        RenderAsyncPropertyAsString("Caption", tag, Caption, false);
        if (WebFont.Enabled && IWColor.Units.IWColor.toTColor(WebColor) != ColorBtnFace)
        {
          AddAsyncStyle(tag, string.Concat(Decoded(249157169), IWColor.Units.IWColor.ColorToRGBString(WebColor)));
        }
        RenderAsyncPropertyAsColor("Color", tag, base.Color);
        RenderAsyncCommonProperties(AContext, tag,
          IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS |
          IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft |
          IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight |
          IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex |
          IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont |
          IWControl.TIWAsyncCommonPropToRender.acpAlignment);
      }
      catch
      {
        tag = Freed(tag);
      }
      return tag;
    }

    public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      IWHTMLTag.TIWHTMLTag tag;
      if (!string.IsNullOrEmpty(FHotKey))
      {
        tag = new IWHTMLTag.TIWHTMLTag("BUTTON", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
        try
        {
          tag.AddStringParam(Decoded(1642885883), FHotKey);
          string caption = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(ClassMeta, Caption, true, false);
          tag.Contents.AddText(Borland.Vcl.Units.SysUtils.StringReplace(caption, FHotKey,
            string.Concat(Decoded(1453986710), FHotKey, Decoded(109315228)), ReplaceIgnoreCase), false);
        }
        catch
        {
          tag = Freed(tag);
          throw;
        }
      }
      else
      {
        tag = new IWHTMLTag.TIWHTMLTag(Decoded(1868408069), null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
        try
        {
          tag.AddStringParam(Decoded(1259516243), IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(ClassMeta, Caption, true, false));
        }
        catch
        {
          tag = Freed(tag);
          throw;
        }
      }

      try
      {
        tag.AddStringParam(Decoded(1603324733), HTMLName);
        switch (ButtonType)
        {
          case IWBaseHTMLControl.TIWButtonType.btSubmit:
            tag.AddStringParam(Decoded(803749179), Decoded(2009193939));
            break;
          case IWBaseHTMLControl.TIWButtonType.btButton:
            tag.AddStringParam(Decoded(1789464835), Decoded(246041769));
            break;
          case IWBaseHTMLControl.TIWButtonType.btReset:
            tag.AddStringParam(Decoded(201471135), Decoded(134989722));
            break;
        }
        if (WebFont.Enabled && IWColor.Units.IWColor.toTColor(WebColor) != ColorBtnFace)
        {
          tag.AddStringParam(Decoded(814693613), string.Concat(Decoded(1591154968), IWColor.Units.IWColor.ColorToRGBString(WebColor),
            Decoded(1451344163), WebFont.FontToStringStyle(AContext.Browser, null)));
        }
        if (!base.Enabled)
        {
          tag.Add(Decoded(460874118));
        }
      }
      catch
      {
        tag = Freed(tag);
        throw;
      }
      return tag;
    }

    public string GetSubmitParam()
    {
      return FSubmitParam;
    }

    [Browsable(false)]
    public IWBaseHTMLControl.TIWButtonType ButtonType
    {
      get { return FButtonType; }
      set { FButtonType = value; }
    }

    [Browsable(false)]
    public string HotKey
    {
      get { return FHotKey; }
      set { FHotKey = value; }
    }

    protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
    {
      return base.getSubmitProc();
    }

    IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
    {
      return this.getSubmitProc();
    }
      void IWBaseInterfaces.IIWSubmitControl.Submit(string AValue) { this.Submit(AValue); }
  }

  #endregion

  #region Control classes

  public class TIWButton : TIWCustomButton
  {
    public TIWButton(Component AOwner) : base(AOwner)
    {
    }

    [Browsable(true)]
    [DefaultValue(IWBaseHTMLControl.TIWButtonType.btButton)]
    public new IWBaseHTMLControl.TIWButtonType ButtonType
    {
      get { return base.ButtonType; }
      set { base.ButtonType = value; }
    }

    public new string Caption
    {
      [return: Borland.Vcl.TCaption]
      get { return base.Caption; }
      [param: Borland.Vcl.TCaption]
      set { base.Caption = value; }
    }

    public new bool stored_Caption()
    {
      return base.stored_Caption();
    }

    [Browsable(true)]
    public new string Confirmation
    {
      get { return base.Confirmation; }
      set { base.Confirmation = value; }
    }

    [Browsable(true)]
    public new bool DoSubmitValidation
    {
      get { return base.DoSubmitValidation; }
      set { base.DoSubmitValidation = value; }
    }

    public new bool Enabled
    {
      get { return base.Enabled; }
      set { base.Enabled = value; }
    }

    public new bool stored_Enabled()
    {
      return base.stored_Enabled();
    }

    [Browsable(true)]
    public override Borland.Vcl.TStringList ExtraTagParams
    {
      get { return base.ExtraTagParams; }
      set { base.ExtraTagParams = value; }
    }

    [Browsable(true)]
    public new Borland.Vcl.TColor WebColor
    {
      get { return base.WebColor; }
      set { base.WebColor = value; }
    }

    [Browsable(true)]
    public new IWFont.TIWFont WebFont
    {
      get { return base.WebFont; }
      set { base.WebFont = value; }
    }

    [Browsable(true)]
    public new string FriendlyName
    {
      get { return base.FriendlyName; }
      set { base.FriendlyName = value; }
    }

    [Browsable(true)]
    public new string HotKey
    {
      get { return base.HotKey; }
      set { base.HotKey = value; }
    }

    [Browsable(true)]
    public new IWScriptEvents.TIWScriptEvents ScriptEvents
    {
      get { return base.ScriptEvents; }
      set { base.ScriptEvents = value; }
    }

    [Browsable(true)]
    public new Borland.Vcl.TTabOrder TabOrder
    {
      get { return ((IWVCLBaseControl.TIWVCLBaseControl)this).TabOrder; }
      set { ((IWVCLBaseControl.TIWVCLBaseControl)this).TabOrder = value; }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnClick()
    {
      return base.OnClick;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnClick(Borland.Vcl.TNotifyEvent Value)
    {
      base.OnClick = Value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new bool stored_OnClick()
    {
      return base.stored_OnClick();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new IWControl.TIWAsyncEvent get_OnAsyncClick()
    {
      return base.get_OnAsyncClick();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncClick(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { base.OnAsyncClick += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { base.OnAsyncClick -= value; }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new IWControl.TIWAsyncEvent get_OnAsyncDoubleClick()
    {
      return base.get_OnAsyncDoubleClick();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnAsyncDoubleClick(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncDoubleClick(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncDoubleClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { base.OnAsyncDoubleClick += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { base.OnAsyncDoubleClick -= value; }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new IWControl.TIWAsyncEvent get_OnAsyncEnter()
    {
      return base.get_OnAsyncEnter();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnAsyncEnter(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncEnter(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncEnter
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { base.OnAsyncEnter += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { base.OnAsyncEnter -= value; }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new IWControl.TIWAsyncEvent get_OnAsyncExit()
    {
      return base.get_OnAsyncExit();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public new void set_OnAsyncExit(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncExit(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncExit
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { base.OnAsyncExit += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { base.OnAsyncExit -= value; }
    }
  }

  #endregion
}
