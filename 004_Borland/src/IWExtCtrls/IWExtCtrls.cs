/*
 * Implements a radio-button group that renders either as an HTML table of items or, for
 * asynchronous updates, as an XML control tag listing its items. The selection is the zero-based
 * FItemIndex into the FItems string list, which the control creates in InitControl and frees in
 * Dispose; changing the list or the index marks the control for refresh. A posted value reaches
 * SetValue as an index string, which changes the selection and raises the click event only when
 * the index differs. TIWRadioGroup adds no behaviour: it republishes inherited members as
 * browsable and forwards every accessor to the base.
 */
using System;
using IWBaseInterfaces;
using IWControl;
using IWFindFormMethod;
using IWTypes;
using IWHTML40Interfaces;
using IWJscriptTypes;
using IWScriptEvents;
using IWRenderContext;
using IWCompGrids;
using IWRegion;
using IWControlsConsts;
using IWRequest;
using IWHTMLTag;
using IWContent;
using IWXMLTag;
using IWMarkupLanguageTag;
using IWHTML40Containers;
using IWFont;
using IWXMLManager;
using IWAccessibilityInterfaces;
using Borland.Vcl;
using Borland.Vcl.Messages;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.TypesAndConsts.Component;
using Borland.Vcl.TypesAndConsts.Control;
using Borland.Vcl.TypesAndConsts.Controls;
using Borland.Vcl.TypesAndConsts.Forms;
using Borland.Vcl.TypesAndConsts.Lists;
using IWExtCtrls.Units;

using System.ComponentModel;
using Borland.Vcl.TypesAndConsts.Form;
using Borland.Vcl.TypesAndConsts.Types;
using Borland.Delphi;
using Borland.Vcl.Units;
using IWBaseHTMLControl;

namespace IWExtCtrls
{
	[TUnitNameAttribute("IWExtCtrls")]
	public class TIWCustomRadioGroup : TIWCustomControl, IIWInputControl, IIWSubmitControl, IIWTabOrder, IIWInputControl40
	{
		/// <summary>
		/// Last value handed to Submit, returned unchanged by GetSubmitParam.
		/// </summary>
		protected internal string FSubmitParam;
		
		/// <summary>
		/// Zero-based index of the selected item; -1 or any value outside 0..Items.Count-1 leaves
		/// no item marked as selected when rendering.
		/// </summary>
		protected internal int FItemIndex;
		
		/// <summary>
		/// Owned by this control: created in InitControl, freed in Dispose, and filled by copying
		/// through SetItems rather than by replacing the reference.
		/// </summary>
		protected internal Borland.Vcl.TStringList FItems;
		
		protected internal TIWRadioGroupLayout FLayout;
		
		protected override void Dispose(bool ADispose)
		{
			object LItems = FItems;
			// FreeAndNil takes an object reference, so the field goes through a local and is read
			// back, which leaves FItems null after disposal.
			SysUtils.FreeAndNil(ref LItems);
			FItems = LItems as Borland.Vcl.TStringList;
			base.Dispose(ADispose);
		}
		
		protected internal void SetItemIndex(int AIndex)
		{
			// Only a real change flags a refresh; setting the same index again does nothing.
			if (AIndex != FItemIndex)
			{
				FItemIndex = AIndex;
				DoRefreshControl = true;
			}
		}
		
		protected internal void OnItemsChange(object ASender)
		{
			// Hooked to FItems.OnChange in InitControl, so any edit of the list both flags a
			// refresh and invalidates the control.
			DoRefreshControl = true;
			Invalidate();
		}
		
		protected internal void SetItems(Borland.Vcl.TStringList AValue)
		{
			// Assign copies the entries into the existing list, so the caller keeps ownership of
			// AValue and the OnChange hook stays on the same list.
			FItems.Assign(AValue);
			Invalidate();
		}
		
		protected internal void SetLayout([System.Runtime.InteropServices.In] TIWRadioGroupLayout AValue)
		{
			FLayout = AValue;
			Invalidate();
		}
		
		protected internal virtual void SetValue([System.Runtime.InteropServices.In] string AValue)
		{
			// The parent is notified before the comparison, so it hears about every posted value,
			// even one that leaves the selection unchanged.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			// A non-numeric value parses to -1 and clears the selection; for example "2" selects
			// the third item and "x" selects none.
			int R = SysUtils.StrToIntDef(AValue, -1);
			if (ItemIndex != R)
			{
				ItemIndex = R;
				Invalidate();
				// base.DoClick is called directly because this class overrides DoClick with an
				// empty body, so the click event fires only from here, after the selection has
				// changed.
				base.DoClick();
			}
		}
		
