/*
 * Turns three kinds of web controls into HTML tags: a horizontal rule, a bulleted or numbered
 * list, and clickable links, one of which opens a URL. Each control sets its default size and
 * state in InitControl and builds a fresh tag tree in RenderHTML on every render. The caller owns
 * the returned tree. TIWLinkBase holds what the links share: alignment, raw-text mode, the last
 * submitted value and an asynchronous update tag. TIWLink switches to a temporary label when it
 * has no click handler, and TIWCustomURL picks between a plain HREF and a script call based on the
 * URL's prefix and its UseTarget and TerminateApp flags. Most methods free a half-built tag before
 * rethrowing, so a failed render never hands out a partial tree.
 */
using System;
using System.ComponentModel;
namespace IWHTMLControls
{
[Borland.Delphi.TUnitName("IWHTMLControls")]
public partial class TIWHRule : IWControl.TIWCustomControl
{
	/// <summary>
	/// Sets the rule's default size to 100 wide by 3 high and turns RenderSize on, so a new rule
	/// emits explicit dimensions unless the style options turn them off.
	/// </summary>
	protected internal override void
	InitControl()
	{
		base.InitControl();
		base.Width = 100;
		base.Height = 3;
		RenderSize = true;
	}
	
	#region Property FriendlyName: string
	[Browsable(true)]
	public new string FriendlyName
	{
		get { return base.FriendlyName; }
		set { base.FriendlyName = value; }
	}
	#endregion
	
	/// <summary>
	/// Always false, so a rule is never given a tab stop.
	/// </summary>
	public override bool HasTabOrder { get
	{
		return false;
	} }
	
