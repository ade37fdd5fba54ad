/*
 * Renders a data grid as an empty div plus client-side JavaScript that builds a table bound to a
 * client-side dataset. TIWCustomDynGrid keeps the styling state (background colour, border size
 * and colours, title, data and filter cell definitions, title wrapping) and a dataset reference
 * that it clears when the dataset is removed. InitControl checks the licence and then creates the
 * owned cell and border-colour objects, which Destroy frees once. RenderHTML writes script only
 * while Data is set and always returns the div. TIWDynGrid re-exposes the same properties with
 * Browsable(true) and forwards each one to the base class.
 */
namespace IWDynGrid {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi;

[TUnitNameAttribute("IWDynGrid")]
public  class TIWCustomDynGrid : IWControl.TIWCustomControl {
  /// <summary>
  /// InitControl initialises this to IWColor.fromTColor(clNone); SetBGColor stores the value it is
  /// given without converting it.
  /// </summary>
  internal Borland.Vcl.TColor FBGColor;
  internal void  SetBGColor([In()]Borland.Vcl.TColor Value) {FBGColor=Value;}
  [BrowsableAttribute(false)]
  new public Borland.Vcl.TColor BGColor {
    get {
      Borland.Vcl.TColor Result=FBGColor;
      return Result;
    }
    [param: In()]
    set {SetBGColor(value);}
  }
  /// <summary>
  /// The dataset is not owned by the grid; RenderHTML reads its HTMLName when building the client
  /// script.
  /// </summary>
  internal IWClientSideDatasetBase.TIWClientSideDatasetBase FData;
  /// <summary>
  /// A null value only clears the field; FreeNotification is called only on a non-null dataset, so
  /// that Notification can clear the field when that dataset is removed.
  /// </summary>
  internal void  SetData([In()]IWClientSideDatasetBase.TIWClientSideDatasetBase Value) {
    FData=Value;
    if (FData!=null) {
      FData.FreeNotification(this);
    }
  }
  [BrowsableAttribute(false)]
  public IWClientSideDatasetBase.TIWClientSideDatasetBase Data {
    get {
      IWClientSideDatasetBase.TIWClientSideDatasetBase Result=FData;
      return Result;
    }
    [param: In()]
    set {SetData(value);}
  }
  /// <summary>
  /// RenderHTML treats zero or any negative value as no border and then emits neither the border
  /// attribute nor any border colour attributes.
  /// </summary>
  internal int FBorderSize;
  [BrowsableAttribute(false)]
  public int BorderSize {
    get {
      int Result=FBorderSize;
      return Result;
    }
    set {FBorderSize=value;}
  }
  internal TIWDynGridBorderColors FBorderColors;
  /// <summary>
  /// Assign is called on the existing object instead of replacing the field, so the grid keeps the
  /// instance it created in InitControl and frees in Destroy.
  /// </summary>
  internal void  SetBorderColors([In()]TIWDynGridBorderColors Value) {FBorderColors.Assign(Value);}
  [BrowsableAttribute(false)]
  public TIWDynGridBorderColors BorderColors {
    get {
      TIWDynGridBorderColors Result=FBorderColors;
      return Result;
    }
    [param: In()]
    set {SetBorderColors(value);}
  }
  internal TIWDefaultDynGridCell FDataCell;
  /// <summary>
  /// Unlike SetBorderColors, this replaces the reference outright, and Destroy later frees whatever
  /// object the field holds at that time.
  /// </summary>
  internal void  SetDataCell([In()]TIWDefaultDynGridCell Value) {FDataCell=Value;}
  [BrowsableAttribute(false)]
  public TIWDefaultDynGridCell DataCell {
    get {
      TIWDefaultDynGridCell Result=FDataCell;
      return Result;
    }
    [param: In()]
    set {SetDataCell(value);}
  }
  internal TIWDefaultDynGridCell FFilterCell;
  internal void  SetFilterCell([In()]TIWDefaultDynGridCell Value) {FFilterCell=Value;}
  [BrowsableAttribute(false)]
  public TIWDefaultDynGridCell FilterCell {
    get {
      TIWDefaultDynGridCell Result=FFilterCell;
      return Result;
    }
    [param: In()]
    set {SetFilterCell(value);}
  }
  internal TIWDefaultDynGridCell FTitleCell;
  internal void  SetTitleCell([In()]TIWDefaultDynGridCell Value) {FTitleCell=Value;}
  [BrowsableAttribute(false)]
  public TIWDefaultDynGridCell TitleCell {
    get {
      TIWDefaultDynGridCell Result=FTitleCell;
      return Result;
    }
    [param: In()]
    set {SetTitleCell(value);}
  }
  internal bool FWrapTitles;
  [BrowsableAttribute(false)]
  public bool WrapTitles {
    get {
      bool Result=FWrapTitles;
      return Result;
    }
    set {FWrapTitles=value;}
  }
  /// <summary>
  /// Clearing FData on opRemove of that same dataset makes RenderHTML's null check skip the script
  /// instead of referring to a dataset that is gone.
  /// </summary>
  protected internal override void  Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) {
    base.Notification(AComponent,AOperation);
    if ((AOperation==TOperation.opRemove)&&object.Equals(AComponent,FData)) {
      FData=null;
    }
  }
  /// <summary>
  /// Sets a default size of 200 by 150 before the licence check, and the check runs before any
  /// owned object is created, so a failed check leaves the cell and border-colour fields null.
  /// </summary>
  protected internal override void  InitControl() {
    base.InitControl();
    Width=200;
    Height=150;
    if (!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laDynGrid)) {
      InException.EInException.Toss(IWException.EIWException.bt.bfd,"This feature is not licensed. Consider upgrading to IntraWeb Plugin or Enterprise Editions.");
    }
    FTitleCell=new TIWDefaultDynGridCell(this);
    FDataCell=new TIWDefaultDynGridCell(this);
    FFilterCell=new TIWDefaultDynGridCell(this);
    FBorderColors=new TIWDynGridBorderColors();
    RenderSize=true;
    FBGColor=IWColor.Units.IWColor.fromTColor(TColor.clNone);
    FWrapTitles=false;
  }
  /// <summary>
  /// The Disposed_ flag makes every call after the first do nothing; the owned cells and border
  /// colours are freed before base.Destroy runs.
  /// </summary>
  public override void  Destroy() {
    if (!Disposed_) {
      FTitleCell.Free();
      FDataCell.Free();
      FFilterCell.Free();
      FBorderColors.Free();
      base.Destroy();
      Disposed_=true;
    }
  }
  /// <summary>
  /// The JavaScript is added to the render context and not to the returned tag, so the returned div
  /// is the same whether or not Data is set.
  /// </summary>
  public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
    IWRenderContext.TIWComponent40Context context;
    if (FData!=null) {
      // For example, with BorderSize 0 the string is "table" plus the background colour attribute
      // plus zero cell spacing and padding; with BorderSize 2 it also carries the border attribute
      // with "2" and the colour, light and dark border colour attributes.
      string tableAttributes="table"+(SWSystem.Units.SWSystem.iif(BorderSize>0,HTMLAttr.HTMLAttr
        .BorderAttr+Borland.Vcl.Units.SysUtils.IntToStr(
        BorderSize),""))+IWColor.Units.IWColor.HTMLColor(BGColor,NonNLSString.ReqHTML_BGColorAttr)+
        (SWSystem.Units.SWSystem.iif(BorderSize>0,IWColor.Units.IWColor.HTMLColor(BorderColors.Color,NonNLSString.ReqHTML_BorderColorAttr)+
        IWColor.Units.IWColor.HTMLColor(BorderColors.Light,NonNLSString.ReqHTML_BorderLightColorAttr)+IWColor.Units.IWColor.HTMLColor(
        BorderColors.Dark,NonNLSString.ReqHTML_BorderDarkColorAttr),""))+NonNLSString.ReqHTML_CellSpacingAttr+
        "0"+NonNLSString.ReqHTML_CellPaddingAttr+"0";
      // The title cell is used twice: its CellView for the labels and its InternalView for the
      // header, while the data and filter cells give their CellView.
      string script="var "+HTMLName+NonNLSString.RegHTML_STSsep+tableAttributes+NonNLSString.RegHTML_STSsep+NonNLSString.RegHTML_STSsepB+NonNLSString.RegHTML_STStItem+
        HTMLName+NonNLSString.RegHTML_CellAttr+FDataCell.CellView+NonNLSString.RegHTML_STSsep+NonNLSString.RegHTML_STSsepE+NonNLSString.RegHTML_STStItem+
        HTMLName+NonNLSString.RegHTML_LblAttr+FTitleCell.CellView+NonNLSString.RegHTML_STSsep+NonNLSString.RegHTML_STSsepC+NonNLSString.RegHTML_STStItem+
        HTMLName+NonNLSString.RegHTML_HdrAttr+FTitleCell.InternalView+NonNLSString.RegHTML_STSsep+NonNLSString.RegHTML_STSsepD+NonNLSString.RegHTML_STStItem+
        HTMLName+NonNLSString.RegHTML_FltrAttr+FFilterCell.CellView+NonNLSString.RegHTML_STSsep+NonNLSString.RegHTML_STSsepF+NonNLSString.RegHTML_STStItem+
        HTMLName+NonNLSString.RegHTML_FltrCanAttr;
      // A context that is not a TIWComponent40Context makes this cast yield null, and the next
      // line then throws, so the grid must be rendered with that context type.
      context=AContext as IWRenderContext.TIWComponent40Context;
      context.AddToJavaScriptOnce(script);
      // The image keys are prefixed with HTMLName so that each grid on a page has its own entries;
      // the init code reads them back as GImageCache_ plus the same key plus ".src".
      context.CacheImage(HTMLName+NonNLSString.RegHTML_Key_SortDN_Attr,context.WebApplication.InternalURLBase+
        "/ig/IWDynGridSortDN.gif");
      context.CacheImage(HTMLName+NonNLSString.RegHTML_Key_SortNorm_Attr,context.WebApplication.InternalURLBase+
        "/ig/IWDynGridSortNorm.gif");
      context.CacheImage(HTMLName+NonNLSString.RegHTML_Key_SortUP_Attr,context.WebApplication.InternalURLBase+
        "/ig/IWDynGridSortUP.gif");
      context.AddScriptFile("/js/IWDynGridScript.js");
      // The init code passes the title cell the three cached sort image URLs, connects the client
      // dataset and header row, and sets wrapping: WrapTitles true gives an empty string, false
      // gives "nowrap".
      context.AddToInitProc(HTMLName+NonNLSString.MetHTML_LoadRenderer+HTMLName+".TitleCell.SortDNURL=GImageCache_"+HTMLName+NonNLSString.RegHTML_Key_SortDN_Attr+".src;"+
        HTMLName+".TitleCell.SortNormalURL=GImageCache_"+HTMLName+NonNLSString.RegHTML_Key_SortNorm_Attr+".src;"+HTMLName+".TitleCell.SortUPURL=GImageCache_"+HTMLName+NonNLSString.RegHTML_Key_SortUP_Attr+".src;"+
        HTMLName+".setClientDS("+HTMLName+NonNLSString.RegHTML_ClntJS+HTMLName+".setHeaderRow("+
        FData.HTMLName+");\n"+FData.HTMLName+NonNLSString.RegHTML_Wrp+
        SWSystem.Units.SWSystem.iif(FWrapTitles,"\"\"","\"nowrap\"")+";\n"+
        "var "+HTMLName+NonNLSString.RegHTML_DivJS+HTMLName+NonNLSString.RegHTML_DivJSDIV+
        "var "+HTMLName+NonNLSString.RegHTML_HdrJS+HTMLName+NonNLSString.RegHTML_HdrJSHDR+
        "\n"+HTMLName+".setMinRowHeight(\"0\");\n"+HTMLName+".setMinRowHeight(\"0\");\n"+
        "document.getElementById("+HTMLName+NonNLSString.RegHTML_END+
        NonNLSString.RegHTML_ENDDIV+HTMLName+");\n");
    }
    // The div's id is HTMLName, which the script emitted above uses for this grid's client-side
    // variables.
    IWHTMLTag.TIWHTMLTag Result=new IWHTMLTag.TIWHTMLTag(NonNLSString.TagHTML_DIV,null,IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.xmNone);
    try {
      Result.AddStringParam(NonNLSString.TagHTML_DIVID,HTMLName);
      Result.Contents.AddText(NonNLSString.TagHTML_Empty,false);
    }
    catch (System.Exception ex) {
      // Objects thrown that are not exceptions arrive wrapped in RuntimeWrappedException; the
      // inner object is unwrapped and stored in ExceptObject, the partly built tag is freed, and
      // the original exception is rethrown so the caller never gets a half-built tag.
      object exceptionObject=ex is System.Runtime.CompilerServices.RuntimeWrappedException?((System.Runtime.CompilerServices.RuntimeWrappedException)ex).WrappedException:ex;
      Borland.Delphi.Units.System.ExceptObject=exceptionObject;
      object tagObject=Result;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref tagObject);
      Result=tagObject as IWHTMLTag.TIWHTMLTag;
      throw;
    }
    return Result;
  }
  /// <summary>
  /// Makes the class constructor of IWDynGrid.Units.IWDynGrid run before this type is used.
  /// </summary>
  static TIWCustomDynGrid() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDynGrid.Units.IWDynGrid).TypeHandle);
  }
  public TIWCustomDynGrid(System.ComponentModel.Component AOwner) : base(AOwner) {
    
  }
}

