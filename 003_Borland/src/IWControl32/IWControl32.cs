/*
 * Forms the base for HTML 3.2 controls, whose rendering, sizing and submit or input support are
 * handled by a separate implementation object. TIWCustomControl32 creates a
 * TIWHTML32ControlImplementation in InitializeImplementation and reaches it later by casting
 * BaseHTMLControlImplementation, so those two must stay in step. The implementation is released
 * when the control is disposed. Most other members pass straight to the base class and exist so
 * that IIWBaseComponent, IIWBaseHTMLComponent, IIWBaseHTMLControl and IIWTabOrder can be met
 * through explicit implementations. TIWControl32 adds input handling: it picks out its own posted
 * fields by HTML name and, when a value arrives, notifies a parent that asks for update notices
 * before invalidating itself.
 */
namespace IWControl32
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using IWBaseControl;
	using IWBaseHTMLControl;
	using IWBaseHTMLInterfaces;
	using IWBaseInterfaces;
	using IWBaseRenderContext;
	using IWFont;
	using IWGlobal.Units;
	using IWHTML32Interfaces;
	using IWHTMLTag;
	using IWMarkupLanguageTag;
	using IWNETFileParser;
	using IWRenderContext;
	using IWStreams;
	using IWTypes;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[TUnitName("IWControl32")]
	public partial class TIWCustomControl32 : TIWBaseHTMLControl, IIWHTML32Control, IIWHTML32Component, IIWTabOrder, IIWBaseHTMLComponent, IIWBaseComponent, IIWBaseHTMLControl
	{
		/// <summary>
		/// The cast holds only because InitializeImplementation below creates a
		/// TIWHTML32ControlImplementation; a subclass that returns another implementation type
		/// there would make this cast throw InvalidCastException.
		/// </summary>
		protected internal TIWHTML32ControlImplementation HTML32ControlImplementation()
		{
			TIWHTML32ControlImplementation result;
			result = (TIWHTML32ControlImplementation)BaseHTMLControlImplementation;
			return result;
		}

		protected internal override TIWBaseHTMLControlImplementation InitializeImplementation()
		{
			TIWBaseHTMLControlImplementation result;
			// The new implementation is given this control as its constructor argument.
			result = new TIWHTML32ControlImplementation(this);
			return result;
		}

		/// <summary>
		/// HTML width and height are taken from the implementation, not from the control's Width
		/// and Height.
		/// </summary>
		protected internal int GetHTMLWidth()
		{
			int result;
			result = HTML32ControlImplementation().HTMLWidth;
			return result;
		}

		protected internal int GetHTMLHeight()
		{
			int result;
			result = HTML32ControlImplementation().HTMLHeight;
			return result;
		}

		/// <summary>
		/// Whether the control supports submit or input is decided by the implementation object.
		/// </summary>
		protected internal bool SupportsSubmit()
		{
			bool result;
			result = HTML32ControlImplementation().SupportsSubmit();
			return result;
		}

		bool IIWBaseComponent.SupportsSubmit()
		{
			return this.SupportsSubmit();
		}

		protected internal override bool SupportsInput()
		{
			bool result;
			result = HTML32ControlImplementation().SupportsInput();
			return result;
		}

		/// <summary>
		/// Writing into a supplied stream is passed to the implementation; the string overload
		/// below builds on this one.
		/// </summary>
		protected internal void MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer)
		{
			HTML32ControlImplementation().MakeHTMLTag(ATag, ABuffer);
		}

		void IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer)
		{
			this.MakeHTMLTag(ATag, ABuffer);
		}

		/// <summary>
		/// Renders the tag into a temporary stream and returns its extracted text; the stream is
		/// freed in finally, so it is released even when rendering throws.
		/// </summary>
		protected internal string MakeHTMLTag(TIWHTMLTag ATag)
		{
			string result;
			TIWRenderStream p;
			object tempVar;
			p = new TIWRenderStream();
			try
			{
				this.MakeHTMLTag(ATag, p);
				result = p.Extract();
			}
			finally
			{
				{
					tempVar = p;
					SysUtils.FreeAndNil(ref tempVar);
					p = (TIWRenderStream)tempVar;
				}
			}
			return result;
		}

		string IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag)
		{
			return this.MakeHTMLTag(ATag);
		}

		protected internal void DoHTMLTag(TIWHTMLTag ATag)
		{
			HTML32ControlImplementation().DoHTMLTag(ATag);
		}

		void IIWBaseHTMLComponent.DoHTMLTag(TIWHTMLTag ATag)
		{
			this.DoHTMLTag(ATag);
		}

		/// <summary>
		/// The default does nothing with an uploaded file.
		/// </summary>
		protected internal virtual void SetFileValue(THTTPFile AFile)
		{
		}

		protected internal override TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass()
		{
			TIWBaseComponentContext.MetaTIWBaseComponentContext result;
			// Controls of this class get TIWComponent32Context as their render context class.
			result = TIWComponent32Context.MetaClass.Instance;
			return result;
		}

		/// <summary>
		/// Empty by default; controls that react to a submission, such as the button, override it.
		/// </summary>
		protected internal virtual void Submit([In] string AValue)
		{
		}

		protected internal TSubmitProc getSubmitProc()
		{
			TSubmitProc result;
			object TMethodToDelegateConvertor;
			// The delegate is bound to the virtual Submit, so calls through it reach the most
			// derived override.
			TMethodToDelegateConvertor = new TSubmitProc(Submit);
			result = (TSubmitProc)TMethodToDelegateConvertor;
			return result;
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// Controls are visible by default once initialized.
			Visible = true;
		}

		protected internal virtual void GetInputControlNames(TStringList ANames)
		{
			// ANames is cleared first and ends with exactly one entry, the control's HTMLName.
			ANames.Clear();
			ANames.Add(HTMLName);
		}

		protected internal virtual bool IsForThisControl(string AName)
		{
			bool result;
			// The match is exact and case-sensitive: AnsiSameStr compares the strings as they are,
			// so "Edit1" and "edit1" do not match.
			result = SysUtils.AnsiSameStr(AName, HTMLName);
			return result;
		}

		protected override void Dispose(bool ADispose)
		{
			// The implementation is released only on explicit disposal (ADispose true), and only
			// after the base disposal has run.
			base.Dispose(ADispose);
			if (ADispose)
			{
				ReleaseImplementation();
			}
		}

		[SpecialName]
		public new Borland.Vcl.TTabOrder get_TabOrder()
		{
			Borland.Vcl.TTabOrder result;
			result = base.TabOrder;
			return result;
		}

		[SpecialName]
		public new void set_TabOrder(Borland.Vcl.TTabOrder AValue)
		{
			base.TabOrder = AValue;
		}

		static TIWCustomControl32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
		}

		public TIWCustomControl32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>
		/// Re-exposes the base WebFont at protected level; subclasses such as the text control
		/// widen it again.
		/// </summary>
		protected internal new TIWFont WebFont { set
		{
			base.WebFont = value;
		}

		get
		{
			TIWFont result;
			result = base.WebFont;
			return result;
		} }

		protected internal new void set_WebColor(TColor Value)
		{
			base.set_WebColor(Value);
		}

		protected internal new TColor get_WebColor()
		{
			TColor result;
			result = base.get_WebColor();
			return result;
		}

		protected internal override int get_HTMLWidth()
		{
			int result;
			result = base.get_HTMLWidth();
			return result;
		}

		protected internal override int get_HTMLHeight()
		{
			int result;
			result = base.get_HTMLHeight();
			return result;
		}

		protected internal new Component InterfaceInstance()
		{
			Component result;
			result = base.InterfaceInstance();
			return result;
		}

		Component IIWBaseComponent.InterfaceInstance()
		{
			return this.InterfaceInstance();
		}

		public override Borland.Vcl.TStringList ExtraTagParams
		{
		get
		{
			Borland.Vcl.TStringList result;
			result = base.ExtraTagParams;
			return result;
		}
		set
		{
			base.ExtraTagParams = value;
		}
		}


		protected internal TIWMarkupLanguageTag RenderMarkupLanguageTag(TIWBaseComponentContext AContext)
		{
			TIWMarkupLanguageTag result;
			result = base.RenderMarkupLanguageTag(AContext);
			return result;
		}

		TIWMarkupLanguageTag IIWBaseComponent.RenderMarkupLanguageTag(TIWBaseComponentContext AContext)
		{
			return this.RenderMarkupLanguageTag(AContext);
		}

		protected internal void AddFreeNotifier(object AObject)
		{
			base.AddFreeNotifier(AObject);
		}

		void IIWBaseComponent.AddFreeNotifier(object AObject)
		{
			this.AddFreeNotifier(AObject);
		}

		protected internal void RemoveFreeNotifier(object AObject)
		{
			base.RemoveFreeNotifier(AObject);
		}

		void IIWBaseComponent.RemoveFreeNotifier(object AObject)
		{
			this.RemoveFreeNotifier(AObject);
		}

		protected internal new string get_ComponentName()
		{
			string result;
			result = base.ComponentName;
			return result;
		}

		public override string HTMLName { get
		{
			string result;
			result = base.HTMLName;
			return result;
		} }

		public TIWOnHTMLTag get_OnHTMLTag()
		{
			TIWOnHTMLTag result;
			result = base.get_OnHTMLTag();
			return result;
		}

		public void set_OnHTMLTag(TIWOnHTMLTag AValue)
		{
			base.set_OnHTMLTag(AValue);
		}

		protected internal new bool NeedsFormTag()
		{
			bool result;
			result = base.NeedsFormTag();
			return result;
		}

		bool IIWBaseHTMLComponent.NeedsFormTag()
		{
			return this.NeedsFormTag();
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag result;
			result = base.RenderHTML(AContext);
			return result;
		}

		protected internal new Borland.Vcl.TTabOrder get_RealTabOrder()
		{
			Borland.Vcl.TTabOrder result;
			result = base.RealTabOrder;
			return result;
		}

		protected internal override bool ShouldRenderTabOrder { get
		{
			bool result;
			result = base.ShouldRenderTabOrder;
			return result;
		} }

		public override bool HasTabOrder { get
		{
			bool result;
			result = base.HasTabOrder;
			return result;
		} }
		/// <summary>
		/// Explicit interface members map onto the accessors and properties above, so interface
		/// calls reach the same code as direct calls.
		/// </summary>
		Borland.Vcl.TTabOrder IWBaseInterfaces.IIWTabOrder.TabOrder { get { return this.get_TabOrder(); } set { this.set_TabOrder(value); } }
		Borland.Vcl.TStringList IWBaseInterfaces.IIWBaseComponent.ExtraTagParams { get { return this.ExtraTagParams; } set { this.ExtraTagParams = value; } }
		string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.HTMLName { get { return this.HTMLName; } }
		bool IWBaseInterfaces.IIWTabOrder.HasTabOrder { get { return this.HasTabOrder; } }
	}

	[TUnitName("IWControl32")]
	public partial class TIWControl32 : TIWCustomControl32, IIWInputControl
	{
		/// <summary>
		/// The parent is notified only when RequiresUpdateNotification reports that it wants
		/// updates; the control is invalidated in either case, so it is redrawn with the new value.
		/// </summary>
		protected internal virtual void SetValue([In] string AValue)
		{
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			Invalidate();
		}

		void IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}

		static TIWControl32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
		}

		public TIWControl32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		public IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode result;
			result = base.ControlEncode;
			return result;
		}

		public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		protected internal bool get_Editable()
		{
			bool result;
			result = base.Editable;
			return result;
		}

		/// <summary>
		/// Virtual, so subclasses can react when Editable changes.
		/// </summary>
		protected internal virtual void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		protected internal bool get_NonEditableAsLabel()
		{
			bool result;
			result = base.NonEditableAsLabel;
			return result;
		}

		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}

		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		protected internal override bool IsForThisControl(string AName)
		{
			bool result;
			result = base.IsForThisControl(AName);
			return result;
		}
		/// <summary>
		/// The IIWInputControl members map onto the methods above, so subclass overrides of
		/// set_Editable, SetFileValue, GetInputControlNames and IsForThisControl are reached
		/// through the interface as well.
		/// </summary>
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
	}
}
