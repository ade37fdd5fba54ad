/*
 * Renders a grid as an HTML table. TIWCustomGrid32.RenderHTML builds the TABLE tag with border,
 * colour, padding, spacing, width and caption, then passes it to the subclass's RenderCells to
 * fill in the rows. TIWGridCell32.RenderSelf takes the grid, row and column and renders one cell.
 * It first raises the grid's OnRenderCell handler so the cell can still be changed, then renders
 * any embedded control, and wraps text and control in a TD or TH tag. A cell's height and width
 * are strings that are checked when assigned.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseHTMLControl;
using IWControl32;
using IWFont;
using IWGridCommon;
using IWHTMLTag;
using IWRenderContext;

namespace IWGrids32
{
    [TUnitNameAttribute("IWGrids32")]
    public partial class TIWGridCell32 : TCollectionItem
    {
        /// <summary>
        /// Back-reference to the grid. RenderSelf points it at the grid being rendered for the
        /// length of the call and sets it back to null in its finally block.
        /// </summary>
        internal TIWCustomGrid32 FGrid;
        protected internal TIWFont FFont;
        /// <summary>
        /// Guards Destroy so the font is freed and the base Destroy runs at most once, however
        /// often Destroy is called.
        /// </summary>
        protected internal bool Disposed_;
        protected internal TAlignment FAlignment;
        protected internal TColor FBGColor;
        protected internal TIWCustomControl32 FControl;
        protected internal bool FHeader;
        /// <summary>
        /// Height and Width are strings so they can carry either a pixel count or a percentage. The
        /// value "0" means RenderSelf writes no size attribute.
        /// </summary>
        protected internal string FHeight;
        protected internal string FText;
        protected internal object FTag;
        protected internal TIWGridVAlign FVAlign;
        protected internal bool FVisible;
        protected internal string FWidth;
        protected internal bool FWrap;
        /// <summary>
        /// When true, RenderSelf writes the text into the HTML unchanged. When false, it escapes
        /// the text first. The constructor sets it to true.
        /// </summary>
        protected internal bool FRawText;
        
        /// <summary>
        /// Copies alignment, font, header flag, size, text, vertical alignment, wrap, visibility
        /// and the control reference onto another cell. Any other destination goes to the base
        /// behaviour. Height, Width and Control go through their setters, so the copy is validated
        /// the same way as a direct assignment.
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject ADest)
        {
            if (ADest is TIWGridCell32)
            {
                TIWGridCell32 c = ADest as TIWGridCell32;
                c.Alignment = Alignment;
                c.Font.Assign(Font);
                c.Header = Header;
                c.Height = Height;
                c.Text = Text;
                c.VAlign = VAlign;
                c.Width = Width;
                c.Wrap = Wrap;
                c.Visible = Visible;
                c.Control = Control;
            }
            else
            {
                base.AssignTo(ADest);
            }
        }
        
        protected internal void SetGrid([In] TIWCustomGrid32 AValue)
        {
            FGrid = AValue;
        }
        
        protected internal void SetBGColor([In] TColor Value)
        {
            FBGColor = Value;
        }
        
        /// <summary>
        /// Attaches a control to the cell, or clears it when AValue is null.
        /// </summary>
        protected internal void SetControl([In] TIWCustomControl32 AValue)
        {
            if (AValue != null)
            {
                // At run time the control is hidden and detached from its parent, so it appears
                // only through this cell's rendering. At design time it is left where it is.
                if ((TComponentHelper.get_ComponentState(AValue) & TComponentState.csDesigning) == 0)
                {
                    AValue.Visible = false;
                    AValue.Parent = null;
                }
                // Two grids are refused with the same error: the grid that owns this cell, and any
                // grid whose IsValidCell accepts this cell. Either would nest a grid inside
                // itself.
                if (AValue is TIWCustomGrid32)
                {
                    if (Equals(FGrid, AValue))
                    {
                        throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
                    }
                    TIWCustomGrid32 c = AValue as TIWCustomGrid32;
                    if (c.IsValidCell(this))
                    {
                        throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
                    }
                }
            }
            FControl = AValue;
        }
        
        /// <summary>
        /// Keeps the cell's own font object and hands the new value to its Assign, so the FFont
        /// reference never changes.
        /// </summary>
        protected internal void SetFont([In] TIWFont AValue)
        {
            FFont.Assign(AValue);
        }
        
        /// <summary>
        /// Accepts a trimmed value that is either a positive percentage or a non-negative integer.
        /// "50%" has prefix 50 &gt; 0 and is stored, as are "120" and "0". "0%" fails the
        /// percentage test, and StrToIntDef with default -1 then gives -1, so it throws. A blank
        /// value throws. The stored value is the argument as passed, not the trimmed copy.
        /// </summary>
        protected internal void SetHeight([In] string AValue)
        {
            string s = SysUtils.Trim(AValue);
            if (string.IsNullOrEmpty(s))
            {
                DoInvalidHeight(ref s);
            }
            else if ((s[s.Length - 1] == '%') && (SysUtils.StrToIntDef(s.Substring(0, s.Length - 1), 0) > 0))
            {
                FHeight = AValue;
            }
            else if (SysUtils.StrToIntDef(s, -1) >= 0)
            {
                FHeight = AValue;
            }
            else
            {
                DoInvalidHeight(ref s);
            }
        }
        
        /// <summary>
        /// Always throws, with RSInvalidHeight formatted with the trimmed value.
        /// </summary>
        private static void DoInvalidHeight(ref string s)
        {
            string s2 = IWResourceStrings.Units.IWResourceStrings.RSInvalidHeight;
            object[] args = new object[1];
            args[0] = s;
            throw new Exception(SysUtils.Format(s2, args));
        }
        
        /// <summary>
        /// Same rules as SetHeight. For example, "25%" and "300" are stored, while "", "0%" and
        /// "abc" raise RSInvalidWidth.
        /// </summary>
        protected internal void SetWidth([In] string AValue)
        {
            string s = SysUtils.Trim(AValue);
            if (string.IsNullOrEmpty(s))
            {
                DoInvalidWidth(ref s);
            }
            else if ((s[s.Length - 1] == '%') && (SysUtils.StrToIntDef(s.Substring(0, s.Length - 1), 0) > 0))
            {
                FWidth = AValue;
            }
            else if (SysUtils.StrToIntDef(s, -1) >= 0)
            {
                FWidth = AValue;
            }
            else
            {
                DoInvalidWidth(ref s);
            }
        }
        
        private static void DoInvalidWidth(ref string s)
        {
            string s2 = IWResourceStrings.Units.IWResourceStrings.RSInvalidWidth;
            object[] args = new object[1];
            args[0] = s;
            throw new Exception(SysUtils.Format(s2, args));
        }
        
        /// <summary>
        /// A new cell is visible, with width and height "0" (no size attributes), raw text output,
        /// no background colour and no control.
        /// </summary>
        public TIWGridCell32(TCollection ACollection)
            :
                base(ACollection)
        {
            FFont = new TIWFont();
            FFont.Assign(Font);
            FHeight = "0";
            FVisible = true;
            FWidth = "0";
            FControl = null;
            FRawText = true;
            FBGColor = TColor.clNone;
        }
        
        /// <summary>
        /// Frees the cell's font and runs the base Destroy only on the first call. Disposed_ is set
        /// after both steps.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object t = FFont;
                SysUtils.FreeAndNil(ref t);
                FFont = t as TIWFont;
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Returns the finished tag for one cell. AText, when not empty, replaces the cell's Text
        /// for this render only. The result belongs to the caller; on an exception the partly built
        /// tag is freed and the exception is rethrown.
        /// </summary>
        public virtual TIWHTMLTag RenderSelf(TIWCustomGrid32 AGrid, [In] int ARow, [In] int AColumn, TIWComponent32Context AContext, [DefaultParameterValue("")] string AText)
        {
            TIWHTMLTag RenderSelf_result;
            // A hidden cell still yields a TD holding a non-breaking space, so its slot in the row
            // is filled.
            if (!Visible)
            {
                TIWHTMLTag c = new TIWHTMLTag("TD");
                try
                {
                    c.Contents.AddText("&nbsp;", false);
                }
                catch
                {
                    object t = c;
                    SysUtils.FreeAndNil(ref t);
                    c = t as TIWHTMLTag;
                    throw;
                }
                RenderSelf_result = c;
            }
            else
            {
                // Grid is valid only during this render, including inside the OnRenderCell
                // handler, and the finally block resets it.
                FGrid = AGrid;
                try
                {
                    // The handler runs before any property is read, so changes it makes to Text,
                    // Control, alignment or size show up in this output.
                    AGrid.DoRenderCell(this, ARow, AColumn);
                    TIWHTMLTag theVTag = null;
                    if (Control != null)
                    {
                        // The embedded control gets its own context that shares the grid's
                        // container and page contexts. The context is registered with the
                        // container after the control's tag is built.
                        TIWComponent32Context cc = new TIWComponent32Context(Control, AContext.ContainerContext, AContext.PageContext);
                        theVTag = Control.RenderHTML(cc);
                        if (theVTag != null)
                        {
                            theVTag.AddParmsList(Control.ExtraTagParams);
                            IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ControlInterface(Control).DoHTMLTag(theVTag);
                            // A NAME attribute is added from HTMLName only when the control's
                            // rendering and DoHTMLTag left it empty.
                            if (string.IsNullOrEmpty(theVTag.Params["NAME"]))
                            {
                                theVTag.AddStringParam("NAME", Control.HTMLName);
                            }
                        }
                        AContext.ContainerContext.AddComponent(cc, null, true);
                    }
                    string s2 = "";
                    // vaMiddle, vaTop, vaBottom and vaBaseline each map to a VAlign attribute. Any
                    // other value leaves s2 empty, so no vertical alignment is written.
                    switch (VAlign)
                    {
                        case TIWGridVAlign.vaMiddle:
                            s2 = "VAlign=middle";
                            break;
                        case TIWGridVAlign.vaTop:
                            s2 = "VAlign=top";
                            break;
                        case TIWGridVAlign.vaBottom:
                            s2 = "VAlign=bottom";
                            break;
                        case TIWGridVAlign.vaBaseline:
                            s2 = "VAlign=baseline";
                            break;
                    }
                    // An empty AText, which is the default, falls back to the cell's Text.
                    if (string.IsNullOrEmpty(AText))
                    {
                        AText = Text;
                    }
                    if (!RawText)
                    {
                        AText = TIWBaseHTMLControl.TextToHTML(TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AText, true, false);
                    }
                    // Blank text with no control becomes a non-breaking space. For example, Text "
                    // " alone renders as "&nbsp;", but with a control the text stays blank and
                    // only the control is added. The substitution comes after escaping, so the
                    // entity is never escaped.
                    AText = SWSystem.Units.SWSystem.iif(string.IsNullOrEmpty(SysUtils.Trim(AText)) && (theVTag == null), "&nbsp;", AText);
                    // Header cells are written as TH and all others as TD.
                    TIWHTMLTag c2 = new TIWHTMLTag(SWSystem.Units.SWSystem.iif(Header, "TH", "TD"));
                    try
                    {
                        c2.Add(s2);
                        // The ordinal of Alignment indexes IWGridAlignments to get the align
                        // attribute value.
                        c2.AddStringParam("align", IWGridCommon.Units.IWGridCommon.IWGridAlignments[(int)Alignment]);
                        c2.Add(SWSystem.Units.SWSystem.iif(! Wrap, "NOWRAP", ""));
                        // A size is written only when it is set and not "0". Width "50%" gives
                        // Width=50%, and Width "0" gives nothing.
                        c2.Add(SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(Width) && (Width != "0"), "Width=" + Width, ""));
                        c2.Add(SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(Height) && (Height != "0"), "Height=" + Height, ""));
                        c2.AddColor("BGColor", BGColor);
                        // Text is wrapped in a font tag built from the cell's Font. A control tag,
                        // if there is one, follows the text inside the same cell.
                        if (!string.IsNullOrEmpty(SysUtils.Trim(AText)))
                        {
                            c2.Contents.AddTagAsObject(Font.FontToStringTag32(AText), false);
                        }
                        if (theVTag != null)
                        {
                            c2.Contents.AddTagAsObject(theVTag, false);
                        }
                    }
                    catch
                    {
                        object t = c2;
                        SysUtils.FreeAndNil(ref t);
                        c2 = t as TIWHTMLTag;
                        throw;
                    }
                    RenderSelf_result = c2;
                }
                finally
                {
                    FGrid = null;
                }
            }
            return RenderSelf_result;
        }
        
        [Browsable(false)]
        public TIWCustomGrid32 Grid
        {
            get
            {
                return FGrid;
            }
            [param: In] set
            {
                SetGrid(value);
            }
        }
        
        [Browsable(true)]
        public TAlignment Alignment
        {
            get
            {
                return FAlignment;
            }
            set
            {
                FAlignment = value;
            }
        }
        
        [Browsable(true)]
        public TColor BGColor
        {
            get
            {
                return FBGColor;
            }
            [param: In] set
            {
                SetBGColor(value);
            }
        }
        
        [Browsable(true)]
        public TIWCustomControl32 Control
        {
            get
            {
                return FControl;
            }
            [param: In] set
            {
                SetControl(value);
            }
        }
        
        [Browsable(true)]
        public TIWFont Font
        {
            get
            {
                return FFont;
            }
            [param: In] set
            {
                SetFont(value);
            }
        }
        
        [Browsable(true)]
        public bool Header
        {
            get
            {
                return FHeader;
            }
            set
            {
                FHeader = value;
            }
        }
        
        [Browsable(true)]
        public string Height
        {
            get
            {
                return FHeight;
            }
            [param: In] set
            {
                SetHeight(value);
            }
        }
        
        [Browsable(true)]
        public object Tag
        {
            get
            {
                return FTag;
            }
            set
            {
                FTag = value;
            }
        }
        
        [Browsable(true)]
        public string Text
        {
            get
            {
                return FText;
            }
            set
            {
                FText = value;
            }
        }
        
        [Browsable(true)]
        public TIWGridVAlign VAlign
        {
            get
            {
                return FVAlign;
            }
            set
            {
                FVAlign = value;
            }
        }
        
        [Browsable(true)]
        public bool Visible
        {
            get
            {
                return FVisible;
            }
            set
            {
                FVisible = value;
            }
        }
        
        [Browsable(true)]
        public string Width
        {
            get
            {
                return FWidth;
            }
            [param: In] set
            {
                SetWidth(value);
            }
        }
        
        [Browsable(true)]
        public bool Wrap
        {
            get
            {
                return FWrap;
            }
            set
            {
                FWrap = value;
            }
        }
        
        [Browsable(true)]
        public bool RawText
        {
            get
            {
                return FRawText;
            }
            set
            {
                FRawText = value;
            }
        }
        /// <summary>
        /// Forces the class constructor of Units.IWGrids32 to run before this type is first used.
        /// </summary>
        static TIWGridCell32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWGrids32).TypeHandle);
        }
    }

    [TUnitNameAttribute("IWGrids32")]
    public abstract partial class TIWCustomGrid32 : TIWCustomControl32
    {
        internal TColor FBGColor;
        /// <summary>
        /// Implemented by subclasses to add row and cell content to the TABLE tag. RenderHTML calls
        /// it last, after the attributes and the caption.
        /// </summary>
        protected internal abstract void RenderCells(TIWComponent32Context AContext, TIWHTMLTag AGridTag);
        protected internal int FBorderSize;
        protected internal string FCaption;
        protected internal TIWGridCell32[][] FCells;
        protected internal int FCellPadding;
        protected internal int FCellSpacing;
        protected internal int FFrameBuffer;
        protected internal TIWGridLines FLines;
        protected internal TIWOnRenderCell32 FOnRenderCell;
        protected internal bool FUseSize;
        
        /// <summary>
        /// Implemented by subclasses. SetControl calls it on a grid about to be placed into a cell
        /// and refuses the placement when it returns true for that cell.
        /// </summary>
        protected internal abstract bool IsValidCell(TIWGridCell32 ACell);
        
        internal void SetBGColor([In] TColor Value)
        {
            FBGColor = Value;
        }
        
        /// <summary>
        /// Calls the single OnRenderCell handler, when one is set, with the cell and its row and
        /// column. RenderSelf calls it before reading the cell's properties.
        /// </summary>
        protected internal void DoRenderCell(TIWGridCell32 ACell, [In] int ARow, [In] int AColumn)
        {
            if (get_OnRenderCell() != null)
            {
                get_OnRenderCell()(ACell, ARow, AColumn);
            }
        }
        
        /// <summary>
        /// Defaults are a border of 1, FrameBuffer 40, a 300 by 150 control, no background colour
        /// and an empty caption. FNeedsFormTag is set, and UseSize is on, so the table width
        /// follows the control's Width.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FBorderSize = 1;
            FFrameBuffer = 40;
            FNeedsFormTag = true;
            FUseSize = true;
            FBGColor = TColor.clNone;
            FCaption = "";
            base.Width = 300;
            base.Height = 150;
        }
        
        /// <summary>
        /// Builds the TABLE tag. A negative BorderSize leaves out the Border attribute, so -1
        /// writes none while 0 writes Border=0. With UseSize on, WIDTH is the control's pixel
        /// Width. A non-empty caption is wrapped in the grid's WebFont tag inside CAPTION. On an
        /// exception the tag is freed and the exception is rethrown.
        /// </summary>
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag RenderHTML_result;
            TIWHTMLTag c = new TIWHTMLTag("TABLE");
            try
            {
                if (BorderSize >= 0)
                {
                    c.AddIntegerParam("Border", BorderSize);
                }
                c.AddColor("BGColor", BGColor);
                c.AddIntegerParam("CELLPADDING", CellPadding);
                c.AddIntegerParam("CELLSPACING", CellSpacing);
                if (UseSize)
                {
                    c.AddIntegerParam("WIDTH", base.Width);
                }
                if (!string.IsNullOrEmpty(Caption))
                {
                    c.Contents.AddText("<CAPTION>", false);
                    c.Contents.AddTagAsObject(WebFont.FontToStringTag32(Caption), false);
                    c.Contents.AddText("</CAPTION>", false);
                }
                // The context is cast with "as", so a context of another type reaches RenderCells
                // as null.
                RenderCells(AContext as TIWComponent32Context, c);
            }
            catch
            {
                object t = c;
                SysUtils.FreeAndNil(ref t);
                c = t as TIWHTMLTag;
                throw;
            }
            RenderHTML_result = c;
            return RenderHTML_result;
        }
        
        [Browsable(true)]
        public TColor BGColor
        {
            get
            {
                return FBGColor;
            }
            [param: In] set
            {
                SetBGColor(value);
            }
        }
        
        [Browsable(true)]
        public int BorderSize
        {
            get
            {
                return FBorderSize;
            }
            set
            {
                FBorderSize = value;
            }
        }
        
        [Browsable(true)]
        public string Caption
        {
            get
            {
                return FCaption;
            }
            set
            {
                FCaption = value;
            }
        }
        
        [Browsable(true)]
        public int CellPadding
        {
            get
            {
                return FCellPadding;
            }
            set
            {
                FCellPadding = value;
            }
        }
        
        [Browsable(true)]
        public int CellSpacing
        {
            get
            {
                return FCellSpacing;
            }
            set
            {
                FCellSpacing = value;
            }
        }
        
        [Browsable(true)]
        public TIWFont WebFont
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
        public int FrameBuffer
        {
            get
            {
                return FFrameBuffer;
            }
            set
            {
                FFrameBuffer = value;
            }
        }
        
        [Browsable(true)]
        public TIWGridLines Lines
        {
            get
            {
                return FLines;
            }
            set
            {
                FLines = value;
            }
        }
        /// <summary>
        /// Both accessors lock on the instance, so reading and replacing the handler are serialized
        /// with each other and with the event's add and remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWOnRenderCell32 get_OnRenderCell()
        {
            return FOnRenderCell;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRenderCell(TIWOnRenderCell32 Value)
        {
            FOnRenderCell = Value;
        }
        
        /// <summary>
        /// Holds only one handler. Adding replaces whatever was set, and removing clears it
        /// whichever delegate is passed.
        /// </summary>
        public event TIWOnRenderCell32 OnRenderCell
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnRenderCell(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnRenderCell(null);
            }
        }

        [Browsable(true)]
        public bool UseSize
        {
            get
            {
                return FUseSize;
            }
            set
            {
                FUseSize = value;
            }
        }
        /// <summary>
        /// Forces the class constructor of Units.IWGrids32 to run before this type is first used.
        /// </summary>
        static TIWCustomGrid32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWGrids32).TypeHandle);
        }
        public TIWCustomGrid32(Component AOwner) : base(AOwner)
        {
        }
    }
}