	public override IWHTMLTag.TIWHTMLTag
	RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
	{
		// Produces a bare HR element; it has no caption or content, only optional size attributes.
		IWHTMLTag.TIWHTMLTag result = new IWHTMLTag.TIWHTMLTag("HR", null/*Unassigned*/, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
		try
		{
			// The size is written only when both the control's own RenderSize flag and the style
			// render options allow it; if either is off, the browser's default rule size applies.
			if (RenderSize && get_StyleRenderOptions().RenderSize)
			{
				result.AddIntegerParam("WIDTH", base.Width);
				result.AddIntegerParam("HEIGHT", base.Height);
			}
		}
		catch (Exception E)
		{
			// A non-Exception object thrown from other code arrives wrapped in
			// RuntimeWrappedException, so the inner object is unwrapped before it is recorded as
			// the current exception object.
			object LRaised = E is System.Runtime.CompilerServices.RuntimeWrappedException ? (E as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : E;
			Borland.Delphi.Units.System.ExceptObject = LRaised;
			object LObject = result;
			// FreeAndNil releases the partial tag and leaves the reference null, so the bare
			// rethrow below never leaks a half-built tag.
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
			result = (IWHTMLTag.TIWHTMLTag) LObject;
			throw;
		}
		return result;
	}
	
	public override string
	RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AContext)
	{
		string result = base.RenderStyle(AContext);
		// For Netscape 7 only, a zero margin is added to the inherited style; every other browser
		// gets the base style unchanged.
		if (AContext.Browser == IWTypes.TIWBrowser.brNetscape7)
		{
			result += "margin:0;";
		}
		return result;
	}
	
	public TIWHRule(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
}

[Borland.Delphi.TUnitName("IWHTMLControls")]
public partial class TIWList : IWControl.TIWCustomControl
{
	/// <summary>
	/// Backing field for Numbered: true gives "1.", "2." markers, false gives bullets.
	/// </summary>
	protected internal bool FNumbered;
	/// <summary>
	/// The list owns this string list: it is created in InitControl and freed in Dispose, and
	/// setters copy into it instead of replacing it.
	/// </summary>
	protected internal Borland.Vcl.TStringList FItems;
	
	/// <summary>
	/// Change handler for FItems, so any edit to the items, including those made through Clear or
	/// the Items getter, marks the control for refresh and invalidates it.
	/// </summary>
	protected internal void
	OnItemsChange(object /* ASender: System.TObject */  ASender)
	{
		DoRefreshControl = true;
		base.Invalidate();
	}
	
	/// <summary>
	/// Assign copies the strings, so the caller keeps ownership of AValue and later changes to
	/// AValue do not reach the list.
	/// </summary>
	protected internal void
	SetItems(Borland.Vcl.TStringList AValue)
	{
		FItems.Assign(AValue);
		base.Invalidate();
	}
	
	protected internal void
	SetNumbered(bool AValue)
	{
		FNumbered = AValue;
		base.Invalidate();
	}
	
	protected internal override void
	InitControl()
	{
		base.InitControl();
		// The OnChange hook must be attached right after creation so that every later edit
		// triggers OnItemsChange.
		FItems = new Borland.Vcl.TStringList();
		FItems.OnChange = OnItemsChange;
		base.Height = 24;
		base.Width = 116;
	}
	
	protected override void
	Dispose(bool ADispose)
	{
		// Frees the owned item list before the base disposal runs; FreeAndNil leaves the field
		// null.
		object LObject = FItems;
		Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
		FItems = (Borland.Vcl.TStringList) LObject;
		base.Dispose(ADispose);
	}
	
	#region Property FriendlyName: string
	[Browsable(true)]
	public new string FriendlyName
	{
		get { return base.FriendlyName; }
		set { base.FriendlyName = value; }
	}
	#endregion
	
	#region Property WebFont: IWFont.TIWFont
	[Browsable(true)]
	public new IWFont.TIWFont WebFont
	{
		get { return base.WebFont; }
		set { base.WebFont = value; }
	}
	#endregion
	
	#region Property Items: Borland.Vcl.TStringList
	[Browsable(true)]
	public Borland.Vcl.TStringList Items
	{
		get { return FItems; }
		set { SetItems(value); }
	}
	#endregion
	
	#region Property Numbered: Boolean
	[Browsable(true)]
	public bool Numbered
	{
		get { return FNumbered; }
		set { SetNumbered(value); }
	}
	#endregion
	
	public virtual void
	Clear()
	{
		// Clearing goes through the owned list, so its OnChange handler still refreshes the
		// control.
		Items.Clear();
	}
	
	public override IWHTMLTag.TIWHTMLTag
	RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
	{
		// With no items the method returns null and no tag is rendered at all.
		IWHTMLTag.TIWHTMLTag result = null;
		checked
		{
			if (Items.Count > 0)
			{
				// Each item becomes one table row with two cells: a marker cell followed by a text
				// cell.
				result = new IWHTMLTag.TIWHTMLTag("table", null/*Unassigned*/, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
				try
				{
					IWHTMLTag.TIWHTMLTag LRow;
					IWHTMLTag.TIWHTMLTag LCol;
					for (int LCount = 0; LCount <= Items.Count - 1; LCount++)
					{
						LRow = result.Contents.AddTag("TR", false);
						LCol = LRow.Contents.AddTag("TD", false);
						if (Numbered)
						{
							// Numbers are 1-based: the item at index 0 gets "1." and the item at
							// index 2 gets "3.".
							LCol.Contents.AddText(Borland.Vcl.Units.SysUtils.IntToStr(LCount + 1) + ".", false);
						}
						else
						{
							// Unnumbered items get a bullet character as their marker.
							LCol.Contents.AddText("\u2022", false);
						}
						LCol = LRow.Contents.AddTag("TD", false);
						// Item text is added as given, without HTML encoding.
						LCol.Contents.AddText(Items[LCount], false);
					}
					if (result.Contents.Count == 0)
					{
						result.Contents.AddText("", false);
					}
				}
				catch (Exception E)
				{
					object LRaised = E is System.Runtime.CompilerServices.RuntimeWrappedException ? (E as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : E;
					Borland.Delphi.Units.System.ExceptObject = LRaised;
					object LObject = result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
					result = (IWHTMLTag.TIWHTMLTag) LObject;
					throw;
				}
			}
			return result;
		}
	}
	
	public TIWList(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
}

[Borland.Delphi.TUnitName("IWHTMLControls")]
public partial class TIWLinkBase : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl
{
	/// <summary>
	/// Local copy of the "no color" value, used both to set the default WebColor and to test it in
	/// RenderStyle.
	/// </summary>
	private static readonly Borland.Vcl.TColor clNone = Borland.Vcl.TColor.clNone;
	
	/// <summary>
	/// Backing field for Alignment; it is changed only through SetAlignment.
	/// </summary>
	protected internal Borland.Vcl.TAlignment FAlignment;
	/// <summary>
	/// Holds the value passed to the most recent Submit until GetSubmitParam reads it.
	/// </summary>
	protected internal string FSubmitParam;
	/// <summary>
	/// When true, the caption is emitted as given rather than HTML-encoded.
	/// </summary>
	protected internal bool FRawText;
	
	protected internal override void
	InitControl()
	{
		base.InitControl();
		base.Width = 65;
		base.Height = 17;
		// Defaults to no color, so RenderStyle adds no background color until one is set.
		WebColor = IWColor.Units.IWColor.fromTColor(clNone);
		// Replaces the whole font style set with underline alone, so a new link starts underlined
		// and not bold or italic.
		WebFont.Style = (Borland.Vcl.TFontStyles)(1 << (int)Borland.Vcl.TFontStyle.fsUnderline);
	}
	
	/// <summary>
	/// Stores the submitted value before calling DoClick, so click handlers can read it through
	/// GetSubmitParam.
	/// </summary>
	protected internal override void
	Submit(string AValue)
	{
		FSubmitParam = AValue;
		DoClick();
	}
	
	protected internal void
	SetAlignment(Borland.Vcl.TAlignment Value)
	{
		// Invalidates only on a real change, so setting the same alignment again causes no redraw.
		if (FAlignment != Value)
		{
			FAlignment = Value;
			base.Invalidate();
		}
	}
	
	protected internal override IWXMLTag.TIWXMLTag
	RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
	{
		// Builds an XML "control" element that a client can use to update the existing link in
		// place: its id, a fixed IWLINK type, the caption as inner HTML and the listed common
		// properties.
		IWXMLTag.TIWXMLTag result = new IWXMLTag.TIWXMLTag("control", null/*Unassigned*/, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
		try
		{
			result.AddStringParam("id", HTMLName);
			result.AddStringParam("type", "IWLINK");
			RenderAsyncPropertyAsString("innerhtml", result, Caption, false);
			RenderAsyncCommonProperties(AContext, result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
		}
		catch (Exception E)
		{
			// This handler frees the partial tag, clears the recorded exception object and does
			// not rethrow, so a failed build returns null to the caller instead of raising.
			object LRaised = E is System.Runtime.CompilerServices.RuntimeWrappedException ? (E as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : E;
			Borland.Delphi.Units.System.ExceptObject = LRaised;
			object LObject = result;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
			result = (IWXMLTag.TIWXMLTag) LObject;
			Borland.Delphi.Units.System.ExceptObject = default(object);
		}
		return result;
	}
	
	public override string
	RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
	{
		// A background color is appended only when WebColor is not "no color"; otherwise an empty
		// string is appended and the base style is returned as is.
		return base.RenderStyle(AComponentContext) + SWSystem.Units.SWSystem.iif(IWColor.Units.IWColor.toTColor(WebColor) != clNone, "background-Color: " + IWColor.Units.IWColor.ColorToRGBString(WebColor) + ";", "");
	}
	
	/// <summary>
	/// Returns the value from the most recent Submit, or null if Submit has not been called yet.
	/// </summary>
	public string
	GetSubmitParam()
	{
		return FSubmitParam;
	}
	
	[Browsable(false)]
	public bool RawText
	{
		get { return FRawText; }
		set { FRawText = value; }
	}
	
	#region Property Alignment: Borland.Vcl.TAlignment
	[Browsable(true)]
	public Borland.Vcl.TAlignment Alignment
	{
		get { return FAlignment; }
		set { SetAlignment(value); }
	}
	#endregion
	
	#region Property Enabled: Boolean
	[System.Runtime.CompilerServices.SpecialName]
	public bool get_Enabled()
	{
		return base.Enabled;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void set_Enabled(bool Value)
	{
		base.Enabled = Value;
	}
	
	public bool stored_Enabled()
	{
		return base.stored_Enabled();
	}
	#endregion
	
	#region Property ExtraTagParams: Borland.Vcl.TStringList
	[Browsable(true)]
	public override Borland.Vcl.TStringList ExtraTagParams
	{
		get { return base.ExtraTagParams; }
		set { base.ExtraTagParams = value; }
	}
	#endregion
	
	#region Property WebColor: Borland.Vcl.TColor
	[Browsable(true)]
	public new Borland.Vcl.TColor WebColor
	{
		get { return base.WebColor; }
		set { base.WebColor = value; }
	}
	#endregion
	
	#region Property WebFont: IWFont.TIWFont
	[Browsable(true)]
	public new IWFont.TIWFont WebFont
	{
		get { return base.WebFont; }
		set { base.WebFont = value; }
	}
	#endregion
	
	#region Property ScriptEvents: IWScriptEvents.TIWScriptEvents
	[Browsable(true)]
	public new IWScriptEvents.TIWScriptEvents ScriptEvents
	{
		get { return base.ScriptEvents; }
		set { base.ScriptEvents = value; }
	}
	#endregion
	
	public TIWLinkBase(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
	
	protected internal new IWBaseInterfaces.TSubmitProc
	getSubmitProc()
	{
		return base.getSubmitProc();
	}
	/// <summary>
	/// Explicit interface members that forward to the class methods, so calls made through
	/// IIWSubmitControl reach the same overrides.
	/// </summary>
	IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc() { return this.getSubmitProc(); }
	void IWBaseInterfaces.IIWSubmitControl.Submit(string AValue) { this.Submit(AValue); }
}

[Borland.Delphi.TUnitName("IWHTMLControls")]
public partial class TIWLink : TIWLinkBase
{
	#region Property Confirmation: String
	[Browsable(true)]
	public new string Confirmation
	{
		get { return base.Confirmation; }
		set { base.Confirmation = value; }
	}
	#endregion
	
	/// <summary>
	/// Links skip submit validation by default, and RenderSize is turned on so that alignment other
	/// than left triggers the DIV wrapper in RenderHTML and HookEvents.
	/// </summary>
	protected internal override void
	InitControl()
	{
		base.InitControl();
		DoSubmitValidation = false;
		RenderSize = true;
	}
	
	#region Property DoSubmitValidation: Boolean
	[Browsable(true)]
	public new bool DoSubmitValidation
	{
		get { return base.DoSubmitValidation; }
		set { base.DoSubmitValidation = value; }
	}
	#endregion
	
	protected internal override void
	HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
	{
		base.HookEvents(AContext, AScriptEvents);
		string LStr;
		// The test must match RenderHTML: when RenderSize is on and alignment is not left, the
		// anchor is the first child of a DIV that carries HTMLName, so the script checks
		// childNodes[0].href; otherwise the element itself is the anchor.
		if (RenderSize && Alignment != Borland.Vcl.TAlignment.taLeftJustify)
		{
			// The handler runs only when the anchor has an href and otherwise returns false. The
			// body is the submit handler when an OnClick handler exists, and empty otherwise.
			LStr = Borland.Vcl.Units.SysUtils.Format("if (document.getElementById('%s').childNodes[0].href) {%s} else return false;", new object[]{HTMLName, SWSystem.Units.SWSystem.iif(HasOnClick(), SubmitHandler("", "", true), "")});
		}
		else
		{
			LStr = Borland.Vcl.Units.SysUtils.Format("if (document.getElementById('%s').href) {%s} else return false;", new object[]{HTMLName, SWSystem.Units.SWSystem.iif(HasOnClick(), SubmitHandler("", "", true), "")});
		}
		AScriptEvents.HookEvent("OnClick", LStr);
	}
	
	public override IWHTMLTag.TIWHTMLTag
	RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
	{
		IWHTMLTag.TIWHTMLTag result, LTag;
		IWCompLabel.TIWLabel LLabel;
		object LObject;
		object LLabelObject;
		// Only an enabled link with a server or async click handler renders as an anchor; every
		// other case renders as plain label text in the else branch.
		if (Enabled && (HasOnClick() || get_OnAsyncClick() != null))
		{
			if (RenderSize && Alignment != Borland.Vcl.TAlignment.taLeftJustify)
			{
				// A DIV carries the alignment style and the anchor goes inside it; left alignment
				// never gets here, so the switch handles only right and center.
				LTag = new IWHTMLTag.TIWHTMLTag("DIV", null/*Unassigned*/, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
				switch (Alignment)
				{
					case Borland.Vcl.TAlignment.taRightJustify:
						LTag.AddStringParam("style", "text-align:right;");
						break;
					case Borland.Vcl.TAlignment.taCenter:
						LTag.AddStringParam("style", "text-align:center;");
						break;
				}
				result = LTag;
				// From here LTag points at the inner anchor while result keeps the outer DIV that
				// will be returned.
				LTag = LTag.Contents.AddTag("A", false);
			}
			else
			{
				LTag = new IWHTMLTag.TIWHTMLTag("A", null/*Unassigned*/, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
				result = LTag;
			}
			try
			{
				// The HREF depends on the browser: IE gets HTMLName, Opera gets "#", and all
				// others get a void script call. In every case the click itself is handled by the
				// hooked OnClick script.
				if (AContext.WebApplication.Browser == IWTypes.TIWBrowser.brIE)
				{
					LTag.AddStringParam("HREF", HTMLName);
				}
				else if (AContext.WebApplication.Browser == IWTypes.TIWBrowser.brOpera)
				{
					LTag.AddStringParam("HREF", "#");
				}
				else
				{
					LTag.AddStringParam("HREF", "javascript:void(0);");
				}
				if (RenderSize && Alignment != Borland.Vcl.TAlignment.taLeftJustify)
				{
					// In the wrapped case the font style is written directly on the inner anchor.
					LTag.AddStringParam("style", WebFont.FontToStringStyle(AContext.WebApplication.Browser, null));
				}
				// At design time, clicking the rendered link does nothing.
				if (IsDesignMode)
				{
					LTag.AddStringParam("onclick", "return false;");
				}
				if (!FRawText)
				{
					// The caption is HTML-encoded unless RawText is set, in which case it is
					// inserted as given.
					LTag.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(/* as */ Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWLink.TIWLinkMeta, Caption, true, false), false);
				}
				else
				{
					LTag.Contents.AddText(Caption, false);
				}
				// Resets LTag to the outer tag, because LTag is the value returned at the end of
				// the method.
				LTag = result;
			}
			catch (Exception E)
			{
				object LRaised = E is System.Runtime.CompilerServices.RuntimeWrappedException ? (E as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : E;
				Borland.Delphi.Units.System.ExceptObject = LRaised;
				LObject = LTag;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
				LTag = (IWHTMLTag.TIWHTMLTag) LObject;
				throw;
			}
		}
		else
		{
			// A link that cannot be clicked is drawn as a temporary label copied from this link's
			// caption, alignment, font, size and style options.
			LLabel = new IWCompLabel.TIWLabel(this);
			try
			{
				LLabel.Name = HTMLName;
				LLabel.RawText = FRawText;
				LLabel.Caption = Caption;
				LLabel.Alignment = Alignment;
				LLabel.WebFont.Assign(WebFont);
				LLabel.AutoSize = false;
				LLabel.Width = base.Width;
				LLabel.Height = base.Height;
				LLabel.Visible = true;
				LLabel.RenderSize = RenderSize;
				LLabel.get_StyleRenderOptions().Assign(get_StyleRenderOptions());
				// The label must render before the finally block frees it; the returned tag tree
				// is used after the label itself is gone.
				LTag = LLabel.RenderHTML(AContext);
			}
			finally
			{
				LLabelObject = LLabel;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LLabelObject);
				LLabel = (IWCompLabel.TIWLabel) LLabelObject;
			}
		}
		return LTag;
	}
	
	#region Property OnClick: Borland.Vcl.TNotifyEvent
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new Borland.Vcl.TNotifyEvent get_OnClick()
	{
		return base.OnClick;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnClick(Borland.Vcl.TNotifyEvent Value)
	{
		base.OnClick = Value;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new bool stored_OnClick()
	{
		return base.stored_OnClick();
	}
	#endregion
	
	#region Property OnAsyncClick: IWControl.TIWAsyncEvent
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new IWControl.TIWAsyncEvent get_OnAsyncClick()
	{
		return base.get_OnAsyncClick();
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
	{
		base.set_OnAsyncClick(Value);
	}
	
	public new event IWControl.TIWAsyncEvent OnAsyncClick
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
			base.OnAsyncClick += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
			base.OnAsyncClick -= value;
		}
	}
	#endregion
	
	#region Property TabOrder: Borland.Vcl.TTabOrder
	[Browsable(true)]
	public new Borland.Vcl.TTabOrder TabOrder
	{
		get { return base.TabOrder; }
		set { base.TabOrder = value; }
	}
	#endregion
	
	#region Property FriendlyName: string
	[Browsable(true)]
	public new string FriendlyName
	{
		get { return base.FriendlyName; }
		set { base.FriendlyName = value; }
	}
	#endregion
	
	#region Property RawText: Boolean
	[Browsable(true)]
	public new bool RawText
	{
		get { return base.RawText; }
		set { base.RawText = value; }
	}
	#endregion
	
	#region Property Caption: TCaption
	[System.Runtime.CompilerServices.SpecialName]
	[return: Borland.Vcl.TCaption]
	public new string get_Caption()
	{
		return base.Caption;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public new void set_Caption([Borland.Vcl.TCaption] string Value)
	{
		base.Caption = Value;
	}
	
	public bool stored_Caption()
	{
		return base.stored_Caption();
	}
	#endregion
	
	public TIWLink(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
}

[Borland.Delphi.TUnitName("IWHTMLControls")]
public partial class TIWCustomURL : TIWLinkBase
{
	/// <summary>
	/// Window options used when UseTarget is set; the object is created in InitControl and freed in
	/// Dispose.
	/// </summary>
	protected internal TIWURLTarget FTargetOptions;

	protected internal bool FTerminateApp;
	protected internal bool FUseTarget;
	protected internal string FURL;
	
	/// <summary>
	/// TerminateApp and UseTarget exclude each other: setting one to true clears the other, while
	/// setting it to false leaves the other unchanged.
	/// </summary>
	protected internal void
	SetTerminateApp(bool AValue)
	{
		FTerminateApp = AValue;
		if (AValue)
		{
			FUseTarget = false;
		}
	}
	
	protected internal void
	SetUseTarget(bool AValue)
	{
		FUseTarget = AValue;
		if (AValue)
		{
			FTerminateApp = false;
		}
	}
	
	protected internal override void
	HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
	{
		base.HookEvents(AContext, AScriptEvents);
	}
	
	protected internal override void
	InitControl()
	{
		base.InitControl();
		FTargetOptions = new TIWURLTarget();
		FURL = "";
	}
	
	protected override void
	Dispose(bool ADispose)
	{
		object LObject = FTargetOptions;
		Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
		FTargetOptions = (TIWURLTarget) LObject;
		base.Dispose(ADispose);
	}
	
	public override IWHTMLTag.TIWHTMLTag
	RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
	{
		IWHTMLTag.TIWHTMLTag result;
		// A disabled URL renders as a SPAN holding only the caption, with no link or script.
		if (!Enabled)
		{
			result = new IWHTMLTag.TIWHTMLTag("SPAN", null/*Unassigned*/, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
			try
			{
				if (!FRawText)
				{
					result.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(/* as */ Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomURL.TIWCustomURLMeta, Caption, true, false), false);
				}
				else
				{
					result.Contents.AddText(Caption, false);
				}
			}
			catch (Exception E)
			{
				object LRaised = E is System.Runtime.CompilerServices.RuntimeWrappedException ? (E as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : E;
				Borland.Delphi.Units.System.ExceptObject = LRaised;
				object LObject = result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
				result = (IWHTMLTag.TIWHTMLTag) LObject;
				throw;
			}
		}
		else
		{
			object LDivObject;
			IWHTMLTag.TIWHTMLTag LTag;
			result = new IWHTMLTag.TIWHTMLTag("A", null/*Unassigned*/, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
			try
			{
				if (!Borland.Vcl.Units.SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(FURL, 1, 7), "http://") && !Borland.Vcl.Units.SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(FURL, 1, 8), "https://") && Borland.Delphi.Units.System.CompStr(Borland.Delphi.Units.System.Copy(FURL, 1, 1), ".") != 0 && Borland.Delphi.Units.System.CompStr(Borland.Delphi.Units.System.Copy(FURL, 1, 1), "/") != 0)
				{
					result.AddStringParam("HREF", FURL);
				}
				else
				{
					result.AddStringParam("HREF", "#" + HTMLName);
					if (UseTarget)
					{
						// Builds a comma-led option list. For example, with every flag false, Left
						// 10 and the other positions -1, it gives
						// ",location=no,menubar=no,resizable=no,toolbar=no,scrollbars=no,left=10".
						string LParams = "";
						TIWURLTarget LTarget = TargetOptions;
						LParams += ",location=" + SWSystem.Units.SWSystem.iif(LTarget.AddressBar, "yes", "no");
						LParams += ",menubar=" + SWSystem.Units.SWSystem.iif(LTarget.Menu, "yes", "no");
						LParams += ",resizable=" + SWSystem.Units.SWSystem.iif(LTarget.Resizable, "yes", "no");
						LParams += ",toolbar=" + SWSystem.Units.SWSystem.iif(LTarget.Toolbar, "yes", "no");
						LParams += ",scrollbars=" + SWSystem.Units.SWSystem.iif(LTarget.Scrollbars, "yes", "no");
						// A value of -1 or lower leaves that position or size out of the option
						// list, so the browser chooses it.
						if (LTarget.Left > -1)
						{
							LParams += ",left=" + Borland.Vcl.Units.SysUtils.IntToStr(LTarget.Left);
						}
						if (LTarget.Top > -1)
						{
							LParams += ",top=" + Borland.Vcl.Units.SysUtils.IntToStr(LTarget.Top);
						}
						if (LTarget.Width > -1)
						{
							LParams += ",width=" + Borland.Vcl.Units.SysUtils.IntToStr(LTarget.Width);
						}
						if (LTarget.Height > -1)
						{
							LParams += ",height=" + Borland.Vcl.Units.SysUtils.IntToStr(LTarget.Height);
						}
						// Copy from position 2 drops the leading comma of the option list before
						// it is passed to NewWindow along with the URL and window name.
						result.AddStringParam("OnClick", "NewWindow('" + FURL + "', '" + TargetOptions.WindowName + "','" + Borland.Delphi.Units.System.Copy(LParams, 2, int.MaxValue) + "')");
					}
					else
					{
						string LFURL = FURL;
						if (TerminateApp)
						{
							if (Borland.Vcl.Units.SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(LFURL, 1, 7), "http://"))
							{
								/* Delete */ Borland.Delphi.Units.System.Delete(ref LFURL, 1, 7);
							}
							else if (Borland.Vcl.Units.SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(LFURL, 1, 8), "https://"))
							{
								/* Delete */ Borland.Delphi.Units.System.Delete(ref LFURL, 1, 8);
								LFURL = "_s_." + LFURL;
							}
							LFURL = "/STOP/" + AContext.WebApplication.AppID + "/" + LFURL;
						}
						result.AddStringParam("OnClick", "parent.LoadURL('" + LFURL + "')");
					}
				}
				// When no hint is set, the URL is copied into the Hint property itself, so later
				// renders keep it as the hint.
				if (Borland.Delphi.Units.System.CompStr(Hint, "") == 0)
				{
					Hint = FURL;
				}
				HintEvents(result);
				if (!FRawText)
				{
					result.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(/* as */ Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomURL.TIWCustomURLMeta, Caption, true, false), false);
				}
				else
				{
					result.Contents.AddText(Caption, false);
				}
			}
			catch (Exception E)
			{
				object LRaised = E is System.Runtime.CompilerServices.RuntimeWrappedException ? (E as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : E;
				Borland.Delphi.Units.System.ExceptObject = LRaised;
				object LObject = result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
				result = (IWHTMLTag.TIWHTMLTag) LObject;
				throw;
			}
			// The anchor is built first and then placed inside an aligned DIV only when RenderSize
			// is on and alignment is not left; otherwise the anchor is returned directly.
			if (RenderSize && Alignment != Borland.Vcl.TAlignment.taLeftJustify)
			{
				LTag = result;
				result = new IWHTMLTag.TIWHTMLTag("DIV", null/*Unassigned*/, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
				try
				{
					switch (Alignment)
					{
						case Borland.Vcl.TAlignment.taRightJustify:
							result.AddStringParam("style", "text-align:right;");
							break;
						case Borland.Vcl.TAlignment.taCenter:
							result.AddStringParam("style", "text-align:center;");
							break;
					}
					// The anchor becomes a child of the DIV, so only the DIV is returned and freed
					// if this step fails.
					result.Contents.AddTagAsObject(LTag, false);
				}
				catch (Exception E)
				{
					object LRaised = E is System.Runtime.CompilerServices.RuntimeWrappedException ? (E as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : E;
					Borland.Delphi.Units.System.ExceptObject = LRaised;
					LDivObject = result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref LDivObject);
					result = (IWHTMLTag.TIWHTMLTag) LDivObject;
					throw;
				}
			}
		}
		return result;
	}
	
	#region Property TargetOptions: TIWURLTarget
	[Browsable(true)]
	public TIWURLTarget TargetOptions
	{
		get { return FTargetOptions; }
		set { FTargetOptions = value; }
	}
	#endregion
	
	#region Property TerminateApp: Boolean
	[Browsable(true)]
	public bool TerminateApp
	{
		get { return FTerminateApp; }
		set { SetTerminateApp(value); }
	}
	#endregion
	
	#region Property UseTarget: Boolean
	[Browsable(true)]
	public bool UseTarget
	{
		get { return FUseTarget; }
		set { SetUseTarget(value); }
	}
	#endregion
	
	public TIWCustomURL(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
}

}
