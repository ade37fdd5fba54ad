using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Delphi;
using SWSystem;
using SWStrings;
using IWGlobal;
using IWBaseRenderContext;
using IWRenderContext;
using IWScriptEvents;
using IWBaseHTMLControl;
using IWControl;
using IWMarkupLanguageTag;
using IWBaseControl;
using IWControl32;
using IWTypes;
using IWHTMLTag;
using IWCompLabel32;
using IWVCLBaseControl;
using IWBaseInterfaces;
using Borland.Vcl;
using Borland.Vcl.Units;
using static Borland.Vcl.Units.SysUtils;

namespace IWCompListbox32
{
#if COPY_BUILT_ELSEWHERE // TIWCustomListCombo32 is built from 004_Borland/src/IWCompObject/TIWCustomObject.WithActiveXAndListCombo32.cs
//=====================================================================
  [TUnitName("IWCompListbox32")]
  public class TIWCustomListCombo32 : TIWCustomControl32
  {
    internal TStringList FItems;
    protected internal int FItemIndex = 0;
    protected internal bool FItemsHaveValues;
    protected internal bool FRequireSelection = false;
    protected internal string FNoSelectionText = null;

    /// <summary>
    /// Items are created lazily through GetItems, and any change to the list invalidates the
    /// control so that it is rendered again.
    /// </summary>
    protected internal virtual void InitItems()
    {
      FItems = new TStringList();
      ((TStrings)FItems).OnChange = OnItemsChange;
    }

    protected internal void OnItemsChange(object ASender)
    {
      ((TIWBaseControl)this).Invalidate();
    }

    protected internal bool GetSorted()
    {
      bool Result = Items.Sorted;
      return Result;
    }

    /// <summary>
    /// With values, the text after the first "=" is returned. For example, "a=Apple" gives "Apple".
    /// </summary>
    [return: TCaption]
    protected internal override string getText()
    {
      string Result;
      if ((ItemIndex > -1) && (ItemIndex < ((TStrings)Items).Count))
      {
        if (ItemsHaveValues)
          Result = ((TStrings)Items).get_Strings(ItemIndex).Substring(
            SysUtils.AnsiPos("=", ((TStrings)Items).get_Strings(ItemIndex))+1-1);
        else
          Result = ((TStrings)Items).get_Strings(ItemIndex);
      }
      else
      {
        // An index that is past the end of the list is reset to -1 as a side effect of reading
        // Text.
        if (ItemIndex >= ((TStrings)Items).Count)
          ItemIndex = -1;
        Result = "";
      }
      return Result;
    }

    /// <summary>
    /// The selection is cleared when the new list is empty or shorter than the current one. An
    /// equal or longer list keeps the old index even if that entry now holds a different item.
    /// </summary>
    protected internal void SetItems(TStringList AValue)
    {
      if ((((TStrings)AValue).Count == 0) || (((TStrings)AValue).Count < ((TStrings)Items).Count))
        FItemIndex = -1;
      ((TStrings)Items).Assign(AValue);

      ((TIWBaseControl)this).Invalidate();
    }

    protected internal TStringList GetItems()
    {
      if (FItems == null)
        InitItems();
      TStringList Result = FItems;
      return Result;
    }

    /// <summary>
    /// While loading, the index is stored without a range check, because Items may not be filled
    /// yet. Afterwards an index at or past Count is ignored, while a negative index is accepted.
    /// </summary>
    protected internal virtual void SetItemIndex(int AIndex)
    {
      if (isLoading)
        FItemIndex = AIndex;
      else
      if (AIndex < ((TStrings)Items).Count)
      {
        FItemIndex = AIndex;
        ((TIWBaseControl)this).Invalidate();
      }
    }

    protected internal virtual void SetRequireSelection([In] bool AValue)
    {
      FRequireSelection = AValue;
    }

    protected internal void SetSorted(bool AValue)
    {
      Items.Sorted = AValue;
      ((TIWBaseControl)this).Invalidate();
    }

    protected internal void SetItemsHaveValues([In] bool Value)
    {
      FItemsHaveValues = Value;
      ((TIWBaseControl)this).Invalidate();
    }

    /// <summary>
    /// Starts with no selection, selection required, and the placeholder text "-- No Selection --".
    /// </summary>
    protected internal override void InitControl()
    {
      base.InitControl();
      FNeedsFormTag = true;
      RequireSelection = true;
      FNoSelectionText = "-- No Selection --";
      FItemIndex = -1;
      Editable = true;
    }

    protected internal TStringList Items
    {
      get
      {
        TStringList Result = GetItems();
        return Result;
      }
      set
      {
        SetItems(value);
      }
    }

