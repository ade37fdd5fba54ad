/*
 * Renders a wrapped VCL control as HTML. It builds the inline CSS style, emits the JavaScript that
 * creates and updates the control's client-side IWCL object, and writes property values as XML
 * child tags for asynchronous responses. GetHTMLLeft and GetHTMLTop turn VCL coordinates into page
 * coordinates, which RenderScripts and RenderAsyncCommonProperties then emit.
 * RenderAsyncCommonProperties gathers one CSS string, and AddAsyncStyle splits it with parseCSS
 * into one tag per attribute. The instance owns a script-event collection and a
 * style-render-options object, created in the constructor and freed in Dispose. The other fields
 * only back the getter/setter pairs.
 */
namespace IWControl {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Web;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Drawing;
    using System.Security;
    using SWSystem;
    using IWBaseInterfaces;
    using IWBaseHTMLInterfaces;
    using IWTemplateProcessorHTML;
    using IWHTML40Interfaces;
    using IWContainerLayout;
    using IWBaseRenderContext;
    using IWRenderContext;
    using IWLayoutMgrForm;
    using IWBaseControl;
    using IWApplication;
    using IWBaseHTMLControl;
    using IWCompLabel;
    using IWColor;
    using IWCompEdit;
    using IWScriptEvents;
    using IWRegion;
    using IWCompText;
    using IWHTMLContainer;
    using IWHTMLControls;
    using IWBaseForm;
    using IWMarkupLanguageTag;
    using IWXMLTag;
    
    
    // 
    // Definition of class TIWHTMLControlImplementation
    // 
    [Borland.Delphi.TUnitName("IWControl")]
    public class TIWHTMLControlImplementation : IWBaseHTMLControl.TIWBaseHTMLControlImplementation {
        /// <summary>
        /// Flags checked before each optional style part (z-index, size, font, visibility,
        /// position, status) is rendered. Owned by this instance and freed in Dispose.
        /// </summary>
        protected internal IWTypes.TIWStyleRenderOptions FStyleRenderOptions;
        
        /// <summary>
        /// Backing value returned by GetRenderSize. RenderStyle combines the control's RenderSize
        /// with the matching style-render option, and a non-auto-sized control gets width and
        /// height anyway.
        /// </summary>
        protected internal bool FRenderSize;
        
        /// <summary>
        /// Stored raw. Whenever it is rendered, 100 is added first, and a sum of zero suppresses
        /// the z-index entirely.
        /// </summary>
        protected internal int FZIndex;
        
        /// <summary>
        /// When the control reports Clip, RenderStyle adds a clip rectangle spanning its HTML width
        /// and height.
        /// </summary>
        protected internal bool FClip;
        
        /// <summary>
        /// A user CSS class name. When it is non-empty it replaces the default HTMLName + "CSS"
        /// class in RenderCSSClass, and it is also sent as the async "Css" property.
        /// </summary>
        protected internal string FCss;
        
        protected internal string FSkinId;
        
        protected internal IWTypes.TIWCursor FCursor;
        
        /// <summary>
        /// Owned by this instance. SetScriptEvents assigns into it rather than swapping the
        /// reference, so Dispose always frees the object created in the constructor.
        /// </summary>
        protected internal IWScriptEvents.TIWScriptEvents FScriptEvents;
        
        /// <summary>
        /// Starts true in the constructor and is only changed through set_SupportsPartial.
        /// </summary>
        protected internal bool FSupportsPartial;
        
        /// <summary>
        /// Global JavaScript variable name for this control's client object. It must match the name
        /// declared in RenderScripts and the name GetParentIWCLName builds for child controls of
        /// this one.
        /// </summary>
        internal string GetIWCLName() {
            return this.HTMLName + "IWCL";
        }
        
        public TIWHTMLControlImplementation(System.ComponentModel.Component AControl) : 
                base(AControl) {
            // Both owned objects are created here so the render methods can use them without null
            // checks until Dispose runs.
            this.FScriptEvents = new IWScriptEvents.TIWScriptEvents(AControl);
            this.FSupportsPartial = true;
            this.FStyleRenderOptions = new IWTypes.TIWStyleRenderOptions();
        }
        
