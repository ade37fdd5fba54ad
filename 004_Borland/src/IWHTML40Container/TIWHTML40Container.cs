/*
 * TIWHTML40Container is an abstract base for HTML 4.0 containers. It owns a
 * TIWHTML40ContainerImplementation helper that is created in InitControl and freed in Dispose, and
 * asynchronous rendering of child components is delegated to that helper. GenerateControlPositions
 * builds script statements that place visible children and recurses into nested containers. The
 * layout manager setter detaches the previous manager before attaching a new one. The closing
 * region maps the container interfaces onto inherited behaviour by forwarding each call to the
 * base class.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWContainerLayout;
using IWHTML40Interfaces;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWXMLTag;
using static Borland.Vcl.Units.SysUtils;
using static IWApplication.Units.IWApplication;
using static IWBaseInterfaces.Units.IWBaseInterfaces;
using static IWHTML40Interfaces.Units.IWHTML40Interfaces;

namespace IWHTML40Container {
  [TUnitName("IWHTML40Container")]
  public abstract class TIWHTML40Container : IWHTMLContainer.TIWHTMLContainer, IIWHTML40Container, IIWBaseContainer, IIWTabOrder {
    /// <summary>
    /// This flag backs DoRefreshControl. When it is false, no positioning statements are produced
    /// for this container's direct children, but nested containers are still visited and follow
    /// their own flag.
    /// </summary>
    internal bool FDoRefreshControl;
    /// <summary>
    /// The helper exists only between InitControl and Dispose, and RenderAsyncComponents uses it
    /// without a null check.
    /// </summary>
    internal TIWHTML40ContainerImplementation FImplementation;

    /// <summary>
    /// The base is disposed first. FreeAndNil needs a ref to an object variable, so the field goes
    /// through a temporary and ends up null afterwards.
    /// </summary>
    protected override void Dispose(bool ADispose) {
      base.Dispose(ADispose);
      object TmpImplementation = FImplementation;
      FreeAndNil(ref TmpImplementation);
      FImplementation = TmpImplementation as TIWHTML40ContainerImplementation;
    }

    protected internal override void InitControl() {
      base.InitControl();
      FImplementation = new TIWHTML40ContainerImplementation(this);
    }

    protected internal void RenderAsyncComponents(TIWContainerContext AContainerContext, TIWBasePageContext APAgeContext) {
      FImplementation.RenderAsyncComponents(AContainerContext, APAgeContext);
    }

    void IIWHTML40Container.RenderAsyncComponents(TIWContainerContext AContainerContext, TIWBasePageContext APAgeContext) { RenderAsyncComponents(AContainerContext, APAgeContext); }

    /// <summary>
    /// By default this returns null, meaning no asynchronous tag; derived classes can override it.
    /// </summary>
    protected internal virtual TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext) { TIWXMLTag TmpResult = default; return TmpResult; }

    /// <summary>
    /// The as cast passes null to RenderAsync when the context is not an HTML component context.
    /// </summary>
    protected internal virtual TIWXMLTag RenderAsyncComponent(TIWBaseComponentContext AContext) { TIWXMLTag TmpResult = RenderAsync(AContext as TIWBaseHTMLComponentContext); return TmpResult; }

    protected internal override TIWMarkupLanguageTag RenderMarkupLanguageTag(TIWBaseComponentContext AContext) {
      TIWMarkupLanguageTag TmpResult = base.RenderMarkupLanguageTag(AContext);
      // The position and size are appended only during a partial update, and the ?. skips this
      // when the base produced no tag. For Left 10, Top 20, Width 100 and Height 50, the text
      // "left: 10;top: 20;width: 100;height: 50;" is added after the existing style value.
      if (GGetWebApplicationThreadVar().IsPartialUpdate) {
        TmpResult?.AddStringParam("style", TmpResult.Params["style"] + $"left: {IntToStr(Left)};top: {IntToStr(Top)};width: {IntToStr(Width)};height: {IntToStr(Height)};");
      }

      return TmpResult;
    }

    /// <summary>
    /// The active control is set through the unit-level helper on Parent, not on this container.
    /// </summary>
    protected internal void SetActiveControl(IIWHTML40Control AControl) => IWHTML40Interfaces.Units.IWHTML40Interfaces.SetActiveControl(Parent, AControl);

    void IIWHTML40Container.SetActiveControl(IIWHTML40Control AControl) { SetActiveControl(AControl); }

    /// <summary>
    /// For a visible child with HTMLName BTN1 and HTML rectangle 5, 10, 80, 25, when
    /// DoRefreshControl is true, this appends "\tIWTop().BTN1IWCL.SetRect(new parent.Rect(5, 10,
    /// 80, 25));; ". The result is empty when there are no components.
    /// </summary>
    protected internal string GenerateControlPositions() {
      string TmpResult = "";
      IIWHTML40Container TmpContainer = HTML40ContainerInterface(this);
      for (int i = 0, loopTo = TmpContainer.IWComponentsCount - 1; i <= loopTo; i++) {
        // A component that is not a visible base control is skipped, together with everything
        // nested inside it.
        if (SupportsInterface(TmpContainer[i], typeof(IIWBaseControl).TypeHandle) && BaseControlInterface(TmpContainer[i]).Visible) {
          if (SupportsInterface(TmpContainer[i], typeof(IIWHTML40Control).TypeHandle)) {
            IIWHTML40Control TmpChild = HTML40ControlInterface(TmpContainer[i]);
            if (DoRefreshControl) {
              TmpResult += "\t" + "IWTop()." + TmpChild.HTMLName + Format("IWCL.SetRect(new parent.Rect(%d, %d, %d, %d));", new object[] { TmpChild.HTMLLeft, TmpChild.HTMLTop, TmpChild.HTMLWidth, TmpChild.HTMLHeight }) + "; ";
            }
          }

          // This check is independent of DoRefreshControl, so the nested container's own flag
          // decides what it adds.
          if (SupportsInterface(TmpContainer[i], typeof(IIWHTML40Container).TypeHandle)) {
            TmpResult += HTML40ContainerInterface(TmpContainer[i]).GenerateControlPositions();
          }
        }
      }

      return TmpResult;
    }

    string IIWHTML40Container.GenerateControlPositions() { string TmpResult = GenerateControlPositions(); return TmpResult; }

    /// <summary>
    /// The old manager has its container cleared and its free notification removed before the new
    /// one is attached, so it no longer refers to this container. Assigning null only detaches, and
    /// assigning the same manager detaches and then reattaches it.
    /// </summary>
    protected internal void set_LayoutMgr(TIWContainerLayout Value) {
      if (FLayoutMgr is not null) {
        FLayoutMgr.SetContainer(null);
        FLayoutMgr.RemoveFreeNotification(this);
      }

      FLayoutMgr = Value;
      if (FLayoutMgr is not null) {
        FLayoutMgr.FreeNotification(this);
        FLayoutMgr.SetContainer(this);
      }
    }

    /// <summary>
    /// FLayoutMgr is inherited, and the as cast yields null if it holds something other than a
    /// TIWContainerLayout.
    /// </summary>
    protected internal TIWContainerLayout get_LayoutMgr() { var TmpResult = FLayoutMgr as TIWContainerLayout; return TmpResult; }

    [Browsable(false)]
    public bool DoRefreshControl { get => FDoRefreshControl; set => FDoRefreshControl = value; }

    /// <summary>
    /// The static constructor runs the IWHTML40Container unit's static initialisation before this
    /// type is first used.
    /// </summary>
    static TIWHTML40Container() {
      RuntimeHelpers.RunClassConstructor(typeof(Units.IWHTML40Container).TypeHandle);
    }

    public TIWHTML40Container(Component AOwner) : base(AOwner) {
    }

    #region Shadowed Interface Implementations

    /// <summary>
    /// Each member from here on forwards to the base member of the same name. This keeps inherited
    /// behaviour reachable through protected internal methods and the explicit interface
    /// implementations.
    /// </summary>
    protected internal TTabOrder get_TabOrder() { TTabOrder TmpResult = base.get_TabOrder(); return TmpResult; }

    protected internal TTabOrder get_RealTabOrder() { TTabOrder TmpResult = base.get_RealTabOrder(); return TmpResult; }

    protected internal override bool get_ShouldRenderTabOrder() { bool TmpResult = base.ShouldRenderTabOrder; return TmpResult; }

    protected internal void set_TabOrder(TTabOrder AValue) { base.set_TabOrder(AValue); }

    public override bool get_HasTabOrder() { bool TmpResult = base.HasTabOrder; return TmpResult; }

    protected internal string ContainerName() { string TmpResult = base.ContainerName(); return TmpResult; }

    /// <summary>
    /// The explicit IIWBaseContainer members call the protected internal wrappers, so a change to a
    /// wrapper affects callers that use the interface too.
    /// </summary>
    string IWBaseInterfaces.IIWBaseContainer.ContainerName() { string TmpResult = ContainerName(); return TmpResult; }

    protected internal override string ContainerPrefix() { string TmpResult = base.ContainerPrefix(); return TmpResult; }

    protected internal string ContainerClassname() { string TmpResult = base.ContainerClassname(); return TmpResult; }

    string IWBaseInterfaces.IIWBaseContainer.ContainerClassname() { string TmpResult = ContainerClassname(); return TmpResult; }

    protected internal override void DoRender() { base.DoRender(); }

    protected internal Component InterfaceInstance() { Component TmpResult = base.InterfaceInstance(); return TmpResult; }

    Component IWBaseInterfaces.IIWBaseContainer.InterfaceInstance() { Component TmpResult = InterfaceInstance(); return TmpResult; }

    protected internal void IWAddComponent(Component AComponent) { base.IWAddComponent(AComponent); }

    void IWBaseInterfaces.IIWBaseContainer.IWAddComponent(Component AComponent) { IWAddComponent(AComponent); }

    protected internal void IWRemoveComponent(Component AComponent) { base.IWRemoveComponent(AComponent); }

    void IWBaseInterfaces.IIWBaseContainer.IWRemoveComponent(Component AComponent) { IWRemoveComponent(AComponent); }

    protected internal int IWFindComponent(Component AComponent) { int TmpResult = base.IWFindComponent(AComponent); return TmpResult; }

    int IWBaseInterfaces.IIWBaseContainer.IWFindComponent(Component AComponent) { int TmpResult = IWFindComponent(AComponent); return TmpResult; }

    protected internal Component FindComponentByName(string AControl) { Component TmpResult = base.FindComponentByName(AControl); return TmpResult; }

    Component IWBaseInterfaces.IIWBaseContainer.FindComponentByName(string AControl) { Component TmpResult = FindComponentByName(AControl); return TmpResult; }

    public Component get_Component(int AIndex) { Component TmpResult = base.get_Component(AIndex); return TmpResult; }

    public int get_IWComponentsCount() { int TmpResult = base.IWComponentsCount; return TmpResult; }

    protected internal override void RenderComponents(TIWContainerContext AContainerContext, TIWBasePageContext APageContext) { base.RenderComponents(AContainerContext, APageContext); }

    public TIWContainerContext get_ContainerContext() { TIWContainerContext TmpResult = base.ContainerContext; return TmpResult; }

    public void set_ContainerContext(TIWContainerContext AContainerContext) { base.ContainerContext = AContainerContext; }

    protected internal override bool CheckComponentForRender(Component AComponent) { bool TmpResult = base.CheckComponentForRender(AComponent); return TmpResult; }

    public bool get_ShowHint() { bool TmpResult = base.ShowHint; return TmpResult; }

    public void set_ShowHint(bool Value) { base.ShowHint = Value; }

    public int get_Width() { int TmpResult = base.Width; return TmpResult; }

    public int get_Height() { int TmpResult = base.Height; return TmpResult; }

    #endregion Shadowed Interface Implementations
  }
}
