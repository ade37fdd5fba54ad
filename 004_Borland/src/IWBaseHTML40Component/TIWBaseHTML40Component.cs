/*
 * Adds the HTML 4.0 component interface to the base HTML component. Each interface member has an
 * explicit implementation that calls a protected internal method of the same name. The render
 * hooks this class adds (RenderAsync, RenderCSSClass, RenderStyle, RenderScripts) return null or
 * an empty string, or do nothing, so real output comes from subclass overrides or from the
 * inherited RenderHTML path. Most other members call the base class and re-expose inherited
 * behaviour under the interface names. ComponentContextClass picks the 4.0 component context, and
 * the nested meta class builds instances with an owner from a class reference.
 */
namespace IWBaseHTML40Component
{
  using Borland.Delphi;

/* TIWBaseHTML40Component ancestor is TIWBaseHTMLComponent */
[Borland.Delphi.TUnitName(@"IWBaseHTML40Component")] 
  public partial class TIWBaseHTML40Component : IWBaseHTMLComponent.TIWBaseHTMLComponent, IWHTML40Interfaces.IIWHTML40Component, IWBaseInterfaces.IIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent {
    /// <summary>
    /// Backing store for DoRefreshControl. The constructor never sets it, so it starts false.
    /// </summary>
    internal bool FDoRefreshControl;
    /// <summary>
    /// By default no asynchronous tag is produced; a subclass overrides this to return one.
    /// RenderAsyncComponent reaches this method after narrowing the context.
    /// </summary>
    protected internal virtual IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
      return null;
    }
    
    /// <summary>
    /// Returns an empty class name by default. The interface member below calls this virtually, so
    /// a subclass override is what interface callers get.
    /// </summary>
    protected internal virtual string RenderCSSClass(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext) {
      return "";
    }
    
    string IWHTML40Interfaces.IIWHTML40Component.RenderCSSClass(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext) {
      return this.RenderCSSClass(AComponentContext);
    }
    
