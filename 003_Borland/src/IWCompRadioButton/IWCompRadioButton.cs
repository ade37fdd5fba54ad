/*
 * Renders and reads back a radio button that belongs to a named group. The browser posts the group
 * name, so GetInputControlNames and IsForThisControl route the group's submitted value to every
 * button in the group. SetValue then checks only the button whose Value matches that text.
 * RenderHTML and RenderAsync produce the page markup and the asynchronous update. TIWRadioButton
 * republishes the base properties and async events unchanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWCompRadioButton
{
	/// <summary>
	/// Radio button rendered as an HTML input of a named group.
	/// </summary>
	public partial class TIWCustomRadioButton : IWControl.TIWCustomControl, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl, IWHTML40Interfaces.IIWInputControl40
	{
		/// <summary>
		/// Raw value from the last Submit, returned by GetSubmitParam.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal string FValue;
		protected internal string FGroup;
		/// <summary>
		/// Changed by SetValue when a post arrives, or directly through Checked.
		/// </summary>
		protected internal bool FChecked;

		protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			base.HookEvents(AContext, AScriptEvents);
			// The OnClick script is hooked only for editable buttons. It is a submit handler when
			// a server OnClick handler is assigned, otherwise empty.
			if (Editable)
			{
				AScriptEvents.HookEvent("OnClick", SWSystem.Units.SWSystem.iif(HasOnClick(), SubmitHandler("", "", false), ""));
			}
		}

		protected internal override void Submit([In] string AValue)
		{
			// Stored before DoClick, so click handlers can read it through GetSubmitParam.
			FSubmitParam = AValue;
			DoClick();
		}

		protected internal virtual void SetValue([In] string AValue)
		{
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(base.Parent))
			{
				// The parent is told about the incoming value before this button's own state
				// changes.
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(base.Parent).NotifyUpdate(this, AValue);
			}
			// The match ignores case. Example: the group posts "Yes"; a button with Value "yes"
			// becomes checked, and one with Value "No" becomes unchecked.
			bool isChecked = Borland.Vcl.Units.SysUtils.AnsiSameText(AValue, Value);
			// Invalidate only when the state flips, so unaffected buttons in the group are not
			// redrawn.
			if (FChecked != isChecked)
			{
				FChecked = isChecked;
				Invalidate();
			}
		}

		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}

		protected internal void SetChecked(bool AValue)
		{
			// Unlike SetValue, this invalidates even when the value is unchanged.
			FChecked = AValue;
			Invalidate();
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// The input must sit inside a form to be posted.
			FNeedsFormTag = true;
			base.Height = 21;
			base.Width = 121;
			FCanReceiveFocus = true;
			// Buttons left at this default all share the same group.
			Group = "no group";
			// Value starts as the current Name; SetName keeps it in step at design time.
			Value = base.Name;
		}

		protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			// The only input name is the group name, because all radios of a group post under that
			// one name.
			ANames.Clear();
			ANames.Add(Group);
		}

		protected internal override bool IsForThisControl(string AName)
		{
			// Every button whose Group matches the posted name, ignoring case, accepts the post.
			return Borland.Vcl.Units.SysUtils.AnsiSameText(AName, Group);
		}

		protected internal override void SetName([In] [Borland.Vcl.TComponentName] string AName)
		{
			if (IsDesignMode)
			{
				// Value follows a rename only while it is empty or still equal to the old name.
				// Example: Name and Value "RB1", rename to "RB2", and Value becomes "RB2". A Value
				// of "Yes" is kept. This check must run before base.SetName, while base.Name still
				// holds the old name.
				if (string.IsNullOrEmpty(Value) || Value == base.Name)
				{
					Value = AName;
				}
			}
			base.SetName(AName);
		}

		protected internal override Borland.Vcl.TTabOrder getTabOrder()
		{
			// Tab order is always reported as 0.
			return (Borland.Vcl.TTabOrder)0;
		}

		protected internal override void setTabOrder(Borland.Vcl.TTabOrder AValue)
		{
			// Whatever value is passed, 0 is stored.
			base.setTabOrder((Borland.Vcl.TTabOrder)0);
		}

		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// Describes the control for an asynchronous update: id, type, caption, and the listed
			// common properties.
			IWXMLTag.TIWXMLTag result = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				result.AddStringParam("id", HTMLName);
				result.AddStringParam("type", "IWRADIOBUTTON");
				RenderAsyncPropertyAsString("Caption", result, Caption, false);
				RenderAsyncCommonProperties(AContext, result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (System.Exception)
			{
				// On failure the tag is freed and the method returns null instead of rethrowing,
				// since FreeAndNil clears the reference.
				object tag = result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
				result = tag as IWXMLTag.TIWXMLTag;
			}
			return result;
		}

		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag inputTag, captionTag;
			// The outer SPAN carries the control's HTMLName as its ID and holds the INPUT and the
			// caption SPAN.
			IWHTMLTag.TIWHTMLTag result = new IWHTMLTag.TIWHTMLTag("SPAN", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				result.AddStringParam("ID", HTMLName);
				result.AddStringParam("NAME", string.Concat(HTMLName, "CustomRadioGroup"));
				inputTag = result.Contents.AddTag("INPUT", false);
				// Only the editable branch gives the input a NAME and VALUE, so only an editable
				// button posts a value.
				if (Editable)
				{
					inputTag.AddStringParam("TYPE", "RADIO");
					inputTag.Add(SWSystem.Units.SWSystem.iif(FChecked, "CHECKED", ""));
					// Group as NAME makes the browser treat these inputs as one exclusive set. It
					// is also the name GetInputControlNames reports.
					inputTag.AddStringParam("NAME", Group);
					inputTag.AddStringParam("id", string.Concat(HTMLName, "_INPUT"));
					inputTag.AddStringParam("VALUE", Value);
					// Within this branch Editable is true, so DISABLED depends on Enabled alone.
					inputTag.Add(SWSystem.Units.SWSystem.iif(!(base.Enabled && Editable), "DISABLED", ""));
					if (base.Enabled)
					{
						// Client script is passed the group and the input id, HTMLName plus
						// "_INPUT", which matches the id set above.
						inputTag.AddStringParam("OnClick", string.Concat(new string[] { "SelectRadioButton('", Group, "','", HTMLName, "_INPUT');" }));
					}
				}
				else
				{
					// A read-only button shows its checked state but has no NAME, so it submits
					// nothing.
					inputTag.AddStringParam("TYPE", "RADIO");
					inputTag.Add(SWSystem.Units.SWSystem.iif(FChecked, "CHECKED", ""));
					if (!IsDesignMode)
					{
						// At run time the click is cancelled so the user cannot change the state;
						// in the designer no script is added.
						inputTag.AddStringParam("OnClick", "return false;");
					}
				}
				captionTag = result.Contents.AddTag("SPAN", false);
				captionTag.AddStringParam("ID", string.Concat(HTMLName, "_CAPTRADIOBUTTON"));
				// Clicking the caption selects the same input, but only when the button is
				// editable and enabled.
				if (Editable && base.Enabled)
				{
					captionTag.AddStringParam("OnClick", string.Concat(new string[] { "SelectRadioButton('", Group, "','", HTMLName, "_INPUT');" }));
				}
				captionTag.Contents.AddText(Caption, false);
			}
			catch (System.Exception)
			{
				// The partly built tag is freed and the exception rethrown, unlike RenderAsync,
				// which returns null.
				object tag = result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
				result = tag as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			return result;
		}

		public string GetSubmitParam()
		{
			return FSubmitParam;
		}

		[Browsable(false)]
		public bool Checked
		{
			get
			{
				return FChecked;
			}
			set
			{
				// Goes through SetChecked, so the control is always invalidated.
				SetChecked(value);
			}
		}

		[Browsable(false)]
		public string Group
		{
			get
			{
				return FGroup;
			}
			set
			{
				// Changing the group does not invalidate the control.
				FGroup = value;
			}
		}

		[Browsable(false)]
		public string Value
		{
			get
			{
				return FValue;
			}
			set
			{
				// Stored as given. SetValue compares posted values against it ignoring case, and
				// RenderHTML writes it as the input VALUE.
				FValue = value;
			}
		}

		[SpecialName]
		[return: Borland.Vcl.TCaption]
		public string get_Caption()
		{
			return base.Caption;
		}

		[SpecialName]
		public void set_Caption([In] [Borland.Vcl.TCaption] string Value)
		{
			base.Caption = Value;
		}

		public bool stored_Caption()
		{
			return base.stored_Caption();
		}

		[SpecialName]
		public bool get_Editable()
		{
			return base.Editable;
		}

		[SpecialName]
		protected internal override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		[Browsable(true)]
		public override Borland.Vcl.TStringList ExtraTagParams
		{
			get
			{
				return base.ExtraTagParams;
			}
			[param: In]
			set
			{
				base.ExtraTagParams = value;
			}
		}

		[Browsable(true)]
		public new IWFont.TIWFont WebFont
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
		public new IWScriptEvents.TIWScriptEvents ScriptEvents
		{
			get
			{
				return base.ScriptEvents;
			}
			set
			{
				base.ScriptEvents = value;
			}
		}

		[Browsable(true)]
		public new bool DoSubmitValidation
		{
			get
			{
				return base.DoSubmitValidation;
			}
			set
			{
				base.DoSubmitValidation = value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnClick()
		{
			return base.OnClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(Borland.Vcl.TNotifyEvent Value)
		{
			base.OnClick = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

		public TIWCustomRadioButton(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// These accessors expose the base SubmitOnAsyncEvent so the IIWInputControl40 mapping
		/// below can reach it.
		/// </summary>
		protected internal virtual bool get_SubmitOnAsyncEvent()
		{
			return base.SubmitOnAsyncEvent;
		}

		protected internal virtual void set_SubmitOnAsyncEvent(bool aValue)
		{
			base.SubmitOnAsyncEvent = aValue;
		}

		protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			return base.getSubmitProc();
		}

		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}

		public IWTypes.TIWControlEncode get_ControlEncode()
		{
			return base.ControlEncode;
		}

		public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			// Only defers to the base class; the radio button has no file input of its own.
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
		/// <summary>
		/// Explicit interface members forward to this class's methods, so calls through the
		/// interfaces reach the overrides above.
		/// </summary>
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
		void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
		bool IWHTML40Interfaces.IIWInputControl40.SubmitOnAsyncEvent { get { return this.get_SubmitOnAsyncEvent(); } set { this.set_SubmitOnAsyncEvent(value); } }
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
	}

	/// <summary>
	/// Radio button with its properties and asynchronous events published.
	/// </summary>
	public partial class TIWRadioButton : TIWCustomRadioButton
	{
		/// <summary>
		/// TIWRadioButton only makes the base members browsable. Each accessor forwards to the base
		/// class without adding logic.
		/// </summary>
		[Browsable(true)]
		public new bool Editable
		{
			get
			{
				return base.Editable;
			}
			set
			{
				base.Editable = value;
			}
		}

		[Browsable(true)]
		public new bool Checked
		{
			get
			{
				return base.Checked;
			}
			set
			{
				base.Checked = value;
			}
		}

		[Browsable(true)]
		public new string Group
		{
			get
			{
				return base.Group;
			}
			set
			{
				base.Group = value;
			}
		}

		[Browsable(true)]
		public new string Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				base.Value = value;
			}
		}

		[Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				return base.FriendlyName;
			}
			set
			{
				base.FriendlyName = value;
			}
		}

		/// <summary>
		/// This override only marks the base SubmitOnAsyncEvent as browsable.
		/// </summary>
		[Browsable(true)]
		protected internal override bool SubmitOnAsyncEvent
		{
			get
			{
				return base.SubmitOnAsyncEvent;
			}
			set
			{
				base.SubmitOnAsyncEvent = value;
			}
		}

		/// <summary>
		/// Each async event below has a synchronized getter, setter and event accessor, all
		/// forwarding to the base class's handler for that event.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncClick()
		{
			return base.get_OnAsyncClick();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncClick(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncClick += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncClick -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncChange()
		{
			return base.get_OnAsyncChange();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncChange(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncChange(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncChange += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncChange -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncEnter()
		{
			return base.get_OnAsyncEnter();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncEnter(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncEnter(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncEnter += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncEnter -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncExit()
		{
			return base.get_OnAsyncExit();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncExit(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncExit(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncExit += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncExit -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyDown()
		{
			return base.get_OnAsyncKeyDown();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncKeyDown(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncKeyDown(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncKeyDown += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncKeyDown -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyUp()
		{
			return base.get_OnAsyncKeyUp();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncKeyUp(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncKeyUp(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncKeyUp += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncKeyUp -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyPress()
		{
			return base.get_OnAsyncKeyPress();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncKeyPress(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncKeyPress(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncKeyPress += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncKeyPress -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseDown()
		{
			return base.get_OnAsyncMouseDown();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseDown(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncMouseDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseDown += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseDown -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseMove()
		{
			return base.get_OnAsyncMouseMove();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseMove(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncMouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseMove += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseMove -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseOver()
		{
			return base.get_OnAsyncMouseOver();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseOver(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncMouseOver
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseOver += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseOver -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseOut()
		{
			return base.get_OnAsyncMouseOut();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseOut(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncMouseOut
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseOut += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseOut -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseUp()
		{
			return base.get_OnAsyncMouseUp();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseUp(Value);
		}

		public event IWControl.TIWAsyncEvent OnAsyncMouseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncMouseUp += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncMouseUp -= value;
			}
		}

		/// <summary>
		/// Adds no setup; defaults come from InitControl in the base class.
		/// </summary>
		public TIWRadioButton(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
