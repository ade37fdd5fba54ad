/*
 * Implements a container control that renders as a one-cell HTML table and lays out its child
 * components inside that cell. RenderHTML builds the TABLE and keeps its TD in FTDTag.
 * RenderComponents then runs the layout manager chosen by InitContainerContext and appends that
 * output to the cell, so RenderHTML must run first. Most interface members are explicit
 * implementations that forward to FIWControl32Implementation, FIWBaseControlImplementation or the
 * base container. OnHTMLTag and OnCreate each keep a single handler, and OnCreate fires after
 * loading, outside design mode.
 */
namespace IWRegion32 {
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWApplication;
using IWBaseContainerLayout;
using IWBaseControl;
using IWBaseHTMLControl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWContainer32Layout;
using IWControl32;
using IWFont;
using IWHTML32Interfaces;
using IWHTMLContainer;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWStreams;
using IWVertFlowLayoutMgr;

[Borland.Delphi.TUnitNameAttribute("IWRegion32")]
public partial class TIWCustomRegion32 : IWHTMLContainer.TIWHTMLContainer, IIWHTML32Container, IIWBaseControl, IIWBaseComponent, IIWBaseHTMLComponent, IIWBaseHTMLControl, IIWHTML32Control, IIWHTML32Component, IIWTabOrder, IIWBaseContainer 
{

	/// <summary>
	/// Helper objects that carry the HTML-control and base-control behavior; this class frees both
	/// in Dispose.
	/// </summary>
	internal IWControl32.TIWHTML32ControlImplementation FIWControl32Implementation;
	internal IWBaseControl.TIWBaseControlImplementation FIWBaseControlImplementation;

	internal int FBorderWidth;
	/// <summary>
	/// The TD cell of the table most recently built by RenderHTML. RenderComponents writes the
	/// children's markup into it, so it is unset until RenderHTML has run.
	/// </summary>
	internal TIWHTMLTag FTDTag;

	/// <summary>
	/// Invalidates so the control repaints with the new width; the value also feeds the TABLE
	/// BORDER and AdjustClientRect.
	/// </summary>
	internal void SetBorderWidth([In] int Value) {
		FBorderWidth = Value;
		Invalidate();
	}

	protected internal override void SetName([In][TComponentName] string AValue) {
		base.SetName(AValue);
		// A region given the name IWFrameRegion is set to fill its parent's client area.
		if (Borland.Delphi.Units.System.CompStr(AValue, "IWFrameRegion") == 0) {
			base.Align = TAlign.alClient;
		}
	}

	/// <summary>
	/// Chooses the layout manager for rendering. It uses the assigned LayoutMgr if that is a
	/// TIWContainer32Layout and reports Able() once bound to this region; otherwise it creates a
	/// new TIWVertFlowLayoutMgr. A fallback manager is placed only in the returned context, not
	/// stored in LayoutMgr.
	/// </summary>
	protected internal override TIWContainerContext InitContainerContext(TIWApplication AWebApplication) {
		TIWBaseContainerLayout result;
		TIWContainerContext container;

		container = new TIWContainerContext(AWebApplication);

		result = get_LayoutMgr();
		if (result == null) {
			result = new TIWVertFlowLayoutMgr(this);
		}
		else {
			result.SetContainer(this);
			if (!result.Able()) {
				result = new TIWVertFlowLayoutMgr(this);
			}
		}
		// Binds whichever manager was chosen. This is needed for a fallback instance and repeats
		// the earlier bind for an assigned one.
		result.SetContainer(this);

		container.LayoutManager = result;
		return container;
	}

	protected internal TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass() {
		return TIWComponent32Context.MetaClass.Instance;
	}

	TIWBaseComponentContext.MetaTIWBaseComponentContext IIWBaseComponent.ComponentContextClass() {
		return this.ComponentContextClass();
	}

	protected internal override TIWPaintHandler InitPaintHandler() {
		return TIWBaseControl.CreatePaintHandler(TIWBaseControl.MetaTIWBaseControl.Instance, TControl.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(this)), this);
	}

