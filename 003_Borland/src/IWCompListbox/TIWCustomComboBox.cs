/*
 * Renders a selectable list control in two forms and turns posted browser values back into a
 * selection. RenderHTML emits a native SELECT (stNormal) or a scripted drop-down made of spans, a
 * hidden INPUT and a script (stEnhanced), or a read-only label when the control is not editable
 * and NonEditableAsLabel is set. RenderAsync emits the same items as an XML "control" tag. Each
 * path encodes an option's value as its index, or as the value part of a name=value item when
 * ItemsHaveValues is set, and -1 for "no selection". SetValue decodes posted text by the same
 * rule, and Submit stores the raw parameter before raising the change event. Static Calculate*
 * helpers build the inline CSS for the enhanced style from Width, Height, colours and the detected
 * browser.
 */
namespace IWCompListbox {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using SWSystem;
    using IWHTML40Interfaces;
    using IWBaseInterfaces;
    using IWBaseControl;
    using IWControl;
    using IWCompCheckbox;
    using IWCompEdit;
    using IWHTMLContainer;
    using IWVCLBaseContainer;
    using IWVCLBaseControl;
    using IWTypes;
    using IWMarkupLanguageTag;
    using IWXMLTag;
    using IWHTMLTag;
    using IWCompLabel;
    using IWExtCtrls;
    using IWCompListbox;
    using IWCompRectangle;
    using IWCompText;
    using IWForm;
    using IWFileReference;
    using SWStrings;
    using IWColor;
    using IWResourceStrings;
    using Borland.Vcl.Units;
    using IWRenderContext;
    using IWGlobal;
    using IWBaseForm;
    using IWBaseHTMLControl;
    using IWNETFileParser;


    public partial class TIWCustomComboBox : TIWCustomListCombo, IIWInputControl, IIWSubmitControl, IIWInputControl40 {
        /// <summary>
        /// Image shown on the enhanced-style drop-down button; created in the constructor and freed
        /// in Destroy. When its location is empty, CalculateFilesURL uses a built-in arrow image.
        /// </summary>
        protected internal TIWFileReference FButtonImage;
        /// <summary>
        /// Last parameter handed to Submit, kept so GetSubmitParam can return it while DoChange
        /// handlers run.
        /// </summary>
        protected internal string FSubmitParam;
        /// <summary>
        /// Chooses the RenderHTML branch: a native SELECT or the span-and-script drop-down.
        /// </summary>
        protected internal TIWCustomComboBoxStyle FStyle;
        /// <summary>
        /// Background colour of the enhanced-style button; set to clBtnFace in the constructor.
        /// </summary>
        protected internal TColor FButtonColor;

        /// <summary>
        /// Holds the render context so the static style helpers can take it by ref alongside the
        /// control instance.
        /// </summary>
        private struct TRenderHTMLFrame {
            public TIWBaseHTMLComponentContext AContext;
        }

        /// <summary>
        /// Sets the default size to 121 by 21 after base initialisation; the enhanced-style helpers
        /// derive every offset from these two values.
        /// </summary>
        protected internal override void InitControl() {
            base.InitControl();
            this.Height = 21;
            this.Width = 121;
        }

