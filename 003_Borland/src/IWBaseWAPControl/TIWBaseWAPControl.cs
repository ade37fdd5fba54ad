/*
 * Provides the base for WAP controls, keeping most state and behaviour in a helper implementation
 * object and forwarding to it. Each interface member is implemented explicitly and calls the
 * protected member of the same name, which in turn calls the helper. Rendering goes through
 * RenderMarkupLanguageTag to the virtual RenderWAP. Tab order, visibility, extra tag parameters,
 * the OnWAPTag handler, size and position, and free notifiers all read or write the helper, so
 * they depend on InitControl having created it and must not be used after Dispose has freed it.
 * Static helpers escape plain text for WML and XHTML-MP output.
 */
namespace IWBaseWAPControl {

public partial class TIWBaseWAPControl: IWBaseControl.TIWBaseControl, IWBaseInterfaces.IIWBaseComponent, IWBaseWAPInterfaces.IIWBaseWAPComponent, IWBaseWAPInterfaces.IIWBaseWAPControl, IWBaseInterfaces.IIWTabOrder
{
  internal bool FEditable;
  internal bool FNonEditableAsLabel;
  /// <summary>
  /// Helper owned by this control: created in InitControl, freed and cleared in Dispose, and
  /// dereferenced without a null check by every member that forwards to it.
  /// </summary>
  internal IWBaseWAPControl.TIWBaseWAPControlImplementation FIWBaseWAPControlImplementation;

