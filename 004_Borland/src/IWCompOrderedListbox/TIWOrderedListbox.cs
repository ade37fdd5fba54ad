/*
 * A web control that renders a captioned table holding a list box of items and two buttons that
 * move an option up or down in the browser. The control also reads the reordered list back from a
 * postback. Items are name=value lines: the name is the option text and the value is the option
 * value. On postback, SetValue takes a ';'-separated list of values, rebuilds Items in that order
 * and restores the selection from entries marked with a leading '*'. The selection lives in
 * FItemIndex in single-select mode, or in FSelectedList in multi-select mode.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using SWStrings;
using SWSystem;
using IWBaseInterfaces;
using IWColor;
using IWCompLabel;
using IWControl;
using IWFont;
using IWHTMLControls;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWProcs;
using IWRenderContext;
using IWTypes;
using IWVCLBaseContainer;
using IWVCLBaseControl;
using IWVCLComponent;

namespace IWCompOrderedListbox
{
    //IWCompOrderedListbox
    //====================
    //Ordered Listbox

    [TUnitName("IWCompOrderedListbox")]
    public class TIWOrderedListbox : TIWCustomControl, IIWSubmitControl, IIWInputControl
    {
        /// <summary>
        /// Raw string passed to Submit and handed back unparsed by GetSubmitParam; SetValue does
        /// the parsing.
        /// </summary>
        internal string FSubmitValue;

        /// <summary>
        /// Zero means automatic layout, where the buttons get Width/3 and the list gets
        /// 2*Width/3-16. Otherwise the buttons get this width and the list gets
        /// Width-FButtonSize-16. Example: with Width 300 and 0, the list is 184px and the buttons
        /// are 100px; with 80, the list is 204px.
        /// </summary>
        internal int FButtonSize;

        /// <summary>
        /// Each line is name=value; names are displayed, and values are written to the HTML and
        /// matched on postback.
        /// </summary>
        internal TStringList FItems;

        internal string FMoveUpCaption;

        internal string FMoveDownCaption;

        /// <summary>
        /// The element ids are derived from HTMLName at the start of RenderHTML, so they hold
        /// nothing before the first render.
        /// </summary>
        internal string FButtonUpId;

        internal string FButtonDownId;

        internal string FSelectBoxId;

        protected internal int FItemIndex;

        protected internal bool FMultiSelect;

        /// <summary>
        /// Holds copies of whole item strings rather than indices, so membership follows an item
        /// after reordering; two identical item lines count as one.
        /// </summary>
        protected internal TStringList FSelectedList;

        internal IWFont.TIWFont FItemsFont;

        internal IWFont.TIWFont FCaptionFont;

        internal IWFont.TIWFont FButtonsFont;

        internal TStringList GetItems()
{
TStringList c = FItems;
return c;
}
/// <summary>
/// Assign copies the lines into the list the control already owns, so the caller keeps its own
/// instance.
/// </summary>
internal void SetItems([System.Runtime.InteropServices.In]TStringList AValue)
{
((TStrings) FItems).Assign((System.MarshalByRefObject) AValue);
}

/// <summary>
/// Creates the lists and fonts that Dispose later frees, and sets the default captions.
/// </summary>
protected internal override void InitControl()
{
base.InitControl();
FItems = new TStringList();
FSelectedList = new TStringList();
Caption = "Use the Move up and Move down buttons to sort items.";
FButtonSize = 0;
FMoveDownCaption = "Move down";
FMoveUpCaption = "Move up";
FItemsFont = new IWFont.TIWFont();
FCaptionFont = new IWFont.TIWFont();
FButtonsFont = new IWFont.TIWFont();
}

protected internal override void InitDesignTime()
{
base.InitDesignTime();
}

protected internal override void Submit([System.Runtime.InteropServices.In]string AValue)
{
FSubmitValue = AValue;
}

/// <summary>
/// Registers the single input name, which is the same name given to the hidden field in RenderHTML
/// and tested by IsForThisControl.
/// </summary>
protected internal override void GetInputControlNames(TStringList ANames)
{
((TStrings) ANames).Add(HTMLName + "_VALUE");
}

protected internal override bool IsForThisControl(string AName)
{
// Ordinal comparison, so the match is case-sensitive.
bool c = string.CompareOrdinal(HTMLName + "_VALUE", AName) == 0;
return c;
}

protected internal virtual void SetValue([System.Runtime.InteropServices.In]string AValue)
{
// The parent is notified before the value is checked, so it hears about empty values too; a null
// or empty value then leaves Items and the selection unchanged.
if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
 {
   IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
 }
if (!string.IsNullOrEmpty(AValue))
 {
   int i;
   bool b;
   string v;
   TStringList ss;
   string s = AValue;
   ss = new TStringList();
   // Clearing first means only the entries marked with '*' in this value end up selected.
   ResetSelection();
   try
   {
   v = SWStrings.Units.SWStrings.Fetch(ref s, ";", true, true);
   // The loop ends at the first token that comes back empty.
   while (!string.IsNullOrEmpty(v))
    {
      b = false;
      if (v[0] == '*')
       {
         v = v.Substring(1, v.Length - 1);
         b = true;
       }
      // A token is matched against item values, and the first match wins. Tokens with no match are
      // dropped, and so are items not named in the value once Assign runs. Example: Items A=1,
      // B=2, C=3 and value "3;*1" leave Items as C=3, A=1, and in single-select mode ItemIndex
      // becomes 1.
      for (i = 0; i <= FItems.Count - 1; i++)
       {
         if (string.CompareOrdinal(FItems.get_ValueFromIndex(i) ?? "", v) == 0)
          {
            ss.Add(FItems.get_Strings(i));
            if (b)
             {
               if (FMultiSelect)
                {
                  FSelectedList.Add(FItems.get_Strings(i));
                }
               else
                {
                  // The index refers to the new order: the position just added to ss.
                  FItemIndex = checked(ss.Count - 1);
                }
             }

            break;
          }
       }

      v = SWStrings.Units.SWStrings.Fetch(ref s, ";", true, true);
    }

   // Replaces the contents of FItems with the new order; ss is then freed in finally, whether or
   // not this step succeeds.
   FItems.Assign(ss);
   }
   finally
   {
   object list = ss;
   Borland.Vcl.Units.SysUtils.FreeAndNil(ref list);
   ss = ((list) as TStringList);
   }
 }
}

/// <summary>
/// Forwards to the virtual method so that overrides also handle the interface call.
/// </summary>
void IIWInputControl.SetValue(string AValue)
{
this.SetValue(AValue);
}

/// <summary>
/// Frees every owned list and font and clears its field before the base class disposes.
/// </summary>
protected override void Dispose(bool ADispose)
{
object c = FItems;
Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
FItems = ((c) as TStringList);
object selectedList = FSelectedList;
Borland.Vcl.Units.SysUtils.FreeAndNil(ref selectedList);
FSelectedList = ((selectedList) as TStringList);
object itemsFont = FItemsFont;
Borland.Vcl.Units.SysUtils.FreeAndNil(ref itemsFont);
FItemsFont = ((itemsFont) as IWFont.TIWFont);
object captionFont = FCaptionFont;
Borland.Vcl.Units.SysUtils.FreeAndNil(ref captionFont);
FCaptionFont = ((captionFont) as IWFont.TIWFont);
object buttonsFont = FButtonsFont;
Borland.Vcl.Units.SysUtils.FreeAndNil(ref buttonsFont);
FButtonsFont = ((buttonsFont) as IWFont.TIWFont);
base.Dispose(ADispose);
}

protected virtual void SetItemIndex(int AIndex)
{
// While loading, the stored value is taken without a range check. Otherwise it changes only if it
// is below Items.Count and differs from the current value; negative values pass the check, so -1
// clears the selection.
if (isLoading)
 {
   FItemIndex = AIndex;
 }
else 
if (AIndex < ((TStrings) Items).Count && FItemIndex != AIndex)
 {
   FItemIndex = AIndex;
   DoRefreshControl = true;
   base.Invalidate();
 }
}

/// <summary>
/// The stored selection is not converted between FItemIndex and FSelectedList when the mode
/// changes.
/// </summary>
protected void SetMultiSelect([System.Runtime.InteropServices.In]bool AValue)
{
FMultiSelect = AValue;
}

/// <summary>
/// In multi-select mode, AIndex must be a valid index into Items, because the item string is looked
/// up before searching FSelectedList.
/// </summary>
protected bool GetSelected(int AIndex)
{
bool c;
if (FMultiSelect)
 {
   c = FSelectedList.IndexOf(FItems.get_Strings(AIndex)) > -1;
 }
else
 {
   c = AIndex == ItemIndex;
 }

return c;
}

protected void SetSelected(int AIndex, [System.Runtime.InteropServices.In]bool AValue)
{
// Writes only to FSelectedList in either mode, so it shows up in rendering only in multi-select
// mode. The GetSelected check keeps duplicates out.
if (AValue)
 {
   if (!GetSelected(AIndex))
    {
      FSelectedList.Add(FItems.get_Strings(AIndex));
    }
 }
else
 {
   int selectedIndex = FSelectedList.IndexOf(FItems.get_Strings(AIndex));
   if (selectedIndex > -1)
    {
      FSelectedList.Delete(selectedIndex);
    }
 }

base.Invalidate();
}

protected void ResetSelection()
{
// Clears the selection in both modes at once.
FSelectedList.Clear();
FItemIndex = -1;
}

public string GetSubmitParam()
{
string c = FSubmitValue;
return c;
}

public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
{
// The ids are set before any markup is built, because the script calls below refer to them.
FButtonUpId = HTMLName + "up";
FButtonDownId = HTMLName + "down";
FSelectBoxId = HTMLName + "list";
((TIWComponent40Context) (object) AContext).AddScriptFile("/js/IWOrderedListbox.js");
int i;
IWHTMLTag.TIWHTMLTag Result = new IWHTMLTag.TIWHTMLTag(("TABLE"), null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
try
 {
   Result.AddStringParam("id", HTMLName);
   // The caption row is added only when Caption is not empty.
   Result.Contents.AddText(SWSystem.Units.SWSystem.iif(Caption, "<TR><TD COLSPAN=2>" + "<CAPTION " + SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(Css), "CLASS = \"" + Css + " >", "STYLE = \"" + FCaptionFont.FontToStringStyle(AContext.Browser, null) + " >") + ">" + Caption + "</CAPTION></TD></TR>", ""), false);
   IWHTMLTag.TIWHTMLTagCollection TBox;
   IWHTMLTag.TIWHTMLTagCollection TableRows = Result.Contents;
   IWHTMLTag.TIWHTMLTagCollection FirstRow = TableRows.AddTag(("TR"), false).Contents;
   IWHTMLTag.TIWHTMLTag ListCell = FirstRow.AddTag(("TD"), false);
   // The list cell spans both rows, so the up button sits in the first row and the down button in
   // the second, beside the list.
   ListCell.AddStringParam("ROWSPAN", "2");
   ListCell.AddStringParam("VALIGN", "TOP");
   ListCell.AddStringParam("ALIGN", "CENTER");
   IWHTMLTag.TIWHTMLTag SelectTag = ListCell.Contents.AddTag(("SELECT"), false);
   SelectTag.Add(SWSystem.Units.SWSystem.iif(FMultiSelect, "MULTIPLE", ""));
   // Height/16 visible rows; for example, a Height of 160 gives 10 rows.
   SelectTag.AddIntegerParam("SIZE", Height / 16);
   if (!string.IsNullOrEmpty(Css))
    {
      SelectTag.AddStringParam("STYLE", "WIDTH:" + Borland.Vcl.Units.SysUtils.IntToStr(checked(SWSystem.Units.SWSystem.iif(FButtonSize != 0, Width - FButtonSize - 16, 2 * Width / 3 - 16))) + "px");
      SelectTag.AddStringParam(("CLASS"), Css);
    }
   else
    {
      SelectTag.AddStringParam(("STYLE"), FItemsFont.FontToStringStyle(AContext.Browser, null) + "WIDTH:" + Borland.Vcl.Units.SysUtils.IntToStr(checked(SWSystem.Units.SWSystem.iif(FButtonSize != 0, Width - FButtonSize - 16, 2 * Width / 3 - 16))) + "px\"");
    }

   SelectTag.AddStringParam("ID", FSelectBoxId);
   // Gives the script the ids of both buttons and the name of the hidden field.
   SelectTag.AddStringParam(("ONCLICK"), "DoOrderedListClick(this, '" + FButtonUpId + "','" + FButtonDownId + "', " + "'" + HTMLName + "_VALUE" + "')");
   TBox = SelectTag.Contents;
   for (i = 0; i <= FItems.Count - 1; i++)
    {
      IWHTMLTag.TIWHTMLTag OptionTag = TBox.AddTag(("OPTION"), false);
      OptionTag.AddStringParam("VALUE", FItems.get_ValueFromIndex(i));
      // Uses the indexer in multi-select mode and FItemIndex otherwise, matching where each mode
      // keeps its selection.
      if ((FMultiSelect && this[i]) || (!FMultiSelect && FItemIndex == i))
       {
         OptionTag.Add("SELECTED");
       }

      OptionTag.Contents.AddText(FItems.get_Names(i), false);
    }

   IWHTMLTag.TIWHTMLTag UpCell = FirstRow.AddTag(("TD"), false);
   UpCell.AddStringParam("VALIGN", "BOTTOM");
   UpCell.AddStringParam("ALIGN", "CENTER");
   IWHTMLTag.TIWHTMLTag UpButton = UpCell.Contents.AddTag(("INPUT"), false);
   UpButton.AddStringParam("ID", FButtonUpId);
   UpButton.AddStringParam(("TYPE"), "BUTTON");
   UpButton.AddStringParam(("VALUE"), FMoveUpCaption);
   UpButton.AddStringParam("STYLE", "MARGIN:4px,2px,4px,2px;");
   if (!string.IsNullOrEmpty(Css))
    {
      UpButton.AddStringParam("STYLE", "WIDTH:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonSize != 0, FButtonSize, Width / 3)));
      UpButton.AddStringParam(("CLASS"), Css);
    }
   else
    {
      UpButton.AddStringParam(("STYLE"), FButtonsFont.FontToStringStyle(AContext.Browser, null) + "WIDTH:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonSize != 0, FButtonSize, Width / 3)));
    }

   // Passes 1 for up here and -1 for down on the other button, along with the list, button and
   // hidden field ids.
   UpButton.AddStringParam(("ONCLICK"), "MoveOrderedListItem(1, '" + FSelectBoxId + "', '" + FButtonUpId + "', " + "'" + FButtonDownId + "', " + "'" + HTMLName + "_VALUE" + "')");
   IWHTMLTag.TIWHTMLTagCollection SecondRow = TableRows.AddTag(("TR"), false).Contents;
   IWHTMLTag.TIWHTMLTag DownCell = SecondRow.AddTag(("TD"), false);
   DownCell.AddStringParam("VALIGN", "TOP");
   DownCell.AddStringParam("ALIGN", "CENTER");
   IWHTMLTag.TIWHTMLTag DownButton = DownCell.Contents.AddTag(("INPUT"), false);
   DownButton.AddStringParam("ID", FButtonDownId);
   DownButton.AddStringParam(("TYPE"), "BUTTON");
   DownButton.AddStringParam(("VALUE"), FMoveDownCaption);
   if (!string.IsNullOrEmpty(Css))
    {
      DownButton.AddStringParam("STYLE", "WIDTH:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonSize != 0, FButtonSize, Width / 3)));
      DownButton.AddStringParam(("CLASS"), Css);
    }
   else
    {
      DownButton.AddStringParam(("STYLE"), FButtonsFont.FontToStringStyle(AContext.Browser, null) + "WIDTH:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonSize != 0, FButtonSize, Width / 3)));
    }

   DownButton.AddStringParam(("ONCLICK"), "MoveOrderedListItem(-1, '" + FSelectBoxId + "', '" + FButtonUpId + "', " + "'" + FButtonDownId + "', " + "'" + HTMLName + "_VALUE" + "')");
   // The hidden field carries the input name registered in GetInputControlNames, which is how the
   // posted order reaches SetValue.
   IWHTMLTag.TIWHTMLTag HiddenTag = TableRows.AddTag(("INPUT"), false);
   HiddenTag.AddStringParam(("TYPE"), "HIDDEN");
   HiddenTag.AddStringParam("ALIGN", "CENTER");
   HiddenTag.AddStringParam("NAME", HTMLName + "_VALUE");
 }
catch (System.Exception)
 {
   // A partly built tag is freed and the exception is rethrown, so the caller never gets a
   // half-built tag.
   object ResultObj = Result;
   Borland.Vcl.Units.SysUtils.FreeAndNil(ref ResultObj);
   Result = ((ResultObj) as IWHTMLTag.TIWHTMLTag);
   throw;
 }

return Result;
}

/// <summary>
/// Named Selected for callers outside the class; RenderHTML reads it as this[i].
/// </summary>
[System.Runtime.CompilerServices.IndexerName("Selected")]
[System.ComponentModel.Browsable(false)]
public bool this[int AIndex] 
{
get
{
return this.GetSelected(AIndex);
}
[param: System.Runtime.InteropServices.In]
set
{
this.SetSelected(AIndex, value);
}
}

[System.ComponentModel.Browsable(true)]
public int ButtonWidth
{
get
{
return FButtonSize;
}
set
{
FButtonSize = value;
}
}

[System.Runtime.CompilerServices.SpecialName]
[return: TCaption]
public string get_Caption()
{
string c = base.Caption;
return c;
}

[System.Runtime.CompilerServices.SpecialName]
public void set_Caption([System.Runtime.InteropServices.In] [TCaption] string Value)
{
base.Caption = Value;
}

new public bool stored_Caption()
{
bool c = base.stored_Caption();
return c;
}

[System.ComponentModel.Browsable(true)]
public TStringList Items
{
get
{
return this.GetItems();
}
[param: System.Runtime.InteropServices.In]
set
{
this.SetItems(value);
}
}

[System.ComponentModel.Browsable(true)]
public int ItemIndex
{
get
{
return FItemIndex;
}
set
{
this.SetItemIndex(value);
}
}

[System.ComponentModel.Browsable(true)]
public bool MultiSelect
{
get
{
return FMultiSelect;
}
[param: System.Runtime.InteropServices.In]
set
{
this.SetMultiSelect(value);
}
}

[System.ComponentModel.Browsable(true)]
public string MoveDownCaption
{
get
{
return FMoveDownCaption;
}
set
{
FMoveDownCaption = value;
}
}

[System.ComponentModel.Browsable(true)]
public string MoveUpCaption
{
get
{
return FMoveUpCaption;
}
set
{
FMoveUpCaption = value;
}
}

[System.ComponentModel.Browsable(true)]
public TIWFont ItemsFont
{
get
{
return FItemsFont;
}
set
{
FItemsFont = value;
}
}

[System.ComponentModel.Browsable(true)]
public TIWFont CaptionFont
{
get
{
return FCaptionFont;
}
set
{
FCaptionFont = value;
}
}

[System.ComponentModel.Browsable(true)]
public TIWFont ButtonsFont
{
get
{
return FButtonsFont;
}
set
{
FButtonsFont = value;
}
}

static TIWOrderedListbox()
{
// Forces the static constructor of the IWCompOrderedListbox unit class to run before this type is
// used.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompOrderedListbox.Units.IWCompOrderedListbox).TypeHandle);
}

public TIWOrderedListbox(System.ComponentModel.Component AOwner) : base(AOwner)
{
}

public IWTypes.TIWControlEncode get_ControlEncode()
{
IWTypes.TIWControlEncode c = base.ControlEncode;
return c;
}

public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
{
base.ControlEncode = AValue;
}

protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
{
base.SetFileValue(AFile);
}

protected internal bool get_Editable()
{
bool c = base.Editable;
return c;
}

protected internal override void set_Editable(bool aValue)
{
base.set_Editable(aValue);
}

protected internal bool get_NonEditableAsLabel()
{
bool c = base.NonEditableAsLabel;
return c;
}

protected internal void set_NonEditableAsLabel(bool AValue)
{
base.NonEditableAsLabel = AValue;
}

protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
{
IWBaseInterfaces.TSubmitProc c = base.getSubmitProc();
return c;
}

/// <summary>
/// Explicit interface member that returns the base class's submit procedure.
/// </summary>
IWBaseInterfaces.TSubmitProc IIWSubmitControl.getSubmitProc()
{
return this.getSubmitProc();
}
}
}