        /// <summary>
        /// Applies a posted value to ItemIndex. The parent is notified first when it requires
        /// update notification. With name=value items the value is matched against each item's
        /// value part. Otherwise it is read as an index.
        /// </summary>
        protected internal virtual void SetValue(string AValue) {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent)) {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
            }
            int temp;
            string s = AValue;
            if (this.ItemsHaveValues) {
                for (temp = 0; temp <= this.Items.Count - 1; temp++) {
                    string item = this.Items.get_Strings(temp) ?? "";
                    // AnsiPos is 1-based, so Substring at that position yields the text after the
                    // first "=". For "Red=1", AnsiPos returns 4 and Substring(4) is "1". An item
                    // without "=" gives 0 and is compared whole.
                    if ((AValue ?? "") == item.Substring(SysUtils.AnsiPos("=", item))) {
                        // ItemIndex is assigned only when it differs, so an unchanged selection
                        // does not set it again.
                        if (this.ItemIndex != temp) {
                            this.ItemIndex = temp;
                        }
                        break;
                    }
                }
                // The loop leaves temp equal to Count only when no item matched, including an
                // empty list where it never runs. Either way the selection is cleared to -1.
                if (temp == this.Items.Count) {
                    this.ItemIndex = -1;
                }
            }
            else {
                // The text Fetch takes from the comma-delimited value is parsed as an integer.
                // Anything non-numeric becomes -1, so a posted "2" selects the third item and
                // "abc" clears the selection. The -1 sent by the no-selection option also clears
                // it.
                temp = SysUtils.StrToIntDef(SWStrings.Units.SWStrings.Fetch(ref s,",",true,true), -1);
                if (temp != this.ItemIndex) {
                    this.ItemIndex = temp;
                }
            }
            // Cleared last, after any ItemIndex assignment above, so the flag is false when
            // SetValue returns.
            this.DoRefreshControl = false;
        }

        
        /// <summary>
        /// Explicit interface entry that forwards to the virtual SetValue, so overrides also
        /// receive values that arrive through IIWInputControl.
        /// </summary>
        void IIWInputControl.SetValue(string AValue ) {
            this.SetValue( AValue);
            return;
        }
        

        /// <summary>
        /// The parameter is stored before DoChange so change handlers can read it through
        /// GetSubmitParam.
        /// </summary>
        protected internal override void Submit(string AValue) {
            this.FSubmitParam = AValue;
            this.DoChange();
        }

        /// <summary>
        /// Returns true only when the upper-cased user agent contains "MSIE" together with
        /// "MACINTOSH" or "MAC". RenderHTML uses this to decide whether the SELECT gets an OnChange
        /// attribute.
        /// </summary>
        protected internal override bool RenderOnChangeIntoTag(string AUserAgent) {
            int temp;
            bool _ok;
            if ((Borland.Delphi.Units.System.Pos("MSIE", SysUtils.UpperCase(AUserAgent)) > 0) && ((Borland.Delphi.Units.System.Pos("MACINTOSH", SysUtils.UpperCase(AUserAgent)) > 0) || (Borland.Delphi.Units.System.Pos("MAC", SysUtils.UpperCase(AUserAgent)) > 0))) {
                temp = 1;
            }
            else {
                temp = 0;
            }
            _ok = (temp>0);
            return _ok;
        }

        protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext) {
            int temp;
            TIWMarkupLanguageTag newTag;
            int last;
            TIWMarkupLanguageTag itemsTag;
            // On success the tag is returned to the caller.
            TIWXMLTag Result = new TIWXMLTag("control",null,IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
            try {
                Result.AddStringParam("id",this.HTMLName);
                Result.AddStringParam("type","IWCOMBOBOX");
                // ReadOnly is sent as the inverse of Editable.
                this.RenderAsyncProperty("ReadOnly", Result, ( !this.Editable));
                itemsTag = Result.Contents.AddTag("items",false);
                // The no-selection entry is emitted when nothing is selected or when selection is
                // optional. Its value -1 is what SetValue turns back into "no selection". As in
                // the HTML path, it is marked selected only when ItemIndex is -1.
                if ((this.FItemIndex == -1) || ( !this.RequireSelection)) {
                    newTag = itemsTag.Contents.AddTag("item",false);
                    if (this.FItemIndex == -1) {
                        newTag.AddStringParam("selected","true");
                    }
                    newTag.AddIntegerParam("value",-1);
                    newTag.Contents.AddText(this.FNoSelectionText,false);
                }
                // Items are numbered from 0. Without values, the option value is that index, which
                // is the form SetValue parses back.
                for (temp = 0, last = this.Items.Count - 1; temp <= last; temp++) {
                    string str = this.Items.get_Strings(temp);
                    string value = "";
                    // With name=value items, Fetch on "=" separates the entry: str is replaced by
                    // the text Fetch returns and value keeps what remains. The option value then
                    // matches the text SetValue compares against.
                    if (this.ItemsHaveValues) {
                        value = str;
                        str = SWStrings.Units.SWStrings.Fetch(ref value,"=",true,true);
                    }
                    else {
                        value = SysUtils.IntToStr(temp);
                    }
                    newTag = itemsTag.Contents.AddTag("item",false);
                    // At most one item carries selected="true", and none when ItemIndex is -1 and
                    // only the no-selection entry is marked.
                    if (this.ItemIndex == temp) {
                        newTag.AddStringParam("selected","true");
                    }
                    newTag.AddStringParam("value",value);
                    // Item text is passed through TextToHTML before it is added as content.
                    newTag.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTIWCustomComboBox, str,true,false),false);
                }
                // Only the listed common properties are added to the async tag, after the items.
                this.RenderAsyncCommonProperties(AContext, 
                    Result, 
                    IWControl.TIWAsyncCommonPropToRender.acpEnabled 
                    | IWControl.TIWAsyncCommonPropToRender.acpCSS 
                    | IWControl.TIWAsyncCommonPropToRender.acpVisible 
                    | IWControl.TIWAsyncCommonPropToRender.acpLeft 
                    | IWControl.TIWAsyncCommonPropToRender.acpTop 
                    | IWControl.TIWAsyncCommonPropToRender.acpHeight 
                    | IWControl.TIWAsyncCommonPropToRender.acpWidth 
                    | IWControl.TIWAsyncCommonPropToRender.acpZIndex 
                    | IWControl.TIWAsyncCommonPropToRender.acpHint 
                    | IWControl.TIWAsyncCommonPropToRender.acpFont 
                    | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
            }
            catch(System.Exception) {
                // FreeAndNil sets the reference to null, so a failure here is not rethrown: the
                // caller receives null instead of a partial tag.
                object tagObject = Result;
                SysUtils.FreeAndNil(ref tagObject);
                Result = (tagObject as TIWXMLTag);
            }
            return Result;
        }

        /// <summary>
        /// The frame carries the context into the static style helpers. The outer test picks a form
        /// control (SELECT or enhanced) or a label; inside, FStyle picks between the two form
        /// styles.
        /// </summary>
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext) {TRenderHTMLFrame frame;
            frame.AContext = AContext;
            TIWLabel TL;
            int temp;
            int last;
            TIWHTMLTag ctrl;
            TIWHTMLTag Result = null;
            // The label branch is taken only when the control is not editable and
            // NonEditableAsLabel is true. A non-editable control with NonEditableAsLabel false
            // still renders as a form control.
            if (this.Editable || ( !this.NonEditableAsLabel)) {
                switch (this.FStyle) {
                    case TIWCustomComboBoxStyle.stNormal :
                        Result = new TIWHTMLTag("SELECT",null,IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
                        try {
                            Result.AddStringParam("NAME", this.HTMLName);
                            Result.AddIntegerParam("SIZE",1);
                            // The OnChange attribute needs all three: not design mode, a user
                            // agent accepted by RenderOnChangeIntoTag, and an assigned OnChange
                            // handler.
                            if ((!this.IsDesignMode) && this.RenderOnChangeIntoTag(frame.AContext.WebApplication.Request.UserAgent) && this.get_OnChange() != null) {
                                Result.AddStringParam("OnChange",this.SubmitHandler("","",false));
                            }
                            if ( !this.Enabled) {
                                Result.Add("DISABLED");
                            }
                            // Inside this branch, a non-editable control can only have
                            // NonEditableAsLabel false, so it is rendered as a disabled, read-only
                            // SELECT instead of a label.
                            if (( !this.Editable) && ( !this.NonEditableAsLabel)) {
                                Result.AddBoolParam( "DISABLED",true);
                                Result.AddBoolParam( "READONLY",true);
                            }
                            // WIDTH is written only when FUseSize is set.
                            if (this.FUseSize) {
                                Result.AddIntegerParam("WIDTH",this.Width);
                            }
                            // Registers a client-side check that fails when the element named
                            // HTMLName plus "IWCL" exists and its value is "-1". That is the value
                            // of the no-selection option. The message is RSSelectionRequired
                            // formatted with FriendlyName.
                            if (this.Required) {
                                (frame.AContext as TIWComponent40Context).AddValidation(this.HTMLName+"IWCL != null && "+this.HTMLName+"IWCL.value==\"-1\"", SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSSelectionRequired, new object[] {this.FriendlyName}));
                            }
                            // With an empty list no OPTION is written, not even the no-selection
                            // one, and empty text is added as the SELECT's content.
                            if (this.Items.Count > 0) {
                                if ((this.FItemIndex == -1) || ( !this.RequireSelection)) {
                                    // The no-selection option uses the same rule as the async
                                    // path: it appears when nothing is selected or selection is
                                    // optional, and is marked SELECTED only when FItemIndex is -1.
                                    ctrl = Result.Contents.AddTag("OPTION",false);
                                    if (this.FItemIndex == - 1) {
                                        ctrl.Add("SELECTED");
                                    }
                                    ctrl.AddIntegerParam("VALUE",-1);
                                    ctrl.Contents.AddText(this.FNoSelectionText,false);
                                }
                                for (temp = 0, last = this.Items.Count - 1; temp <= last; temp++) {
                                    string str = this.Items.get_Strings(temp);
                                    string value = "";
                                    if (this.ItemsHaveValues) {
                                        value = str;
                                        str = SWStrings.Units.SWStrings.Fetch(ref value,"=",true,true);
                                    }
                                    else {
                                        value = SysUtils.IntToStr(temp);
                                    }
                                    ctrl = Result.Contents.AddTag("OPTION",false);
                                    // iif yields "SELECTED" for the current index and an empty
                                    // string for every other option.
                                    ctrl.Add(SWSystem.Units.SWSystem.iif(this.ItemIndex == temp,"SELECTED",""));
                                    // The value is appended as raw attribute text: an index, or
                                    // the value side of a name=value item.
                                    ctrl.Add("VALUE=" + value);
                                    ctrl.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTIWCustomComboBox, str,true,false),false);
                                }
                            }
                            else {
                                Result.Contents.AddText("",false);
                            }
                        }
                        catch(System.Exception) {
                            // FreeAndNil releases the partial tag, and the exception is rethrown,
                            // unlike RenderAsync which returns null.
                            object tagObject = Result;
                            SysUtils.FreeAndNil(ref tagObject);
                            Result = (tagObject as TIWHTMLTag);
                            throw;
                        }
                        break;
                    // The enhanced style is built from spans plus generated script. The hidden
                    // INPUT carries the posted value under HTMLName, starting from the current
                    // ItemIndex, or with name=value items from the selected item's value.
                    case TIWCustomComboBoxStyle.stEnhanced :
                        Result = new TIWHTMLTag("SPAN",null,IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
                        try {
                            ctrl = Result.Contents.AddTag("INPUT",false);
                            ctrl.AddStringParam("NAME", this.HTMLName);
                            ctrl.AddStringParam("type", "hidden");
                            // For example, with plain items and ItemIndex 2 the hidden field
                            // starts as "2". With no selection it starts as "-1". With name=value
                            // items and a selection it starts from Text.
                            ctrl.AddStringParam("value", (this.ItemsHaveValues && (this.ItemIndex > -1)) ? this.Text : SysUtils.IntToStr(this.ItemIndex));
                            ctrl = Result.Contents.AddTag("SCRIPT",false);
                            ctrl.AddStringParam("type", "text/javascript");
                            // The script defines a per-control open/closed state variable and a
                            // _doClick toggle. Each name is prefixed with HTMLName so several
                            // combo boxes on one page do not collide.
                            ctrl.Contents.AddText("  var "+this.HTMLName+"_state = 'closed';"+"\r\n"+
                            "  function "+this.HTMLName+"_doClick() {"+"\r\n",false);
                            // When the control is disabled, _doClick gets an empty body, so clicks
                            // on the box or button do nothing.
                            if (this.Enabled) {
                                // Opening sets the button border to inset and shows the drop-down
                                // span. Closing reverses both, and the state variable records
                                // which happened.
                                ctrl.Contents.AddText("    if ("+this.HTMLName+"_state =='closed') {"+"\r\n"+
                                "      document.getElementById('"+this.HTMLName+"_Button').style.borderStyle = 'inset';"+"\r\n"+
                                "      document.getElementById('"+this.HTMLName+"_DropDown').style.visibility = 'visible';"+"\r\n"+
                                "      "+this.HTMLName+"_state = 'open';"+"\r\n"+
                                "    } else {"+"\r\n"+
                                "      document.getElementById('"+this.HTMLName+"_Button').style.borderStyle = 'outset';"+"\r\n"+
                                "      document.getElementById('"+this.HTMLName+"_DropDown').style.visibility = 'hidden';"+"\r\n"+
                                "      "+this.HTMLName+"_state = 'closed';"+"\r\n"+
                                "    }"+"\r\n",false);
                            }
                            // _doSelectItem first calls _doClick to toggle the list closed. It
                            // then shows the chosen text in the _Text div and writes idx into the
                            // hidden INPUT named HTMLName, which is what gets posted.
                            ctrl.Contents.AddText("  }"+"\r\n"+
                            "  function "+this.HTMLName+"_doSelectItem(idx, text) {"+"\r\n"+
                            "    "+this.HTMLName+"_doClick();"+"\r\n"+
                            "    document.getElementById('"+this.HTMLName+"_Text').innerHTML = text;"+"\r\n"+
                            "    FindElem('"+this.HTMLName+"').value = idx;"+"\r\n",false);
                            // Only with an OnChange handler does choosing an item also run the
                            // submit handler. It receives the literal text '+idx+' as its first
                            // argument, built around the script's idx parameter.
                            if (this.get_OnChange() != null) {
                                ctrl.Contents.AddText(this.SubmitHandler("'+idx+'", this.HTMLName, false),false);
                            }
                            // Closes _doSelectItem, whether or not the submit handler was added.
                            ctrl.Contents.AddText("  }"+"\r\n",false);
                            // The visible box that shows the current text. Clicking it opens or
                            // closes the list through _doClick.
                            ctrl = Result.Contents.AddTag("SPAN",false);
                            ctrl.AddStringParam( "ID", this.HTMLName+"_Selected");
                            ctrl.AddStringParam( "style", TIWCustomComboBox.CalculateSelectedStyle(this, ref frame));
                            ctrl.AddStringParam( "onClick", this.HTMLName+"_doClick();");
                            TIWHTMLTag inner = ctrl.Contents.AddTag("DIV",false);
                            inner.AddStringParam( "ID", this.HTMLName+"_Text");
                            inner.AddStringParam( "style", TIWCustomComboBox.CalculateTextStyle(this));
                            // Shows the current selection: the no-selection text, an item name, or
                            // the whole item string, HTML-encoded.
                            inner.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTIWCustomComboBox, TIWCustomComboBox.GetSelectedText(this),true,false),false);
                            // The drop-down button sits at the right edge of the box and toggles
                            // the list the same way the box does.
                            ctrl = Result.Contents.AddTag("SPAN",false);
                            ctrl.AddStringParam( "ID", this.HTMLName+"_Button");
                            ctrl.AddStringParam( "style", TIWCustomComboBox.CalculateButtonStyle(this));
                            ctrl.AddStringParam( "onClick", this.HTMLName+"_doClick();");
                            TIWHTMLTag ctrlImage = ctrl.Contents.AddTag("IMG",false);
                            // The button image is fixed at 17 by 18 pixels whatever the control's
                            // size.
                            ctrlImage.AddIntegerParam("width",17);
                            ctrlImage.AddIntegerParam("height",18);
                            ctrlImage.AddStringParam( "style", TIWCustomComboBox.CalculateButtonImageStyle());
                            ctrlImage.AddStringParam( "src", TIWCustomComboBox.CalculateFilesURL(ref frame, this));
                            // The list container starts hidden through its style and is shown only
                            // by _doClick.
                            ctrl = Result.Contents.AddTag("SPAN",false);
                            ctrl.AddStringParam( "ID", this.HTMLName+"_DropDown");
                            ctrl.AddStringParam( "Style", TIWCustomComboBox.CalculateDropDownStyle(ref frame, this));
                            TIWHTMLTag ctrlOption;
                            // The no-selection entry posts -1. That is the value both the Required
                            // validation and SetValue treat as no selection.
                            if ((this.FItemIndex == -1) || ( !this.RequireSelection)) {
                                ctrlOption = ctrl.Contents.AddTag("DIV",false);
                                ctrlOption.AddStringParam( "ID", this.HTMLName+"_item_noselect");
                                ctrlOption.AddStringParam( "Style", TIWCustomComboBox.CalculateItemStyle(this));
                                ctrlOption.AddStringParam( "onClick", this.HTMLName+"_doSelectItem(-1,'"+IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTIWCustomComboBox, this.FNoSelectionText,true,false)+"');");
                                ctrlOption.Contents.AddTag("NOBR",false).Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTIWCustomComboBox, this.FNoSelectionText,true,false),false);
                            }
                            for (temp = 0, last = this.Items.Count - 1; temp <= last; temp++) {
                                ctrlOption = ctrl.Contents.AddTag("DIV",false);
                                ctrlOption.AddStringParam( "ID", this.HTMLName+"_item_"+SysUtils.IntToStr(temp));
                                ctrlOption.AddStringParam( "Style", TIWCustomComboBox.CalculateItemStyle(this));
                                // With name=value items, the value is written as a quoted string
                                // into the script call, so it stays text whatever it contains.
                                // Single quotes are escaped with a backslash so each value stays
                                // inside its quoted argument.
                                if (this.FItemsHaveValues) {
                                    // get_Values looks the value up by name, so when two items
                                    // share a name both entries post the value of the first one
                                    // found.
                                    string value = this.Items.get_Values(this.Items.get_Names(temp));
                                    string text = this.Items.get_Names(temp);
                                    value = SysUtils.StringReplace(value,"'", "\\'", TReplaceFlags.rfReplaceAll);
                                    text = SysUtils.StringReplace(text,"'", "\\'", TReplaceFlags.rfReplaceAll);
                                    ctrlOption.AddStringParam( "onClick", this.HTMLName+"_doSelectItem('"+value+"','"+text+"');");
                                    ctrlOption.Contents.AddTag("NOBR",false).Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTIWCustomComboBox, this.Items.get_Names(temp),true,false),false);
                                } else {
                                    // Plain items post their index, the form SetValue parses back
                                    // with StrToIntDef.
                                    string text = SysUtils.StringReplace(this.Items.get_Strings(temp),"'", "\\'", TReplaceFlags.rfReplaceAll);
                                    ctrlOption.AddStringParam( "onClick", this.HTMLName+"_doSelectItem("+SysUtils.IntToStr(temp)+",'"+text+"');");
                                    ctrlOption.Contents.AddTag("NOBR",false).Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTIWCustomComboBox, this.Items.get_Strings(temp),true,false),false);
                                }
                            }
                            // Same validation as in the SELECT branch, registered after all items
                            // are built.
                            if (this.Required) {
                                (frame.AContext as TIWComponent40Context).AddValidation(this.HTMLName+"IWCL != null && "+this.HTMLName+"IWCL.value==\"-1\"", SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSSelectionRequired, new object[] {this.FriendlyName}));
                            }
                        }
                        catch(System.Exception) {
                            // Frees the partial tag and rethrows, as in the stNormal branch.
                            object tagObject = Result;
                            SysUtils.FreeAndNil(ref tagObject);
                            Result = (tagObject as TIWHTMLTag);
                            throw;
                        }
                        break;
                }
            }
            else {
                // A temporary label, owned by this control, copies its name, colours, extra
                // parameters, font and size, so the read-only text appears in the same place and
                // style.
                TL = new TIWLabel(this);
                try {
                    TL.Name = this.Name;
                    TL.BGColor = this.BGColor;
                    TL.ExtraTagParams.Assign(this.ExtraTagParams);
                    TL.WebFont.Assign(this.WebFont);
                    TL.Width = this.Width;
                    TL.Height = this.Height;
                    TL.Caption = "";
                    // The caption stays empty when the list is empty, nothing is selected or the
                    // index is past Count. With values, only the name part before "=" is shown.
                    if ((this.Items.Count > 0) && (this.ItemIndex > -1) && (this.ItemIndex < this.Items.Count)) {
                        if (this.ItemsHaveValues) {
                            // With name=value items, only the name is shown. For "Red=1" the label
                            // reads "Red".
                            TL.Caption = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(TL) as TIWLabel.MetaTIWCustomLabel, this.Items.get_Names(this.ItemIndex), true, false);
                        }
                        else {
                            TL.Caption = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(TL) as TIWLabel.MetaTIWCustomLabel, this.Items.get_Strings(this.ItemIndex), true, false);
                        }
                    }
                    // The label's tag is taken as the result before the finally block frees the
                    // label itself.
                    Result = TL.RenderHTML(frame.AContext);
                }
                finally {
                    TL.Free();
                }
            }
            return Result;
        }

        /// <summary>
        /// Returns the parameter from the most recent Submit, or null if Submit has not run.
        /// </summary>
        public string GetSubmitParam() {
            return this.FSubmitParam;
        }

        /// <summary>
        /// Forwards to the base list; Browsable(false) keeps it out of the property browser.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TStringList Items {
            get {
                return base.Items;
            }
            set {base.Items = value;
            }
        }

        /// <summary>
        /// Forwards to the base selection index. Both render paths and SetValue use -1 for no
        /// selection.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int ItemIndex {
            get {
                return base.ItemIndex;
            }
            set {
                base.ItemIndex = value;
            }
        }

        /// <summary>
        /// Creates the button image reference and sets the default button colour to clBtnFace,
        /// converted through fromTColor.
        /// </summary>
        public TIWCustomComboBox(System.ComponentModel.Component AOwner) : base(AOwner) {
            this.FButtonImage = new TIWFileReference();
            this.FButtonColor = IWColor.Units.IWColor.fromTColor(TColor.clBtnFace);
        }

        /// <summary>
        /// Disposed_ makes a second call do nothing. The button image is freed before base.Destroy
        /// runs.
        /// </summary>
        public override void Destroy() {
            if (!this.Disposed_) {
                this.FButtonImage.Free();
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Read by RenderHTML on each render, so a change takes effect on the next render.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TIWCustomComboBoxStyle Style {
            get {
                return this.FStyle;
            }
            set {this.FStyle = value;
            }
        }

        /// <summary>
        /// Used only by CalculateButtonStyle in the enhanced style.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TColor ButtonColor {
            get {
                return this.FButtonColor;
            }
            set {this.FButtonColor = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public TIWFileReference ButtonImage {
            get {
                return this.FButtonImage;
            }
            set {
                this.FButtonImage = value;
            }
        }
        
        /// <summary>
        /// Forwards to the base setting and makes it browsable.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public System.Boolean DoSubmitValidation {
        	get {
        		return base.DoSubmitValidation;
        	} 
        	set {base.DoSubmitValidation = value;
        	}
        }
                
        /// <summary>
        /// These get/set pairs forward to base properties. The explicit interface members at the
        /// end of the class route through them.
        /// </summary>
        public System.Boolean get_Editable() {
        	return base.Editable;
        }

        protected internal override void set_Editable(System.Boolean aValue) {
            base.Editable = aValue;
        }
                
        public System.Boolean get_NonEditableAsLabel() {
        	return base.NonEditableAsLabel;
        }

        public void set_NonEditableAsLabel(System.Boolean AValue) {
            base.NonEditableAsLabel = AValue;
        }
                
        public virtual System.Boolean get_SubmitOnAsyncEvent() {
        	return base.SubmitOnAsyncEvent;
        }

        public virtual void set_SubmitOnAsyncEvent(System.Boolean aValue) {
            base.SubmitOnAsyncEvent = aValue;
        }
                
        [System.ComponentModel.Browsable(true)]
        public TTabOrder TabOrder {
        	get {
        		return base.TabOrder;
        	} 
        	set {base.TabOrder = value;
        	}
        }
        
        /// <summary>
        /// RunClassConstructor makes the listbox unit's type initialiser run before this type is
        /// first used.
        /// </summary>
        static TIWCustomComboBox() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( IWCompListbox.Units.IWCompListbox).TypeHandle);
        }

        /// <summary>
        /// Forwards to the base submit procedure; the explicit IIWSubmitControl member below calls
        /// this method.
        /// </summary>
        protected internal TSubmitProc getSubmitProc() {
            return base.getSubmitProc();
        }

        TSubmitProc IIWSubmitControl.getSubmitProc() {
            return this.getSubmitProc();
        }

        public TIWControlEncode get_ControlEncode() {
            return base.ControlEncode;
        }

        public void set_ControlEncode(TIWControlEncode AValue) {
            base.ControlEncode = AValue;
        }

        /// <summary>
        /// Delegates to the base handling; the explicit IIWInputControl member at the end routes
        /// here.
        /// </summary>
        protected internal override void SetFileValue(THTTPFile AFile) {
            base.SetFileValue(AFile);
        }

        /// <summary>
        /// Delegates to the base, which supplies the input names this control answers to.
        /// </summary>
        protected internal override void GetInputControlNames(TStringList ANames) {
            base.GetInputControlNames(ANames);
        }

        /// <summary>
        /// Delegates the name match to the base class.
        /// </summary>
        protected internal override Boolean IsForThisControl(string AName) {
            return base.IsForThisControl(AName);
        }
        
        /// <summary>
        /// Builds the style of the visible box. With Width 121 most browsers get width 103
        /// (121-18). Netscape 6/7 get 99 (121-22), with a clip width of 103. With Height 21, Opera
        /// gets 21, Netscape 6/7 get 17 with a clip height of 22, and others get 22.
        /// </summary>
        static string CalculateSelectedStyle([System.Runtime.InteropServices.In] TIWCustomComboBox Self, [System.Runtime.InteropServices.In] ref TRenderHTMLFrame frame) {
            string Result;
            string realWidthStr;
            string realHeightStr;
            string expCommonStyle;
            string realClipHeightStr;
            TIWBrowser widthBrowser = frame.AContext.Browser;
            if ((widthBrowser == TIWBrowser.brNetscape7) || (widthBrowser == TIWBrowser.brNetscape6)) {
                realWidthStr = SysUtils.IntToStr(Self.Width - 22);
            }
            else {
                realWidthStr = SysUtils.IntToStr(Self.Width - 18);
            }
            TIWBrowser clipWidthBrowser = frame.AContext.Browser;
            if ((clipWidthBrowser == TIWBrowser.brNetscape7) || (clipWidthBrowser == TIWBrowser.brNetscape6)) {
                expCommonStyle = SysUtils.IntToStr(Self.Width - 18);
            }
            else {
                expCommonStyle = realWidthStr;
            }
            TIWBrowser heightBrowser = frame.AContext.Browser;
            switch (heightBrowser) {
                case TIWBrowser.brOpera :
                    realHeightStr = Borland.Vcl.Units.SysUtils.IntToStr(Self.Height);
                    break;
                case TIWBrowser.brNetscape7 :
                case TIWBrowser.brNetscape6 :
                    realHeightStr = SysUtils.IntToStr(Self.Height - 4);
                    break;
                default :
                    realHeightStr = SysUtils.IntToStr(Self.Height + 1);
                    break;
            }
            TIWBrowser clipHeightBrowser = frame.AContext.Browser;
            if ((clipHeightBrowser == TIWBrowser.brNetscape7) || (clipHeightBrowser == TIWBrowser.brNetscape6)) {
                realClipHeightStr = SysUtils.IntToStr(Self.Height + 1);
            }
            else {
                realClipHeightStr = realHeightStr;
            }
            // Layers the box at z-index 1, under the button (2) and the drop-down (3). Font and
            // background colour come from the control.
            Result = "position:absolute; cursor: pointer; border-style: inset; border-width:2px; z-index: 1;"+
            "top: 0px; left: 0px; width:"+realWidthStr+"px; height: "+realHeightStr+"px; "+
            Self.WebFont.FontToStringStyle(frame.AContext.Browser, null)+"; padding-left: 5; "+
            "background-color: "+IWColor.Units.IWColor.ColorToRGBString(Self.BGColor)+"; clip:rect(0px,"+expCommonStyle+"px,"+realClipHeightStr+"px,0px);";
            return Result;
        }
        /// <summary>
        /// The text area is Width-18 wide, so it stops where the button begins. Its height and clip
        /// height both equal the font size in pixels.
        /// </summary>
        static string CalculateTextStyle([System.Runtime.InteropServices.In] TIWCustomComboBox Self) {
            string Result;
            string expCommonStyle = SysUtils.IntToStr(Self.Width - 18);
            string widthClip = SysUtils.IntToStr(Self.WebFont.Size);
            Result = "background-color:"+IWColor.Units.IWColor.ColorToRGBString(Self.BGColor)+"; height:"+SysUtils.IntToStr(Self.WebFont.Size)+
            "px; width:"+expCommonStyle+"px;clip:rect(0px,"+expCommonStyle+"px,"+widthClip+"px,0px);";
            return Result;
        }
        /// <summary>
        /// The length of the items is not checked here; a negative ItemIndex always yields
        /// NoSelectionText.
        /// </summary>
        static string GetSelectedText([System.Runtime.InteropServices.In] TIWCustomComboBox Self) {
            string Result;
            if (Self.ItemIndex < 0) {
                Result = Self.NoSelectionText;
            }
            else if (Self.FItemsHaveValues) {
                Result = Self.Items.get_Names(Self.ItemIndex);
            }
            else {
                Result = Self.Items.get_Strings(Self.ItemIndex);
            }
            return Result;
        }
        /// <summary>
        /// The button is 18 pixels wide, placed at Width-18 from the left (103 for Width 121), and
        /// as tall as the control.
        /// </summary>
        static string CalculateButtonStyle([System.Runtime.InteropServices.In] TIWCustomComboBox Self) {
            string Result;
            string left = SysUtils.IntToStr(Self.Width - 18);
            string cellHeight = SysUtils.IntToStr(Self.Height);
            Result = "position:absolute; cursor :pointer; border-width: 1px; border-style: outset;  z-index: 2;"+
            "top: 0px; left:"+left+"px; width:18px;height:"+cellHeight+"px; clip:rect(0px,22px,"+cellHeight+"px,0px); "+
            "background-color: "+IWColor.Units.IWColor.ColorToRGBString(Self.FButtonColor);
            return Result;
        }
        static string CalculateButtonImageStyle() {
            return "position: absolute;left: -1px;top:1px;";
        }
        /// <summary>
        /// Uses the button image's location resolved against the server's FilesURL. An empty result
        /// falls back to the built-in down-arrow image under InternalURLBase.
        /// </summary>
        static string CalculateFilesURL([System.Runtime.InteropServices.In] ref TRenderHTMLFrame frame, [System.Runtime.InteropServices.In] TIWCustomComboBox Self) {
            string Result = Self.FButtonImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
            if (string.IsNullOrEmpty(Result)) {
                Result = frame.AContext.WebApplication.InternalURLBase+"/gfx/ComboBoxDownArrow.gif";
            }
            return Result;
        }
        /// <summary>
        /// The list is placed Height pixels down, directly under the box. Its height is the smaller
        /// of 95 and (Count+2)*14: 3 items give 70, 5 items give 98 and are capped at 95.
        /// overflow:auto then scrolls. Netscape 6/7 get Width-8 as the width.
        /// </summary>
        static string CalculateDropDownStyle([System.Runtime.InteropServices.In] ref TRenderHTMLFrame frame, [System.Runtime.InteropServices.In] TIWCustomComboBox Self) {
            string Result;
            string realWidthStr;
            string realHeightStr;
            TColor dropDownBGColor = Self.BGColor;
            // clNone is swapped for clWhite so the list gets a solid background and is
            // not see-through over the page. CalculateItemStyle applies the same substitution.
            if (dropDownBGColor == TColor.clNone) {
                dropDownBGColor = TColor.clWhite;
            }
            TIWBrowser browser = frame.AContext.Browser;
            if ((browser == TIWBrowser.brNetscape7) || (browser == TIWBrowser.brNetscape6)) {
                realWidthStr = SysUtils.IntToStr(Self.Width - 8);
            }
            else {
                realWidthStr = SysUtils.IntToStr(Self.Width);
            }
            realHeightStr = SysUtils.IntToStr(Self.Height);
            Result = "position:absolute; border-style:inset; padding-left:5; visibility: hidden; overflow:auto; border-width:2px; "+
            " z-index: 3;"+
            "top: "+realHeightStr+"px; left: 0px; width:"+realWidthStr+"px; height: "+SysUtils.IntToStr(System.Math.Min(95, (Self.Items.Count + 2) * 14))+"px; clip:rect(0px,"+SysUtils.IntToStr(Self.Width + 1)+"px,100px,0px); "+
            "background-color:"+IWColor.Units.IWColor.ColorToRGBString(dropDownBGColor)+"; "+Self.WebFont.FontToStringStyle(frame.AContext.Browser, null);
            return Result;
        }
        /// <summary>
        /// Each item is styled as clickable with the same white-for-clNone substitution as the
        /// drop-down, here compared through fromTColor.
        /// </summary>
        static string CalculateItemStyle([System.Runtime.InteropServices.In] TIWCustomComboBox Self) {
            string Result;
            TColor itemBGColor = Self.BGColor;
            if (itemBGColor == IWColor.Units.IWColor.fromTColor(TColor.clNone)) {
                itemBGColor = IWColor.Units.IWColor.fromTColor(TColor.clWhite);
            }
            Result = "background-color:"+IWColor.Units.IWColor.ColorToRGBString(itemBGColor)+"; cursor :pointer;";
            return Result;
        }
    
        /// <summary>
        /// These explicit interface members expose the control through IIWInputControl,
        /// IIWSubmitControl and IIWInputControl40. Each one forwards to the matching accessor or
        /// method of this class.
        /// </summary>
        System.Boolean IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
        Boolean IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        System.Boolean IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
        void IWBaseInterfaces.IIWSubmitControl.Submit(string AValue) { this.Submit(AValue); }
        System.Boolean IWHTML40Interfaces.IIWInputControl40.SubmitOnAsyncEvent { get { return this.get_SubmitOnAsyncEvent(); } set { this.set_SubmitOnAsyncEvent(value); } }
        TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }
}
