/*
 * Renders a text label as HTML for a full page and as an XML "control" tag for async updates. Both
 * paths share RenderLabelText for the caption markup and build inline CSS from alignment and
 * background colour. A non-null ForControl turns the HTML element into LABEL with a for attribute.
 * RenderStyle briefly changes AutoSize and RenderSize around the base call and then restores them.
 * TIWLabel changes no behaviour and forwards each member it redeclares to the base class.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;

namespace IWCompLabel
{
  public class TIWCustomLabel : IWControl.TIWCustomControl
  {
    /// <summary>
    /// Sentinel colour: when the background equals this value, neither render path writes
    /// background-color, and InitControl starts WebColor at it.
    /// </summary>
    private const int DefaultColor = 536870911;

    protected internal TAlignment FAlignment;
    protected internal bool FRawText;
    protected internal bool FNoWrap;
    protected internal bool FConvertSpaces;
    /// <summary>
    /// Read by RenderHTML: when non-null, the output is a LABEL whose for attribute is this
    /// control's HTMLName instead of a plain SPAN.
    /// </summary>
    protected internal IWControl.TIWCustomControl FForControl;
    protected internal bool FHasTaborder;

    protected internal override void SetAutoSize(bool Value)
    {
      base.SetAutoSize(Value);
      // Keeps RenderSize the inverse of AutoSize each time this override runs; RenderStyle relies
      // on the two usually differing.
      RenderSize = !Value;
    }

    protected internal void SetAlignment(TAlignment Value)
    {
      // Invalidate only on a real change, so assigning the current alignment triggers no repaint.
      if (FAlignment != Value)
      {
        FAlignment = Value;
        this.Invalidate();
      }
    }

    protected internal void SetRawText(bool Value)
    {
      // No Invalidate here, unlike SetAlignment; RenderLabelText reads the flag at render time.
      FRawText = Value;
    }

    protected internal override void InitControl()
    {
      base.InitControl();
      Height = 21;
      Width = 121;
      AutoSize = true;
      FRawText = false;
      FAlignment = TAlignment.taLeftJustify;
      // Starting at the sentinel means a new label renders no background-color until BGColor is
      // changed.
      WebColor = IWColor.Units.IWColor.fromTColor((TColor)DefaultColor);
      FHasTaborder = false;
    }

    protected internal void SetBGColor(TColor Value)
    {
      // BGColor and WebColor share one stored value; RenderAsync reads it as BGColor and
      // RenderHTML as WebColor, so both paths see the same colour.
      WebColor = Value;
    }

    protected internal TColor GetBGColor()
    {
      return WebColor;
    }

    protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      // The async reply is a "control" element carrying id and type IWLABEL, with the caption
      // markup in an innerHTML child.
      IWXMLTag.TIWXMLTag result = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, (IWMarkupLanguageTag.TIWMarkupLanguageTag.xq)0);
      try
      {
        result.AddStringParam("id", HTMLName);
        result.AddStringParam("type", "IWLABEL");
        RenderLabelText(result.Contents.AddTag("innerHTML", false));
        // Collects CSS declarations; for example, centred text with a non-default background gives
        // "text-align:center;background-color:" plus the RGB string and ";". Unlike RenderHTML,
        // alignment is written even when Css is set.
        string zsAlign = "";
        // alignment
        switch (Alignment)
        {
          case TAlignment.taLeftJustify:
            zsAlign += "text-align:left;";
            break;
          case TAlignment.taCenter:
            zsAlign += "text-align:center;";
            break;
          case TAlignment.taRightJustify:
            zsAlign += "text-align:right;";
            break;
        }
        if ((int)IWColor.Units.IWColor.toTColor(BGColor) != DefaultColor)
          zsAlign = zsAlign + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(BGColor) + ";";
        AddAsyncStyle(result, zsAlign);

        RenderAsyncCommonProperties(AContext, result,
          IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpVisible
          | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop
          | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth
          | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint
          | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpFont
          | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
      }
      catch (Exception)
      {
        // FreeAndNil takes a ref object, so the tag goes through an object variable and is cast
        // back. The exception is not rethrown here, so the caller receives result as FreeAndNil
        // leaves it instead of an exception.
        object tag = result;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
        result = tag as IWXMLTag.TIWXMLTag;
      }
      return result;
    }

    protected internal void SetHasTabOrder(bool Value)
    {
      FHasTaborder = Value;
    }

    protected internal override bool get_ShouldRenderTabOrder()
    {
      // HasTabOrder is false after InitControl, so a label renders no tab order unless it is set.
      return HasTabOrder;
    }

    protected internal void RenderLabelText(IWMarkupLanguageTag.TIWMarkupLanguageTag AParentTag)
    {
      // An empty or null caption still emits an empty span, so the element always has content.
      if (string.IsNullOrEmpty(Caption))
      {
        // We use this to cause a special case for "nothing".
        AParentTag.Contents.AddText("<span></span>", false);
      }
      else if (NoWrap)
      {
        // RawText passes Caption through unchanged; otherwise TextToHTML encodes it, with
        // FConvertSpaces passed as its last argument. nobr keeps the text on one line.
        AParentTag.Contents.AddText("<nobr>" + SWSystem.Units.SWSystem.iif(RawText, Caption, IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(this, Caption, true, FConvertSpaces)) + "</nobr>", false);
      }
      else
      {
        AParentTag.Contents.AddText(SWSystem.Units.SWSystem.iif(RawText, Caption, IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(this, Caption, true, FConvertSpaces)), false);
      }
    }

    protected internal void SetForControl(IWControl.TIWCustomControl Value)
    {
      FForControl = Value;
    }

    public override bool HasTabOrder
    {
      get { return FHasTaborder; }
      set { SetHasTabOrder(value); }
    }

    public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      IWHTMLTag.TIWHTMLTag result;
      // Starting from the bare prefix lets the check below tell whether any declaration was
      // appended.
      string zsTag = "style=";
      if (ForControl != null)
      {
        result = new IWHTMLTag.TIWHTMLTag("LABEL", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, (IWMarkupLanguageTag.TIWMarkupLanguageTag.xq)0);
        result.AddStringParam("for", ForControl.HTMLName);
      }
      else
      {
        result = new IWHTMLTag.TIWHTMLTag("SPAN", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, (IWMarkupLanguageTag.TIWMarkupLanguageTag.xq)0);
      }
      try
      {
        RenderLabelText(result);
        // Alignment is written only when no Css class is set, so a class controls alignment by
        // itself.
        if (string.IsNullOrEmpty(Css))
        {
          switch (Alignment)
          {
            case TAlignment.taLeftJustify:
              zsTag += "text-align:left;";
              break;
            case TAlignment.taCenter:
              zsTag += "text-align:center;";
              break;
            case TAlignment.taRightJustify:
              zsTag += "text-align:right;";
              break;
          }
        }
        if ((int)IWColor.Units.IWColor.toTColor(WebColor) != DefaultColor)
          zsTag = zsTag + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(WebColor) + ";";
        // For example, left alignment with no Css and the default colour adds
        // "style=text-align:left;". With Css set and the default colour, the string stays "style="
        // and no attribute is added.
        if (zsTag != "style=")
          result.Add(zsTag);
      }
      catch (Exception)
      {
        // Frees the partly built tag, then rethrows so the caller still sees the failure.
        object tag = result;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
        result = tag as IWHTMLTag.TIWHTMLTag;
        throw;
      }
      return result;
    }

    public override string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
    {
      bool SaveAutoSize = AutoSize;
      bool SaveRenderSize = RenderSize;

      // When the two flags are equal, the base style is built as AutoSize true and RenderSize
      // false. For example, both false gives the base true and false, and afterwards the saved
      // values are put back so the change never outlives the call.
      if (RenderSize == AutoSize)
      {
        RenderSize = false;
        AutoSize = true;
      }
      string result = base.RenderStyle(AComponentContext);
      AutoSize = SaveAutoSize;
      RenderSize = SaveRenderSize;
      return result;
    }

    /// <summary>
    /// Hidden from the property browser here; TIWLabel publishes it again with a default of true,
    /// matching InitControl.
    /// </summary>
    [Browsable(false)]
    public new bool AutoSize
    {
      get { return base.AutoSize; }
      set { base.AutoSize = value; }
    }

    /// <summary>
    /// Hidden at this level; TIWLabel redeclares it as browsable.
    /// </summary>
    [Browsable(false)]
    public bool RawText
    {
      get { return FRawText; }
      set { SetRawText(value); }
    }

    [Browsable(true)]
    public TAlignment Alignment
    {
      get { return FAlignment; }
      set { SetAlignment(value); }
    }

    [Browsable(true)]
    public TColor BGColor
    {
      get { return GetBGColor(); }
      set { SetBGColor(value); }
    }

    [Browsable(true)]
    public new IWFont.TIWFont WebFont
    {
      get { return base.WebFont; }
      set { base.WebFont = value; }
    }

    [Browsable(true)]
    public bool NoWrap
    {
      get { return FNoWrap; }
      // Plain field write with no Invalidate; RenderLabelText reads it at render time.
      set { FNoWrap = value; }
    }

    [Browsable(true)]
    public bool ConvertSpaces
    {
      get { return FConvertSpaces; }
      // Passed to TextToHTML only when RawText is false; raw captions ignore it.
      set { FConvertSpaces = value; }
    }

    [Browsable(true)]
    public IWControl.TIWCustomControl ForControl
    {
      get { return FForControl; }
      set { SetForControl(value); }
    }

    public TIWCustomLabel(Component AOwner) : base(AOwner)
    {
    }
  }

  /// <summary>
  /// Each member redeclared with new and browsing attributes forwards straight to the base member,
  /// so storage and behaviour stay in TIWCustomLabel.
  /// </summary>
  public class TIWLabel : TIWCustomLabel
  {
    [DefaultValue(true)]
    [Browsable(true)]
    public new bool AutoSize
    {
      get { return base.AutoSize; }
      set { base.AutoSize = value; }
    }

    [Browsable(true)]
    public new string FriendlyName
    {
      get { return base.FriendlyName; }
      set { base.FriendlyName = value; }
    }

    public new string Caption
    {
      [return: TCaption]
      get { return base.Caption; }
      [param: TCaption]
      set { base.Caption = value; }
    }

    /// <summary>
    /// Forwards to the base check that decides whether Caption is stored.
    /// </summary>
    public new bool stored_Caption()
    {
      return base.stored_Caption();
    }

    [Browsable(true)]
    public new bool RawText
    {
      get { return base.RawText; }
      set { base.RawText = value; }
    }

    /// <summary>
    /// The get_, set_ and event accessors for each async event all reach the same base handler, so
    /// a handler set through any of them is seen by the others.
    /// </summary>
    public new IWControl.TIWAsyncEvent get_OnAsyncClick()
    {
      return base.get_OnAsyncClick();
    }

    public new void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncClick(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncClick
    {
      add { base.OnAsyncClick += value; }
      remove { base.OnAsyncClick -= value; }
    }

    public new IWControl.TIWAsyncEvent get_OnAsyncMouseDown()
    {
      return base.get_OnAsyncMouseDown();
    }

    public new void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncMouseDown(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncMouseDown
    {
      add { base.OnAsyncMouseDown += value; }
      remove { base.OnAsyncMouseDown -= value; }
    }

    public new IWControl.TIWAsyncEvent get_OnAsyncMouseMove()
    {
      return base.get_OnAsyncMouseMove();
    }

    public new void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncMouseMove(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncMouseMove
    {
      add { base.OnAsyncMouseMove += value; }
      remove { base.OnAsyncMouseMove -= value; }
    }

    public new IWControl.TIWAsyncEvent get_OnAsyncMouseOver()
    {
      return base.get_OnAsyncMouseOver();
    }

    public new void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncMouseOver(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncMouseOver
    {
      add { base.OnAsyncMouseOver += value; }
      remove { base.OnAsyncMouseOver -= value; }
    }

    public new IWControl.TIWAsyncEvent get_OnAsyncMouseOut()
    {
      return base.get_OnAsyncMouseOut();
    }

    public new void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncMouseOut(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncMouseOut
    {
      add { base.OnAsyncMouseOut += value; }
      remove { base.OnAsyncMouseOut -= value; }
    }

    public new IWControl.TIWAsyncEvent get_OnAsyncMouseUp()
    {
      return base.get_OnAsyncMouseUp();
    }

    public new void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value)
    {
      base.set_OnAsyncMouseUp(Value);
    }

    public new event IWControl.TIWAsyncEvent OnAsyncMouseUp
    {
      add { base.OnAsyncMouseUp += value; }
      remove { base.OnAsyncMouseUp -= value; }
    }

    /// <summary>
    /// Passes the owner to the base constructor; the label adds no construction logic of its own.
    /// </summary>
    public TIWLabel(Component AOwner) : base(AOwner)
    {
    }
  }
}