	protected internal override void AdjustClientRect(ref TRect Rect) {
		base.AdjustClientRect(ref Rect);
		checked {
			// Shrinks the client area by BorderWidth on every side: BorderWidth 2 turns
			// (0,0,100,50) into (2,2,98,48). Under checked, negating int.MinValue throws
			// OverflowException instead of wrapping.
			Windows.InflateRect(ref Rect, 0 - BorderWidth, 0 - BorderWidth);
		}
	}

	protected internal void DoCreate() {
		// Skipped in design mode, so the handler runs only in the live application.
		if (get_OnCreate() != null && !IsDesignMode) {
			get_OnCreate().Invoke(this);
		}
	}

	protected internal override void InitDesignTime() {
		base.InitDesignTime();
		if (IsDesignMode) {
			base.ControlState = TControlState.csCustomPaint;
		}
	}

	protected internal override void Loaded() {
		base.Loaded();
		// OnCreate fires only after base loading completes, so its handler sees the property
		// values read in.
		DoCreate();
	}

	protected internal override void RenderComponents(TIWContainerContext AContainerContext, TIWBasePageContext APageContext) {
		TIWRenderStream buffer;
		TIWContainer32Layout mgr;

		// Base rendering runs first; then the layout manager writes the children's HTML into a
		// temporary stream.
		base.RenderComponents(AContainerContext, APageContext);

		buffer = new TIWRenderStream();
		// The manager comes from the context built by InitContainerContext.
		mgr = AContainerContext.LayoutManager as TIWContainer32Layout;
		try {
			mgr.Process(buffer, AContainerContext, APageContext);
			// Detaches the manager after a successful pass; if Process throws, this step is
			// skipped.
			mgr.SetContainer(null);
		}
		finally {
			// Runs even on failure, so whatever was written is appended to the cell saved by
			// RenderHTML before the stream is freed.
			FTDTag.Contents.AddBuffer(buffer, false);
			buffer.Free();
		}
	}

	protected internal bool NeedsFormTag() {
		return false;
	}

	bool IIWBaseHTMLComponent.NeedsFormTag() {
		return this.NeedsFormTag();
	}

