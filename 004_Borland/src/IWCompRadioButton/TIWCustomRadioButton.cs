/*
 * TIWCustomRadioButton is a web radio button whose buttons are tied together by a shared Group
 * name. On post-back, GetInputControlNames reports only Group, and IsForThisControl accepts a name
 * equal to Group ignoring case, so every button in a group receives the same posted value.
 * SetValue then marks a button checked only when that value matches its own Value ignoring case,
 * and it invalidates the control when the state flips. Submit records the parameter and fires
 * DoClick. RenderHTML builds an outer SPAN holding the input element and a caption SPAN, while
 * RenderAsync emits a "control" XML tag for partial updates. Value starts as the component name
 * and follows design-time renames.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseInterfaces;
using IWControl;
using IWDBStandardCtrls;
using IWFont;
using IWHTML40Interfaces;
using IWRenderContext;
using IWScriptEvents;
using Microsoft.Win32;
using Microsoft.CSharp;
using SWSystem;
using SysInit;
using System.Web;
using Borland.Vcl.Design.ConvUtils;
using Borland.Vcl.Design.FileCtrl;
using Borland.Vcl.Design.DBCtrls;
using Borland.Vcl.Design.DBConsts;
using Borland.Vcl.Design.PkgIntf;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Texts = IWCompRadioButton.Units.Texts;
using IWCompButton;
using IWXMLTag;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWNETFileParser;

namespace IWCompRadioButton
{
	[global::Borland.Delphi.TUnitName("IWCompRadioButton")]
	public class TIWCustomRadioButton : IWControl.TIWCustomControl, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl, IWHTML40Interfaces.IIWInputControl40
	{
		/// <summary>
		/// Last value passed to Submit; GetSubmitParam returns it.
		/// </summary>
		protected internal string FSubmitParam;
	
		protected internal string FValue;
	
		protected internal string FGroup;
	
		/// <summary>
		/// Changed only by SetValue, which compares against Value, and by SetChecked, which assigns
		/// directly.
		/// </summary>
		protected internal bool FChecked;
	
		
		
		/// <summary>
		/// A handler is hooked only while Editable. The script is a submit handler when an OnClick
		/// is assigned, otherwise an empty string.
		/// </summary>
		protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			base.HookEvents(AContext, AScriptEvents);
			if (this.Editable)
			{
				AScriptEvents.HookEvent(string.Intern(Texts.STR00008), SWSystem.Units.SWSystem.iif(this.HasOnClick(), this.SubmitHandler("", "", false), ""));
			}
		}
		
		
		/// <summary>
		/// The parameter is stored before DoClick so click handlers can read it through
		/// GetSubmitParam.
		/// </summary>
		protected internal override void Submit([In] string AValue)
		{
			this.FSubmitParam = AValue;
			this.DoClick();
		}
		
		
		/// <summary>
		/// The parent is notified with the raw posted value before the comparison. Example: with
		/// Value "Opt1", a post of "opt1" makes local_1 true and checks the button, while a post of
		/// "Opt2" makes it false and clears it. Invalidate runs only when FChecked actually
		/// changes.
		/// </summary>
		protected internal virtual void SetValue([In] string AValue)
		{
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(base.Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(base.Parent).NotifyUpdate(this, AValue);
			}
			bool local_1 = SysUtils.AnsiSameText(AValue, this.Value);
			if (this.FChecked != local_1)
			{
				this.FChecked = local_1;
				((IWControl.TIWCustomControl)(this)).Invalidate();
			}
		}
		
		/// <summary>
		/// Explicit interface member that forwards to the virtual SetValue, so overrides also apply
		/// to interface calls.
		/// </summary>
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}
		
		/// <summary>
		/// Unlike SetValue, this skips parent notification and always invalidates, even when the
		/// value is unchanged.
		/// </summary>
		protected internal void SetChecked(bool AValue)
		{
			this.FChecked = AValue;
			((IWControl.TIWCustomControl)(this)).Invalidate();
		}
		
		
		/// <summary>
		/// Sets the default size to 121 by 21 and the group to a constant name. Value copies Name
		/// as it is at this point, and SetName later keeps it in step.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FNeedsFormTag = true;
			base.Height = 21;
			base.Width = 121;
			this.FCanReceiveFocus = true;
			this.Group = string.Intern(Texts.STR00011);
			this.Value = base.Name;
		}
		
		
		/// <summary>
		/// Clears any names already in the list first, so Group is the only name this control
		/// claims.
		/// </summary>
		protected internal override void GetInputControlNames(global::Borland.Vcl.TStringList ANames)
		{
			ANames.Clear();
			ANames.Add(this.Group);
		}
		
		
		protected internal override bool IsForThisControl(string AName)
		{
			bool result = SysUtils.AnsiSameText(AName, this.Group);
			return result;
		}
		
		
		/// <summary>
		/// At design time, Value follows a rename only while it is empty or still equal to the old
		/// Name. Example: renaming "IWRadioButton1" to "rbYes" also changes a Value of
		/// "IWRadioButton1" to "rbYes", while a custom Value "Y" is kept. This step must come
		/// before base.SetName, because the comparison relies on base.Name still holding the old
		/// name.
		/// </summary>
		protected internal override void SetName([In] [Borland.Vcl.TComponentName] string AName)
		{
			if (base.IsDesignMode)
			{
				if (string.IsNullOrEmpty(this.Value) || (string.CompareOrdinal(this.Value ?? "", base.Name ?? "") == 0))
				{
					this.Value = AName;
				}
			}
			base.SetName(AName);
		}
		
		
		/// <summary>
		/// The tab order always reads as zero, and setTabOrder stores zero whatever value is given.
		/// </summary>
		protected internal override global::Borland.Vcl.TTabOrder getTabOrder()
		{
			global::Borland.Vcl.TTabOrder result = (global::Borland.Vcl.TTabOrder)0;
			return result;
		}
		
		
		protected internal override void setTabOrder(global::Borland.Vcl.TTabOrder AValue)
		{
			base.setTabOrder((global::Borland.Vcl.TTabOrder)0);
		}
		
		
		/// <summary>
		/// If building the tag throws, the tag is freed and the method returns null instead of
		/// propagating the exception.
		/// </summary>
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWXMLTag.TIWXMLTag result = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWXMLTag.xq));
			try
			{
				result.AddStringParam(string.Intern(Texts.STR00012), this.HTMLName);
				result.AddStringParam(string.Intern(Texts.STR00014), "IWRADIOBUTTON");
				base.RenderAsyncPropertyAsString("Caption", result, this.Caption, false);
				// Emits only the listed common properties; the caption is sent separately just
				// above.
				base.RenderAsyncCommonProperties(AContext, result, TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (Exception)
			{
				object local_3 = result;
				SysUtils.FreeAndNil(ref local_3);
				result = local_3 as IWXMLTag.TIWXMLTag;
			}
			return result;
		}
		
		
		/// <summary>
		/// The outer SPAN is keyed by HTMLName and holds two children: the input element, whose
		/// parameters depend on Editable, and a caption SPAN.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result = new IWHTMLTag.TIWHTMLTag("SPAN", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				result.AddStringParam(string.Intern(Texts.STR00015), this.HTMLName);
				result.AddStringParam(string.Intern(Texts.STR0000A), this.HTMLName + string.Intern(Texts.STR0000B));
				IWHTMLTag.TIWHTMLTag local_2 = result.Contents.AddTag(string.Intern(Texts.STR0000C), false);
				if (this.Editable)
				{
					local_2.AddStringParam(string.Intern(Texts.STR0000D), string.Intern(Texts.STR0000E));
					// The checked marker text is added only when FChecked is set, so the rendered
					// state mirrors the server-side flag.
					local_2.Add(SWSystem.Units.SWSystem.iif(this.FChecked, string.Intern(Texts.STR0000F), ""));
					local_2.AddStringParam(string.Intern(Texts.STR00010), this.Group);
					local_2.AddStringParam(string.Intern(Texts.STR00011), this.HTMLName + string.Intern(Texts.STR00012));
					local_2.AddStringParam(string.Intern(Texts.STR00013), this.Value);
					// This branch already requires Editable, so the condition reduces to the
					// control being disabled.
					local_2.Add(SWSystem.Units.SWSystem.iif(!(this.Enabled && this.Editable), string.Intern(Texts.STR00014), ""));
					if (this.Enabled)
					{
						// The click script gets Group and the input name HTMLName + "_INPUT", and
						// it is attached only while Enabled.
						local_2.AddStringParam(string.Intern(Texts.STR00016), "SelectRadioButton('" + this.Group + string.Intern(Texts.STR00018) + this.HTMLName + "_INPUT');");
					}
				}
				else
				{
					// The non-editable branch renders only the checked state; it adds one extra
					// parameter, and only outside design mode.
					local_2.AddStringParam(string.Intern(Texts.STR00009), string.Intern(Texts.STR0001A));
					local_2.Add(SWSystem.Units.SWSystem.iif(this.FChecked, string.Intern(Texts.STR0001B), ""));
					if (!base.IsDesignMode)
					{
						local_2.AddStringParam(string.Intern(Texts.STR00018), string.Intern(Texts.STR0001C));
					}
				}
				IWHTMLTag.TIWHTMLTag local_3 = result.Contents.AddTag("SPAN", false);
				local_3.AddStringParam(string.Intern(Texts.STR00020), this.HTMLName + "_CAPTRADIOBUTTON");
				// The caption uses the same SelectRadioButton call as the input, but only when the
				// control is both editable and enabled.
				if (this.Editable && this.Enabled)
				{
					local_3.AddStringParam(string.Intern(Texts.STR0001F), "SelectRadioButton('" + this.Group + string.Intern(Texts.STR00018) + this.HTMLName + "_INPUT');");
				}
				local_3.Contents.AddText(this.Caption, false);
			}
			catch (Exception)
			{
				// Frees the partly built tag and rethrows, so a caller never receives a half-built
				// tag.
				object local_5 = result;
				SysUtils.FreeAndNil(ref local_5);
				result = local_5 as IWHTMLTag.TIWHTMLTag;
				throw ;
			}
			return result;
		}
		
		
		public string GetSubmitParam()
		{
			string result = this.FSubmitParam;
			return result;
		}
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public bool Checked
		{
			get
			{
				bool result = this.FChecked;
				return result;
			}
			set
			{
				this.SetChecked(value);
			}
			
		}
		
		/// <summary>
		/// Assigning Group stores it without invalidating, and it has no effect on Checked.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string Group
		{
			get
			{
				string result = this.FGroup;
				return result;
			}
			set
			{
				this.FGroup = value;
			}
			
		}
		
		/// <summary>
		/// Assigning Value does not recompute Checked; the next SetValue compares against the new
		/// Value.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string Value
		{
			get
			{
				string result = this.FValue;
				return result;
			}
			set
			{
				this.FValue = value;
			}
			
		}
		
		
		/// <summary>
		/// These accessors, like most members below, simply forward to the base control and add no
		/// logic of their own.
		/// </summary>
		[return: Borland.Vcl.TCaption]
		[global::System.Runtime.CompilerServices.SpecialName]
		public string get_Caption()
		{
			string result = base.Caption;
			return result;
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void set_Caption([In] [Borland.Vcl.TCaption] string Value)
		{
			base.Caption = Value;
		}
		
		public bool stored_Caption()
		{
			bool result = base.stored_Caption();
			return result;
		}
		

		[global::System.Runtime.CompilerServices.SpecialName]
		public bool get_Editable()
		{
			bool result = base.Editable;
			return result;
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public override global::Borland.Vcl.TStringList ExtraTagParams
		{
			get
			{
				global::Borland.Vcl.TStringList result = base.ExtraTagParams;
				return result;
			}
			[param: In]
			set
			{
				base.ExtraTagParams = value;
			}
			
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public IWFont.TIWFont WebFont
		{
			get
			{
				IWFont.TIWFont result = base.WebFont;
				return result;
			}
			set
			{
				base.WebFont = value;
			}
			
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public IWScriptEvents.TIWScriptEvents ScriptEvents
		{
			get
			{
				IWScriptEvents.TIWScriptEvents result = base.ScriptEvents;
				return result;
			}
			set
			{
				base.ScriptEvents = value;
			}
			
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public bool DoSubmitValidation
		{
			get
			{
				bool result = base.DoSubmitValidation;
				return result;
			}
			set
			{
				base.DoSubmitValidation = value;
			}
			
		}
		
		

		
		/// <summary>
		/// Synchronized makes each OnClick accessor lock on the instance for the duration of the
		/// call.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public global::Borland.Vcl.TNotifyEvent get_OnClick()
		{
			global::Borland.Vcl.TNotifyEvent result = base.OnClick;
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public void set_OnClick(global::Borland.Vcl.TNotifyEvent Value)
		{
			base.OnClick = Value;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			bool result = base.stored_OnClick();
			return result;
		}
		
		
		/// <summary>
		/// Forces the static initializer of the unit class to run before this type is first used.
		/// </summary>
		static TIWCustomRadioButton()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompRadioButton.Units.IWCompRadioButton).TypeHandle);
		}
		
		
		public TIWCustomRadioButton(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		protected internal override bool get_SubmitOnAsyncEvent()
		{
			bool result = base.SubmitOnAsyncEvent;
			return result;
		}
		
		protected internal override void set_SubmitOnAsyncEvent(bool aValue)
		{
			base.SubmitOnAsyncEvent = aValue;
		}
		
		
		protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			IWBaseInterfaces.TSubmitProc result = base.getSubmitProc();
			return result;
		}
		
		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
		
		public IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode result = base.ControlEncode;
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
		
		protected internal bool get_NonEditableAsLabel()
		{
			bool result = base.NonEditableAsLabel;
			return result;
		}
		
		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
	}
}