    protected internal int ItemIndex
    {
      get
      {
        int Result = FItemIndex;
        return Result;
      }
      set
      {
        SetItemIndex(value);
      }
    }

    protected internal bool Sorted
    {
      get
      {
        bool Result = GetSorted();
        return Result;
      }
      set
      {
        SetSorted(value);
      }
    }

    protected override void Dispose(bool ADispose)
    {
      // Clean up all used member variables
      object obj;
      
      obj = FItems;
      FreeAndNil(ref obj);
      FItems = obj as TStringList;
      base.Dispose(ADispose);
    }

    // clear the items and set the index to -1 and reset
    public virtual void Clear()
    {
      ItemIndex = -1;
      Items.Clear();
    }

    [Browsable(false)]
    [TCaption]
    public string Text
    {
      [return: TCaption]
      get
      {
        string Result = getText();
        return Result;
      }
      [param: In]
      [param: TCaption]
      set
      {
        ((TIWVCLBaseControl)this).SetText(value);
      }
    }

    [Browsable(true)]
    public override TStringList ExtraTagParams
    {
      get
      {
        TStringList Result = base.ExtraTagParams;
        return Result;
      }
      [param: In]
      set
      {
        base.ExtraTagParams = value;
      }
    }

    [Browsable(true)]
    public bool ItemsHaveValues
    {
      get
      {
        bool Result = FItemsHaveValues;
        return Result;
      }
      [param: In]
      set
      {
        SetItemsHaveValues(value);
      }
    }

    [Browsable(true)]
    public string NoSelectionText
    {
      get
      {
        string Result = FNoSelectionText;
        return Result;
      }
      set
      {
        FNoSelectionText = value;
      }
    }

    [Browsable(true)]
    public bool RequireSelection
    {
      get
      {
        bool Result = FRequireSelection;
        return Result;
      }
      [param: In]
      set
      {
        SetRequireSelection(value);
      }
    }

    public TIWCustomListCombo32(Component AOwner) : base(AOwner)
    {
    }
  }

#endif
//=====================================================================
  [TUnitName("IWCompListbox32")]
  public partial class TIWCustomComboBox32 : TIWCustomListCombo32, IIWInputControl
  {
    protected internal override void InitControl()
    {
      base.InitControl();
      base.Height = 21;
      base.Width = 121;
    }

    /// <summary>
    /// Takes the posted value. With values, the value is matched against each item's value part and
    /// the first match is selected. Without values, the text before the first comma is parsed as an
    /// index, and text that is not a number gives -1.
    /// </summary>
    protected internal virtual void SetValue([In] string AValue)
    {
      if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
        IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
      int LIdx;
      string sNewValue = AValue;
      if (ItemsHaveValues)
      {
        for (LIdx=0; LIdx<=((TStrings)Items).Count-1; LIdx++)
          if (AValue == ((TStrings)Items).get_Values(((TStrings)Items).get_Names(LIdx)))
          {
            ItemIndex = LIdx;
            break;
          }
        // LIdx equals Count only when the loop finished without finding a match.
        if (LIdx == ((TStrings)Items).Count)
        {
          ItemIndex = -1;
          ((TIWBaseControl)this).Invalidate(); // Since there is no Idx, we don't have control on what is displayed. So we need to force the refresh
        }
      }
      else
        ItemIndex = SysUtils.StrToIntDef(SWStrings.Units.SWStrings.Fetch(ref sNewValue, ",", true, true), -1);
      ((TIWBaseControl)this).Invalidate();
    }

    // Is necessary for interface implementation
    void IIWInputControl.SetValue(string AValue)
    {
      this.SetValue(AValue);
    }
    bool IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
    TIWControlEncode IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    void IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
    bool IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
    bool IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
    void IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }


    public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
    {
      TIWHTMLTag LTag;
      TIWCustomLabel32 LCustomLabel32;
      TIWHTMLTag LResult;
      
      LResult = null;
      if (Editable)
      {
        try
        {
          // In all cases we assume that we pass to the server a name and a value.
          LResult = new TIWHTMLTag("SELECT", null, TIWMarkupLanguageTagCreateMarker.cal);
          LResult.AddStringParam("NAME", HTMLName);
          // IW 3.6.11 Patch does not pass a SIZE=1 parameter, which means that it
          // defaults to a multiple select list which has a lot of issues.
          LResult.AddIntegerParam("SIZE", 1);
          if (((TStrings)Items).Count > 0)
          {
            // Add in a blank line at the beginning if ItemIndex = Default -1.
            int LIdx;
            // The placeholder option carries VALUE -1, so posting it back selects -1 through
            // SetValue. It is also marked SELECTED, and when RequireSelection is false a later
            // SELECTED option also appears.
            if ((FItemIndex == -1) || (!RequireSelection))
            {
              TIWHTMLTag LTagNew = LResult.Contents.AddTag("OPTION", false);
              LTagNew.Add("SELECTED");
              LTagNew.AddIntegerParam("VALUE", -1);
              LTagNew.Contents.AddText(FNoSelectionText, false);
            }
            // Pass a row of Items, either with the Name/Value pair or
            // by calculating the index.
            for (LIdx=0; LIdx<=((TStrings)Items).Count-1; LIdx++)
            {
              // With values, Fetch splits "n=v" so that sText holds the name shown to the user and
              // sName holds the value posted back. Without values, the index is posted.
              string sText = ((TStrings)Items).get_Strings(LIdx), sName="";
              if (ItemsHaveValues)
              {
                sName = sText;
                sText = SWStrings.Units.SWStrings.Fetch(ref sName, "=", true, true);
              }
              else
                sName = IntToStr(LIdx);
              LTag = LResult.Contents.AddTag("OPTION", false);
              LTag.Add(SWSystem.Units.SWSystem.iif(ItemIndex == LIdx, "SELECTED", ""));
              LTag.AddStringParam("VALUE", sName);
              LTag.Contents.AddText(TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(this) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, sText, true, false), false);
            }
          }
          else
            LResult.Contents.AddText("", false);
        
        }
        catch(Exception E)
        {
          object obj = LResult;
          FreeAndNil(ref obj);
          LResult = obj as TIWHTMLTag;
          throw ;
        }
      }
      else
      {
        // Create a Label32 to produce the output
        LCustomLabel32 = new TIWLabel32(this);
        try
        {
          LCustomLabel32.Name = base.Name;
          LCustomLabel32.ExtraTagParams.Assign(base.ExtraTagParams);
          LCustomLabel32.WebFont.Assign(WebFont);
          LCustomLabel32.Width = Width;
          LCustomLabel32.Height = Height;
          LCustomLabel32.Caption = "";
          LCustomLabel32.RawText = false;
          // The label shows the full stored string, including "name=" when ItemsHaveValues is set.
          // An index past Count leaves the caption empty.
          if (((TStrings)Items).Count > 0)
            if ((ItemIndex > -1) && (ItemIndex < ((TStrings)Items).Count))
            {
                LCustomLabel32.Caption = TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(LCustomLabel32) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, ((TStrings)Items).get_Strings(ItemIndex), true, false);
            }
          LResult = LCustomLabel32.RenderHTML(AContext);
        }
        finally
        {
          // The temporary label is used only to render and is always freed, even when rendering
          // fails.
          LCustomLabel32.Free();
        }
      }
      return LResult;
    }

    [Browsable(false)]
    public new TStringList Items
    {
      get
      {
        return base.Items;
      }
      set
      {
        base.Items = value;
      }
    }

    [Browsable(false)]
    public new int ItemIndex
    {
      get
      {
        return base.ItemIndex;
      }
      set
      {
        base.ItemIndex = value;
      }
    }

    // Is necessary for interface implementation
    public bool get_Editable()
    {
      return base.Editable;
    }

    public virtual void set_Editable(bool aValue)
    {
      base.Editable = aValue;
    }


    [Browsable(true)]
    public new TTabOrder TabOrder
    {
      get
      {
        return base.TabOrder;
      }
      set
      {
        base.TabOrder = value;
      }
    }

    public TIWCustomComboBox32(Component AOwner) : base(AOwner)
    {
    }

    // Is necessary for interface implementation
    public IWTypes.TIWControlEncode get_ControlEncode()
    {
      return ControlEncode;
    }

    public void set_ControlEncode(TIWControlEncode AValue)
    {
      ControlEncode = AValue;
    }

    // Needed for IIWInputControl
    protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
    {
      base.SetFileValue(AFile);
    }

    protected internal bool get_NonEditableAsLabel()
    {
      return base.NonEditableAsLabel;
    }

    protected internal void set_NonEditableAsLabel(bool AValue)
    {
      base.NonEditableAsLabel = AValue;
    }

    // For IIWInputControl implementation
    protected internal override void GetInputControlNames(TStringList ANames)
    {
      base.GetInputControlNames(ANames);
    }

    protected internal override bool IsForThisControl(string AName)
    {
      return base.IsForThisControl(AName);
    }
  }
}