	protected internal override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext) {
		TIWHTMLTag result;
		TIWHTMLTag ptr;

		// Builds a table sized from Width and Height, with BorderWidth as its border and no
		// padding or spacing. Its single TR/TD cell is kept in FTDTag for RenderComponents to
		// fill.
		result = new TIWHTMLTag("TABLE");
		try {
			result.AddIntegerParam("WIDTH", base.Width);
			result.AddIntegerParam("HEIGHT", base.Height);
			result.AddIntegerParam("BORDER", BorderWidth);
			result.AddIntegerParam("CELLPADDING", 0);
			result.AddIntegerParam("CELLSPACING", 0);
			ptr = result.Contents.AddTag("TR", false);
			FTDTag = ptr.Contents.AddTag("TD", false);
		}
		catch {
			// On failure the partial table is freed and the exception rethrown.
			object tempRef_result = result;
			SysUtils.FreeAndNil(ref tempRef_result);
			result = tempRef_result as TIWHTMLTag;
			throw;
		}
		return result;
	}

	protected internal void DoHTMLTag(TIWHTMLTag ATag) {
		FIWControl32Implementation.DoHTMLTag(ATag);
	}

	void IIWBaseHTMLComponent.DoHTMLTag(TIWHTMLTag ATag) {
		this.DoHTMLTag(ATag);
	}

	protected internal bool SupportsSubmit() {
		return FIWControl32Implementation.SupportsSubmit();
	}

	bool IIWBaseComponent.SupportsSubmit() {
		return this.SupportsSubmit();
	}

	protected internal bool SupportsInput() {
		return FIWControl32Implementation.SupportsInput();
	}

	bool IIWBaseComponent.SupportsInput() {
		return this.SupportsInput();
	}

	protected internal void AddFreeNotifier(object AObject) {
		ControlImplementation.AddFreeNotifier(AObject);
	}

	void IIWBaseComponent.AddFreeNotifier(object AObject) {
		this.AddFreeNotifier(AObject);
	}

	protected internal void RemoveFreeNotifier(object AObject) {
		ControlImplementation.RemoveFreeNotifier(AObject);
	}

	void IIWBaseComponent.RemoveFreeNotifier(object AObject) {
		this.RemoveFreeNotifier(AObject);
	}

	protected internal void MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer) {
		FIWControl32Implementation.MakeHTMLTag(ATag, ABuffer);
	}

	void IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer) {
		this.MakeHTMLTag(ATag, ABuffer);
	}

	/// <summary>
	/// Renders into a private stream through the two-argument overload and returns the extracted
	/// text. The finally block frees the stream after Extract has produced the result, and also on
	/// failure.
	/// </summary>
	protected internal string MakeHTMLTag(TIWHTMLTag ATag) {
		TIWRenderStream ABuffer;

		ABuffer = new TIWRenderStream();
		try {
			MakeHTMLTag(ATag, ABuffer);
			return ABuffer.Extract();
		}
		finally {
			ABuffer.Free();
		}
	}

	string IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag) {
		return this.MakeHTMLTag(ATag);
	}

	protected internal void set_WebFont(IWFont.TIWFont AValue) {
		FIWControl32Implementation.Font = AValue;
	}

	protected internal IWFont.TIWFont get_WebFont() {
		return FIWControl32Implementation.Font;
	}

	protected internal override TCanvas Canvas
	{
	get
	{
		// Canvas comes from the base-control helper, not from the inherited container.
		return FIWBaseControlImplementation.GetCanvas();
	}
	}

	protected internal void PaintTo(TCanvas ACanvas) {
		FIWBaseControlImplementation.PaintTo(ACanvas);
	}

	void IIWBaseControl.PaintTo(TCanvas ACanvas) {
		this.PaintTo(ACanvas);
	}

	protected internal IIWBaseContainer ParentContainer() {
		return FIWBaseControlImplementation.ParentContainer();
	}

	IIWBaseContainer IIWBaseControl.ParentContainer() {
		return this.ParentContainer();
	}

	protected internal int get_HTMLWidth() {
		return FIWControl32Implementation.HTMLWidth;
	}

	protected internal int get_HTMLHeight() {
		return FIWControl32Implementation.HTMLHeight;
	}

	protected internal string get_ComponentName() {
		return HTMLName;
	}

	protected internal override TTabOrder getTabOrder() {
		return FIWControl32Implementation.getTabOrder();
	}

	protected internal override void setTabOrder(TTabOrder AValue) {
		FIWControl32Implementation.setTabOrder(AValue);
	}

	protected internal TIWHTML32ControlImplementation ControlImplementation {
		get {
			return FIWControl32Implementation;
		}
	}

	/// <summary>
	/// Detaches the layout manager before base disposal, even when ADispose is false, so the
	/// manager no longer points at this region. The two helper objects are freed, and their fields
	/// nulled, only on explicit disposal.
	/// </summary>
	protected override void Dispose(bool ADispose) {
		set_LayoutMgr(null);
		base.Dispose(ADispose);
		if (ADispose) {
			object tempRef_FIWControl32Implementation = FIWControl32Implementation;
			SysUtils.FreeAndNil(ref tempRef_FIWControl32Implementation);
			FIWControl32Implementation = tempRef_FIWControl32Implementation as TIWHTML32ControlImplementation;
			object tempRef_FIWBaseControlImplementation = FIWBaseControlImplementation;
			SysUtils.FreeAndNil(ref tempRef_FIWBaseControlImplementation);
			FIWBaseControlImplementation = tempRef_FIWBaseControlImplementation as TIWBaseControlImplementation;
		}
	}

	[SpecialName]
	public string HTMLName { get {
		// Reads the name from the helper viewed as its TIWBaseHTMLControlImplementation base;
		// ComponentName returns this same value.
		return ((TIWBaseHTMLControlImplementation) FIWControl32Implementation).getHTMLName();
	} }

	/// <summary>
	/// The container context is not stored on the region: the getter returns null and the setter
	/// discards its value.
	/// </summary>
	[SpecialName]
	public TIWContainerContext get_ContainerContext() {
		return null;
	}

	[SpecialName]
	public void set_ContainerContext([In] TIWContainerContext Value) {
	}

	[SpecialName]
	public TStringList get_ExtraTagParams() {
		TStringList result;
		result = FIWControl32Implementation.ExtraTagParams;
		return result;
	}

	[SpecialName]
	public void set_ExtraTagParams([In] TStringList Value) {
		FIWControl32Implementation.ExtraTagParams = Value;
	}

	public TIWOnHTMLTag get_OnHTMLTag() {
		return FIWControl32Implementation.get_OnHTMLTag();
	}

	public void set_OnHTMLTag(TIWOnHTMLTag AValue) {
		FIWControl32Implementation.setOnHTMLTag(AValue);
	}

	/// <summary>
	/// Swaps the layout manager. The old one is unbound and its free notification removed; the new
	/// one registers a free notification with this region and is bound to it. Passing null just
	/// clears the slot.
	/// </summary>
	[SpecialName]
	public void set_LayoutMgr(TIWContainer32Layout Value) {
		if (FLayoutMgr != null) {
			FLayoutMgr.SetContainer(null);
			Borland.Vcl.TComponentHelper.RemoveFreeNotification(FLayoutMgr, this);
		}
		FLayoutMgr = Value;
		if (FLayoutMgr != null) {
			Borland.Vcl.TComponentHelper.FreeNotification(FLayoutMgr, this);
			FLayoutMgr.SetContainer(this);
		}
	}

	[SpecialName]
	public TIWContainer32Layout get_LayoutMgr() {
		// A stored manager of any other layout type reads as null here, which makes
		// InitContainerContext fall back to vertical flow.
		return FLayoutMgr as TIWContainer32Layout;
	}

	[SpecialName]
	public TTabOrder get_TabOrder() {
		return getTabOrder();
	}

	[SpecialName]
	public void set_TabOrder(TTabOrder AValue) {
		setTabOrder(AValue);
	}

	[Browsable(true)]
	public int BorderWidth {
		get {
			return FBorderWidth;
		}
		set {
			SetBorderWidth(value);
		}
	}

	/// <summary>
	/// Holds a single handler in the control implementation: adding replaces any earlier handler,
	/// and removing clears it whichever handler is passed.
	/// </summary>
	public event TIWOnHTMLTag OnHTMLTag {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			set_OnHTMLTag(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			set_OnHTMLTag(null);
		}
	}

	internal Borland.Vcl.TNotifyEvent FOnCreate;

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnCreate() {
		return FOnCreate;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnCreate(TNotifyEvent Value) {
		FOnCreate = Value;
	}

	/// <summary>
	/// Same single-slot rule as OnHTMLTag: add overwrites FOnCreate, and remove sets it to null.
	/// </summary>
	public event TNotifyEvent OnCreate {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			set_OnCreate(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			set_OnCreate(null);
		}
	}

	[SpecialName]
	public override bool Visible
	{
	get
	{
		return base.Visible;
	}
	set
	{
		base.Visible = value;
	}
	}


	/// <summary>
	/// Forces the IWRegion32 unit's class constructor to run before this type is first used.
	/// </summary>
	static TIWCustomRegion32() {
		RuntimeHelpers.RunClassConstructor(typeof(IWRegion32.Units.IWRegion32).TypeHandle);
	}

	public TIWCustomRegion32(Component AOwner) : base(AOwner) {
	}

	/// <summary>
	/// These members pass straight to the base container; each one backs the explicit
	/// IIWBaseContainer or IIWBaseComponent implementation beside it.
	/// </summary>
	protected internal string ContainerName() {
		return base.ContainerName();
	}

	string IIWBaseContainer.ContainerName() {
		return this.ContainerName();
	}

	protected internal override string ContainerPrefix() {
		return base.ContainerPrefix();
	}

	protected internal string ContainerClassname() {
		return base.ContainerClassname();
	}

	string IIWBaseContainer.ContainerClassname() {
		return this.ContainerClassname();
	}

	protected internal override void DoRender() {
		base.DoRender();
	}

	protected internal Component InterfaceInstance() {
		return base.InterfaceInstance();
	}

	Component IIWBaseContainer.InterfaceInstance() {
		return this.InterfaceInstance();
	}

	Component IIWBaseComponent.InterfaceInstance() {
		return this.InterfaceInstance();
	}

	protected internal void IWAddComponent(Component AComponent) {
		base.IWAddComponent(AComponent);
	}

	void IIWBaseContainer.IWAddComponent(Component AComponent) {
		this.IWAddComponent(AComponent);
	}

	protected internal void IWRemoveComponent(Component AComponent) {
		base.IWRemoveComponent(AComponent);
	}

	void IIWBaseContainer.IWRemoveComponent(Component AComponent) {
		this.IWRemoveComponent(AComponent);
	}

	protected internal int IWFindComponent(Component AComponent) {
		return base.IWFindComponent(AComponent);
	}

	int IIWBaseContainer.IWFindComponent(Component AComponent) {
		return this.IWFindComponent(AComponent);
	}

	protected internal Component FindComponentByName(string AControl) {
		return base.FindComponentByName(AControl);
	}

	Component IIWBaseContainer.FindComponentByName(string AControl) {
		return this.FindComponentByName(AControl);
	}

	public Component get_Component(int AIndex) {
		return base.get_Component(AIndex);
	}

	public int get_IWComponentsCount() {
		return base.IWComponentsCount;
	}

	protected internal override bool CheckComponentForRender(Component AComponent) {
		return base.CheckComponentForRender(AComponent);
	}

	protected internal TTabOrder get_RealTabOrder() {
		return base.get_RealTabOrder();
	}

	protected internal override bool get_ShouldRenderTabOrder() {
		return base.get_ShouldRenderTabOrder();
	}

	public override bool get_HasTabOrder() {
		return base.get_HasTabOrder();
	}


	protected internal override TColor WebColor
	{
	get
	{
		return base.WebColor;
	}
	set
	{
		base.WebColor = value;
	}
	}

	protected internal override TIWMarkupLanguageTag RenderMarkupLanguageTag(TIWBaseComponentContext AContext) {
		return base.RenderMarkupLanguageTag(AContext);
	}

	protected internal override void ParentChanging(Component AOldParent, Component AParent) {
		base.ParentChanging(AOldParent, AParent);
	}

	protected internal override void Paint() {
		base.Paint();
	}

	public override void Invalidate() {
		base.Invalidate();
	}

	public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight) {
		base.SetBounds(ALeft, ATop, AWidth, AHeight);
	}
	/// <summary>
	/// Explicit interface members mapped onto the accessors and overrides above, so callers through
	/// the interfaces reach the same state as direct callers.
	/// </summary>
	string IWBaseInterfaces.IIWBaseComponent.ComponentName { get { return this.get_ComponentName(); } }
	TStringList IWBaseInterfaces.IIWBaseComponent.ExtraTagParams { get { return this.get_ExtraTagParams(); } set { this.set_ExtraTagParams(value); } }
	string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.HTMLName { get { return this.HTMLName; } }
	int IWBaseHTMLInterfaces.IIWBaseHTMLControl.HTMLHeight { get { return this.get_HTMLHeight(); } }
	int IWBaseHTMLInterfaces.IIWBaseHTMLControl.HTMLWidth { get { return this.get_HTMLWidth(); } }
	TColor IWBaseHTMLInterfaces.IIWBaseHTMLControl.WebColor { get { return this.WebColor; } set { this.WebColor = value; } }
	TCanvas IWBaseInterfaces.IIWBaseControl.Canvas { get { return this.Canvas; } }
	void IWBaseInterfaces.IIWBaseControl.Paint() { this.Paint(); }
	void IWBaseInterfaces.IIWBaseControl.ParentChanging(Component AOldParent, Component AParent) { this.ParentChanging(AOldParent, AParent); }
	TIWContainerContext IWBaseInterfaces.IIWBaseContainer.ContainerContext { get { return this.get_ContainerContext(); } set { this.set_ContainerContext(value); } }
	TTabOrder IWBaseInterfaces.IIWTabOrder.TabOrder { get { return this.get_TabOrder(); } set { this.set_TabOrder(value); } }
	bool IWBaseInterfaces.IIWBaseControl.Visible { get { return this.Visible; } set { this.Visible = value; } }
	Component IWBaseInterfaces.IIWBaseContainer.this[int AIndex] { get { return this.get_Component(AIndex); } }
	int IWBaseInterfaces.IIWBaseContainer.IWComponentsCount { get { return this.get_IWComponentsCount(); } }
	bool IWBaseInterfaces.IIWTabOrder.HasTabOrder { get { return this.get_HasTabOrder(); } }
	TIWMarkupLanguageTag IWBaseInterfaces.IIWBaseComponent.RenderMarkupLanguageTag(TIWBaseComponentContext AContext) { return this.RenderMarkupLanguageTag(AContext); }
}

}