        public override void Dispose() {
            // The Disposed_ guard makes a second Dispose call a no-op, so the owned objects are
            // not freed twice.
            if (!this.Disposed_) {
                // FreeAndNil takes an object by reference, so the field is passed through a local
                // variable and the result (null) is cast back into the field.
                object scriptEventsObj = this.FScriptEvents;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref scriptEventsObj);
                this.FScriptEvents = (scriptEventsObj as IWScriptEvents.TIWScriptEvents);
                object styleRenderOptionsObj = this.FStyleRenderOptions;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref styleRenderOptionsObj);
                this.FStyleRenderOptions = (styleRenderOptionsObj as IWTypes.TIWStyleRenderOptions);
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Turns a "name: value; name: value" CSS string into a string list of name:value entries
        /// with camel-cased names. The caller owns and must free the returned list, as
        /// AddAsyncStyle does.
        /// </summary>
        protected internal Borland.Vcl.TStringList parseCSS(string CSSString) {
            Borland.Vcl.TStringList Result = default(Borland.Vcl.TStringList);
            CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, "#13", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, "#10", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            // Dropping the space after each separator keeps names and values from carrying a
            // leading blank once the string is split.
            CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, ": ", ":", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, "; ", ";", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            // DelimitedText also breaks items at spaces, so spaces are swapped for a placeholder
            // character before splitting and restored just below. A value such as "1px solid"
            // therefore stays one entry.
            CSSString = Borland.Vcl.Units.SysUtils.StringReplace(CSSString, " ", "ÿ", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            int I;
            Borland.Vcl.TStringList sl;
            string attrName;
            int offset;
            int charPos;
            sl = new Borland.Vcl.TStringList();
            sl.Delimiter = ';';
            sl.NameValueSeparator = ':';
            sl.DelimitedText = CSSString;
            sl.Text = Borland.Vcl.Units.SysUtils.StringReplace(sl.Text, "ÿ", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            // strip any leading or trailing whitespace of the values, then remove any
            // entries that don't have values (such as when the original string ended with a ";")
            I = (sl.Count - 1);
            // Walking from the last index down means that deleting an entry never shifts an entry
            // that has not been visited yet.
            if ((I >= 0)) {
                do {
                    sl.set_Strings(I, Borland.Vcl.Units.SysUtils.Trim(sl.get_Strings(I)));
                    if ((Borland.Delphi.Units.System.CompStr(sl.get_Strings(I), "") == 0)) {
                        sl.Delete(I);
                    }
                    I = (I - 1);
                }
                while ((I != -1));
            }
            // convert attribute names from hyphenated-words to camelcase;
            // entries without a name are appended to the previous entry
            I = (sl.Count - 1);
            if ((I >= 0)) {
                do {
                    // An entry without a ':' has an empty name. Because the list is walked
                    // backwards, its text is glued onto the entry before it, and a nameless first
                    // entry trips the assertion.
                    attrName = sl.get_Names(I);
                    if ((Borland.Delphi.Units.System.CompStr(attrName, "") == 0)) {
                        if ((I <= 0)) {
                            Borland.Delphi.Units.System._Assert("Assertion failure", "W:\\Build\\LibD2007\\IWControl.pas", 1284);
                        }
                        sl.set_Strings((I - 1), (sl.get_Strings((I - 1)) + sl.get_Strings(I)));
                        sl.Delete(I);
                    }
                    else {
                        // Each pass upper-cases the character after the first remaining hyphen and
                        // deletes the hyphen. For example, "border-top-width" becomes
                        // "borderTopWidth" after two passes.
                        while ((Borland.Delphi.Units.System.Pos("-", attrName) > 0)) {
                            offset = (Borland.Delphi.Units.System.Pos("-", attrName) + 1);
                            charPos = (offset - 1);
                            Borland.Delphi.Units.System.SetStringChar(ref attrName, charPos, Borland.Delphi.Units.System.UpCase(attrName[(Borland.Delphi.Units.System.Pos("-", attrName) + 1) - 1]));
                            Borland.Delphi.Units.System.Delete(ref attrName, Borland.Delphi.Units.System.Pos("-", attrName), 1);
                        }
                        // With default flags StringReplace changes only the first, case-sensitive
                        // occurrence, so only the leading name is rewritten and the value is left
                        // alone. For example, "font-size:12px" becomes "fontSize:12px".
                        sl.set_Strings(I, Borland.Vcl.Units.SysUtils.StringReplace(sl.get_Strings(I), sl.get_Names(I), attrName, default(Borland.Vcl.TReplaceFlags)));
                    }
                    I = (I - 1);
                }
                while ((I != -1));
            }
            Result = sl;
            return Result;
        }
        
        /// <summary>
        /// Adds one child tag whose name is the lower-cased property name and whose text is the
        /// HTML-encoded value. When AIgnoreEmpty is set and the value is empty, nothing is added
        /// and null is returned.
        /// </summary>
        protected internal IWXMLTag.TIWXMLTag addAsyncTag(IWMarkupLanguageTag.TIWMarkupLanguageTag ATag, string AName, string AValue, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool AIgnoreEmpty) {
            IWXMLTag.TIWXMLTag Result = null;
            if (((AIgnoreEmpty && (Borland.Delphi.Units.System.CompStr(AValue, "") != 0)) 
                        || !AIgnoreEmpty)) {
                Result = (ATag.Contents.AddTag(Borland.Vcl.Units.SysUtils.LowerCase(AName), false) as IWXMLTag.TIWXMLTag);
                Result.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AValue, true, false), false);
            }
            return Result;
        }
        