[TUnitNameAttribute("IWDynGrid")]
public  class TIWDynGrid : TIWCustomDynGrid {
  [BrowsableAttribute(true)]
  public TIWDynGridBorderColors BorderColors {
    get {
      TIWDynGridBorderColors Result=base.BorderColors;
      return Result;
    }
    [param: In()]
    set {base.BorderColors = value;}
  }
  [BrowsableAttribute(true)]
  new public Borland.Vcl.TColor BGColor {
    get {
      Borland.Vcl.TColor Result=base.BGColor;
      return Result;
    }
    [param: In()]
    set {base.BGColor = value;}
  }
  [BrowsableAttribute(true)]
  public TIWDefaultDynGridCell DataCell {
    get {
      TIWDefaultDynGridCell Result=base.DataCell;
      return Result;
    }
    [param: In()]
    set {base.DataCell = value;}
  }
  [BrowsableAttribute(true)]
  public TIWDefaultDynGridCell FilterCell {
    get {
      TIWDefaultDynGridCell Result=base.FilterCell;
      return Result;
    }
    [param: In()]
    set {base.FilterCell = value;}
  }
  [BrowsableAttribute(true)]
  public TIWDefaultDynGridCell TitleCell {
    get {
      TIWDefaultDynGridCell Result=base.TitleCell;
      return Result;
    }
    [param: In()]
    set {base.TitleCell = value;}
  }
  [BrowsableAttribute(true)]
  public IWClientSideDatasetBase.TIWClientSideDatasetBase Data {
    get {
      IWClientSideDatasetBase.TIWClientSideDatasetBase Result=base.Data;
      return Result;
    }
    [param: In()]
    set {base.Data = value;}
  }
  [BrowsableAttribute(true)]
  public int BorderSize {
    get {
      int Result=base.BorderSize;
      return Result;
    }
    set {base.BorderSize = value;}
  }
  [BrowsableAttribute(true)]
  new public string FriendlyName {
    get {
      string Result=base.FriendlyName;
      return Result;
    }
    set {base.FriendlyName = value;}
  }
  [BrowsableAttribute(true)]
  public int Height {
    get {
      int Result=base.Height;
      return Result;
    }
    set {base.Height = value;}
  }
  [BrowsableAttribute(true)]
  public int Left {
    get {
      int Result=base.Left;
      return Result;
    }
    set {base.Left = value;}
  }
  [BrowsableAttribute(true)]
  public int Width {
    get {
      int Result=base.Width;
      return Result;
    }
    set {base.Width = value;}
  }
  [BrowsableAttribute(true)]
  public int Top {
    get {
      int Result=base.Top;
      return Result;
    }
    set {base.Top = value;}
  }
  /// <summary>
  /// Visible is the only property here that overrides, so calls through a base-typed reference also
  /// reach it; it just forwards to the base value.
  /// </summary>
  [DefaultValueAttribute((short)(-1))]
  [BrowsableAttribute(true)]
  public override bool Visible {
    get {
      bool Result=base.Visible;
      return Result;
    }
    set {base.Visible = value;}
  }
  [BrowsableAttribute(true)]
  public bool WrapTitles {
    get {
      bool Result=base.WrapTitles;
      return Result;
    }
    set {base.WrapTitles = value;}
  }
  static TIWDynGrid() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDynGrid.Units.IWDynGrid).TypeHandle);
  }
  public TIWDynGrid(System.ComponentModel.Component AOwner) : base(AOwner) {
    
  }
}

} // IWDynGrid
