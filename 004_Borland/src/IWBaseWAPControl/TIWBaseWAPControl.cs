/*
 * Gives an IntraWeb control its base WAP rendering behaviour by forwarding most work to a
 * TIWBaseWAPControlImplementation object held in FImplementation. The page renderer calls
 * RenderMarkupLanguageTag through IIWBaseComponent, which passes a WAP component context to the
 * virtual RenderWAP that subclasses override. Tab order, visibility, WAP geometry, extra tag
 * parameters, free notifiers and the OnWAPTag handler are all stored in the implementation object
 * rather than in the control. That object is created in InitControl and freed in Dispose, so every
 * forwarding member needs InitControl to have run first. The static TextToWML and TextToXHTMLMP
 * methods escape plain text for output in the two WAP markup languages.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseInterfaces;
using IWBaseInterfaces.Units;
using IWUtils;
using IWApplication;
using IWExtCtrls;
using IWBaseControl;
using IWBaseRenderContext;
using IWHTMLContainer;
using IWColor;
using IWHTMLTag;
using IWStreams;
using IWMarkupLanguageTag;
using IWAppForm;
using IWRegion;
using IWBaseWAPInterfaces;
using IWWapTag;
using IWWAPRenderContext;

namespace IWBaseWAPControl
{
	public partial class TIWBaseWAPControl : TIWBaseControl, IIWBaseComponent, IIWBaseWAPComponent, IIWBaseWAPControl, IIWTabOrder
	{
		/// <summary>
		/// Only stored and read back here; InitControl sets both flags to true.
		/// </summary>
		internal bool FEditable;
		internal bool FNonEditableAsLabel;
		/// <summary>
		/// Owned by this control: created in InitControl, freed in Dispose, and dereferenced
		/// without a null check by every forwarding member.
		/// </summary>
		internal TIWBaseWAPControlImplementation FImplementation;
		
		/// <summary>
		/// The context is converted with "as", so a context that is not a
		/// TIWBaseWAPComponentContext reaches RenderWAP as null.
		/// </summary>
		protected internal IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			IWMarkupLanguageTag.TIWMarkupLanguageTag Result;
			Result = RenderWAP((object)(AContext) as IWWAPRenderContext.TIWBaseWAPComponentContext);
			return Result;
		}
		
		IWMarkupLanguageTag.TIWMarkupLanguageTag IWBaseInterfaces.IIWBaseComponent.RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			return this.RenderMarkupLanguageTag(AContext);
		}
		
		
		protected internal string ComponentName { get
		{
			string Result;
			Result = base.Name;
			return Result;
		} }
		
		
		protected internal System.ComponentModel.Component InterfaceInstance()
		{
			System.ComponentModel.Component Result;
			Result = this;
			return Result;
		}
		
		System.ComponentModel.Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance()
		{
			return this.InterfaceInstance();
		}
		
		
		protected internal bool SupportsSubmit()
		{
			bool Result;
			Result = FImplementation.SupportsSubmit();
			return Result;
		}
		
		bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit()
		{
			return this.SupportsSubmit();
		}
		
		
		protected internal bool SupportsInput()
		{
			bool Result;
			Result = FImplementation.SupportsInput();
			return Result;
		}
		
		bool IWBaseInterfaces.IIWBaseComponent.SupportsInput()
		{
			return this.SupportsInput();
		}
		
		
		/// <summary>
		/// Tells the framework to build a WAP component context for this control, which is the type
		/// RenderMarkupLanguageTag then expects.
		/// </summary>
		protected internal virtual IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass()
		{
			IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext Result;
			Result = IWWAPRenderContext.TIWBaseWAPComponentContext.Meta.Instance;
			return Result;
		}
		
		IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext IWBaseInterfaces.IIWBaseComponent.ComponentContextClass()
		{
			return this.ComponentContextClass();
		}
		
		
		/// <summary>
		/// Always false for this control.
		/// </summary>
		protected internal bool RequiresRefresh()
		{
			bool Result;
			Result = false;
			return Result;
		}
		
		protected internal TIWBaseWAPControlImplementation BaseWAPControlImplementation
		{
			get
			{
				TIWBaseWAPControlImplementation Result = default(TIWBaseWAPControlImplementation);
				Result = FImplementation;
				return Result;
			}
		}
		
		
		/// <summary>
		/// The base class is disposed first and the implementation object is freed afterwards.
		/// FreeAndNil needs a ref to an object variable, so the field goes through tmp0 and is
		/// assigned back, leaving it null.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			base.Dispose(ADispose);
			object tmp0 = FImplementation;
			SysUtils.FreeAndNil(ref tmp0);
			FImplementation = tmp0 as TIWBaseWAPControlImplementation;
		}
		
		
		/// <summary>
		/// The TabOrder value lives in the implementation object, not in the inherited control
		/// state.
		/// </summary>
		protected internal override Borland.Vcl.TTabOrder getTabOrder()
		{
			Borland.Vcl.TTabOrder Result = default(Borland.Vcl.TTabOrder);
			Result = FImplementation.TabOrder;
			return Result;
		}
		
		
		protected internal override void setTabOrder(Borland.Vcl.TTabOrder AValue)
		{
			FImplementation.TabOrder = AValue;
		}
		
		
		/// <summary>
		/// Always reports -1 through IIWTabOrder.RealTabOrder, whatever TabOrder holds.
		/// </summary>
		protected internal Borland.Vcl.TTabOrder get_RealTabOrder()
		{
			Borland.Vcl.TTabOrder Result = default(Borland.Vcl.TTabOrder);
			Result = (Borland.Vcl.TTabOrder)(-1);
			return Result;
		}
		
		
		/// <summary>
		/// The four WAP geometry getters return whatever the implementation object computes and
		/// back the IIWBaseWAPControl properties at the end of the class.
		/// </summary>
		protected internal int get_WAPWidth()
		{
			int Result;
			Result = FImplementation.GetWAPWidth();
			return Result;
		}
		
		
		protected internal int get_WAPHeight()
		{
			int Result;
			Result = FImplementation.GetWAPHeight();
			return Result;
		}
		
		
		protected internal int get_WAPLeft()
		{
			int Result;
			Result = FImplementation.GetWAPLeft();
			return Result;
		}
		
		
		protected internal int get_WAPTop()
		{
			int Result;
			Result = FImplementation.GetWAPTop();
			return Result;
		}
		
		
		protected internal void MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			FImplementation.MakeWAPTag(ATag, ABuffer);
		}
		
		void IWBaseWAPInterfaces.IIWBaseWAPComponent.MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			this.MakeWAPTag(ATag, ABuffer);
		}
		
		
		protected internal void DoWapTag(IWWapTag.TIWWAPTag ATag)
		{
			FImplementation.DoWAPTag(ATag);
		}
		
		void IWBaseWAPInterfaces.IIWBaseWAPComponent.DoWAPTag(IWWapTag.TIWWAPTag ATag)
		{
			this.DoWapTag(ATag);
		}
		
		
		/// <summary>
		/// Any text change only marks the control for repainting.
		/// </summary>
		protected internal override void TextChangedNotification()
		{
			this.Invalidate();
		}
		
		
		/// <summary>
		/// Keeps IntraWeb container membership in step with the parent: the control leaves an old
		/// parent that is a base container and joins a new one, before the inherited handling runs.
		/// A null parent on either side skips that half.
		/// </summary>
		protected internal override void ParentChanging(System.ComponentModel.Component AOldParent, System.ComponentModel.Component AParent)
		{
			if ((AOldParent != null) && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AOldParent)) {
				IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AOldParent).IWRemoveComponent(this);
			}
			if ((AParent != null) && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AParent)) {
				IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AParent).IWAddComponent(this);
			}
			base.ParentChanging(AOldParent, AParent);
		}
		
		
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
		}
		
		
		/// <summary>
		/// FImplementation must exist before Visible is assigned, because the Visible setter calls
		/// FImplementation.SetVisible.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FImplementation = new TIWBaseWAPControlImplementation(this);
			Editable = true;
			NonEditableAsLabel = true;
			Visible = true;
			this.ShowHint = true;
		}
		
		
		protected internal void AddFreeNotifier(object AObject)
		{
			FImplementation.AddFreeNotifier(AObject);
		}
		
		void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier(object AObject)
		{
			this.AddFreeNotifier(AObject);
		}
		
		
		protected internal void RemoveFreeNotifier(object AObject)
		{
			FImplementation.RemoveFreeNotifier(AObject);
		}
		
		void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier(object AObject)
		{
			this.RemoveFreeNotifier(AObject);
		}
		
		
		protected internal bool Editable
		{
			get
			{
				bool Result = default(bool);
				Result = FEditable;
				return Result;
			}
			set
			{
				FEditable = value;
			}
		}
		
		
		protected internal bool NonEditableAsLabel
		{
			get
			{
				bool Result = default(bool);
				Result = FNonEditableAsLabel;
				return Result;
			}
			set
			{
				FNonEditableAsLabel = value;
			}
		}
		
		
		/// <summary>
		/// Always true here; marked virtual so descendants can turn it off.
		/// </summary>
		protected internal virtual bool ShouldRenderTabOrder { get
		{
			bool Result;
			Result = true;
			return Result;
		} }
		
		/// <summary>
		/// Escapes text for WML. The Self metaclass parameter is not used by the body.
		/// </summary>
		[TMethod(4u)]
		public static string TextToWML(TIWBaseWAPControl.MetaTIWBaseWAPControl Self, [In] string AText, [In, DefaultParameterValue(true)] bool AConvertEOLs, [In, DefaultParameterValue(false)] bool AConvertSpaces)
		{
			string Result;
			Result = AText;
			// The ampersand is replaced first so the "&" inside entities added by later steps is
			// not escaped a second time.
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "&", "&amp;");
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "<", "&lt;");
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, ">", "&gt;");
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\"", "&quot;");
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "'", "&#39;");
			// In WML "$" starts a variable reference, so a literal dollar sign is written as a
			// character reference.
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "$", "&#36;");
			// Net effect: each "\n" becomes "<br/>" and each "\r" is dropped. For "a\r\nb" the
			// first step gives "a\r<br/>b" and the second gives "a<br/>b", so CRLF and lone LF
			// both end up as one break.
			if (AConvertEOLs) {
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\n", "<br/>");
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\r", "");
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\r\n", "<br/>");
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\n", "");
			}
			// Off by default, since turning every space into "&nbsp;" stops the text from
			// wrapping.
			if (AConvertSpaces) {
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, " ", "&nbsp;");
			}
			Result = IWUtils.Units.IWUtils.ISOConversions(Result);
			return Result;
		}
		
		/// <summary>
		/// Same steps as TextToWML, except that the markup characters become numeric character
		/// references instead of named entities.
		/// </summary>
		[TMethod(4u)]
		public static string TextToXHTMLMP(TIWBaseWAPControl.MetaTIWBaseWAPControl Self, [In] string AText, [In, DefaultParameterValue(true)] bool AConvertEOLs, [In, DefaultParameterValue(false)] bool AConvertSpaces)
		{
			string Result;
			Result = AText;
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "&", "&#38;");
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "<", "&#60;");
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, ">", "&#62;");
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\"", "&#34;");
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "'", "&#39;");
			Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "$", "&#36;");
			if (AConvertEOLs) {
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\n", "<br/>");
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\r", "");
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\r\n", "<br/>");
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, "\n", "");
			}
			if (AConvertSpaces) {
				Result = IWUtils.Units.IWUtils.IWStringReplace(Result, " ", "&nbsp;");
			}
			Result = IWUtils.Units.IWUtils.ISOConversions(Result);
			return Result;
		}
		
		/// <summary>
		/// Returns null unless a subclass overrides it; descendants build their own tag here.
		/// </summary>
		public virtual IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag Result;
			Result = null;
			return Result;
		}
		
		/// <summary>
		/// Always true here; marked virtual so descendants can opt out of tab ordering.
		/// </summary>
		public virtual bool HasTabOrder { get
		{
			bool Result;
			Result = true;
			return Result;
		} }
		
		[return: TCaption]
		public string get_Caption()
		{
			string Result;
			Result = base.Caption;
			return Result;
		}
		
		public void set_Caption([In][TCaption]string Value)
		{
			base.Caption = Value;
		}
		
		public bool stored_Caption()
		{
			bool Result;
			Result = base.stored_Caption();
			return Result;
		}
		
		public Borland.Vcl.TTabOrder get_TabOrder()
		{
			Borland.Vcl.TTabOrder Result = default(Borland.Vcl.TTabOrder);
			Result = getTabOrder();
			return Result;
		}
		
		public void set_TabOrder(Borland.Vcl.TTabOrder AValue)
		{
			setTabOrder(AValue);
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string Text
		{
			[return: TCaption]
			get
			{
				string Result = default(string);
				Result = base.Text;
				return Result;
			}
			[param: In]
			[param: TCaption]
			set
			{
				base.Text = value;
			}
		}
		
		/// <summary>
		/// The getter reads visibility from the implementation object, while the setter writes to
		/// both the inherited property and the implementation.
		/// </summary>
		public override bool Visible
		{
		get
		{
			bool Result;
			Result = FImplementation.GetVisible();
			return Result;
		}
		set
		{
			base.Visible = value;
			FImplementation.SetVisible(value);
		}
		}
		
		
		/// <summary>
		/// Both getter and setter go straight to the implementation object, which holds the list.
		/// </summary>
		public virtual Borland.Vcl.TStringList ExtraTagParams
		{
		get
		{
			Borland.Vcl.TStringList Result;
			Result = FImplementation.ExtraTagParams;
			return Result;
		}
		set
		{
			FImplementation.ExtraTagParams = value;
		}
		}
		
		
		public IWBaseWAPInterfaces.TIWOnWAPTag get_OnWAPTag()
		{
			IWBaseWAPInterfaces.TIWOnWAPTag Result;
			Result = FImplementation.get_OnWAPTag();
			return Result;
		}
		
		public void set_OnWAPTag(IWBaseWAPInterfaces.TIWOnWAPTag AValue)
		{
			FImplementation.setOnWapTag(AValue);
		}
		/// <summary>
		/// Only one handler is kept: add replaces any existing handler.
		/// </summary>
		public event IWBaseWAPInterfaces.TIWOnWAPTag OnWAPTag
		{
			add {
				set_OnWAPTag(value);
			}
			remove {
				// Clears the handler only when the one being removed is the one currently stored;
				// otherwise nothing changes.
				if (get_OnWAPTag() == value) {
					set_OnWAPTag(null);
				}
			}
		}
		/// <summary>
		/// Forces the class constructor of the IWBaseWAPControl unit class to run before this type
		/// is first used.
		/// </summary>
		static TIWBaseWAPControl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPControl.Units.IWBaseWAPControl).TypeHandle);
		}
		
		
		public TIWBaseWAPControl(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// These explicit interface members route the interface calls to the protected getters and
		/// accessors above.
		/// </summary>
		int IWBaseWAPInterfaces.IIWBaseWAPControl.WAPHeight { get { return this.get_WAPHeight(); } }
		int IWBaseWAPInterfaces.IIWBaseWAPControl.WAPLeft { get { return this.get_WAPLeft(); } }
		int IWBaseWAPInterfaces.IIWBaseWAPControl.WAPTop { get { return this.get_WAPTop(); } }
		int IWBaseWAPInterfaces.IIWBaseWAPControl.WAPWidth { get { return this.get_WAPWidth(); } }
		bool IWBaseInterfaces.IIWTabOrder.HasTabOrder { get { return this.HasTabOrder; } }
		Borland.Vcl.TTabOrder IWBaseInterfaces.IIWTabOrder.RealTabOrder { get { return this.get_RealTabOrder(); } }
		bool IWBaseInterfaces.IIWTabOrder.ShouldRenderTabOrder { get { return this.ShouldRenderTabOrder; } }
		string IWBaseInterfaces.IIWBaseComponent.ComponentName { get { return this.ComponentName; } }
		Borland.Vcl.TStringList IWBaseInterfaces.IIWBaseComponent.ExtraTagParams { get { return this.ExtraTagParams; } set { this.ExtraTagParams = value; } }
		Borland.Vcl.TTabOrder IWBaseInterfaces.IIWTabOrder.TabOrder { get { return this.get_TabOrder(); } set { this.set_TabOrder(value); } }
	}
}