  protected internal IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
  {
    IWMarkupLanguageTag.TIWMarkupLanguageTag _ = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
    // The "as" cast yields null when the context is not a TIWBaseWAPComponentContext, and
    // RenderWAP then receives null.
    _ = RenderWAP(AContext as IWWAPRenderContext.TIWBaseWAPComponentContext);
    return _;
  }
  IWMarkupLanguageTag.TIWMarkupLanguageTag IWBaseInterfaces.IIWBaseComponent.RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
  {
    return this.RenderMarkupLanguageTag(AContext);
  }
  protected internal string get_ComponentName()
  {
    string _ = default(string);
    _ = Name;
    return _;
  }
  protected internal System.ComponentModel.Component InterfaceInstance()
  {
    System.ComponentModel.Component _ = default(System.ComponentModel.Component);
    _ = this;
    return _;
  }
  System.ComponentModel.Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance()
  {
    return this.InterfaceInstance();
  }
  protected internal bool SupportsSubmit()
  {
    bool _ = default(bool);
    _ = FIWBaseWAPControlImplementation.SupportsSubmit();
    return _;
  }
  bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit()
  {
    return this.SupportsSubmit();
  }
  protected internal bool SupportsInput()
  {
    bool _ = default(bool);
    _ = FIWBaseWAPControlImplementation.SupportsInput();
    return _;
  }
  bool IWBaseInterfaces.IIWBaseComponent.SupportsInput()
  {
    return this.SupportsInput();
  }
  protected internal virtual IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass()
  {
    IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext _ = default(IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext);
    // Returns the WAP context metaclass, which matches the cast to TIWBaseWAPComponentContext in
    // RenderMarkupLanguageTag.
    _ = IWWAPRenderContext.TIWBaseWAPComponentContext.MetaTIWBaseWAPComponentContext.Instance;
    return _;
  }
  IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext IWBaseInterfaces.IIWBaseComponent.ComponentContextClass()
  {
    return this.ComponentContextClass();
  }
  protected internal bool RequiresRefresh()
  {
    bool _ = default(bool);
    _ = false;
    return _;
  }
  protected internal IWBaseWAPControl.TIWBaseWAPControlImplementation BaseWAPControlImplementation
  {
    get
    {
      IWBaseWAPControl.TIWBaseWAPControlImplementation _ = default(IWBaseWAPControl.TIWBaseWAPControlImplementation);
      _ = FIWBaseWAPControlImplementation;
      return _;
    }
  }
  protected override void Dispose(bool ADispose)
  {
    // The base is disposed first, and the helper is freed afterwards.
    base.Dispose(ADispose);
    // FreeAndNil needs an object variable by reference, so the field is copied into a local. The
    // local comes back null and is written back, leaving the field null.
    object _;
    _ = FIWBaseWAPControlImplementation;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref _);
    FIWBaseWAPControlImplementation = _ as IWBaseWAPControl.TIWBaseWAPControlImplementation;
  }
  protected internal override Borland.Vcl.TTabOrder getTabOrder()
  {
    Borland.Vcl.TTabOrder _ = default(Borland.Vcl.TTabOrder);
    // Tab order is kept in the helper, not in the base control, so the setter below must write it
    // there too.
    _ = FIWBaseWAPControlImplementation.TabOrder;
    return _;
  }
  protected internal override void setTabOrder(Borland.Vcl.TTabOrder AValue)
  {
    FIWBaseWAPControlImplementation.TabOrder = AValue;
  }
  protected internal Borland.Vcl.TTabOrder get_RealTabOrder()
  {
    Borland.Vcl.TTabOrder _ = default(Borland.Vcl.TTabOrder);
    // Returns -1 whatever TabOrder holds.
    _ = -1;
    return _;
  }
  protected internal int get_WAPWidth()
  {
    int _ = default(int);
    _ = FIWBaseWAPControlImplementation.getWAPWidth();
    return _;
  }
  protected internal int get_WAPHeight()
  {
    int _ = default(int);
    _ = FIWBaseWAPControlImplementation.getWAPHeight();
    return _;
  }
  protected internal int get_WAPLeft()
  {
    int _ = default(int);
    _ = FIWBaseWAPControlImplementation.getWAPLeft();
    return _;
  }
  protected internal int get_WAPTop()
  {
    int _ = default(int);
    _ = FIWBaseWAPControlImplementation.getWAPTop();
    return _;
  }
  protected internal void MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer)
  {
    FIWBaseWAPControlImplementation.MakeWAPTag(ATag, ABuffer);
  }
  void IWBaseWAPInterfaces.IIWBaseWAPComponent.MakeWAPTag(IWWapTag.TIWWAPTag ATag, IWStreams.TIWRenderStream ABuffer)
  {
    this.MakeWAPTag(ATag, ABuffer);
  }
  protected internal void DoWapTag(IWWapTag.TIWWAPTag ATag)
  {
    FIWBaseWAPControlImplementation.DoWAPTag(ATag);
  }
  void IWBaseWAPInterfaces.IIWBaseWAPComponent.DoWAPTag(IWWapTag.TIWWAPTag ATag)
  {
    this.DoWapTag(ATag);
  }
  /// <summary>
  /// A text change only invalidates the control.
  /// </summary>
  protected internal override void TextChangedNotification()
  {
    ((IWBaseControl.TIWBaseControl) (this)).Invalidate();
  }
  protected internal override void ParentChanging(System.ComponentModel.Component AOldParent, System.ComponentModel.Component AParent)
  {
    // Unregisters from the old container before registering with the new one. Each side is skipped
    // when that parent is null or is not a base container.
    if (AOldParent != null && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AOldParent))
    {
      IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AOldParent).IWRemoveComponent(this);
    }
    if (AParent != null && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AParent))
    {
      IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AParent).IWAddComponent(this);
    }
    base.ParentChanging(AOldParent, AParent);
  }
  protected internal override void InitDesignTime()
  {
    base.InitDesignTime();
  }
  protected internal override void InitControl()
  {
    base.InitControl();
    // The helper is created after base.InitControl and before the property writes below, because
    // the Visible setter calls SetVisible on it.
    FIWBaseWAPControlImplementation = new IWBaseWAPControl.TIWBaseWAPControlImplementation(this);
    Editable = true;
    NonEditableAsLabel = true;
    Visible = true;
    ShowHint = true;
  }
  protected internal void AddFreeNotifier(object AObject)
  {
    FIWBaseWAPControlImplementation.AddFreeNotifier(AObject);
  }
  void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier(object AObject)
  {
    this.AddFreeNotifier(AObject);
  }
  protected internal void RemoveFreeNotifier(object AObject)
  {
    FIWBaseWAPControlImplementation.RemoveFreeNotifier(AObject);
  }
  void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier(object AObject)
  {
    this.RemoveFreeNotifier(AObject);
  }
  /// <summary>
  /// Only stores the flag; nothing in this class reads it.
  /// </summary>
  protected internal bool Editable
  {
    get
    {
      bool _ = default(bool);
      _ = FEditable;
      return _;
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
      bool _ = default(bool);
      _ = FNonEditableAsLabel;
      return _;
    }
    set
    {
      FNonEditableAsLabel = value;
    }
  }
  protected internal virtual bool get_ShouldRenderTabOrder()
  {
    bool _ = default(bool);
    _ = true;
    return _;
  }
  /// <summary>
  /// Escapes text for WML output. "&amp;" is replaced first so the ampersands of later entities are
  /// not escaped again: "&lt;" becomes "&amp;lt;", not "&amp;amp;lt;". ISOConversions runs last, on
  /// the fully escaped string.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(((ushort) (4)))]
  public static string TextToWML(MetaTIWBaseWAPControl Self, [System.Runtime.InteropServices.In] string AText, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(true)] bool AConvertEOLs, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(false)] bool AConvertSpaces)
  {
    string _ = default(string);
    _ = AText;
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "&", "&amp;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "<", "&lt;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, ">", "&gt;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "\"", "&quot;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "\'", "&#39;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "$", "&#36;");
    // Line breaks are converted after escaping, so the inserted "<br/>" stays markup. CR is
    // dropped after LF becomes "<br/>", so "a<b\r\n" becomes "a&lt;b<br/>". A lone "\r" produces
    // no break.
    if (AConvertEOLs)
    {
      _ = IWUtils.Units.IWUtils.IWStringReplace(_, "\n", "<br/>");
      _ = IWUtils.Units.IWUtils.IWStringReplace(_, "\r", "");
    }
    // Spaces are converted last, so the entities added earlier are not touched. "a b" becomes
    // "a&nbsp;b".
    if (AConvertSpaces)
    {
      _ = IWUtils.Units.IWUtils.IWStringReplace(_, " ", "&nbsp;");
    }
    _ = IWUtils.Units.IWUtils.ISOConversions(_);
    return _;
  }
  /// <summary>
  /// Makes the same replacements in the same order as TextToWML, so both return the same string for
  /// the same arguments.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(((ushort) (4)))]
  public static string TextToXHTMLMP(MetaTIWBaseWAPControl Self, [System.Runtime.InteropServices.In] string AText, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(true)] bool AConvertEOLs, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(false)] bool AConvertSpaces)
  {
    string _ = default(string);
    _ = AText;
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "&", "&amp;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "<", "&lt;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, ">", "&gt;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "\"", "&quot;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "\'", "&#39;");
    _ = IWUtils.Units.IWUtils.IWStringReplace(_, "$", "&#36;");
    if (AConvertEOLs)
    {
      _ = IWUtils.Units.IWUtils.IWStringReplace(_, "\n", "<br/>");
      _ = IWUtils.Units.IWUtils.IWStringReplace(_, "\r", "");
    }
    if (AConvertSpaces)
    {
      _ = IWUtils.Units.IWUtils.IWStringReplace(_, " ", "&nbsp;");
    }
    _ = IWUtils.Units.IWUtils.ISOConversions(_);
    return _;
  }
  public virtual IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
  {
    IWWapTag.TIWWAPTag _ = default(IWWapTag.TIWWAPTag);
    // The base control renders nothing and returns null.
    _ = (IWWapTag.TIWWAPTag)(null);
    return _;
  }
  /// <summary>
  /// Reports true by default.
  /// </summary>
  public virtual bool get_HasTabOrder()
  {
    bool _ = default(bool);
    _ = true;
    return _;
  }
  public string Caption
  {
    [return: Borland.Vcl.TCaption]
    get
    {
      string _ = default(string);
      _ = base.Caption;
      return _;
    }
    [param: System.Runtime.InteropServices.In][param: Borland.Vcl.TCaption]
    set
    {
      base.Caption = value;
    }
  }
  public bool stored_Caption()
  {
    bool _ = default(bool);
    _ = base.stored_Caption();
    return _;
  }
  public Borland.Vcl.TTabOrder TabOrder
  {
    get
    {
      Borland.Vcl.TTabOrder _ = default(Borland.Vcl.TTabOrder);
      _ = getTabOrder();
      return _;
    }
    set
    {
      setTabOrder(value);
    }
  }
  [Borland.Vcl.TCaption][System.ComponentModel.Browsable(false)]
  public string Text
  {
    [return: Borland.Vcl.TCaption]
    get
    {
      string _ = default(string);
      _ = base.Text;
      return _;
    }
    [param: System.Runtime.InteropServices.In][param: Borland.Vcl.TCaption]
    set
    {
      base.Text = value;
    }
  }
  /// <summary>
  /// Reads visibility back from the helper, while the setter writes both the base property and the
  /// helper.
  /// </summary>
  public override bool Visible
  {
    get
    {
      bool _ = default(bool);
      _ = FIWBaseWAPControlImplementation.GetVisible();
      return _;
    }
    set
    {
      base.Visible = value;
      FIWBaseWAPControlImplementation.SetVisible(value);
    }
  }
  /// <summary>
  /// The list lives in the helper; both the getter and the setter go straight to it.
  /// </summary>
  public virtual Borland.Vcl.TStringList ExtraTagParams
  {
    get
    {
      Borland.Vcl.TStringList _ = default(Borland.Vcl.TStringList);
      _ = FIWBaseWAPControlImplementation.ExtraTagParams;
      return _;
    }
    [param: System.Runtime.InteropServices.In]
    set
    {
      FIWBaseWAPControlImplementation.ExtraTagParams = value;
    }
  }
  public IWBaseWAPInterfaces.TIWOnWAPTag get_OnWAPTag()
  {
    IWBaseWAPInterfaces.TIWOnWAPTag _ = default(IWBaseWAPInterfaces.TIWOnWAPTag);
    _ = FIWBaseWAPControlImplementation.get_OnWAPTag();
    return _;
  }
  public void set_OnWAPTag(IWBaseWAPInterfaces.TIWOnWAPTag AValue)
  {
    FIWBaseWAPControlImplementation.setOnWapTag(AValue);
  }
  /// <summary>
  /// Holds a single handler. Adding replaces the stored handler rather than combining with it, and
  /// removing clears it only when the given handler is the current one. For example, adding A and
  /// then B keeps only B, and removing A afterwards changes nothing.
  /// </summary>
  public event IWBaseWAPInterfaces.TIWOnWAPTag OnWAPTag
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add
    {
      set_OnWAPTag(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove
    {
      if (get_OnWAPTag() == value)
      {
        set_OnWAPTag(null);
      }
    }
  }
  public TIWBaseWAPControl(System.ComponentModel.Component AOwner): base(AOwner)
  {
  }
}

}
