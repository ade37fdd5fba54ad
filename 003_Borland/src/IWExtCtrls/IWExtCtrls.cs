/*
 * A web radio-group control that keeps a list of captions and one selected index. It renders them
 * either as an HTML DIV of radio inputs or as an XML "control" tag for asynchronous updates, and
 * it reads the posted choice back. InitControl creates the item list and hooks its change event.
 * The render methods read Items, ItemIndex and Layout. A posted form field whose name passes
 * IsForThisControl reaches SetValue through IIWInputControl, which parses the index, notifies the
 * parent, updates ItemIndex and raises the base click. TIWRadioGroup republishes the inherited
 * members as browsable properties.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWMarkupLanguageTag;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWHTML40Interfaces;
using IWControl;
using SWSystem;
using System.ComponentModel;

namespace IWExtCtrls
{
	[TUnitNameAttribute("IWExtCtrls")]
	public partial class TIWCustomRadioGroup : TIWCustomControl, IIWInputControl, IIWSubmitControl, IIWTabOrder, IIWInputControl40
	{
		   /// <summary>
		   /// Raw value last handed to Submit; it is read back only through GetSubmitParam.
		   /// </summary>
		   protected internal string FSubmitParam;
		   /// <summary>
		   /// Zero-based selected item. No range check is made, so -1 or any index past the end
		   /// simply leaves no item marked when rendering.
		   /// </summary>
		   protected internal int FItemIndex;
		   /// <summary>
		   /// Owned by the control: created in InitControl and freed in Dispose.
		   /// </summary>
		   protected internal TStringList FItems;
		   protected internal TIWRadioGroupLayout FLayout;

		   /// <summary>
		   /// Frees the item list and nils the field before the base class disposes.
		   /// </summary>
		   protected override void Dispose(bool ADispose) {object TempObject;
				TempObject = FItems;
			   SysUtils.FreeAndNil(ref TempObject);
  FItems = TempObject as TStringList;
			   base.Dispose(ADispose);}
		   /// <summary>
		   /// Flags a refresh only when the index actually changes; unlike SetValue, it does not
		   /// call Invalidate.
		   /// </summary>
		   protected internal void SetItemIndex(int AIndex) {
			   if (AIndex != FItemIndex) 
			   {
				   FItemIndex = AIndex;
				   this.DoRefreshControl = true;
			   } //if
		   }
		   /// <summary>
		   /// Hooked to FItems.OnChange in InitControl, so any edit to the list marks the control
		   /// for refresh and repaint.
		   /// </summary>
		   protected internal void OnItemsChange(object ASender) {
			   this.DoRefreshControl = true;
			   this.Invalidate();
		   }
		   /// <summary>
		   /// Copies the contents with Assign instead of keeping the caller's list, so FItems stays
		   /// the control's own object and the caller keeps ownership of AValue.
		   /// </summary>
		   protected internal void SetItems(TStringList AValue) {
			   FItems.Assign(AValue);
			   this.Invalidate();
		   }
		   protected internal void SetLayout([In]TIWRadioGroupLayout AValue) {
			   FLayout = AValue;
			   this.Invalidate();
		   }
		   /// <summary>
		   /// Receives the posted field. The parent is notified with the raw string first, even
		   /// when the index turns out unchanged.
		   /// </summary>
		   protected internal virtual void SetValue([In]string AValue) {
			   if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent)) 
			   {
				   IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this,AValue);
			   } //if
			   // For example, "2" gives 2, while "" or "abc" gives -1, which clears the selection.
			   int LIndex = Borland.Vcl.Units.SysUtils.StrToIntDef(AValue,-1);
			   if (this.ItemIndex != LIndex) 
			   {
				   this.ItemIndex = LIndex;
				   this.Invalidate();
				   // Calls base.DoClick directly because this class overrides DoClick with an
				   // empty body; this is the path by which a user's choice raises OnClick.
				   base.DoClick();
			   } //if
		   }
		   void IWBaseInterfaces.IIWInputControl.SetValue(string AValue){SetValue(AValue);}
		   /// <summary>
		   /// Hooks the client click script only for editable controls. It submits to the server
		   /// only when an OnClick handler is assigned; otherwise an empty handler is hooked.
		   /// </summary>
		   protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents) {
			   base.HookEvents(AContext,AScriptEvents);
			   if (this.Editable) 
			   {
				   AScriptEvents.HookEvent("OnClick",SWSystem.Units.SWSystem.iif(this.HasOnClick(),this.SubmitHandler("","",false),""));
			   } //if
		   }
		   protected internal override void Submit([In]string AValue) {
			   FSubmitParam = AValue;
		   }
		   /// <summary>
		   /// The "_INPUT" suffix must match the NAME written in RenderHTML and the test in
		   /// IsForThisControl, or posted values will not be routed back here.
		   /// </summary>
		   protected internal override void GetInputControlNames(TStringList ANames) {
			   ANames.Add(this.HTMLName + "_INPUT");
		   }
		   /// <summary>
		   /// Uses an ordinal, case-sensitive comparison against the same name that
		   /// GetInputControlNames reports.
		   /// </summary>
		   protected internal override bool IsForThisControl(string AName) {
			   return (string.CompareOrdinal(AName, this.HTMLName + "_INPUT") == 0);
		   }
		   /// <summary>
		   /// The list is created before its OnChange is assigned. FNeedsFormTag is set because the
		   /// radios post as form fields. The default size is 89 by 112.
		   /// </summary>
		   protected internal override void InitControl() {
			   base.InitControl();
			   this.FItems = new TStringList();
			   this.FItems.OnChange = new TNotifyEvent(this.OnItemsChange);
			   this.FNeedsFormTag = true;
			   this.Width = 89;
			   this.Height = 112;
		   }
		   /// <summary>
		   /// Deliberately empty: base click handling does not fire from here, only through
		   /// SetValue's explicit base.DoClick.
		   /// </summary>
		   protected internal override void DoClick() {
		   }
		   /// <summary>
		   /// Builds a control tag containing an items tag and one item tag per caption. Each
		   /// item's value is the zero-based index as text, which SetValue parses back. For
		   /// example, Items "A","B" with ItemIndex 1 give value "0" for A, and value "1" plus
		   /// selected="true" for B.
		   /// </summary>
		   protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
			   IWXMLTag.TIWXMLTag Result = new IWXMLTag.TIWXMLTag("control",(TIWMarkupLanguageElement)null);
			   try 
			   {
				   Result.AddStringParam("id",this.HTMLName);
				   Result.AddStringParam("type","IWRADIOGROUP");
				   Result.AddStringParam("layout",SWSystem.Units.SWSystem.iif(this.Layout == TIWRadioGroupLayout.glVertical,"vertical","horizontal"));
				   TIWMarkupLanguageTag xStuff = Result.Contents.AddTag("items",false);
				   int LLastIndex = this.Items.Count - 1;
				   for (int i = 0; i <= LLastIndex; i++) 
				   {
					   string sCaption = Items[i];
					   string sValue = SysUtils.IntToStr(i);
					   TIWMarkupLanguageTag AnItem = xStuff.Contents.AddTag("item",false);
					   if (ItemIndex == i) 
					   {
						   AnItem.AddStringParam("selected","true");
					   } //if
					   AnItem.AddStringParam("value",sValue);
					   // Captions pass through TextToHTML here before being added as text.
					   AnItem.Contents.AddText(TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance,sCaption,true,false),false);
				   } //for
				   this.RenderAsyncCommonProperties(AContext,Result,TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpCSS | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpHeight | TIWAsyncCommonPropToRender.acpWidth | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
			   }
			   catch(global::System.Exception) 
			   {
				   // On failure the partial tag is freed and null is returned without rethrowing,
				   // unlike RenderHTML.
				   object TempObject = Result;
				   SysUtils.FreeAndNil(ref TempObject);
  Result = TempObject as IWXMLTag.TIWXMLTag;
			   } //try-catch
			   return Result;
		   }
		   public string GetSubmitParam() {
			   return FSubmitParam;
		   }
		   /// <summary>
		   /// For each item it emits a radio INPUT, a caption SPAN and a separator. All the radios
		   /// share the name HTMLName_INPUT so that only one can be checked. VALUE is the
		   /// zero-based index, while the id suffix is one-based: HTMLName "RG" with i=0 gives id
		   /// "RG_INPUT_1" and VALUE "0".
		   /// </summary>
		   public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
			   IWHTMLTag.TIWHTMLTag Result = new IWHTMLTag.TIWHTMLTag("DIV",(TIWMarkupLanguageElement)null);
			   try 
			   {
				   Result.AddStringParam("type","RADIOGROUP");
				   int LLastIndex = this.Items.Count - 1;
				   for (int i = 0; i <= LLastIndex; i++) 
				   {
					   IWHTMLTag.TIWHTMLTag myElem = Result.Contents.AddTag("INPUT",false);
					   myElem.AddStringParam("TYPE","RADIO");
					   myElem.Add(SWSystem.Units.SWSystem.iif(this.ItemIndex == i," CHECKED",""));
					   myElem.AddStringParam("NAME",this.HTMLName + "_INPUT");
					   myElem.AddStringParam("id",this.HTMLName + "_INPUT_" + SysUtils.IntToStr(i+1));
					   myElem.AddStringParam("VALUE",SysUtils.IntToStr(i));
					   myElem.Add(SWSystem.Units.SWSystem.iif(!this.Enabled || !this.Editable,"DISABLED",""));
					   IWHTMLTag.TIWHTMLTag pElement = Result.Contents.AddTag("SPAN",false);
					   if (this.Enabled && this.Editable) 
					   {
						   // Clicking the caption checks the radio with the matching one-based id.
						   // This is added only when the control is enabled and editable.
						   pElement.AddStringParam("OnClick","FindElem('" + this.HTMLName + "_INPUT_" + SysUtils.IntToStr(i + 1) + "').checked = true;");
					   } //if
					   pElement.Contents.AddText(this.Items[i],false);
					   // The separator is a line break for vertical layout and a space otherwise.
					   Result.Contents.AddText(SWSystem.Units.SWSystem.iif(this.Layout == TIWRadioGroupLayout.glVertical,"<BR>"," "),false);
				   } //for
			   }
			   catch(global::System.Exception) 
			   {
				   // Frees the partial tag and rethrows the exception to the caller.
				   object TempObject = Result;
				   SysUtils.FreeAndNil(ref TempObject);
  Result = TempObject as IWHTMLTag.TIWHTMLTag;
				   throw;
			   } //try-catch
			   return Result;
		   }
		   public override string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
			   string Result;
			   Result = base.RenderStyle(AContext);
			   // Horizontal layout adds nowrap so the radios and captions stay on one line.
			   Result = Result + SWSystem.Units.SWSystem.iif(this.FLayout == TIWRadioGroupLayout.glHorizontal," white-space:nowrap;","");
			   return Result;
		   }
		   /// <summary>
		   /// Hidden here; TIWRadioGroup republishes ItemIndex, Items and Layout as browsable.
		   /// </summary>
		   [Browsable(false)]
		   public int ItemIndex
		   {
			   get
			   {
				   int temp = FItemIndex;
				   return temp;
			   }
			   set
			   {SetItemIndex(value);}
		   }
		   [Browsable(false)]
		   public TStringList Items
		   {
			   get
			   {
				   TStringList temp = FItems;
				   return temp;
			   }
			   set
			   {SetItems(value);}
		   }
		   [Browsable(false)]
		   public TIWRadioGroupLayout Layout
		   {
			   get
			   {
				   TIWRadioGroupLayout temp = FLayout;
				   return temp;
			   }
			   [param: In]
			   set
			   {SetLayout(value);}
		   }
		   //-- Events Start--//
		   [MethodImpl(MethodImplOptions.Synchronized)]
		   public TNotifyEvent get_OnClick() {
			   return base.OnClick;
		   }
		   [MethodImpl(MethodImplOptions.Synchronized)]
		   public void set_OnClick(TNotifyEvent Value) {
			   base.OnClick = Value;
		   }
		   [MethodImpl(MethodImplOptions.Synchronized)]
		   public bool stored_OnClick() {
			   return base.stored_OnClick();
		   }
		   //-- Events End--//

		   [Browsable(true)]
		   public string Confirmation
		   {
			   get
			   {
				   string temp = base.Confirmation;
				   return temp;
			   }
			   set
			   {base.Confirmation = value;}
		   }
		   /// <summary>
		   /// Passes through to the base SubmitOnAsyncEvent; IIWInputControl40 reaches it through
		   /// the explicit implementation further down.
		   /// </summary>
		   public virtual bool get_SubmitOnAsyncEvent() 
		   {
		    bool temp = base.SubmitOnAsyncEvent;
		    return temp;
		   }
		   public virtual  void  set_SubmitOnAsyncEvent(bool aValue) 
		   {
			   base.SubmitOnAsyncEvent = aValue;
		   }
		   /// <summary>
		   /// Forces the unit's class constructor to run before this type is first used.
		   /// </summary>
		   static TIWCustomRadioGroup() {RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);}
		   public TIWCustomRadioGroup(Component AOwner) : base(AOwner) { }
		   /// <summary>
		   /// This accessor and the ones that follow forward straight to the base class so they can
		   /// back the explicit interface members below.
		   /// </summary>
		   public TTabOrder get_TabOrder() 
		   {
		    TTabOrder temp = base.get_TabOrder();
		    return temp;
		   }
		   protected internal TTabOrder get_RealTabOrder() 
		   {
		    TTabOrder temp = base.RealTabOrder;
		    return temp;
		   }
		   protected internal override bool ShouldRenderTabOrder { get 
		   {
		    bool temp = base.ShouldRenderTabOrder;
		    return temp;
		   } }
		   public void set_TabOrder(TTabOrder AValue) 
		   {
			   base.set_TabOrder(AValue);
		   }
		   public override bool HasTabOrder { get 
		   {
		    bool temp = base.HasTabOrder;
		    return temp;
		   } }
		   protected internal IWBaseInterfaces.TSubmitProc getSubmitProc() 
		   {
		    IWBaseInterfaces.TSubmitProc temp = base.getSubmitProc();
		    return temp;
		   }
		   IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc(){return getSubmitProc();}
		   public IWTypes.TIWControlEncode get_ControlEncode() 
		   {
		    IWTypes.TIWControlEncode temp = base.ControlEncode;
		    return temp;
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
		    bool temp = base.Editable;
		    return temp;
		   }
		   protected internal override void set_Editable(bool aValue) 
		   {
			   base.set_Editable(aValue);
		   }
		   protected internal bool get_NonEditableAsLabel() 
		   {
		    bool temp = base.NonEditableAsLabel;
		    return temp;
		   }
		   protected internal void set_NonEditableAsLabel(bool AValue) 
		   {
			   base.NonEditableAsLabel = AValue;
		   }
		/// <summary>
		/// Explicit interface members that route IIWInputControl40, IIWInputControl,
		/// IIWSubmitControl and IIWTabOrder calls to the matching accessors of this class.
		/// </summary>
		bool IWHTML40Interfaces.IIWInputControl40.SubmitOnAsyncEvent { get { return this.get_SubmitOnAsyncEvent(); } set { this.set_SubmitOnAsyncEvent(value); } }
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
		void IWBaseInterfaces.IIWSubmitControl.Submit([In]string AValue) { this.Submit(AValue); }
		TTabOrder IWBaseInterfaces.IIWTabOrder.TabOrder { get { return this.get_TabOrder(); } set { this.set_TabOrder(value); } }
		bool IWBaseInterfaces.IIWTabOrder.HasTabOrder { get { return this.HasTabOrder; } }
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
	}

	[TUnitNameAttribute("IWExtCtrls")]
	public partial class TIWRadioGroup : TIWCustomRadioGroup
	{
		   /// <summary>
		   /// Concrete control that adds no behaviour; each property forwards to the base class,
		   /// and the Browsable attributes change only what is shown in the designer.
		   /// </summary>
		   public bool Editable
		   {
			   get
			   {
				   bool temp = base.Editable;
				   return temp;
			   }
			   set
			   {base.Editable = value;}
		   }
		   public bool get_Enabled() 
		   {
		    bool temp = base.Enabled;
		    return temp;
		   }
		   public  void  set_Enabled(bool Value) 
		   {
			   base.Enabled = Value;
		   }
		   public bool stored_Enabled() 
		   {
		    bool temp = base.stored_Enabled();
		    return temp;
		   }
		   [Browsable(true)]
		   public IWFont.TIWFont WebFont
		   {
			   get
			   {
				   IWFont.TIWFont temp = base.WebFont;
				   return temp;
			   }
			   set
			   {base.WebFont = value;}
		   }
		   [Browsable(true)]
		   public string FriendlyName
		   {
			   get
			   {
				   string temp = base.FriendlyName;
				   return temp;
			   }
			   set
			   {base.FriendlyName = value;}
		   }

		   /// <summary>
		   /// Republished as browsable; setting it still goes through SetItemIndex, which flags a
		   /// refresh only when the value changes.
		   /// </summary>
		   [Browsable(true)]
		   public int ItemIndex
		   {
			   get
			   {
				   int temp = base.ItemIndex;
				   return temp;
			   }
			   set
			   {base.ItemIndex = value;}
		   }
		   [Browsable(true)]
		   public TStringList Items
		   {
			   get
			   {
				   TStringList temp = base.Items;
				   return temp;
			   }
			   set
			   {base.Items = value;}
		   }
		   [Browsable(true)]
		   public TIWRadioGroupLayout Layout
		   {
			   get
			   {
				   TIWRadioGroupLayout temp = base.Layout;
				   return temp;
			   }
			   [param: In]
			   set
			   {base.Layout = value;}
		   }

		   [Browsable(true)]
		   public IWScriptEvents.TIWScriptEvents ScriptEvents
		   {
			   get
			   {
				   IWScriptEvents.TIWScriptEvents temp = base.ScriptEvents;
				   return temp;
			   }
			   set
			   {base.ScriptEvents = value;}
		   }
		   [Browsable(true)]
		   public TTabOrder TabOrder
		   {
			   get
			   {
				   TTabOrder temp = base.TabOrder;
				   return temp;
			   }
			   set
			   {base.TabOrder = value;}
		   }

		   /// <summary>
		   /// Runs the unit's class constructor before this type is used, as the base class does.
		   /// </summary>
		   static TIWRadioGroup() {RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);}
		   public TIWRadioGroup(Component AOwner) : base(AOwner) { }
	}
}