		void IIWInputControl.SetValue(string AValue)
		{
			SetValue(AValue);
		}
		
		protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			base.HookEvents(AContext, AScriptEvents);
			// Without an assigned OnClick handler, the onClick event is hooked with an empty
			// script instead of a submit handler; a non-editable group hooks nothing.
			if (Editable)
				AScriptEvents.HookEvent("onClick", SWSystem.Units.SWSystem.iif(HasOnClick(), SubmitHandler("", "", false), ""));
		}
		
		protected internal override void Submit(string AValue)
		{
			FSubmitParam = AValue;
		}
		
		protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			// A single input name is reported however many items there are; IsForThisControl
			// matches that same name with a case-sensitive comparison.
			ANames.Add(HTMLName + "_INPUT_0");
		}
		
		protected internal override bool IsForThisControl(string AName)
		{
			bool result = default(bool);
			result = SysUtils.CompareStr(AName, HTMLName + "_INPUT_0") == 0;
			return result;
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FItems = new Borland.Vcl.TStringList();
			// Hooking OnChange here means edits made to the list later, including through
			// SetItems, flag a refresh.
			FItems.OnChange = OnItemsChange;
			// Marks the control as needing an enclosing form tag; the default size is 89 by 112.
			FNeedsFormTag = true;
			Width = 89;
			Height = 112;
		}
		
		/// <summary>
		/// Left empty to suppress the inherited click handling; SetValue raises the click itself
		/// through base.DoClick.
		/// </summary>
		protected internal override void DoClick()
		{
		}
		
		protected internal override TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// Builds a control tag of type IWRADIOGROUP with an items child holding one item per
			// entry; each item's value is its zero-based index, its caption is HTML-encoded, and
			// the selected one also gets default="true". For example, items A and B with ItemIndex
			// 1 give item value 0 for A and item value 1, default true, for B.
			TIWXMLTag result = new IWXMLTag.TIWXMLTag("control", null, default(IWXMLTag.xq));
			try
			{
				int LCounter = 0;
				int n2 = 0;
				IWMarkupLanguageTag.TIWMarkupLanguageTag LItemNode = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
				
				result.AddStringParam("id", HTMLName);
				result.AddStringParam("type", "IWRADIOGROUP");
				if (Layout == IWBaseHTMLControl.TIWRadioGroupLayout.glVertical)
					result.AddStringParam("layout", "vertical");
				else
					result.AddStringParam("layout", "horizontal");
				IWMarkupLanguageTag.TIWMarkupLanguageTag LItems = result.Contents.AddTag("items", false);
				for (n2 = 0; n2 < Items.Count; n2 = unchecked(n2 + 1))
				{
					string LCaption = Items.get_Strings(n2);
					LCounter = n2;
					LItemNode = LItems.Contents.AddTag("item", false);
					if (ItemIndex == n2)
					{
						LItemNode.AddStringParam("default", "true");
					}
					LItemNode.AddStringParam("value", LCounter.ToString());
					LItemNode.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(this), LCaption, true, false), false);
				}
				// Shared properties such as position, size, font, hint and visibility are added
				// after the items.
				RenderAsyncCommonProperties(AContext, result, TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpCSS | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpHeight | TIWAsyncCommonPropToRender.acpWidth | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (Exception)
			{
				// On any failure the partly built tag is freed and null is returned without
				// rethrowing.
				object LResult = result;
				SysUtils.FreeAndNil(ref LResult);
				result = LResult as TIWXMLTag;
			}
			return result;
		}
		
		public string GetSubmitParam()
		{
			string result = default(string);
			result = FSubmitParam;
			return result;
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result = new IWHTMLTag.TIWHTMLTag("TABLE", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				IWHTMLTag.TIWHTMLTag LTag = default(IWHTMLTag.TIWHTMLTag);
				int LCounter = 0;
				int n3 = 0;
				int n4 = 0;
				
				result.AddStringParam("CELLSPACING", "RADIOGROUP");
				n3 = 0;
				// The do-while runs LCounter from 0 to Count-1: n4 is raised to Count before the
				// loop, and an empty list gives n4 = -1, so the loop is skipped. For three items
				// n4 goes from 2 to 3 and LCounter takes 0, 1 and 2.
				n4 = unchecked(Items.Count - 1);
				LCounter = n3;
				if (n4 >= LCounter)
				{
					n4 = unchecked(n4 + 1);
					do
					{
						LTag = result.Contents.AddTag("TD", false);
						LTag.AddStringParam("VALIGN", "TOP");
						LTag.Add(SWSystem.Units.SWSystem.iif(ItemIndex == LCounter, " CHECKED", ""));
						LTag.AddStringParam("ID", HTMLName + "_BORDER");
						// Element names use LCounter + 1 while VALUE carries the zero-based index,
						// so item 0 refers to _INPUT_1 and has VALUE 0.
						LTag.AddStringParam("ONCLICK", HTMLName + "_INPUT_" + unchecked(LCounter + 1).ToString());
						LTag.AddStringParam("VALUE", LCounter.ToString());
						IWHTMLTag.TIWHTMLTag t_E = LTag;
						// DISABLED is added unless the control is both enabled and editable; the
						// same condition decides whether the SPAN gets its click script.
						t_E.Add(SWSystem.Units.SWSystem.iif(Enabled && Editable, "", " DISABLED"));
						IWHTMLTag.TIWHTMLTag LRowTag = result.Contents.AddTag("SPAN", false);
						if (Enabled && Editable)
							LRowTag.AddStringParam("ONCLICK", "FindElem('" + HTMLName + "_INPUT_" + unchecked(LCounter + 1).ToString() + "').checked = true;");
						// Captions are written as raw text here, unlike RenderAsync, which encodes
						// them with TextToHTML.
						LRowTag.Contents.AddText(Items.get_Strings(LCounter), false);
						// Vertical layout separates entries with a line break; horizontal layout
						// leaves them side by side.
						result.Contents.AddText(SWSystem.Units.SWSystem.iif(Layout == IWBaseHTMLControl.TIWRadioGroupLayout.glVertical, "<BR>", ""), false);
						LCounter = unchecked(LCounter + 1);
					}
					while (LCounter != n4);
				}
			}
			catch (Exception)
			{
				// The partly built tag is freed before the exception is rethrown, so callers never
				// receive it.
				object LResult = result;
				SysUtils.FreeAndNil(ref LResult);
				result = LResult as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			return result;
		}
		
		public override string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			string result = default(string);
			result = base.RenderStyle(AContext);
			// The hand cursor is added only for horizontal layout.
			result += SWSystem.Units.SWSystem.iif(FLayout == IWBaseHTMLControl.TIWRadioGroupLayout.glHorizontal, "cursor:hand;", "");
			return result;
		}
		
		/// <summary>
		/// Hidden from the property browser here; TIWRadioGroup republishes it as browsable.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int ItemIndex
		{
			get
			{
				int result = default(int);
				result = FItemIndex;
				return result;
			}
			// Goes through SetItemIndex, which flags a refresh without invalidating, whereas
			// Layout goes through SetLayout, which invalidates without flagging a refresh.
			set { SetItemIndex(value); }
		}
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TStringList Items
		{
			get
			{
				Borland.Vcl.TStringList result = default(Borland.Vcl.TStringList);
				result = FItems;
				return result;
			}
			set { SetItems(value); }
		}
		
		[System.ComponentModel.Browsable(false)]
		public IWBaseHTMLControl.TIWRadioGroupLayout Layout
		{
			get
			{
				IWBaseHTMLControl.TIWRadioGroupLayout result = default(IWBaseHTMLControl.TIWRadioGroupLayout);
				result = FLayout;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set { SetLayout(value); }
		}
		
		/// <summary>
		/// The synchronized accessors lock on the instance while forwarding the click handler to
		/// the base class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnClick()
		{
			Borland.Vcl.TNotifyEvent result = default(Borland.Vcl.TNotifyEvent);
			result = base.OnClick;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClick(Borland.Vcl.TNotifyEvent Value)
		{
			base.OnClick = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			bool result = default(bool);
			result = base.stored_OnClick();
			return result;
		}
		
		[System.ComponentModel.Browsable(true)]
		public string Confirmation
		{
			get
			{
				string result = default(string);
				result = base.Confirmation;
				return result;
			}
			set { base.Confirmation = value; }
		}
		
		/// <summary>
		/// This accessor and the members below only forward to the base implementation, exposing
		/// inherited members on this class and its interfaces.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public override bool get_SubmitOnAsyncEvent()
		{
			bool result = default(bool);
			result = base.SubmitOnAsyncEvent;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public override void set_SubmitOnAsyncEvent(bool aValue)
		{
			base.SubmitOnAsyncEvent = aValue;
		}
		
		/// <summary>
		/// Forces the unit's static initializer to run before the class is first used.
		/// </summary>
		static TIWCustomRadioGroup()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
		}
		
		public TIWCustomRadioGroup(Component AOwner) : base(AOwner)
		{
		}
		
		public Borland.Vcl.TTabOrder get_TabOrder()
		{
			Borland.Vcl.TTabOrder result = default(Borland.Vcl.TTabOrder);
			result = base.get_TabOrder();
			return result;
		}
		
		protected internal Borland.Vcl.TTabOrder get_RealTabOrder()
		{
			Borland.Vcl.TTabOrder result = default(Borland.Vcl.TTabOrder);
			result = base.get_RealTabOrder();
			return result;
		}
		
		protected internal override bool get_ShouldRenderTabOrder()
		{
			bool result = default(bool);
			result = base.ShouldRenderTabOrder;
			return result;
		}
		
		public void set_TabOrder(Borland.Vcl.TTabOrder AValue)
		{
			base.set_TabOrder(AValue);
		}
		
		public override bool get_HasTabOrder()
		{
			bool result = default(bool);
			result = base.HasTabOrder;
			return result;
		}
		
		protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			IWBaseInterfaces.TSubmitProc result = default(IWBaseInterfaces.TSubmitProc);
			result = base.getSubmitProc();
			return result;
		}
		
		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return getSubmitProc();
		}
		
		public IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode result = default(IWTypes.TIWControlEncode);
			result = base.ControlEncode;
			return result;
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
			bool result = default(bool);
			result = base.Editable;
			return result;
		}
		
		protected internal override void set_Editable(bool aValue)
		{
			base.set_Editable(aValue);
		}
		
		protected internal bool get_NonEditableAsLabel()
		{
			bool result = default(bool);
			result = base.NonEditableAsLabel;
			return result;
		}
		
		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
	}
	
	
	/// <summary>
	/// Republishes inherited members with new declarations, marking ItemIndex, Items, Layout and
	/// the other properties browsable; each accessor reads or writes the base member, so setting
	/// ItemIndex here still goes through SetItemIndex and setting Items still copies through
	/// SetItems.
	/// </summary>
	[TUnitNameAttribute("IWExtCtrls")]
	public class TIWRadioGroup : TIWCustomRadioGroup
	{
		public new bool Editable
		{
			get
			{
				bool result = default(bool);
				result = base.Editable;
				return result;
			}
			set { base.Editable = value; }
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Enabled()
		{
			bool result = default(bool);
			result = base.Enabled;
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		
		public new bool stored_Enabled()
		{
			bool result = default(bool);
			result = base.stored_Enabled();
			return result;
		}
		
		[System.ComponentModel.Browsable(true)]
		public new IWFont.TIWFont WebFont
		{
			get
			{
				IWFont.TIWFont result = default(IWFont.TIWFont);
				result = base.WebFont;
				return result;
			}
			set { base.WebFont = value; }
		}
		
		[System.ComponentModel.Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				string result = default(string);
				result = base.FriendlyName;
				return result;
			}
			set { base.FriendlyName = value; }
		}
		
		[System.ComponentModel.Browsable(true)]
		public new int ItemIndex
		{
			get
			{
				int result = default(int);
				result = base.ItemIndex;
				return result;
			}
			set { base.ItemIndex = value; }
		}
		
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TStringList Items
		{
			get
			{
				Borland.Vcl.TStringList result = default(Borland.Vcl.TStringList);
				result = base.Items;
				return result;
			}
			set { base.Items = value; }
		}
		
		[System.ComponentModel.Browsable(true)]
		public new IWBaseHTMLControl.TIWRadioGroupLayout Layout
		{
			get
			{
				IWBaseHTMLControl.TIWRadioGroupLayout result = default(IWBaseHTMLControl.TIWRadioGroupLayout);
				result = base.Layout;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set { base.Layout = value; }
		}
		
		[System.ComponentModel.Browsable(true)]
		public new IWScriptEvents.TIWScriptEvents ScriptEvents
		{
			get
			{
				IWScriptEvents.TIWScriptEvents result = default(IWScriptEvents.TIWScriptEvents);
				result = base.ScriptEvents;
				return result;
			}
			set { base.ScriptEvents = value; }
		}
		
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TTabOrder TabOrder
		{
			get
			{
				Borland.Vcl.TTabOrder result = default(Borland.Vcl.TTabOrder);
				result = base.TabOrder;
				return result;
			}
			set { base.TabOrder = value; }
		}
		
		/// <summary>
		/// Like the base class, runs the unit's static initializer before this class is first used.
		/// </summary>
		static TIWRadioGroup()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
		}
		
		public TIWRadioGroup(Component AOwner) : base(AOwner)
		{
		}
	}
}