        /// <summary>
        /// Converts the VCL Left into the page's x coordinate. For example, with Left 50, a parent
        /// client offset of 2 and a Safari browser, the result is 50 - 1 - 2 = 47, and a horizontal
        /// scroll position of 30 in the parent then gives 77.
        /// </summary>
        public int GetHTMLLeft() {
            int Result = default(int);
            int tmp_5;
            // Inside a frame, the frame's own parent's client offset is added and no scroll
            // adjustment is made.
            if ((Control.Parent is Borland.Vcl.TFrame)) {
                tmp_5 = (Control.Left + ((Borland.Vcl.TControl)Control.Parent).Parent.ClientRect.Left);
            }
            else {
                if ((Control.Parent != null)) {
                    if ((Control.Align == Borland.Vcl.TAlign.alRight)) {
                        tmp_5 = (Control.Left - ((Borland.Vcl.TControl)Control.Parent).ClientRect.Left);
                    }
                    else {
                        // All other controls lose 1 extra pixel on Safari; the client offset is
                        // taken off once (TIWBrowser has no browser from brWebTV to brEdge, for
                        // which it was taken off twice).
                        tmp_5 = ((Control.Left - SWSystem.Units.SWSystem.iif(IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().Browser == IWTypes.TIWBrowser.brSafari, 1, 0)) 
                                    - (SWSystem.Units.SWSystem.iif(false /* TIWBrowser has no members from brWebTV to brEdge */, 
                                        2, 1) 
                                        * ((Control.Parent as Borland.Vcl.TControl)).ClientRect.Left));
                    }
                    // Scroll compensation is skipped for left-aligned controls. Note that it is
                    // reached only when the parent is not a frame.
                    if (((Control.Parent is Borland.Vcl.TScrollingWinControl) 
                                && (Control.Align != Borland.Vcl.TAlign.alLeft))) {
                        tmp_5 = (tmp_5 + ((Control.Parent as Borland.Vcl.TScrollingWinControl).HorzScrollBar.Position));
                    }
                }
                else {
                    tmp_5 = Control.Left;
                }
            }
            Result = tmp_5;
            return Result;
        }
        
        /// <summary>
        /// Mirrors GetHTMLLeft on the vertical axis. Here the bottom-aligned case takes the plain
        /// client offset, and the Safari adjustment is 1 pixel.
        /// </summary>
        public int GetHTMLTop() {
            int Result = default(int);
            int tmp_18;
            if ((Control.Parent is Borland.Vcl.TFrame)) {
                tmp_18 = (Control.Top + ((Borland.Vcl.TControl)Control.Parent).Parent.ClientRect.Top);
            }
            else {
                if ((Control.Parent != null)) {
                    if ((Control.Align == Borland.Vcl.TAlign.alBottom)) {
                        tmp_18 = (Control.Top - ((Borland.Vcl.TControl)Control.Parent).ClientRect.Top);
                    }
                    else {
                        tmp_18 = ((Control.Top - SWSystem.Units.SWSystem.iif(IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().Browser == IWTypes.TIWBrowser.brSafari, 1, 0)) 
                                    - (SWSystem.Units.SWSystem.iif(false /* TIWBrowser has no members from brWebTV to brEdge */, 
                                        2, 1) 
                                        * ((Control.Parent as Borland.Vcl.TControl)).ClientRect.Top));
                    }
                }
                else {
                    tmp_18 = Control.Top;
                }
            }
            // Unlike GetHTMLLeft, the scroll check runs after the branch, so it also applies when
            // the parent is a frame, provided that frame is a scrolling control. Top-aligned
            // controls are excluded.
            if ((Control.Parent != null)) {
                if (((Control.Parent is Borland.Vcl.TScrollingWinControl) 
                            && (Control.Align != Borland.Vcl.TAlign.alTop))) {
                    tmp_18 = (tmp_18 + ((Control.Parent as Borland.Vcl.TScrollingWinControl).VertScrollBar.Position));
                }
            }
            Result = tmp_18;
            return Result;
        }
        
