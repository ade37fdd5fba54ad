/*
 * Renders a string list as HTML, either as a full page tag in RenderHTML or as an XML "control"
 * tag for async updates in RenderAsync. The lines live in an owned TStringList whose change
 * handler marks the control for refresh. RetrieveLinesForRendering joins them into one string,
 * escaping it through TextToHTML unless RawText is set, and both render paths place that string
 * inside their tag. A background style is added only when BGColor differs from the ColorNone
 * sentinel. TIWText republishes the protected options as browsable properties.
 */
using System.ComponentModel;

namespace IWCompText
{
  #region Base classes

  public partial class TIWCustomText : IWControl.TIWCustomControl
  {
    /// <summary>
    /// Sentinel compared against BGColor; InitControl assigns it, so by default no background style
    /// is emitted in RenderAsync or RenderStyle.
    /// </summary>
    private const Borland.Vcl.TColor ColorNone = (Borland.Vcl.TColor)0x1FFFFFFF;

    protected internal Borland.Vcl.TColor FBGColor;
    protected internal bool FConvertSpaces;
    protected internal Borland.Vcl.TStringList FLines;
    protected internal bool FRawText;
    protected internal bool FWantReturns;

    public TIWCustomText(Component AOwner) : base(AOwner)
    {
    }

    private static string Decoded(int key)
    {
      return string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", key));
    }

    /// <summary>
    /// Frees the object through FreeAndNil and returns whatever is left in the reference, so
    /// callers overwrite their own variable with the result.
    /// </summary>
    private static T Freed<T>(T tag) where T : class
    {
      object temp = tag;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp);
      return temp as T;
    }

    private fv ClassMeta
    {
      get { return Borland.Delphi.Units.System.GetMetaFromObject(this) as fv; }
    }

    /// <summary>
    /// Attached to FLines.OnChange in InitControl, so any edit to Lines, including Clear, flags a
    /// refresh and invalidates the control.
    /// </summary>
    protected internal void OnItemsChange(object ASender)
    {
      DoRefreshControl = true;
      Invalidate();
    }

    /// <summary>
    /// Copies the items with Assign instead of keeping the caller's list, so FLines stays owned by
    /// this control and is freed in Dispose; Text is then synced from the copy.
    /// </summary>
    protected internal void SetLines(Borland.Vcl.TStringList AValue)
    {
      FLines.Assign(AValue);
      Text = FLines.Text;
      Invalidate();
    }

    /// <summary>
    /// Invalidates only when the color really changes, so assigning the same value again triggers
    /// no redraw.
    /// </summary>
    protected internal void SetBGColor(Borland.Vcl.TColor AValue)
    {
      if (AValue != FBGColor)
      {
        FBGColor = AValue;
        Invalidate();
      }
    }

    /// <summary>
    /// FLines is created only after base.InitControl returns, so Lines is null before this point
    /// and the change handler exists only from here on.
    /// </summary>
    protected internal override void InitControl()
    {
      base.InitControl();
      BGColor = IWColor.Units.IWColor.fromTColor(ColorNone);
      base.Height = 121;
      base.Width = 121;
      FLines = new Borland.Vcl.TStringList();
      FLines.OnChange = new Borland.Vcl.TNotifyEvent(OnItemsChange);
      FWantReturns = true;
      FConvertSpaces = false;
    }

    /// <summary>
    /// Picks one of three forms: escaped text through TextToHTML; raw text with returns, where each
    /// line is followed by two decoded strings; or raw text without returns, where lines are joined
    /// with nothing between them. For example, raw text without returns and lines "a" and "b" gives
    /// "ab".
    /// </summary>
    protected internal void RetrieveLinesForRendering(ref string s)
    {
      s = FLines.Text;
      if (!RawText)
      {
        s = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(ClassMeta, s, WantReturns, ConvertSpaces);
      }
      else if (WantReturns)
      {
        s = "";
        for (int i = 0; i < FLines.Count; i++)
        {
          s = string.Concat(s, FLines[i], Decoded(990973362), Decoded(1306106876));
        }
      }
      else
      {
        s = "";
        for (int i = 0; i < FLines.Count; i++)
        {
          s = string.Concat(s, FLines[i]);
        }
      }
    }

    protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      IWXMLTag.TIWXMLTag tag = new IWXMLTag.TIWXMLTag("control", null, default(IWXMLTag.xq));
      string lines = null;
      try
      {
        tag.AddStringParam(Decoded(951223464), HTMLName);
        tag.AddStringParam(Decoded(806860327), "IWTEXT");
        if (IWColor.Units.IWColor.toTColor(BGColor) != ColorNone)
        {
          AddAsyncStyle(tag, string.Concat(Decoded(841010294), IWColor.Units.IWColor.ColorToRGBString(BGColor), Decoded(869291009)));
        }
        RetrieveLinesForRendering(ref lines);
        IWMarkupLanguageTag.TIWMarkupLanguageTag inner = tag.Contents.AddTag("innerhtml", false);
        inner.Contents.AddText(lines, false);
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
        // On any failure the tag is freed and the result of Freed is returned, and the exception
        // is not rethrown, unlike in RenderHTML.
        tag = Freed(tag);
      }
      return tag;
    }

    protected internal bool ConvertSpaces
    {
      get { return FConvertSpaces; }
      set { FConvertSpaces = value; }
    }

    protected internal bool RawText
    {
      get { return FRawText; }
      set { FRawText = value; }
    }

    protected internal bool WantReturns
    {
      get { return FWantReturns; }
      set { FWantReturns = value; }
    }

    /// <summary>
    /// The owned list is freed before base disposal runs.
    /// </summary>
    protected override void Dispose(bool ADispose)
    {
      FLines = Freed(FLines);
      base.Dispose(ADispose);
    }

    /// <summary>
    /// Always false, so the text control takes no place in the tab order.
    /// </summary>
    public override bool get_HasTabOrder()
    {
      return false;
    }

    public virtual void Clear()
    {
      Lines.Clear();
    }

    /// <summary>
    /// The lines are fetched before the tag is created, so a failure there leaves nothing to free;
    /// a failure while filling the tag frees it and rethrows.
    /// </summary>
    public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      string lines = null;
      RetrieveLinesForRendering(ref lines);
      IWHTMLTag.TIWHTMLTag tag = new IWHTMLTag.TIWHTMLTag(Decoded(1859278568), null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
      try
      {
        tag.Contents.AddText(lines, false);
      }
      catch
      {
        tag = Freed(tag);
        throw;
      }
      return tag;
    }

    /// <summary>
    /// Appends the background color, wrapped between two decoded strings, to the inherited style
    /// only when BGColor differs from ColorNone.
    /// </summary>
    public override string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      string style = base.RenderStyle(AContext);
      if (IWColor.Units.IWColor.toTColor(BGColor) != ColorNone)
      {
        style = style + Decoded(22679170) + IWColor.Units.IWColor.ColorToRGBString(BGColor) + Decoded(34381315);
      }
      return style;
    }

    [Browsable(false)]
    public Borland.Vcl.TColor BGColor
    {
      get { return FBGColor; }
      set { SetBGColor(value); }
    }

    [Browsable(false)]
    public Borland.Vcl.TStringList Lines
    {
      get { return FLines; }
      set { SetLines(value); }
    }
  }

  #endregion

  #region Control classes

  /// <summary>
  /// Each property here forwards to the TIWCustomText member of the same name and only adds
  /// Browsable(true), so protected options become visible in the designer.
  /// </summary>
  public class TIWText : TIWCustomText
  {
    public TIWText(Component AOwner) : base(AOwner)
    {
    }

    [Browsable(true)]
    public new Borland.Vcl.TColor BGColor
    {
      get { return base.BGColor; }
      set { base.BGColor = value; }
    }

    [Browsable(true)]
    public new bool ConvertSpaces
    {
      get { return base.ConvertSpaces; }
      set { base.ConvertSpaces = value; }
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
    public new Borland.Vcl.TStringList Lines
    {
      get { return base.Lines; }
      set { base.Lines = value; }
    }

    [Browsable(true)]
    public new bool RawText
    {
      get { return base.RawText; }
      set { base.RawText = value; }
    }

    [Browsable(true)]
    public new bool UseFrame
    {
      get { return base.UseFrame; }
      set { base.UseFrame = value; }
    }

    [Browsable(true)]
    public new bool WantReturns
    {
      get { return base.WantReturns; }
      set { base.WantReturns = value; }
    }
  }

  #endregion
}
