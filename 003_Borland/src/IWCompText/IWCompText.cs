/*
 * Renders a multi-line text control. TIWCustomText keeps the text in a TStringList, along with an
 * optional background colour and flags for raw output, kept line breaks and space conversion.
 * TIWText republishes those members as browsable properties. RenderHTML (a DIV) and RenderAsync
 * (an XML "control" update) both get their text from RetrieveLinesForRendering, so the flags act
 * the same way in both. Changing the lines or the colour invalidates the control so it is rendered
 * again. The list is created in InitControl and freed in Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompText
{
  /// <summary>
  /// Each property forwards to the TIWCustomText member of the same name and hides it. BGColor and
  /// Lines change from Browsable(false) to browsable, and the protected flags become public.
  /// </summary>
  [TUnitNameAttribute("IWCompText")]
  public class TIWText : TIWCustomText
  {
    [Browsable(true)]
    public TColor BGColor
    {
      get
      {
        return base.BGColor;
      }
      [param: InAttribute]
      set
      {
        base.BGColor = value;
      }
    }

    [Browsable(true)]
    public bool ConvertSpaces
    {
      get
      {
        return base.ConvertSpaces;
      }
      set
      {
        base.ConvertSpaces = value;
      }
    }

    [Browsable(true)]
    public IWFont.TIWFont WebFont
    {
      get
      {
        return base.WebFont;
      }
      set
      {
        base.WebFont = value;
      }
    }

    [Browsable(true)]
    public string FriendlyName
    {
      get
      {
        return base.FriendlyName;
      }
      set
      {
        base.FriendlyName = value;
      }
    }

    /// <summary>
    /// The setter goes through base.Lines, and so through SetLines: the given list is copied into
    /// the control's own list, not stored.
    /// </summary>
    [Browsable(true)]
    public TStringList Lines
    {
      get
      {
        return base.Lines;
      }
      [param: InAttribute]
      set
      {
        base.Lines = value;
      }
    }

    [Browsable(true)]
    public bool RawText
    {
      get
      {
        return base.RawText;
      }
      set
      {
        base.RawText = value;
      }
    }

    [Browsable(true)]
    public bool UseFrame
    {
      get
      {
        return base.UseFrame;
      }
      set
      {
        base.UseFrame = value;
      }
    }

    [Browsable(true)]
    public bool WantReturns
    {
      get
      {
        return base.WantReturns;
      }
      set
      {
        base.WantReturns = value;
      }
    }

    static TIWText()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompText.Units.IWCompText).TypeHandle);
    }

    public TIWText(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }
  }

  [TUnitNameAttribute("IWCompText")]
  public partial class TIWCustomText : IWControl.TIWCustomControl
  {
    protected internal TColor FBGColor;
    protected internal bool FConvertSpaces;
    protected internal TStringList FLines;
    protected internal bool FRawText;
    protected internal bool FWantReturns;
    /// <summary>
    /// Hooked to FLines.OnChange in InitControl, so every edit to the list sets DoRefreshControl
    /// and invalidates the control.
    /// </summary>
    protected internal void OnItemsChange(object ASender)
    {
      this.DoRefreshControl = true;
      ((IWControl.TIWCustomControl)this).Invalidate();
    }

    /// <summary>
    /// Assign copies the items of AValue into the existing FLines. The control keeps owning its own
    /// list, and the caller's list stays separate. Text is then re-synced from the copy.
    /// </summary>
    protected internal void SetLines([InAttribute] TStringList AValue)
    {
      ((TStrings)this.FLines).Assign(AValue);
      this.Text = ((TStrings)this.FLines).Text;
      ((IWControl.TIWCustomControl)this).Invalidate();
    }

    protected internal void SetBGColor([InAttribute] TColor AValue)
    {
      // Assigning the current colour again does nothing, so it causes no needless invalidation.
      if (AValue != this.FBGColor)
      {
        this.FBGColor = AValue;
        ((IWControl.TIWCustomControl)this).Invalidate();
      }
    }

    protected internal override void InitControl()
    {
      base.InitControl();
      // clNone acts as the "no colour" marker: while BGColor holds it, no background-color
      // style is emitted.
      this.BGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
      ((TControl)this).Height = 121;
      ((TControl)this).Width = 121;
      // The list is created and its change handler attached here; Dispose frees the same list.
      this.FLines = new TStringList();
      this.FLines.OnChange = new TNotifyEvent(this.OnItemsChange);
      // Defaults: line breaks are kept, spaces are not converted, and RawText keeps its initial
      // false.
      this.FWantReturns = true;
      this.FConvertSpaces = false;
    }

    protected internal void RetrieveLinesForRendering(ref string s)
    {
      // This joined Text is used only by the non-raw branch; the raw branches rebuild s from the
      // individual lines.
      s = ((TStrings)this.FLines).Text;
      if (!this.RawText)
      {
        // Non-raw text goes through TextToHTML, which receives the WantReturns and ConvertSpaces
        // flags.
        s = (string)IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomText.MetaClass, s, this.WantReturns, this.ConvertSpaces);
      }
      else
      {
        // Raw text is joined without escaping. With lines "a" and "b", WantReturns gives
        // "a\r\nb\r\n", with CRLF after the last line too, and without it gives "ab". An empty
        // list gives "" because last is -1.
        int i;
        if (this.WantReturns)
        {
          s = "";
          int first = 0;
          int last = checked(((TStrings)this.FLines).Count - 1);
          for (i = first; i <= last; ++i)
            s = s + ((TStrings)this.FLines).get_Strings(i) + "\r" + "\n";
        }
        else
        {
          s = "";
          int first = 0;
          int last = checked(((TStrings)this.FLines).Count - 1);
          for (i = first; i <= last; ++i)
            s = s + (string)((TStrings)this.FLines).get_Strings(i);
        }
      }
    }

    protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      IWMarkupLanguageTag.TIWMarkupLanguageTag innerTag;
      // The async update is a "control" element carrying the id and type IWTEXT, with the rendered
      // text inside an "innerhtml" child.
      IWXMLTag.TIWXMLTag controlTag = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, 0);
      string lines = null;
      try
      {
        controlTag.AddStringParam("id", this.HTMLName);
        controlTag.AddStringParam("type", "IWTEXT");
        // clNone means no colour, so a background-color style is added only for a real colour.
        if (IWColor.Units.IWColor.toTColor(this.BGColor) != TColor.clNone)
          this.AddAsyncStyle(controlTag, "background-color:" + (string)IWColor.Units.IWColor.ColorToRGBString(this.BGColor) + ";");
        this.RetrieveLinesForRendering(ref lines);
        innerTag = controlTag.Contents.AddTag("innerhtml", false);
        innerTag.Contents.AddText(lines, false);
        ((IWControl.TIWCustomControl)this).RenderAsyncCommonProperties(AContext, controlTag, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
      }
      catch (Exception error)
      {
        // The exception is not rethrown, unlike in RenderHTML. The tag is freed, and FreeAndNil
        // leaves the variable null, so the method returns null. ExceptObject is set only while the
        // cleanup runs.
        object exceptObject = error is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)error).WrappedException : error;
        Borland.Delphi.Units.System.ExceptObject = exceptObject;
        object tagObject = controlTag;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref tagObject);
        controlTag = tagObject as IWXMLTag.TIWXMLTag;
        Borland.Delphi.Units.System.ExceptObject = (object)null;
      }
      return controlTag;
    }

    protected internal bool ConvertSpaces
    {
      get
      {
        return this.FConvertSpaces;
      }
      set
      {
        this.FConvertSpaces = value;
      }
    }

    protected internal bool RawText
    {
      get
      {
        return this.FRawText;
      }
      set
      {
        this.FRawText = value;
      }
    }

    protected internal bool WantReturns
    {
      get
      {
        return this.FWantReturns;
      }
      set
      {
        this.FWantReturns = value;
      }
    }

    protected override void Dispose(bool ADispose)
    {
      // The owned list is freed before base disposal. FreeAndNil leaves FLines null afterwards.
      object linesObject = (object)this.FLines;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref linesObject);
      this.FLines = linesObject as TStringList;
      base.Dispose(ADispose);
    }

    /// <summary>
    /// A text control takes no place in the tab order.
    /// </summary>
    public override bool HasTabOrder { get
    {
      return false;
    } }

    public virtual void Clear()
    {
      this.Lines.Clear();
    }

    public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      IWHTMLTag.TIWHTMLTag divTag;
      string lines = null;
      // The text is computed before the DIV exists. A failure while adding it frees the DIV and
      // rethrows the exception.
      this.RetrieveLinesForRendering(ref lines);
      divTag = new IWHTMLTag.TIWHTMLTag("DIV", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, 0);
      try
      {
        divTag.Contents.AddText(lines, false);
      }
      catch (Exception error)
      {
        object exceptObject = error is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)error).WrappedException : error;
        Borland.Delphi.Units.System.ExceptObject = exceptObject;
        object tagObject = (object)divTag;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref tagObject);
        divTag = tagObject as IWHTMLTag.TIWHTMLTag;
        throw;
      }
      return divTag;
    }

    public override string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AContext)
    {
      string result = base.RenderStyle(AContext);
      // The colour rule is appended after the base style with a leading space and skipped for
      // clNone, matching the check in RenderAsync.
      if (IWColor.Units.IWColor.toTColor(this.BGColor) != TColor.clNone)
        result = result + " background-color: " + (string)IWColor.Units.IWColor.ColorToRGBString(this.BGColor) + ";";
      return result;
    }

    [Browsable(false)]
    public TColor BGColor
    {
      get
      {
        return this.FBGColor;
      }
      // Routes through SetBGColor, so setting an unchanged colour does not invalidate the control.
      [param: InAttribute]
      set
      {
        this.SetBGColor(value);
      }
    }

    [Browsable(false)]
    public TStringList Lines
    {
      get
      {
        return this.FLines;
      }
      // Routes through SetLines: the contents are copied, and the list object held by the control
      // stays the same.
      [param: InAttribute]
      set
      {
        this.SetLines(value);
      }
    }

    static TIWCustomText()
    {
      // Forces the unit class's static initializer to run before this type is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompText.Units.IWCompText).TypeHandle);
    }

    public TIWCustomText(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }
  }
}
