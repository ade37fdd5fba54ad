/*
 * Base for components that render as HTML. Its methods forward to a
 * TIWBaseHTMLComponentImplementation that InitControl stores in FBaseComponentImplementation and
 * that BaseHTMLComponentImplementation reads back. Rendering enters through
 * RenderMarkupLanguageTag, which passes an HTML render context to the virtual RenderHTML, while
 * MakeHTMLTag turns a tag into text through a TIWRenderStream. Explicit IIWBaseHTMLComponent and
 * IIWBaseComponent members call the matching protected members, so interface callers and
 * subclasses take one path. InitControl has to run before any HTML member is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace IWBaseHTMLComponent {
  [TUnitName("IWBaseHTMLComponent")]
  public partial class TIWBaseHTMLComponent : IWBaseComponent.TIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent, IWBaseInterfaces.IIWBaseComponent {
    protected internal bool FNeedsFormTag;
    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class MetaTIWBaseHTMLComponent : IWBaseComponent.TIWBaseComponent.MetaTIWBaseComponent {
      /// <summary>
      /// Records TIWBaseHTMLComponent as this metaclass's instance type and sets the
      /// TIWBaseComponent metaclass as its parent.
      /// </summary>
      public MetaTIWBaseHTMLComponent () {
        FInstanceTypeHandle = typeof (TIWBaseHTMLComponent).TypeHandle;
        FClassParent = IWBaseComponent.TIWBaseComponent.MetaTIWBaseComponent.Instance;
      }
      
      public static MetaTIWBaseHTMLComponent Instance;
      /// <summary>
      /// Creating Instance and then forcing the component's class constructor means that first use
      /// of the metaclass also runs the unit initialization chained from that constructor.
      /// </summary>
      static MetaTIWBaseHTMLComponent () {
        Instance = new MetaTIWBaseHTMLComponent ();
        RuntimeHelpers.RunClassConstructor (typeof (TIWBaseHTMLComponent).TypeHandle);
      }
      
      public override object Create (Component AOwner) {
        System.Object c = new TIWBaseHTMLComponent (AOwner);
        return c;
      }
    }
    
    protected internal override void InitDesignTime () {
      base.InitDesignTime ();
    }
    
    protected internal override void InitControl () {
      base.InitControl ();
      // Stored after base.InitControl so the HTML implementation is what the field holds
      // afterwards. BaseHTMLComponentImplementation casts this field with as, so a null or other
      // type here makes MakeHTMLTag, DoHTMLTag, HTMLName and OnHTMLTag throw
      // NullReferenceException.
      FBaseComponentImplementation = new TIWBaseHTMLComponentImplementation (this);
    }
    
    protected internal void MakeHTMLTag (IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer) {
      BaseHTMLComponentImplementation ().MakeHTMLTag (ATag, ABuffer);
    }
    
    void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag (IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer) {
      MakeHTMLTag (ATag, ABuffer);
    }
    
    protected internal string MakeHTMLTag (IWHTMLTag.TIWHTMLTag ATag) {
      // Renders into a temporary stream and returns the text taken by Extract. The finally frees
      // the stream whether MakeHTMLTag returns or throws, and Extract runs before that free.
      IWStreams.TIWRenderStream c = new IWStreams.TIWRenderStream ();
      try {
        MakeHTMLTag (ATag, c);
        return c.Extract ();
      }
      
      finally {
        {
          c.Free ();
        }
      }
    }
    
    string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag (IWHTMLTag.TIWHTMLTag ATag) {
      string c = MakeHTMLTag (ATag);
      return c;
    }
    
    protected internal void DoHTMLTag (IWHTMLTag.TIWHTMLTag ATag) {
      BaseHTMLComponentImplementation ().DoHTMLTag (ATag);
    }
    
    void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.DoHTMLTag (IWHTMLTag.TIWHTMLTag ATag) {
      DoHTMLTag (ATag);
    }
    
    protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag (IWBaseRenderContext.TIWBaseComponentContext AContext) {
      // The as cast means a context of any other type reaches RenderHTML as null rather than
      // raising InvalidCastException.
      IWMarkupLanguageTag.TIWMarkupLanguageTag c = RenderHTML (AContext as IWRenderContext.TIWBaseHTMLComponentContext);
      return c;
    }
    
    protected internal TIWBaseHTMLComponentImplementation BaseHTMLComponentImplementation () {
      TIWBaseHTMLComponentImplementation c = FBaseComponentImplementation as TIWBaseHTMLComponentImplementation;
      return c;
    }
    
    [SpecialName]
    public virtual string HTMLName { get {
      string c = BaseHTMLComponentImplementation ().getHTMLName ();
      return c;
    } }
    
    public bool NeedsFormTag () {
      bool c = FNeedsFormTag;
      return c;
    }
    
    /// <summary>
    /// Subclasses override this to build their tag; the base version returns null.
    /// </summary>
    public virtual IWHTMLTag.TIWHTMLTag RenderHTML (IWRenderContext.TIWBaseHTMLComponentContext AContext) {
      IWHTMLTag.TIWHTMLTag c = null;
      return c;
    }
    
    public IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag () {
      IWBaseHTMLInterfaces.TIWOnHTMLTag c = BaseHTMLComponentImplementation ().getOnHTMLTag();
      return c;
    }
    
    public void set_OnHTMLTag (IWBaseHTMLInterfaces.TIWOnHTMLTag Value) {
      BaseHTMLComponentImplementation ().setOnHTMLTag (Value);
    }
    
    /// <summary>
    /// Holds one handler only. Adding A and then B leaves only B, and remove clears the handler
    /// only when the given delegate equals the stored one, so removing A after that does nothing.
    /// Synchronized makes both accessors lock on the instance.
    /// </summary>
    public event IWBaseHTMLInterfaces.TIWOnHTMLTag OnHTMLTag {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        set_OnHTMLTag (value);
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        if (get_OnHTMLTag () == value) {
          set_OnHTMLTag (null);
        }
      }
    }
    
    /// <summary>
    /// Runs the IWBaseHTMLComponent unit's class constructor so unit-level initialization is done
    /// before this type is used.
    /// </summary>
    static TIWBaseHTMLComponent () {
      RuntimeHelpers.RunClassConstructor (typeof (Units.IWBaseHTMLComponent).TypeHandle);
    }
    
    public TIWBaseHTMLComponent (Component AOwner) : base (AOwner) {
    }
    
    /// <summary>
    /// Passes through to the inherited member so it can back the explicit IIWBaseComponent member
    /// below; SupportsSubmit, SupportsInput and the free-notifier methods follow the same pattern.
    /// </summary>
    protected internal Component InterfaceInstance () {
      Component c = base.InterfaceInstance ();
      return c;
    }
    
    Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance () {
      Component c = InterfaceInstance ();
      return c;
    }
    
    public override TStringList ExtraTagParams
    {
    get
    {
      TStringList c = base.ExtraTagParams;
      return c;
    }
    set
    {
      base.ExtraTagParams = value;
    }
    }
    
    
    protected internal bool SupportsSubmit () {
      bool c = base.SupportsSubmit ();
      return c;
    }
    
    bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit () {
      bool c = SupportsSubmit ();
      return c;
    }
    
    protected internal bool SupportsInput () {
      bool c = base.SupportsInput ();
      return c;
    }
    
    bool IWBaseInterfaces.IIWBaseComponent.SupportsInput () {
      bool c = SupportsInput ();
      return c;
    }
    
    protected internal void AddFreeNotifier (object AObject) {
      base.AddFreeNotifier (AObject);
    }
    
    void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier (object AObject) {
      AddFreeNotifier (AObject);
    }
    
    protected internal void RemoveFreeNotifier (object AObject) {
      base.RemoveFreeNotifier (AObject);
    }
    
    void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier (object AObject) {
      RemoveFreeNotifier (AObject);
    }
    
    protected internal override string ComponentName { get {
      string c = base.ComponentName;
      return c;
    } }
      /// <summary>
      /// Reads and writes through the public properties, so overrides of HTMLName and
      /// ExtraTagParams also apply to interface callers.
      /// </summary>
      string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.HTMLName { get { return this.HTMLName; } }
      TStringList IWBaseInterfaces.IIWBaseComponent.ExtraTagParams { get { return this.ExtraTagParams; } set { this.ExtraTagParams = value; } }
  }
}