    /// <summary>
    /// Returns an empty inline style by default and can be overridden in the same way as
    /// RenderCSSClass.
    /// </summary>
    protected internal virtual string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext) {
      return "";
    }
    
    string IWHTML40Interfaces.IIWHTML40Component.RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext) {
      return this.RenderStyle(AComponentContext);
    }
    
    /// <summary>
    /// Emits no scripts by default; overrides add them for the given context.
    /// </summary>
    protected internal virtual void RenderScripts(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
    {}
    
    void IWHTML40Interfaces.IIWHTML40Component.RenderScripts(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext) {
      this.RenderScripts(AComponentContext);
    }
    
    /// <summary>
    /// The context is narrowed with as, so a context of any other type reaches RenderAsync as null,
    /// and an override of RenderAsync has to allow for that.
    /// </summary>
    protected internal virtual IWXMLTag.TIWXMLTag RenderAsyncComponent(IWBaseRenderContext.TIWBaseComponentContext AContext) {
      return RenderAsync(AContext as IWRenderContext.TIWBaseHTMLComponentContext);
    }
    
    IWXMLTag.TIWXMLTag IWHTML40Interfaces.IIWHTML40Component.RenderAsyncComponent(IWBaseRenderContext.TIWBaseComponentContext AContext) {
      return this.RenderAsyncComponent(AContext);
    }
    
    /// <summary>
    /// Does nothing and is not virtual, so callers through the interface get this no-op unless a
    /// subclass re-implements the interface.
    /// </summary>
    protected internal void AddAsyncStyle(IWXMLTag.TIWXMLTag ATag, string AStyle) {}
    
    void IWHTML40Interfaces.IIWHTML40Component.AddAsyncStyle(IWXMLTag.TIWXMLTag ATag, string AStyle) {
      this.AddAsyncStyle(ATag,AStyle);
    }
    
    /// <summary>
    /// Not virtual, so interface callers get false from this class unless a subclass re-implements
    /// the interface.
    /// </summary>
    protected internal bool WantsSubmitValidation() {
      return false;
    }
    
    bool IWHTML40Interfaces.IIWHTML40Component.WantsSubmitValidation() {
      return this.WantsSubmitValidation();
    }
    
    /// <summary>
    /// Returns the 4.0 component context class reference, through its shared meta instance, in
    /// place of the inherited choice.
    /// </summary>
    protected internal override IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass() {
      return IWRenderContext.TIWComponent40Context.MetaTIWComponent40Context.Instance;
    }
    
    /// <summary>
    /// A plain accessor pair with no side effects. The interface property near the end of the class
    /// is built on these two methods.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] 
    public bool get_DoRefreshControl() {
      return FDoRefreshControl;
    }
    
    [System.Runtime.CompilerServices.SpecialName] 
    public void set_DoRefreshControl(bool AValue) {
      FDoRefreshControl = AValue;
    }
    
    /// <summary>
    /// Forces the unit-level class constructor to run before this type is first used, so unit
    /// initialisation comes before any instance.
    /// </summary>
    static TIWBaseHTML40Component() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTML40Component.Units.IWBaseHTML40Component).TypeHandle);
    }
    
    /* constructor TIWBaseHTML40Component.Create(AOwner: Borland.Vcl.Classes.TComponent) */
    public TIWBaseHTML40Component(System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
    
    /// <summary>
    /// The override only passes the inherited value through, so the interface HTMLName returns the
    /// base value.
    /// </summary>
    public override string HTMLName { get {
      return base.HTMLName;
    } }
    
    /// <summary>
    /// From here to ComponentName, each member forwards to the base implementation unchanged. The
    /// protected internal versions are the ones the explicit interface members call.
    /// </summary>
    public IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag() {
      return base.get_OnHTMLTag();
    }
    
    public void set_OnHTMLTag(IWBaseHTMLInterfaces.TIWOnHTMLTag Value) {
      base.set_OnHTMLTag(Value);
    }
    
    public bool NeedsFormTag() {
      return base.NeedsFormTag();
    }
    
    public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
      return base.RenderHTML(AContext);
    }
    
    protected internal void MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer) {
      base.MakeHTMLTag(ATag,ABuffer);
    }
    
    void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer) {
      this.MakeHTMLTag(ATag,ABuffer);
    }
    
    protected internal string MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag) {
      return base.MakeHTMLTag(ATag);
    }
    
    string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag) {
      return this.MakeHTMLTag(ATag);
    }
    
    protected internal void DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag) {
      base.DoHTMLTag(ATag);
    }
    
    void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag) {
      this.DoHTMLTag(ATag);
    }
    
    protected internal System.ComponentModel.Component InterfaceInstance() {
      return base.InterfaceInstance();
    }
    
    System.ComponentModel.Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance() {
      return this.InterfaceInstance();
    }
    
    /// <summary>
    /// Reads and writes both go to the base property, and the interface ExtraTagParams property
    /// calls this one.
    /// </summary>
    public override Borland.Vcl.TStringList ExtraTagParams
    {
    get
    {
      return base.ExtraTagParams;
    }
    set
    {
      base.ExtraTagParams = value;
    }
    }
    
    
    protected internal bool SupportsSubmit() {
      return base.SupportsSubmit();
    }
    
    bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit() {
      return this.SupportsSubmit();
    }
    
    protected internal bool SupportsInput() {
      return base.SupportsInput();
    }
    
    bool IWBaseInterfaces.IIWBaseComponent.SupportsInput() {
      return this.SupportsInput();
    }
    
    protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext) {
      return base.RenderMarkupLanguageTag(AContext);
    }
    
    protected internal void AddFreeNotifier(object AObject) {
      base.AddFreeNotifier(AObject);
    }
    
    void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier(object AObject) {
      this.AddFreeNotifier(AObject);
    }
    
    protected internal void RemoveFreeNotifier(object AObject) {
      base.RemoveFreeNotifier(AObject);
    }
    
    void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier(object AObject) {
      this.RemoveFreeNotifier(AObject);
    }
    
    protected internal override string ComponentName { get {
      return base.ComponentName;
    } }
    
    /// <summary>
    /// Class reference for the component. It records this type as the instance type and the base
    /// HTML component's meta instance as its parent, and Create builds instances with an owner.
    /// </summary>
    [System.CLSCompliant(false)] 
    [System.Runtime.InteropServices.ComVisible(false)] 
    public class MetaTIWBaseHTML40Component : IWBaseHTMLComponent.TIWBaseHTMLComponent.MetaTIWBaseHTMLComponent {
      public static MetaTIWBaseHTML40Component btp;
      public MetaTIWBaseHTML40Component() : base(){
        FInstanceTypeHandle = typeof(IWBaseHTML40Component.TIWBaseHTML40Component).TypeHandle;
        FClassParent = IWBaseHTMLComponent.TIWBaseHTMLComponent.MetaTIWBaseHTMLComponent.Instance;
      }
      
      /// <summary>
      /// Creates the shared btp instance first. It then forces the outer class's static
      /// constructor, which in turn runs the unit's class constructor.
      /// </summary>
      static MetaTIWBaseHTML40Component() {
        IWBaseHTML40Component.TIWBaseHTML40Component.MetaTIWBaseHTML40Component.@btp = new IWBaseHTML40Component.TIWBaseHTML40Component.MetaTIWBaseHTML40Component();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTML40Component.TIWBaseHTML40Component).TypeHandle);
      }
      
      public override object Create(System.ComponentModel.Component AOwner) {
        return new TIWBaseHTML40Component(AOwner);
      }
    }
      /// <summary>
      /// Interface property views over the accessors and properties above, so both routes reach the
      /// same state; HTMLName is read-only here.
      /// </summary>
      bool IWHTML40Interfaces.IIWHTML40Component.DoRefreshControl { get { return this.get_DoRefreshControl(); } set { this.set_DoRefreshControl(value); } }
      string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.HTMLName { get { return this.HTMLName; } }
      Borland.Vcl.TStringList IWBaseInterfaces.IIWBaseComponent.ExtraTagParams { get { return this.ExtraTagParams; } set { this.ExtraTagParams = value; } }
  }
}
