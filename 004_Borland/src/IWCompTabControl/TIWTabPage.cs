/*
 * TIWTabPage is a region that acts as one page of a TIWTabControl. It renders with the CSS class
 * "tab-page" and an inline, absolutely positioned style built from its current size, position and
 * colour. When its parent changes, it tells the old tab control it was removed and the new one it
 * was added. Changing Title invalidates both the page and its parent, so both render again.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using IWContainerBorderOptions;
using IWRegion;
using IWRenderContext;
using static Borland.Vcl.Units.SysUtils;
using static IWColor.Units.IWColor;

namespace IWCompTabControl {
  [TUnitName("IWCompTabControl")]
  public class TIWTabPage : TIWCustomRegion {
    protected internal string FTitle;

    protected internal override string RenderCSSClass(TIWBaseHTMLComponentContext AComponentContext) { string TmpResult = "tab-page"; return TmpResult; }

    protected internal override string RenderStyle(TIWBaseHTMLComponentContext AComponentContext) {
      // With HTMLWidth 200, HTMLHeight 100, Left 10 and Top 20, this gives "z-index:2;
      // width:200px;height:100px;position: absolute;left:10px;top:20px;background-color:" followed
      // by the colour string and ";".
      string TmpResult = "z-index:2; width:" + IntToStr(HTMLWidth) + "px;" + "height:" + IntToStr(HTMLHeight) + "px;" + "position: absolute;" + "left:" + IntToStr(Left) + "px;" + "top:" + IntToStr(Top) + "px;" + "background-color:" + ColorToRGBString(WebColor) + ";";
      return TmpResult;
    }

    /// <summary>
    /// The base bookkeeping runs first, then the parents are notified. Any non-null old or new
    /// parent must be a TIWTabControl, because the direct cast throws for any other type.
    /// </summary>
    protected internal override void ParentChanging(Component AOldParent, Component AParent) {
      base.ParentChanging(AOldParent, AParent);
      if (AOldParent is not null) {
        ((TIWTabControl)(AOldParent)).pageRemoved(this);
      }

      if (AParent is not null) {
        ((TIWTabControl)(AParent)).pageAdded(this);
      }
    }

    /// <summary>
    /// The defaults are no clipping, no border, no frame, a white background, and anchors on all
    /// four sides so the page stretches with its parent.
    /// </summary>
    protected internal override void InitControl() {
      base.InitControl();
      ClipRegion = false;
      FTitle = "Tab Page";
      BorderOptions.Style = TIWContainerBorderStyle.cbsNone;
      BorderOptions.NumericWidth = 0;
      UseFrame = false;
      WebColor = fromTColor(TColor.clWhite);
      Anchors = TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom;
    }

    protected internal override void InitDesignTime() {
      base.InitDesignTime();
      ClipRegion = false;
    }

    protected internal void SetTitle(string AValue) {
      // CompareStr is case-sensitive, so "Tab" and "tab" count as different titles, while an
      // identical title causes no redraw.
      if (CompareStr(FTitle, AValue) != 0) {
        FTitle = AValue;
        Invalidate();
      }
    }

    /// <summary>
    /// The parent is invalidated as well as the page, so a title change also makes the owning
    /// container render again.
    /// </summary>
    public override void Invalidate() {
      if (Parent is not null) {
        Parent.Invalidate();
      }

      base.Invalidate();
    }

    [Browsable(true)]
    public string Title { get => FTitle; set => SetTitle(value); }

    [Browsable(true)]
    public TIWContainerBorderOptions BorderOptions { get => base.BorderOptions; set => base.BorderOptions = value; }

    [Browsable(true)]
    public TColor WebColor { get => base.WebColor; set => base.WebColor = value; }

    static TIWTabPage() {
      RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompTabControl).TypeHandle);
    }

    public TIWTabPage(Component AOwner) : base(AOwner) {
    }
  }
}
