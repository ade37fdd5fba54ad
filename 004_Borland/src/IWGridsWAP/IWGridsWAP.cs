/*
 * Builds WAP table markup for a grid control and its cells, producing WML or XHTML MP depending on
 * the client's output tag type. The grid's RenderWAP creates the TABLE tag, adds table-level
 * attributes and passes the tag to RenderCells to fill. Each cell's RenderSelf emits a TD or TH
 * tag holding either its text or an embedded control. During a visible cell's render, the cell
 * records the rendering grid in FGrid and calls the grid's DoRenderCell, so an OnRenderCell
 * handler can adjust the cell for that row and column before its properties are read. FGrid is
 * cleared when the render ends.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using IWBaseWAPInterfaces.Units;
using IWGridCommon;
using IWControlWAP;
using IWWapTag;
using IWTypes;
using SWSystem.Units;
using IWBaseWAPControl;
using IWWAPRenderContext;
using IWResourceStrings.Units;
using IWMarkupLanguageTag;

namespace IWGridsWAP
{
  /// <summary>
  /// One grid cell's layout and content. Width and Height are validated strings, and an optional
  /// control replaces the cell's text when rendered.
  /// </summary>
  [TUnitNameAttribute("IWGridsWAP")]
  public class TIWGridCellWAP: TCollectionItem
  {
    /// <summary>
    /// Assigned only through SetControl, which hides and detaches the control outside design time
    /// so it appears only inside this cell.
    /// </summary>
    protected internal TIWCustomControlWAP FControl;
    protected internal bool FHeader;
    protected internal string FHeight;
    protected internal string FText;
    protected internal TIWGridVAlign FVAlign;
    protected internal bool FVisible;
    protected internal string FWidth;
    protected internal bool FWrap;
    /// <summary>
    /// Grid currently rendering this cell. It is set at the start of a visible RenderSelf and reset
    /// to null in its finally block, so SetControl can reject that grid while it is rendering.
    /// </summary>
    protected internal TIWCustomGridWAP FGrid;

    /// <summary>
    /// Copies through the property setters, so Height and Width are re-validated and Control passes
    /// through SetControl's checks. The destination ends up referencing the same control object as
    /// the source.
    /// </summary>
    protected internal override void AssignTo(MarshalByRefObject ADest)
    {
      if (ADest is TIWGridCellWAP) {
        TIWGridCellWAP cell;
        cell = ADest as TIWGridCellWAP;
        cell.Header = Header;
        cell.Height = Height;
        cell.Text = Text;
        cell.VAlign = VAlign;
        cell.Width = Width;
        cell.Wrap = Wrap;
        cell.Visible = Visible;
        cell.Control = Control;
      }
      else {
        base.AssignTo( ADest);
      }
    }
    
    /// <summary>
    /// A null value simply clears the control. A grid cannot be placed in a cell if it is the grid
    /// rendering the cell, or if its IsValidCell accepts this cell; either case throws, which keeps
    /// a grid from nesting inside itself.
    /// </summary>
    protected internal void SetControl([In] TIWCustomControlWAP AValue)
    {
      if (AValue != null) {
        // At design time the control stays visible and parented so the designer can still show it.
        if ((TComponentHelper.get_ComponentState((System.ComponentModel.Component)AValue) & TComponentState.csDesigning) == 0) {
          AValue.Visible = false;
          AValue.Parent = (TWinControl)null;
        }
        if (AValue is TIWCustomGridWAP) {
          if (object.Equals((object)FGrid, (object)(AValue))) {
            throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
          }
          TIWCustomGridWAP grid;
          grid = AValue as TIWCustomGridWAP;
          if (grid.IsValidCell( this)) {
            throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
          }
        }
      }
      FControl = AValue;
    }
    
    /// <summary>
    /// Accepts a trimmed value that is either a positive integer percentage or a non-negative
    /// integer. For example "50%" and "120" pass, while "0%", "abc" and "" throw. The untrimmed
    /// AValue is what gets stored.
    /// </summary>
    protected internal void SetHeight([In] string AValue)
    {
      string s;
      s = SysUtils.Trim( AValue);
      if ((s == null) || (s.Length == 0)) {
        RaiseInvalidHeight( s);
      }
      else if ((s[ s.Length - 1] == '%') && (SysUtils.StrToIntDef( s.Substring( 0, s.Length - 1), 0) > 0)) {
        FHeight = AValue;
      }
      else if (SysUtils.StrToIntDef( s, -1) >= 0) {
        FHeight = AValue;
      }
      else {
        RaiseInvalidHeight( s);
      }
    }
    
    /// <summary>
    /// Uses the same rules as SetHeight: "25%" or "80" is stored, while an empty or whitespace
    /// value, "0%" or text throws RaiseInvalidWidth.
    /// </summary>
    protected internal void SetWidth([In] string AValue)
    {
      string s;
      s = SysUtils.Trim( AValue);
      if ((s == null) || (s.Length == 0)) {
        RaiseInvalidWidth( s);
      }
      else if ((s[ s.Length - 1] == '%') && (SysUtils.StrToIntDef( s.Substring( 0, s.Length - 1), 0) > 0)) {
        FWidth = AValue;
      }
      else if (SysUtils.StrToIntDef( s, -1) >= 0) {
        FWidth = AValue;
      }
      else {
        RaiseInvalidWidth( s);
      }
    }
    
    /// <summary>
    /// Empty Width and Height mean that no size attribute is emitted. Cells start visible and
    /// without a control.
    /// </summary>
    public TIWGridCellWAP(TCollection ACollection): base(ACollection)
    {
      FHeight = @"";
      FVisible = true;
      FWidth = @"";
      FControl = null;
    }
    
    /// <summary>
    /// The Disposed_ flag makes repeated Destroy calls run the base teardown only once.
    /// </summary>
    public override void Destroy()
    {
      if (! Disposed_) {
        base.Destroy();
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// A non-empty AText overrides the cell's Text for this render only. A hidden cell skips the
    /// OnRenderCell handler and the control and renders as an empty TD.
    /// </summary>
    public TIWWAPTag RenderSelf(TIWCustomGridWAP AGrid, [In] int ARow, [In] int AColumn, TIWBaseWAPComponentContext AContext, [DefaultParameterValue(""), Optional] string AText)
    {
      TIWWAPTag Result;
      TIWWAPTag controlTag;
      TIWBaseWAPComponentContext controlContext;
      TIWWAPTag tag;
      string vAlignParam;
      if (! Visible) {
        tag = new TIWWAPTag("TD", null, TIWWAPLangColumn.wwlNone);
        // If filling the tag fails, the partly built tag is freed before the exception is
        // rethrown, so the caller never receives it.
        try {
          tag.Contents.AddText( @"&nbsp;", false);
        }
        catch (Exception) {
          object tagObject;
          tagObject = tag;
          SysUtils.FreeAndNil( ref tagObject);
          tag = tagObject as TIWWAPTag;
          throw;
        }
      }
      else {
        FGrid = AGrid;
        try {
          // The handler runs before Control, Text, VAlign and the sizes are read, so the changes
          // it makes to this cell appear in the output.
          AGrid.DoRenderCell( this, ARow, AColumn);
          controlTag = null;
          if (Control != null) {
            // The control renders in its own context built from the container and page contexts.
            // That context is registered with the container even when the control returns no tag.
            controlContext = new TIWBaseWAPComponentContext(Control, AContext.ContainerContext, AContext.PageContext);
            controlTag = Control.RenderWAP( controlContext);
            if (controlTag != null) {
              controlTag.AddParmsList( Control.ExtraTagParams);
              IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface( Control).DoWAPTag( controlTag);
            }
            AContext.ContainerContext.AddComponent( controlContext, null, true);
          }
          // Any VAlign value not listed below leaves the attribute empty.
          vAlignParam = @"";
          switch (FVAlign) {
            case TIWGridVAlign.vaMiddle:
              {
                vAlignParam = " VALIGN=\"middle\"";
                break;
              }
            case TIWGridVAlign.vaTop:
              {
                vAlignParam = " VALIGN=\"top\"";
                break;
              }
            case TIWGridVAlign.vaBottom:
              {
                vAlignParam = " VALIGN=\"bottom\"";
                break;
              }
            case TIWGridVAlign.vaBaseline:
              {
                vAlignParam = " VALIGN=\"baseline\"";
                break;
              }
          }
          if (string.IsNullOrEmpty( AText)) {
            AText = Text;
          }
          // Text that is empty or only whitespace becomes a non-breaking space, so the cell still
          // has content.
          AText = SWSystem.Units.SWSystem.iif( string.IsNullOrEmpty( SysUtils.Trim( AText)), @"&nbsp;", AText);
          tag = new TIWWAPTag(SWSystem.Units.SWSystem.iif( Header, @"TH", @"TD"), null, TIWWAPLangColumn.wwlNone);
          try {
            // VALIGN is written only for XHTML MP output and is omitted for WML.
            if (AContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP) {
              tag.Add( vAlignParam);
            }
            // Width and Height are written unquoted and skipped when empty or "0". For example,
            // Width "50%" adds " width=50%".
            tag.Add( SWSystem.Units.SWSystem.iif( (!(string.IsNullOrEmpty( Width) || (Width == "0"))), " width=" + Width, ""));
            tag.Add( SWSystem.Units.SWSystem.iif( (!(string.IsNullOrEmpty( Height) || (Height == "0"))), " height=" + Height, ""));
            // When a control is present, the text is dropped and only the control's tag fills the
            // cell. WML output first converts the text with TextToWML.
            if ((! string.IsNullOrEmpty( SysUtils.Trim( AText))) && (Control == null)) {
              if (AContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML) {
                AText = TIWBaseWAPControl.TextToWML( TIWBaseWAPControl.TIWWMLTextMode.tmDefault, AText, true, false);
              }
              tag.Contents.AddText( AText, false);
            }
            if (controlTag != null) {
              tag.Contents.AddTagAsObject( controlTag, false);
            }
          }
          catch (Exception) {
            object tagObject;
            tagObject = tag;
            SysUtils.FreeAndNil( ref tagObject);
            tag = tagObject as TIWWAPTag;
            throw;
          }
          // The finally block below still resets FGrid after this return.
          Result = tag;
          return Result;
        }
        finally
        {
          FGrid = null;
        }
      }
      Result = tag;
      return Result;
    }
    
    [BrowsableAttribute(true)]
    public TIWCustomControlWAP Control
    {
      get
      {
        TIWCustomControlWAP Result;
        TIWCustomControlWAP fieldValue;
        fieldValue = FControl;
        Result = fieldValue;
        return Result;
      }
      [param: In]
      set => SetControl( value);
    }
    
    [BrowsableAttribute(true)]
    public bool Header
    {
      get
      {
        bool Result;
        bool fieldValue;
        fieldValue = FHeader;
        Result = fieldValue;
        return Result;
      }
      set => FHeader = value;
    }
    
    [BrowsableAttribute(true)]
    public string Height
    {
      get
      {
        string Result;
        string fieldValue;
        fieldValue = FHeight;
        Result = fieldValue;
        return Result;
      }
      [param: In]
      set => SetHeight( value);
    }
    
    [BrowsableAttribute(true)]
    public string Text
    {
      get
      {
        string Result;
        string fieldValue;
        fieldValue = FText;
        Result = fieldValue;
        return Result;
      }
      set => FText = value;
    }
    
    [BrowsableAttribute(true)]
    public TIWGridVAlign VAlign
    {
      get
      {
        TIWGridVAlign Result;
        TIWGridVAlign fieldValue;
        fieldValue = FVAlign;
        Result = fieldValue;
        return Result;
      }
      set => FVAlign = value;
    }
    
    [BrowsableAttribute(true)]
    public bool Visible
    {
      get
      {
        bool Result;
        bool fieldValue;
        fieldValue = FVisible;
        Result = fieldValue;
        return Result;
      }
      set => FVisible = value;
    }
    
    [BrowsableAttribute(true)]
    public string Width
    {
      get
      {
        string Result;
        string fieldValue;
        fieldValue = FWidth;
        Result = fieldValue;
        return Result;
      }
      [param: In]
      set => SetWidth( value);
    }
    
    [BrowsableAttribute(true)]
    public bool Wrap
    {
      get
      {
        bool Result;
        bool fieldValue;
        fieldValue = FWrap;
        Result = fieldValue;
        return Result;
      }
      set => FWrap = value;
    }
    
    /// <summary>
    /// Forces the unit's class initializer to run before this type is used.
    /// </summary>
    static TIWGridCellWAP()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGridsWAP.Units.IWGridsWAP).TypeHandle);
    }

    /// <summary>
    /// Formats the rejected trimmed value into the invalid-height message and throws.
    /// </summary>
    private static void RaiseInvalidHeight([In] string AValue)
    {
      throw new Exception(SysUtils.Format( IWResourceStrings.Units.IWResourceStrings.RSInvalidHeight, new object[] { AValue}));
    }

    /// <summary>
    /// Formats the rejected trimmed value into the invalid-width message and throws.
    /// </summary>
    private static void RaiseInvalidWidth([In] string AValue)
    {
      throw new Exception(SysUtils.Format( IWResourceStrings.Units.IWResourceStrings.RSInvalidWidth, new object[] { AValue}));
    }
  }
  
  [TUnitNameAttribute("IWGridsWAP")]
  public abstract partial class TIWCustomGridWAP: TIWCustomControlWAP
  {
    protected internal string FCaption;
    protected internal TIWGridCellWAP[][] FCells;
    protected internal int FCellPadding;
    protected internal int FCellSpacing;
    protected internal int FFrameBuffer;
    protected internal TIWGridLines FLines;
    protected internal TIWOnRenderCellWAP FOnRenderCell;
    protected internal bool FUseSize;
    /// <summary>
    /// Emitted as the WML "columns" attribute of the table.
    /// </summary>
    protected internal int FColumnCount;
    protected internal int FRowCount;

    /// <summary>
    /// SetControl uses this check to refuse placing the grid into one of the cells it accepts.
    /// </summary>
    protected internal abstract bool IsValidCell(TIWGridCellWAP ACell);
    
    /// <summary>
    /// Reads the handler through the synchronized getter. Without a handler the call does nothing.
    /// </summary>
    protected internal void DoRenderCell(TIWGridCellWAP ACell, [In] int ARow, [In] int AColumn)
    {
      if (get_OnRenderCell() != null) {
        get_OnRenderCell().Invoke( ACell, ARow, AColumn);
      }
    }
    
    /// <summary>
    /// Defaults are a frame buffer of 40, an empty caption and a 300 by 150 size.
    /// </summary>
    protected internal override void InitControl()
    {
      base.InitControl();
      FFrameBuffer = 40;
      FCaption = @"";
      base.Width = 300;
      base.Height = 150;
    }
    
    /// <summary>
    /// WML output gets a columns count, and XHTML MP gets cellpadding and cellspacing. The width
    /// appears only when UseSize is set, and no height is emitted here.
    /// </summary>
    public override TIWWAPTag RenderWAP(TIWBaseWAPComponentContext AContext)
    {
      TIWWAPTag Result;
      TIWWAPTag tag;
      tag = new TIWWAPTag(@"TABLE", null, TIWWAPLangColumn.wwlNone);
      // This parameter is added before the try block, so a failure here does not free the new tag.
      if (AContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML) {
        tag.AddIntegerParam( @"columns", FColumnCount);
      }
      try {
        if (AContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP) {
          tag.AddIntegerParam( @"cellpadding", CellPadding);
          tag.AddIntegerParam( @"cellspacing", CellSpacing);
        }
        if (UseSize) {
          tag.AddIntegerParam( @"width", base.Width);
        }
        RenderCells( AContext, tag);
      }
      catch (Exception) {
        object tagObject;
        tagObject = tag;
        SysUtils.FreeAndNil( ref tagObject);
        tag = tagObject as TIWWAPTag;
        throw;
      }
      Result = tag;
      return Result;
    }
    
    [BrowsableAttribute(true)]
    public string Caption
    {
      get
      {
        string Result;
        string fieldValue;
        fieldValue = FCaption;
        Result = fieldValue;
        return Result;
      }
      set => FCaption = value;
    }
    
    [BrowsableAttribute(true)]
    public int CellPadding
    {
      get
      {
        int Result;
        int fieldValue;
        fieldValue = FCellPadding;
        Result = fieldValue;
        return Result;
      }
      set => FCellPadding = value;
    }
    
    [BrowsableAttribute(true)]
    public int CellSpacing
    {
      get
      {
        int Result;
        int fieldValue;
        fieldValue = FCellSpacing;
        Result = fieldValue;
        return Result;
      }
      set => FCellSpacing = value;
    }
    
    [BrowsableAttribute(true)]
    public int FrameBuffer
    {
      get
      {
        int Result;
        int fieldValue;
        fieldValue = FFrameBuffer;
        Result = fieldValue;
        return Result;
      }
      set => FFrameBuffer = value;
    }
    
    [BrowsableAttribute(true)]
    public TIWGridLines Lines
    {
      get
      {
        TIWGridLines Result;
        TIWGridLines fieldValue;
        fieldValue = FLines;
        Result = fieldValue;
        return Result;
      }
      set => FLines = value;
    }
    
    /// <summary>
    /// The getter and setter are synchronized on the grid instance, so handler reads and writes do
    /// not interleave.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TIWOnRenderCellWAP get_OnRenderCell()
    {
      TIWOnRenderCellWAP Result;
      TIWOnRenderCellWAP fieldValue;
      fieldValue = FOnRenderCell;
      Result = fieldValue;
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnRenderCell(TIWOnRenderCellWAP Value)
    {
      FOnRenderCell = Value;
    }
    
    /// <summary>
    /// Holds a single handler rather than a list. Adding A then B leaves only B, and removing A
    /// afterwards does nothing because only a matching delegate is cleared.
    /// </summary>
    public event TIWOnRenderCellWAP OnRenderCell
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add => set_OnRenderCell(value);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove { if(get_OnRenderCell() == value) { set_OnRenderCell(null); } }
    }
    
    [BrowsableAttribute(true)]
    public bool UseSize
    {
      get
      {
        bool Result;
        bool fieldValue;
        fieldValue = FUseSize;
        Result = fieldValue;
        return Result;
      }
      set => FUseSize = value;
    }
    
    /// <summary>
    /// Forces the unit's class initializer to run before the grid type is used.
    /// </summary>
    static TIWCustomGridWAP()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGridsWAP.Units.IWGridsWAP).TypeHandle);
    }
    
    public TIWCustomGridWAP(Component AOwner): base(AOwner)
    {
    }
  }
}
