/*
 * Provides a combo box and a list box with browsable pass-through properties, and a grid cell that
 * renders itself as an HTML table cell. Each combo box and list box property forwards straight to
 * the base class, except list-box multi-selection, which is switched off whenever a selection
 * becomes required. TIWGridCell holds formatting, text and an optional hosted control. Its Height,
 * Width, Font and Control setters call Invalidate, which marks the cell dirty and passes the
 * change up to the owning grid or cell collection. RenderSelf first renders any hosted control
 * into the grid's container context, then builds a TD or TH tag with attributes, text and the
 * control's tag.
 */
namespace IWCompListbox {
    using IWBaseRenderContext;
    using IWGrids;
    using IWHTML40Interfaces;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWResourceStrings;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.Runtime.InteropServices;

    public partial class TIWComboBox : TIWCustomComboBox {
        /// <summary>
        /// Re-published as browsable; the getter and setter only forward to the inherited
        /// ItemIndex, so any range checking happens in the base class.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int ItemIndex {
            get {
                int c = base.ItemIndex;
                return c;
            }
            set {
                base.ItemIndex = value;
            }
        }
        /// <summary>
        /// The same list object the base exposes is returned, and assignment is handed to the base
        /// setter unchanged.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TStringList Items {
            get {
                Borland.Vcl.TStringList c = base.Items;
                return c;
            }
            set {
                base.Items = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool Sorted {
            get {
                bool c = base.Sorted;
                return c;
            }
            set {
                base.Sorted = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string FriendlyName {
            get {
                string c = base.FriendlyName;
                return c;
            }
            set {
                base.FriendlyName = value;
            }
        }

        /// <summary>
        /// Only forwards the owner to the base constructor; no defaults are set here.
        /// </summary>
        public TIWComboBox(System.ComponentModel.Component AOwner) : base(AOwner) {}
    }

    public partial class TIWListbox : TIWCustomListbox {
        /// <summary>
        /// Requiring a selection forces single selection by clearing FMultiSelect directly,
        /// bypassing SetMultiSelect, before the base stores the flag. Passing false leaves
        /// FMultiSelect as it was.
        /// </summary>
        protected internal override void SetRequireSelection(in bool AValue) {
            if (AValue) {
                FMultiSelect = false;
            }
            base.SetRequireSelection(AValue);
        }

        [System.ComponentModel.Browsable(true)]
        public string FriendlyName {
            get {
                string c = base.FriendlyName;
                return c;
            }
            set {
                base.FriendlyName = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public int ItemIndex {
            get {
                int c = base.ItemIndex;
                return c;
            }
            set {
                base.ItemIndex = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TStringList Items {
            get {
                Borland.Vcl.TStringList c = base.Items;
                return c;
            }
            set {
                base.Items = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool MultiSelect {
            get {
                bool c = FMultiSelect;
                return c;
            }
            [param: In] set {
                SetMultiSelect(value);
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool Sorted {
            get {
                bool c = base.Sorted;
                return c;
            }
            set {
                base.Sorted = value;
            }
        }

        public TIWListbox(System.ComponentModel.Component AOwner) : base(AOwner) {}
    }
}

namespace IWGrids {
    using IWBaseHTMLControl;
    using IWBaseInterfaces;
    using IWControl;
    using IWColor;
    using IWFont;
    using IWGridCommon;
    using IWHTML40Interfaces;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWResourceStrings;
    using SWSystem;
    using Borland.Vcl.Units;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;

    public partial class TIWGridCell : Borland.Vcl.TCollectionItem {
        /// <summary>
        /// Owned by the cell: it is created in the constructor and freed in Destroy, and SetFont
        /// copies values into it rather than replacing the object.
        /// </summary>
        protected internal IWFont.TIWFont FFont;
        /// <summary>
        /// Set once Destroy has run, so a second Destroy call does nothing.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// The owning grid; Invalidate forwards to it, and SetControl names it as the old or new
        /// parent of a hosted control.
        /// </summary>
        internal TIWCustomGrid FGrid;
        /// <summary>
        /// Set by Invalidate and, during rendering, also raised when the hosted control asks for a
        /// refresh.
        /// </summary>
        protected internal bool FDoRefreshControl;
        protected internal Borland.Vcl.TAlignment FAlignment;
        protected internal Borland.Vcl.TColor FBGColor;
        protected internal bool FClickable;
        /// <summary>
        /// The control rendered inside this cell. SetControl hides it, and RenderSelf makes it
        /// visible only while rendering it.
        /// </summary>
        protected internal IWControl.TIWCustomControl FControl;
        protected internal bool FDesignMode;
        protected internal bool FDoSubmitValidation;
        protected internal bool FHeader;
        /// <summary>
        /// Stored as entered (untrimmed). "0" or "" means RenderSelf emits no Height attribute.
        /// </summary>
        protected internal string FHeight;
        protected internal bool FShowHint;
        protected internal object FTag;
        protected internal string FText;
        protected internal string FUnlinkedText;
        protected internal IWGridCommon.TIWGridVAlign FVAlign;
        protected internal bool FVisible;
        /// <summary>
        /// Like FHeight, but "*" values are also allowed. "0" or "" means no Width attribute is
        /// emitted.
        /// </summary>
        protected internal string FWidth;
        protected internal bool FWrap;
        protected internal string FHint;
        /// <summary>
        /// When false, RenderSelf HTML-escapes the text with TextToHTML before output.
        /// </summary>
        protected internal bool FRawText;
        protected internal string FCss;
        
        /// <summary>
        /// When the control changes, the previous control is told its parent moves from the grid to
        /// none. Outside design mode, the new control is hidden and told it moves from its current
        /// parent to this grid. A grid cannot be placed into its own cell, nor into a cell it
        /// reports as valid through IsValidCell. Assigning null only detaches the old control.
        /// </summary>
        protected internal void SetControl([In] IWControl.TIWCustomControl AValue) {
            if (!object.Equals(AValue, FControl) && FControl != null) {
                IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(FControl).ParentChanging(FGrid, null);
            }
            if (AValue != null) {
                if (!AValue.IsDesignMode) {
                    AValue.Visible = false;
                    IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AValue).ParentChanging(AValue.Parent, FGrid);
                }
                // Nested-grid checks: a grid hosting itself, or a grid that already owns this
                // cell, would make rendering recurse, so both cases throw RSCanSetControlToSelf.
                if (AValue is TIWCustomGrid) {
                    if (object.Equals(FGrid, AValue)) {
                        throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
                    }
                    TIWCustomGrid c = AValue as TIWCustomGrid;
                    if (c.IsValidCell(this)) {
                        throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
                    }
                }
            }
            FControl = AValue;
            Invalidate();
        }

        /// <summary>
        /// Only stores the reference; it neither invalidates nor notifies a hosted control.
        /// </summary>
        protected internal void SetGrid([In] TIWCustomGrid AValue) {
            FGrid = AValue;
        }

        /// <summary>
        /// Copies the values through Assign, so the cell keeps its own font object and the caller
        /// keeps ownership of AValue.
        /// </summary>
        protected internal void SetFont([In] TIWFont AValue) {
            FFont.Assign(AValue);
            Invalidate();
        }

        /// <summary>
        /// Accepts a trimmed value only if it is a positive percentage or a non-negative whole
        /// number. For "50%", the last char is '%' and "50" parses to 50 &gt; 0, so it is valid.
        /// For "0%", the prefix gives 0, so the code falls to StrToIntDef("0%", -1) = -1 and
        /// rejects it. "120" and "0" pass; "", "-5" and "12px" fail.
        /// </summary>
        protected internal void SetHeight([In] string AValue) {
            string s = SysUtils.Trim(AValue);
            int len = s?.Length ?? 0;
            bool valid;
            if (len == 0) {
                valid = false;
            } else if (s[len - 1] == '%' && 
                    SysUtils.StrToIntDef(Borland.Delphi.Units.System.Copy(s, 1, len - 1), 0) > 0) {
                valid = true;
            } else {
                valid = SysUtils.StrToIntDef(s, -1) >= 0;
            }
            if (!valid) {
                string s1 = IWResourceStrings.Units.IWResourceStrings.RSInvalidHeight;
                Object[] a = new Object[1];
                a[0] = s;
                throw new Exception(SysUtils.Format(s1, a));
            }
            // The untrimmed AValue is stored, so surrounding spaces survive into the rendered
            // attribute.
            FHeight = AValue;
            Invalidate();
        }

        protected internal void SetShowHint([In] bool Value) {
            FShowHint = Value;
        }

        /// <summary>
        /// Same rules as SetHeight, plus any trimmed value ending in '*' is accepted without
        /// checking what precedes it. For example, "*" and "2*" both pass, while "0%" still fails.
        /// </summary>
        protected internal void SetWidth([In] string AValue) {
            string s = SysUtils.Trim(AValue);
            int len = s?.Length ?? 0;
            bool valid;
            if (len == 0) {
                valid = false;
            } else if (s[len - 1] == '%' && 
                    SysUtils.StrToIntDef(Borland.Delphi.Units.System.Copy(s, 1, len - 1), 0) > 0) {
                valid = true;
            } else if (s[len - 1] == '*') {
                valid = true;
            } else {
                valid = SysUtils.StrToIntDef(s, -1) >= 0;
            }
            if (!valid) {
                string s1 = IWResourceStrings.Units.IWResourceStrings.RSInvalidWidth;
                Object[] a = new Object[1];
                a[0] = s;
                throw new Exception(SysUtils.Format(s1, a));
            }
            FWidth = AValue;
            Invalidate();
        }

        /// <summary>
        /// Stores the class name without calling Invalidate.
        /// </summary>
        protected internal void SetCss([In] string Value) {
            FCss = Value;
        }

        /// <summary>
        /// Copies to another cell through its public setters, so Height and Width are revalidated
        /// and Control passes through the destination's SetControl. Font is copied by value.
        /// Clickable, DoSubmitValidation, Hint, ShowHint, Tag, UnlinkedText, RawText and Css are
        /// not copied. Other destinations go to the base class.
        /// </summary>
        protected internal override void AssignTo(System.MarshalByRefObject ADest) {
            if (ADest is TIWGridCell) {
                TIWGridCell c = ADest as TIWGridCell;
                c.Alignment = Alignment;
                c.BGColor = BGColor;
                c.Font.Assign(Font);
                c.Header = Header;
                c.Height = Height;
                c.Text = Text;
                c.VAlign = VAlign;
                c.Width = Width;
                c.Wrap = Wrap;
                c.Visible = Visible;
                // The same control object is assigned, so the destination's SetControl announces a
                // parent change from the control's current parent to the destination's grid.
                c.Control = Control;
            } else {
                base.AssignTo(ADest);
            }
        }

        protected internal bool DesignMode {
            get {
                bool c = FDesignMode;
                return c;
            }
        }

        /// <summary>
        /// Defaults: no background colour, Height and Width "0" (no attributes rendered), visible,
        /// raw text, hints shown, and submit validation on.
        /// </summary>
        public TIWGridCell(TCollection ACollection) : base(ACollection) {
            FBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
            FDoSubmitValidation = true;
            FFont = new IWFont.TIWFont();
            FFont.Assign(Font);
            FHeight = "0";
            FVisible = true;
            FWidth = "0";
            FControl = null;
            FRawText = true;
            FShowHint = true;
        }

        /// <summary>
        /// Detaching via Control = null runs SetControl, so the hosted control is told it leaves
        /// the grid before the base is destroyed.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                object c = FFont;
                SysUtils.FreeAndNil(ref c);
                FFont = c as IWFont.TIWFont;
                Control = null;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Builds the cell's tag. AText, when non-empty, replaces Text for this render only. Hidden
        /// cells skip DoRenderCell and the hosted control entirely.
        /// </summary>
        public virtual IWHTMLTag.TIWHTMLTag RenderSelf(TIWCustomGrid AGrid, [In] int ARow, [In] int AColumn, IWRenderContext.TIWComponent40Context AContext, [DefaultParameterValue("")] string AText) {
            IWHTMLTag.TIWHTMLTag Result;
            IWRenderContext.TIWComponent40Context lContext;
            bool lEmpty;
            IWBaseRenderContext.TIWContainerContext lChildContext;
            IWHTMLTag.TIWHTMLTag Self;
            string extraAttributes, style;
            bool FreeContext;
            // A hidden cell still yields a TD to keep the row's column count. It holds "&nbsp;"
            // unless the grid is a TIWGrid with ShowEmptyCells off, in which case it is empty.
            if (!Visible) {
                Self = new IWHTMLTag.TIWHTMLTag("TD", null, 
                    default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
                try {
                    if (Grid is TIWGrid && !((TIWGrid)Grid).ShowEmptyCells) {
                        Self.Contents.AddText("", false);
                    } else {
                        Self.Contents.AddText("&nbsp;", false);
                    }
                } catch(Exception _ex) {
                    // Non-Exception throws arrive wrapped; unwrapping lets ExceptObject hold the
                    // real object before the partly built tag is freed and the error rethrown.
                    if (_ex is System.Runtime.CompilerServices.RuntimeWrappedException) {
                        _ex = ((System.Runtime.CompilerServices.RuntimeWrappedException)_ex).WrappedException as Exception;
                    }
                    Exception E = _ex;
                    Borland.Delphi.Units.System.ExceptObject = E;
                    object obj = Self;
                    SysUtils.FreeAndNil(ref obj);
                    Self = obj as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
            } else {
                // Stays true unless the container accepts the child context, in which case the
                // container owns it and it must not be freed here.
                FreeContext = true;
                lChildContext = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(AGrid).ContainerContext;
                // Raised before Text and Control are read, so a handler can change this cell's
                // content for the current render.
                AGrid.DoRenderCell(this, ARow, AColumn);
                Result = null;
                lContext = null;
                if (Control != null) {
                    // SetControl hid the control so it would not render as an ordinary child; it
                    // is shown here and rendered under the grid's container context.
                    Control.Visible = true;
                    lContext = new IWRenderContext.TIWComponent40Context(Control, lChildContext, 
                        AContext.PageContext);
                    Result = Control.RenderHTML(lContext);
                    lContext.HTMLTag = Result;
                    if (Result != null) {
                        if (Borland.Delphi.Units.System.CompStr(Control.get_Css(), "") != 0) {
                            Result.AddStringParam("CLASS", Control.get_Css());
                        }
                        Result.AddParmsList(Control.ExtraTagParams);
                        IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control).DoHTMLTag(Result);
                        // Merges the control's computed style with any STYLE already on its tag.
                        // For example, "left:0" and "color:red" become "left:0 color:red;".
                        style = Control.RenderStyle(lContext);
                        if (Borland.Delphi.Units.System.CompStr(Result.Params["STYLE"], "") != 0) {
                            style = style + " " + Result.Params["STYLE"] + ";";
                        }
                        // ID and NAME default to HTMLName only when rendering left them empty.
                        if (Borland.Delphi.Units.System.CompStr(Result.Params["ID"], "") == 0) {
                            Result.AddStringParam("ID", Control.HTMLName);
                        }
                        if (Borland.Delphi.Units.System.CompStr(Result.Params["NAME"], "") == 0) {
                            Result.AddStringParam("NAME", Control.HTMLName);
                        }
                        Result.AddStringParam("STYLE", style);
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, 
                                typeof(IWHTML40Interfaces.IIWHTML40Component).TypeHandle)) {
                            IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(Control).RenderScripts(lContext);
                        }
                    }
                    // AddComponent returning true means the container took the context, so
                    // FreeContext becomes false.
                    FreeContext = !lChildContext.AddComponent(lContext, null, false);
                    // The flag is sticky: a control requesting refresh sets it, otherwise the cell
                    // keeps its current value. When true, Invalidate also invalidates the grid.
                    DoRefreshControl = Control.DoRefreshControl ? true : DoRefreshControl;
                    if (DoRefreshControl) {
                        Invalidate();
                    }
                }
                extraAttributes = "";
                // Only these four values add an attribute; any other VAlign value adds nothing.
                switch (FVAlign) {
                    case IWGridCommon.TIWGridVAlign.vaMiddle: {
                        extraAttributes = "VAlign=middle";
                        break;
                    }
                    case IWGridCommon.TIWGridVAlign.vaTop: {
                        extraAttributes = "VAlign=top";
                        break;
                    }
                    case IWGridCommon.TIWGridVAlign.vaBottom: {
                        extraAttributes = "VAlign=bottom";
                        break;
                    }
                    case IWGridCommon.TIWGridVAlign.vaBaseline: {
                        extraAttributes = "VAlign=baseline";
                        break;
                    }
                }
                if ((AText?.Length ?? 0) == 0) {
                    AText = Text;
                }
                if (!RawText) {
                    AText = TIWBaseHTMLControl.TextToHTML(
                        TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AText, true, false);
                }
                // A cell counts as empty only when the text is blank after trimming and the hosted
                // control produced no tag.
                if (Borland.Delphi.Units.System.CompStr(SysUtils.Trim(AText), "") == 0 && 
                        Result == null) {
                    lEmpty = true;
                } else {
                    lEmpty = false;
                }
                AText = SWSystem.Units.SWSystem.iif(lEmpty, "", AText);
                Self = new IWHTMLTag.TIWHTMLTag(SWSystem.Units.SWSystem.iif(Header, "TH", "TD"), null, 
                    default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
                // A TIWGrid with ShowEmptyCells off returns an empty cell as a bare tag with no
                // attributes or content.
                if (!(Grid is IWGrids.TIWGrid) || ((IWGrids.TIWGrid)Grid).ShowEmptyCells || !lEmpty) {
                    try {
                        Self.Add(extraAttributes);
                        // The alignment's ordinal indexes IWGridAlignments to get the attribute
                        // value.
                        Self.AddStringParam("align", IWGridCommon.Units.IWGridCommon.IWGridAlignments[(int)Alignment]);
                        // A tooltip needs the grid's and the cell's ShowHint both on, plus a
                        // non-blank hint.
                        if (AGrid.ShowHint && ShowHint && Borland.Delphi.Units.System.CompStr(SysUtils.Trim(FHint), "") != 0) {
                            Self.AddStringParam("title", FHint);
                        }
                        Self.Add(SWSystem.Units.SWSystem.iif(!Wrap, "NOWRAP", ""));
                        // For example, Width "50%" adds "Width=50%", while "0" or "" adds nothing.
                        // Height follows the same rule.
                        Self.Add(SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.CompStr(Width, "") != 0 && 
                            Borland.Delphi.Units.System.CompStr(Width, "0") != 0, "Width=" + Width, ""));
                        Self.Add(SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.CompStr(Height, "") != 0 && Borland.Delphi.Units.System.CompStr(Height, "0") != 0, 
                            "Height=" + Height, ""));
                        Self.Add(IWColor.Units.IWColor.HTMLColor(BGColor, "BGColor"));
                        // The cell's own class takes precedence; the grid's class is used only
                        // when the cell has none.
                        if (Borland.Delphi.Units.System.CompStr(Css, "") != 0) {
                            Self.Add("CLASS=" + Css);
                        } else if (Borland.Delphi.Units.System.CompStr(Grid.get_Css(), "") != 0) {
                            Self.Add("CLASS=" + Grid.get_Css());
                        }
                        Self.AddStringParam("style", "position:static;");
                        if (Borland.Delphi.Units.System.CompStr(SysUtils.Trim(AText), "") != 0) {
                            // Font markup is added only when no CSS class applies. If
                            // FontToStringTag returns null, the plain text is added instead.
                            if (Borland.Delphi.Units.System.CompStr(Grid.get_Css(), "") == 0 && Borland.Delphi.Units.System.CompStr(Css, "") == 0) {
                                if (Self.Contents.AddTagAsObject(Font.FontToStringTag(AText), false) == null) {
                                    Self.Contents.AddText(AText, false);
                                }
                            } else {
                                Self.Contents.AddText(AText, false);
                            }
                        }
                        // The control's tag follows any text, and the context's HTMLTag is cleared
                        // so only the cell tag holds it.
                        if (Result != null) {
                            Self.Contents.AddTagAsObject(Result, false);
                            lContext.HTMLTag = null;
                        }
                        // Freed here only when the container did not take ownership in
                        // AddComponent.
                        if (FreeContext) {
                            Borland.Delphi.TObjectHelper.Free(lContext);
                        }
                    } catch(Exception _ex) {
                        if (_ex is System.Runtime.CompilerServices.RuntimeWrappedException) {
                            _ex = ((System.Runtime.CompilerServices.RuntimeWrappedException)_ex).WrappedException as Exception;
                        }
                        Exception E = _ex;
                        Borland.Delphi.Units.System.ExceptObject = E;
                        object obj = Self;
                        SysUtils.FreeAndNil(ref obj);
                        Self = obj as IWHTMLTag.TIWHTMLTag;
                        throw;
                    }
                }
            }
            return Self;
        }

        /// <summary>
        /// Marks the cell dirty, then notifies the owning grid. If there is no grid, it notifies
        /// the TIWGridCells collection holding the cell, if any.
        /// </summary>
        public void Invalidate() {
            DoRefreshControl = true;
            if (FGrid != null) {
                FGrid.Invalidate();
            } else if (base.Collection != null && base.Collection is TIWGridCells) {
                ((TIWGridCells)base.Collection).Invalidate();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TIWCustomGrid Grid {
            get {
                TIWCustomGrid c = FGrid;
                return c;
            }
            // Goes through SetGrid, which only stores the reference.
            [param: In] set {
                SetGrid(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool DoRefreshControl {
            get {
                bool c = FDoRefreshControl;
                return c;
            }
            set {
                FDoRefreshControl = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool Clickable {
            get {
                bool c = FClickable;
                return c;
            }
            set {
                FClickable = value;
            }
        }
        /// <summary>
        /// Font and WebFont read and write the same FFont object.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TIWFont Font {
            get {
                TIWFont c = FFont;
                return c;
            }
            [param: In] set {
                SetFont(value);
            }
        }
        /// <summary>
        /// Unlike Height, Width, Font and Control, this setter writes the field without calling
        /// Invalidate; the same holds for the other plain setters below.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TAlignment Alignment {
            get {
                Borland.Vcl.TAlignment c = FAlignment;
                return c;
            }
            set {
                FAlignment = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public TColor BGColor {
            get {
                TColor c = FBGColor;
                return c;
            }
            set {
                FBGColor = value;
            }
        }
        /// <summary>
        /// Assignment goes through SetControl, which hides the control and checks nesting.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TIWCustomControl Control {
            get {
                TIWCustomControl c = FControl;
                return c;
            }
            [param: In] set {
                SetControl(value);
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool DoSubmitValidation {
            get {
                bool c = FDoSubmitValidation;
                return c;
            }
            set {
                FDoSubmitValidation = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public TIWFont WebFont {
            get {
                TIWFont c = FFont;
                return c;
            }
            [param: In] set {
                SetFont(value);
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool Header {
            get {
                bool c = FHeader;
                return c;
            }
            set {
                FHeader = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Height {
            get {
                string c = FHeight;
                return c;
            }
            [param: In] set {
                SetHeight(value);
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Hint {
            get {
                string c = FHint;
                return c;
            }
            set {
                FHint = value;
            }
        }
        /// <summary>
        /// A tooltip is rendered only if the grid's ShowHint is also on.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool ShowHint {
            get {
                bool c = FShowHint;
                return c;
            }
            [param: In] set {
                SetShowHint(value);
            }
        }
        [System.ComponentModel.Browsable(true)]
        public object Tag {
            get {
                object c = FTag;
                return c;
            }
            set {
                FTag = value;
            }
        }
        /// <summary>
        /// Used when RenderSelf gets an empty AText. Output is HTML-escaped unless RawText is true.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string Text {
            get {
                string c = FText;
                return c;
            }
            set {
                FText = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string UnlinkedText {
            get {
                string c = FUnlinkedText;
                return c;
            }
            set {
                FUnlinkedText = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public IWGridCommon.TIWGridVAlign VAlign {
            get {
                IWGridCommon.TIWGridVAlign c = FVAlign;
                return c;
            }
            set {
                FVAlign = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool Visible {
            get {
                bool c = FVisible;
                return c;
            }
            set {
                FVisible = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Width {
            get {
                string c = FWidth;
                return c;
            }
            [param: In] set {
                SetWidth(value);
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool Wrap {
            get {
                bool c = FWrap;
                return c;
            }
            set {
                FWrap = value;
            }
        }
        /// <summary>
        /// Defaults to true, meaning Text is inserted into the HTML unescaped.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool RawText {
            get {
                bool c = FRawText;
                return c;
            }
            set {
                FRawText = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Css {
            get {
                string c = FCss;
                return c;
            }
            [param: In] set {
                SetCss(value);
            }
        }
    }
}