        /// <summary>
        /// Returns the control's own Css value only when the control supports the HTML 4.0 control
        /// interface and Css is non-empty. Otherwise it returns the default class, for example
        /// "Edit1CSS" for HTMLName "Edit1".
        /// </summary>
        public string RenderCSSClass(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext) {
            string Result = "";
            if ((Borland.Delphi.Units.System.CompStr(Result, "") == 0)) {
                if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle)) {
                    if (((this.FCss == null) || (this.FCss.Length <= 0))) {
                        Result = (this.HTMLName + "CSS");
                    }
                    else {
                        Result = this.FCss;
                    }
                }
                else {
                    Result = (this.HTMLName + "CSS");
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Emits client script in a fixed order. First the IWCL variable declaration and its
        /// creation call, then an update call on partial refreshes, then alignment and anchors, and
        /// finally the control's event hooks.
        /// </summary>
        public void RenderScripts(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext) {
            IWRenderContext.TIWPageContext40 ___PageContext;
            bool IWCLVisible;
            Borland.Vcl.TAnchors anchor;
            Borland.Vcl.TAlign align;
            string alignStr = null;
            string updateStr;
            string parentIWCLName = GetParentIWCLName(Control);
            IWCLVisible = false;
            ___PageContext = (AComponentContext.PageContext as IWRenderContext.TIWPageContext40);
            // AddToJavaScriptOnce keeps repeated renders from declaring the variable twice. The
            // creation call below always passes false for visibility, because IWCLVisible is only
            // set further down.
            ___PageContext.AddToJavaScriptOnce(("var " 
                            + (this.HTMLName + "IWCL = null;")));
            ___PageContext.AddToIWCLInitProc(((this.HTMLName 
                            + ("IWCL = NewIWCL(" 
                            + (parentIWCLName 
                            + ("," 
                            + ("\"" 
                            + (this.HTMLName 
                            + ("\"" 
                            + ("," + (SWSystem.Units.SWSystem.iif(IWCLVisible, "true);", "false);") + "")))))))))));
            IWCLVisible = true;
            // Controls that do not expose the base control interface are treated as visible.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle)) {
                IWCLVisible = IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(Control).Visible;
            }
            // Only a partial update with a control that asks to be refreshed gets an update call.
            // For example, it might produce IWCLUpdate("Edit1",true,10,20,100,21); which carries
            // visibility, left, top, width and height.
            if ((___PageContext.WebApplication.IsPartialUpdate 
                        && IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(Control).DoRefreshControl)) {
                updateStr = ("IWCLUpdate(\"" 
                            + (this.HTMLName + ("\"" 
                            + ("," 
                            + (SWSystem.Units.SWSystem.iif(IWCLVisible, "true", "false") + ("," + (Borland.Vcl.Units.SysUtils.Format("%d,%d,%d,%d", new Object[] {
                                    this.HTMLLeft,
                                    this.HTMLTop,
                                    this.HTMLWidth,
                                    this.HTMLHeight})) + ");"))))));
                ___PageContext.AddToUpdateInitProc(updateStr);
            }
            // Alignment script is produced only under the form layout manager or the HTML template
            // processor.
            if (((AComponentContext.ContainerContext.LayoutManager is IWLayoutMgrForm.TIWLayoutMgrForm) 
                        || (AComponentContext.ContainerContext.LayoutManager is IWTemplateProcessorHTML.TIWTemplateProcessorHTML))) {
                // A container placed in a frame takes the frame's alignment and anchors, so it
                // follows the frame's layout on the page. Any other control uses its own.
                if ((Control.Parent is Borland.Vcl.TFrame)) {
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle)) {
                        align = Control.Parent.Align;
                        anchor = Control.Parent.Anchors;
                    }
                    else {
                        align = Control.Align;
                        anchor = Control.Anchors;
                    }
                }
                else {
                    align = Control.Align;
                    anchor = Control.Anchors;
                }
                // The default layout (no alignment, anchored left and top) needs no script. Any
                // other alignment or anchor set emits SetAlign and SetAnchors.
                if (((align != Borland.Vcl.TAlign.alNone) 
                            || (anchor != (Borland.Vcl.TAnchors.akLeft | Borland.Vcl.TAnchors.akTop)))) {
                    switch (align) {
                        case Borland.Vcl.TAlign.alNone:
                            alignStr = "alNone";
                            break;
                        case Borland.Vcl.TAlign.alTop:
                            alignStr = "alTop";
                            break;
                        case Borland.Vcl.TAlign.alBottom:
                            alignStr = "alBottom";
                            break;
                        case Borland.Vcl.TAlign.alLeft:
                            alignStr = "alLeft";
                            break;
                        case Borland.Vcl.TAlign.alRight:
                            alignStr = "alRight";
                            break;
                        case Borland.Vcl.TAlign.alClient:
                            alignStr = "alClient";
                            break;
                    }
                    // The null check in the generated script skips the calls if the client object
                    // was not created.
                    ___PageContext.AddToIWCLInitProc(("if (" + (this.HTMLName + "IWCL != null) {")));
                    // The anchor booleans are written in left, right, top, bottom order. For
                    // example, akLeft+akRight gives CreateAnchors(true, false... no:
                    // CreateAnchors(true, true, false, false).
                    ___PageContext.AddToIWCLInitProc((("  " 
                                    + (this.HTMLName 
                                    + ("IWCL.SetAlign(" 
                                    + (alignStr + (");" + ("\r\n" 
                                    + (" " 
                                    + (this.HTMLName 
                                    + ("IWCL.SetAnchors(new CreateAnchors(" 
                                    + (SWSystem.Units.SWSystem.iif(((anchor & Borland.Vcl.TAnchors.akLeft) != 0), "true, ", "false, ") 
                                    + (SWSystem.Units.SWSystem.iif(((anchor & Borland.Vcl.TAnchors.akRight) != 0), "true, ", "false, ") 
                                    + (SWSystem.Units.SWSystem.iif(((anchor & Borland.Vcl.TAnchors.akTop) != 0), "true, ", "false, ") 
                                    + (SWSystem.Units.SWSystem.iif(((anchor & Borland.Vcl.TAnchors.akBottom) != 0), "true", "false") + "));")))))))))))))));
                    ___PageContext.AddToIWCLInitProc("}");
                }
            }
            // Hooks are added to a temporary collection assigned from FScriptEvents. The added
            // handlers end up on that temporary object rather than on FScriptEvents, and the
            // finally block frees it even if rendering throws.
            IWScriptEvents.TIWScriptEvents scriptEvents;
            scriptEvents = new IWScriptEvents.TIWScriptEvents(Control);
            try {
                scriptEvents.Assign(this.FScriptEvents);
                // Input controls that submit on async events route change, key-press, click and
                // select to the shared content-change handler, in addition to any user script.
                if (this.SupportsInput()) {
                    if ((IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, typeof(IWHTML40Interfaces.IIWInputControl40).TypeHandle) 
                                && IWHTML40Interfaces.Units.IWHTML40Interfaces.InputControl40Interface(Control).SubmitOnAsyncEvent)) {
                        scriptEvents.HookEvent("OnChange", "OnControlContentChange(event);");
                        scriptEvents.HookEvent("OnKeyPress", "OnControlContentChange(event);");
                        scriptEvents.HookEvent("OnClick", "OnControlContentChange(event);");
                        scriptEvents.HookEvent("OnSelect", "OnControlContentChange(event);");
                    }
                }
                IWHTML40Interfaces.IIWHTML40Control h40ctrl = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control);
                h40ctrl.HookEvents(___PageContext, scriptEvents);
                h40ctrl.HintEvents(AComponentContext.HTMLTag);
                scriptEvents.RenderEvents(___PageContext);
            }
            finally {
                object ___Control = scriptEvents;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref ___Control);
                scriptEvents = (___Control as IWScriptEvents.TIWScriptEvents);
            }
        }
        
        /// <summary>
        /// Builds the inline style string. It starts with the layout manager's style, then appends
        /// z-index, size, clip, font and cursor in that order.
        /// </summary>
        public string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext) {
            string Result = default(string);
            IWRenderContext.TIWPageContext40 pageContext;
            bool sizeable;
            // Without a container context or layout manager, the string starts out null, and the
            // appends below begin from that.
            if ((AComponentContext.ContainerContext != null)) {
                if ((AComponentContext.ContainerContext.LayoutManager != null)) {
                    Result = (AComponentContext.ContainerContext.LayoutManager as IWContainerLayout.TIWContainerLayout).RenderStyle(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLControlInterface(Control));
                }
            }
            IWHTML40Interfaces.IIWHTML40Control htmlCtrl = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control);
            pageContext = (AComponentContext.PageContext as IWRenderContext.TIWPageContext40);
            if ((htmlCtrl != null)) {
                // The stored z-index is shifted by 100. For example, ZIndex 5 gives
                // "z-index:105;", while ZIndex -100 gives no z-index at all.
                Result = (Result + SWSystem.Units.SWSystem.iif(htmlCtrl.get_StyleRenderOptions().RenderZIndex, 
                            SWSystem.Units.SWSystem.iif(((htmlCtrl.ZIndex + 100) != 0), 
                                ("z-index:" + (Borland.Vcl.Units.SysUtils.IntToStr((htmlCtrl.ZIndex + 100)) + ";")), ""), ""));
                // A TIWCustomControl with AutoSize is not sizeable, so its size is written only
                // when both RenderSize flags are on. Every other control always gets width and
                // height.
                sizeable = true;
                if ((Control is TIWCustomControl)) {
                    sizeable = !((TIWCustomControl)(Control)).AutoSize;
                }
                if (((htmlCtrl.RenderSize 
                            && htmlCtrl.get_StyleRenderOptions().RenderSize) 
                            || sizeable)) {
                    Result = (Result + ("width:" 
                                + (Borland.Vcl.Units.SysUtils.IntToStr(htmlCtrl.HTMLWidth) + ("px;" 
                                + ("height:" 
                                + (Borland.Vcl.Units.SysUtils.IntToStr(htmlCtrl.HTMLHeight) + "px;"))))));
                }
                // The clip rectangle is written as top, right, bottom, left. For example, a 100 x
                // 20 control gives "clip:rect(0px,100px,20px,0px);".
                Result = (Result + SWSystem.Units.SWSystem.iif(htmlCtrl.Clip, 
                            ("clip:rect(0px," 
                            + (Borland.Vcl.Units.SysUtils.IntToStr(htmlCtrl.HTMLWidth) 
                            + ("px," + (Borland.Vcl.Units.SysUtils.IntToStr(htmlCtrl.HTMLHeight) + ("px," + "0px);"))))), ""));
                // Font styling depends on the browser. With no page context or web application,
                // brIE is used as the fallback.
                if (((pageContext != null) 
                            && (pageContext.WebApplication != null))) {
                    Result = (Result + (SWSystem.Units.SWSystem.iif(htmlCtrl.get_StyleRenderOptions().RenderFont, 
                            htmlCtrl.WebFont.FontToStringStyle(pageContext.WebApplication.Browser, null), "")));
                }
                else {
                    Result = (Result + (SWSystem.Units.SWSystem.iif(htmlCtrl.get_StyleRenderOptions().RenderFont, 
                            htmlCtrl.WebFont.FontToStringStyle(IWTypes.TIWBrowser.brIE, null), "")));
                }
                // crAuto writes no cursor entry. Each other listed cursor maps to the CSS keyword
                // of the same meaning.
                if ((htmlCtrl.WebCursor != IWTypes.TIWCursor.crAuto)) {
                    Result = (Result + "cursor :");
                    if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crCrossHair)) {
                        Result = (Result + "crosshair;");
                    }
                    else {
                        if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crDefault)) {
                            Result = (Result + "default;");
                        }
                        else {
                            if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crPointer)) {
                                Result = (Result + "pointer;");
                            }
                            else {
                                if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crMove)) {
                                    Result = (Result + "move;");
                                }
                                else {
                                    if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crEResize)) {
                                        Result = (Result + "e-resize;");
                                    }
                                    else {
                                        if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crNEResize)) {
                                            Result = (Result + "ne-resize;");
                                        }
                                        else {
                                            if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crNWResize)) {
                                                Result = (Result + "nw-resize;");
                                            }
                                            else {
                                                if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crNResize)) {
                                                    Result = (Result + "n-resize;");
                                                }
                                                else {
                                                    if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crSEResize)) {
                                                        Result = (Result + "se-resize;");
                                                    }
                                                    else {
                                                        if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crSWResize)) {
                                                            Result = (Result + "sw-resize;");
                                                        }
                                                        else {
                                                            if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crSResize)) {
                                                                Result = (Result + "s-resize;");
                                                            }
                                                            else {
                                                                if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crWResize)) {
                                                                    Result = (Result + "w-resize;");
                                                                }
                                                                else {
                                                                    if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crText)) {
                                                                        Result = (Result + "text;");
                                                                    }
                                                                    else {
                                                                        if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crWait)) {
                                                                            Result = (Result + "wait;");
                                                                        }
                                                                        else {
                                                                            if ((htmlCtrl.WebCursor == IWTypes.TIWCursor.crHelp)) {
                                                                                Result = (Result + "help;");
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Only TIWCustomControl instances are asked. Every other control reports that it needs no
        /// submit validation.
        /// </summary>
        public bool WantsSubmitValidation() {
            bool Result = default(bool);
            Result = false;
            if ((Control is TIWCustomControl)) {
                Result = ((TIWCustomControl)(Control)).WantsSubmitValidation();
            }
            return Result;
        }
        
        public void RenderAsyncPropertyAsString(string APropertyName, IWXMLTag.TIWXMLTag ATag, string APropertyValue, bool AIgnoreEmptyValue) {
            this.addAsyncTag(ATag, APropertyName, APropertyValue, AIgnoreEmptyValue);
        }

        public void RenderAsyncProperty(string APropertyName, IWXMLTag.TIWXMLTag ATag, bool APropertyValue) {
            // The value is "true" or "false" and so never empty. The ignore-empty flag therefore
            // never suppresses a boolean property, and the same holds for the integer overloads
            // below.
            this.addAsyncTag(ATag, APropertyName, (APropertyValue ? "true" : "false"), true);
        }

        public void RenderAsyncProperty(string APropertyName, IWXMLTag.TIWXMLTag ATag, int APropertyValue) {
            this.addAsyncTag(ATag, APropertyName, Borland.Vcl.Units.SysUtils.IntToStr(APropertyValue), true);
        }

        public void RenderAsyncPropertyAsColor(string APropertyName, IWXMLTag.TIWXMLTag ATag, Borland.Vcl.TColor APropertyValue) {
            // The colour is written as an RGB string by ColorToRGBString and is dropped only if
            // that string is empty.
            this.addAsyncTag(ATag, APropertyName, IWColor.Units.IWColor.ColorToRGBString(APropertyValue), true);
        }

        public void RenderAsyncPropertyAsPixel(string APropertyName, IWXMLTag.TIWXMLTag ATag, int APropertyValue) {
            // For example, 12 is written as the text "12px".
            this.addAsyncTag(ATag, APropertyName, (Borland.Vcl.Units.SysUtils.IntToStr(APropertyValue) + "px"), true);
        }
        
        /// <summary>
        /// APropToRender is a bit set, and each set flag adds its property. Most flags are also
        /// gated by the matching style-render option. All style parts go into a single style tag
        /// through AddAsyncStyle.
        /// </summary>
        public void RenderAsyncCommonProperties(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext, IWXMLTag.TIWXMLTag aTag, TIWAsyncCommonPropToRender APropToRender) {
            // Css and Hint are sent even when empty-value filtering would drop them, because the
            // ignore flag only skips empty strings.
            if ((APropToRender & TIWAsyncCommonPropToRender.acpCSS) != 0) {
                this.RenderAsyncPropertyAsString("Css", aTag, this.FCss, true);
            }
            if (((APropToRender & TIWAsyncCommonPropToRender.acpEnabled) != 0) 
                        && this.FStyleRenderOptions.RenderStatus) {
                this.RenderAsyncProperty("Enabled", aTag, Control.Enabled);
            }
            if ((APropToRender & TIWAsyncCommonPropToRender.acpHint) != 0) {
                this.RenderAsyncPropertyAsString("Hint", aTag, Control.Hint, true);
            }
            int libTopOffset;
            // A control drawn with a frame has 4 pixels taken off its width and height. Left and
            // top are not changed.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponentContext.Component, typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle)) {
                object html40Intf;
                IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AComponentContext.Component, typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle, out html40Intf);
                libTopOffset = SWSystem.Units.SWSystem.iif(((html40Intf as IWHTML40Interfaces.IIWHTML40Control)).UseFrame, 2*2, 0);
            } 
            else {
                libTopOffset = 0;
            }
            string style = "";
            
            // Hidden controls get "hidden". Visible ones get "inherit", so they still follow a
            // hidden parent.
            if (((APropToRender & TIWAsyncCommonPropToRender.acpVisible) != 0) && this.FStyleRenderOptions.RenderVisibility) {
                style = (style + ("visibility:" + (SWSystem.Units.SWSystem.iif(Control.Visible, "inherit", "hidden") + ";")));
            }

            if (((APropToRender & TIWAsyncCommonPropToRender.acpLeft) != 0) && this.FStyleRenderOptions.RenderPosition) {
                style = (style + ("left:" + (Borland.Vcl.Units.SysUtils.IntToStr(this.HTMLLeft) + "px;")));
            }

            if (((APropToRender & TIWAsyncCommonPropToRender.acpTop) != 0) && this.FStyleRenderOptions.RenderPosition) {
                style = (style + ("top:" + (Borland.Vcl.Units.SysUtils.IntToStr(this.HTMLTop) + "px;")));
            }

            if (((APropToRender & TIWAsyncCommonPropToRender.acpHeight) != 0) && this.FStyleRenderOptions.RenderSize) {
                // The raw VCL Height and Width are used here, not HTMLHeight or HTMLWidth. For
                // example, a framed control with Height 30 is sent as "height:26px;".
                style = (style + ("height:" + (Borland.Vcl.Units.SysUtils.IntToStr((Control.Height - libTopOffset)) + "px;")));
            }
            
            if (((APropToRender & TIWAsyncCommonPropToRender.acpWidth) != 0) && this.FStyleRenderOptions.RenderSize) {
                style = (style + ("width:" + (Borland.Vcl.Units.SysUtils.IntToStr((Control.Width - libTopOffset)) + "px;")));
            }

            // The same +100 shift and zero suppression as in RenderStyle apply here.
            if (((((APropToRender & TIWAsyncCommonPropToRender.acpZIndex) != 0) && this.FStyleRenderOptions.RenderZIndex) 
                        && ((IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control).ZIndex + 100) != 0))) {
                style = (style + ("z-index:" 
                                + (Borland.Vcl.Units.SysUtils.IntToStr((IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control).ZIndex + 100)) + ";")));
            }
            if (((APropToRender & TIWAsyncCommonPropToRender.acpFont) != 0) 
                        && this.FStyleRenderOptions.RenderFont) {
                style = (style + this.Font.FontToStringStyle(AComponentContext.Browser, null));
            }
            this.AddAsyncStyle(aTag, style);
        }
        
        /// <summary>
        /// Writes a non-empty CSS string as a "style" tag holding one "attribute" tag per entry.
        /// The name goes in a name parameter and the value in the tag text. For example,
        /// "z-index:105;" becomes name "zIndex" with text "105". An empty string adds nothing.
        /// </summary>
        public void AddAsyncStyle(IWXMLTag.TIWXMLTag ATag, string AStyle) {
            if (Borland.Delphi.Units.System.CompStr(AStyle, "") != 0) {
                IWMarkupLanguageTag.TIWMarkupLanguageTag styleTag = ATag.Contents.AddTag("style", false);
                // parseCSS hands over ownership of the list, so it is freed in the finally block
                // even if adding tags fails.
                Borland.Vcl.TStringList sl = this.parseCSS(AStyle);
                try {
                    int I;
                    int loopEnd128 = (sl.Count - 1);
                    I = 0;
                    if ((I <= loopEnd128)) {
                        do {
                            IWMarkupLanguageTag.TIWMarkupLanguageTag attrTag = styleTag.Contents.AddTag("attribute", false);
                            attrTag.AddStringParam("name", sl.get_Names(I));
                            // The value is looked up by name. If two entries share a name, both
                            // attribute tags carry the first entry's value.
                            attrTag.Contents.AddText(sl.get_Values(sl.get_Names(I)), false);
                            I = (I + 1);
                        }
                        while ((I != (loopEnd128 + 1)));
                    }
                }
                finally {
                    sl.Free();
                }
            }
        }
        
        public bool get_SupportsPartial() {
            bool Result = default(bool);
            Result = this.FSupportsPartial;
            return Result;
        }
        
        public void set_SupportsPartial(bool AValue) {
            this.FSupportsPartial = AValue;
        }
        
        public bool GetRenderSize() {
            bool Result = default(bool);
            Result = this.FRenderSize;
            return Result;
        }
        
        public IWTypes.TIWStyleRenderOptions GetStyleRenderOptions() {
            IWTypes.TIWStyleRenderOptions Result = default(IWTypes.TIWStyleRenderOptions);
            Result = this.FStyleRenderOptions;
            return Result;
        }
        
        public int GetZIndex() {
            int Result = default(int);
            Result = this.FZIndex;
            return Result;
        }
        
        public void SetZIndex([System.Runtime.InteropServices.InAttribute()] int AValue) {
            this.FZIndex = AValue;
        }
        
        public bool getClip() {
            bool Result = default(bool);
            Result = this.FClip;
            return Result;
        }
        
        public void setClip([System.Runtime.InteropServices.InAttribute()] bool AValue) {
            this.FClip = AValue;
        }
        
        public string getCss() {
            string Result = default(string);
            Result = this.FCss;
            return Result;
        }
        
        public void setCss([System.Runtime.InteropServices.InAttribute()] string AValue) {
            this.FCss = AValue;
        }

        public string getSkinId()
        {
            string Result = default(string);
            Result = this.FSkinId;
            return Result;
        }

        public void setSkinId([System.Runtime.InteropServices.InAttribute()] string AValue)
        {
            this.FSkinId = AValue;
        }

        public IWTypes.TIWCursor GetCursor() {
            IWTypes.TIWCursor Result = default(IWTypes.TIWCursor);
            Result = this.FCursor;
            return Result;
        }
        
        public void SetCursor(IWTypes.TIWCursor AValue) {
            this.FCursor = AValue;
        }
        
        public IWScriptEvents.TIWScriptEvents GetScriptEvents() {
            IWScriptEvents.TIWScriptEvents Result = default(IWScriptEvents.TIWScriptEvents);
            Result = this.FScriptEvents;
            return Result;
        }
        
        public void SetScriptEvents([System.Runtime.InteropServices.InAttribute()] IWScriptEvents.TIWScriptEvents Value) {
            // Assign copies the given events into the owned collection and keeps this instance's
            // ownership of it. The passed object still belongs to the caller.
            this.FScriptEvents.Assign(Value);
        }

        [Browsable(false)]
        public int HTMLLeft {
            get {
                return this.GetHTMLLeft();
            }
        }

        [Browsable(false)]
        public int HTMLTop {
            get {
                return this.GetHTMLTop();
            }
        }
        
        [Browsable(false)]
        public string IWCLName {
            get {
                return this.GetIWCLName();
            }
        }
        
        /// <summary>
        /// Finds the client variable of the nearest rendered container, which becomes the first
        /// argument of NewIWCL. A missing parent or an HTML form parent maps to the shared
        /// "IWCLForm".
        /// </summary>
        private static string GetParentIWCLName(Borland.Vcl.TControl AControl) {
            string Result;
            if (((AControl.Parent == null) 
                        || IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.Parent, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))) {
                Result = "IWCLForm";
            }
            else {
                // A parent that is itself a rendered component uses its HTMLName + "IWCL", which
                // matches the variable that parent declares through GetIWCLName.
                if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.Parent, typeof(IWBaseInterfaces.IIWBaseComponent).TypeHandle)) {
                    Result = (IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AControl.Parent).HTMLName + "IWCL");
                }
                else {
                    // A frame has no client object of its own. Its parent is used when that parent
                    // is both a container and a component, and otherwise the form's object is
                    // used.
                    if (((AControl.Parent is Borland.Vcl.TFrame) 
                                && (AControl.Parent.Parent != null))) {
                        if ((IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.Parent.Parent, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle) 
                                    && IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.Parent.Parent, typeof(IWBaseInterfaces.IIWBaseComponent).TypeHandle))) {
                            Result = (IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AControl.Parent.Parent).HTMLName + "IWCL");
                        }
                        else {
                            Result = "IWCLForm";
                        }
                    }
                    else {
                        // Any other parent falls back to its VCL Name + "IWCL".
                        Result = (AControl.Parent.Name + "IWCL");
                    }
                }
            }
            return Result;
        }
    }
}
