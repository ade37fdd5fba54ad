using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWProgressIndicator {
  /// <remarks>
  /// <para>
  /// <c>IWProgressIndicator</c> is defined in unit <c>IWProgressIndicator</c>.
  /// </para>
  /// <para>
  /// <strong>Purpose</strong>
  /// </para>
  /// <para>
  /// This component adds a progress overlay to your interfaces.
  /// </para>
  /// </remarks>
  [TUnitName("IWProgressIndicator")]
  public partial class TIWProgressIndicator : Component, IDisposable, Borland.Vcl.IComponent, Borland.Vcl.IPersistent {
    internal IWProgressIndicator.TIWProgressTextSettings FProgressTextSettings;
    internal string FCss;
    internal IWHTMLTag.TIWHTMLTag FRenderTag;
    internal TColor FBGColor;
    internal TColor FBoxColor;
    internal TColor FBoxBorderColor;
    internal int FOpacity;
    internal TStrings FPreScript;
    internal TStrings FPostScript;
    internal bool FUserDefined;
    internal bool FBoxVisible;
    internal TColor get_FBoxBorderColor() {
      #pragma warning disable 162
      TColor Result = this.FBoxBorderColor;
      return Result;
      #pragma warning restore 162
    }
    internal void set_FBoxBorderColor(TColor value) {
      this.FBoxBorderColor = value;
    }
    internal TColor get_FBoxColor() {
      #pragma warning disable 162
      TColor Result = this.FBoxColor;
      return Result;
      #pragma warning restore 162
    }
    internal void set_FBoxColor(TColor value) {
      this.FBoxColor = value;
    }
    internal TColor get_FBGColor() {
      #pragma warning disable 162
      TColor Result = this.FBGColor;
      return Result;
      #pragma warning restore 162
    }
    internal void set_FBGColor(TColor value) {
      this.FBGColor = value;
    }
    internal void set_FRenderTag(IWHTMLTag.TIWHTMLTag value) {
      this.FRenderTag.Assign(value);
    }
    internal void set_FOpacity(int value) {
      if (value >= 0 && value <= 100) {
        this.FOpacity = value;
      }
    }
    internal void set_FPostScript(TStrings value) {
      this.FPostScript.Assign(value);
    }
    internal void set_FPreScript(TStrings value) {
      this.FPreScript.Assign(value);
    }

    public TIWProgressIndicator(Component AOwner) : base() {
      TComponentHelper.Create(this, AOwner);
      this.FProgressTextSettings = new TIWProgressTextSettings();
      this.FRenderTag = new IWHTMLTag.TIWHTMLTag("", null);
      this.FBGColor = TColor.clGray;
      this.FBoxColor = TColor.clWhite;
      this.FBoxBorderColor = TColor.clBlack;
      this.FOpacity = 60;
      this.UserDefined = false;
      this.FPreScript = new TStringList();
      this.FPostScript = new TStringList();
      this.FBoxVisible = true;
    }

    /// <summary>
    /// Dispose of managed and unmanaged resources.
    /// </summary>
    public virtual void Dispose() {
      if (!this.Disposed_) {
        object settings = this.FProgressTextSettings;
        SysUtils.FreeAndNil(ref settings);
        this.FProgressTextSettings = settings as TIWProgressTextSettings;
        object preScript = this.FPreScript;
        SysUtils.FreeAndNil(ref preScript);
        this.FPreScript = preScript as TStrings;
        object postScript = this.FPostScript;
        SysUtils.FreeAndNil(ref postScript);
        this.FPostScript = postScript as TStrings;
        base.Dispose();
        this.Disposed_ = true;
      }
    }

    /// <summary>
    /// Render an HTML fragment.
    /// </summary>
    public string Render() {
      string html = null;
      IWHTMLTag.TIWHTMLTag divbuild;
      IWHTMLTag.TIWHTMLTag tbl;
      IWHTMLTag.TIWHTMLTag tbody;
      IWHTMLTag.TIWHTMLTag tr;
      IWHTMLTag.TIWHTMLTag td;
      string textalignment = default(string);
      string divstyle = "";
      if (!this.UserDefined) {
        this.FRenderTag.Contents.Clear();
        this.FRenderTag.Params.Clear();
        this.FRenderTag.AddStringParam("ID", "ProgressIndicator");
        this.FRenderTag.AddStringParam("NAME", "ProgressIndicator");
        this.FRenderTag.AddStringParam("STYLE", SysUtils.Format("position:absolute;visibility:hidden;left:0px;top:0px;height:100%%;width:100%%;z-index:50000;background-color:%s;filter:alpha(opacity=%d);opacity:%d.%.2d;", new object[] { IWColor.Units.IWColor.ColorToRGBString(this.BGColor), this.Opacity, this.Opacity / 100, this.Opacity % 100 }));
        if (!System.String.IsNullOrEmpty(this.Css)) {
          throw new Exception("not implemented yet");
        }
        switch (this.ProgressTextSettings.TextAlignment) {
          case TAlignment.taLeftJustify: {
            textalignment = "left";
            break;
          }
          case TAlignment.taCenter: {
            textalignment = "center";
            break;
          }
          case TAlignment.taRightJustify: {
            textalignment = "right";
            break;
          }
        }
        textalignment = "text-align:" + textalignment + ";";
        if (TComponentHelper.get_Owner(this) is IWForm.TIWForm) {
          divstyle = this.ProgressTextSettings.Font.FontToStringStyle(((IWForm.TIWForm) TComponentHelper.get_Owner(this)).PageContext.Browser, null);
        }
        else {
          throw new Exception("Owner of ProgressIndicator must be a TIWForm descendant");
        }
        this.PreScript.Add("document.getElementById('ProgressIndicator').style.visibility='visible';");
        this.PostScript.Add("document.getElementById('ProgressIndicator').style.visibility='hidden';");
        if (this.BoxVisible) {
        divbuild = new IWHTMLTag.TIWHTMLTag("DIV", null);
        divbuild.AddStringParam("ID", "ProgressIndicatorBox");
        divbuild.AddStringParam("NAME", "ProgressIndicatorBox");
        divbuild.AddStringParam("STYLE", SysUtils.Format("%sposition:relative; visibility:hidden;margin:auto;top:25%%; width:20%%;height:14%%;z-index:50500;background-color:%s;border: 3px solid %s", new object[] { textalignment, IWColor.Units.IWColor.ColorToRGBString(this.BoxColor), IWColor.Units.IWColor.ColorToRGBString(this.BoxBorderColor) }));
        divbuild.Contents.AddText("&nbsp;<br>", false);

        tbl = new IWHTMLTag.TIWHTMLTag("TABLE", null);
        tbl.AddStringParam("STYLE", "width:100%;height:100%");
        tbody = tbl.Contents.AddTag("TBODY", false).Contents.AddTag("tr", false);
        tr = tbody.Contents.AddTag("tr", false);
        tr.Contents.AddText("&nbsp; &nbsp; &nbsp; &nbsp; <img src=\"/gfx/loading.gif\">", false);
        if (System.String.Compare(this.ProgressTextSettings.Text, "") != 0) {
          td = tbody.Contents.AddTag("td", false);
          td.AddStringParam("valign", "middle");
          td.Contents.AddText("&nbsp; " + this.ProgressTextSettings.Text, false);
        }

        tbl.AddStringParam("ID", "ProgressText");
        tbl.AddStringParam("NAME", "ProgressText");
        if (System.String.Compare(divstyle, "") != 0) {
          tbl.AddStringParam("style", divstyle);
        }
        divbuild.Contents.AddTagAsObject(tbl, false);
        this.FRenderTag.Contents.AddTagAsObject(divbuild, false);
        this.PreScript.Add("document.getElementById('ProgressIndicatorBox').style.visibility='visible';");
        this.PostScript.Add("document.getElementById('ProgressIndicatorBox').style.visibility='hidden';");
      }
      }

      html = this.FRenderTag.Render();
      return html;
    }

    [Browsable(false)]
    public IWHTMLTag.TIWHTMLTag RenderTag {
      get {
        #pragma warning disable 162
        IWHTMLTag.TIWHTMLTag Result = this.FRenderTag;
        return Result;
        #pragma warning restore 162
      }
      set {
        this.set_FRenderTag(value);
      }
    }

    [Browsable(true)]
    public string Css {
      get {
        #pragma warning disable 162
        string Result = this.FCss;
        return Result;
        #pragma warning restore 162
      }
      set {
        this.FCss = value;
      }
    }

    [Browsable(true)]
    public TColor BGColor {
      get {
        #pragma warning disable 162
        TColor Result = this.get_FBGColor();
        return Result;
        #pragma warning restore 162
      }
      set {
        this.set_FBGColor(value);
      }
    }

    [Browsable(true)]
    public TColor BoxColor {
      get {
        #pragma warning disable 162
        TColor Result = this.get_FBoxColor();
        return Result;
        #pragma warning restore 162
      }
      set {
        this.set_FBoxColor(value);
      }
    }

    [Browsable(true)]
    public TColor BoxBorderColor {
      get {
        #pragma warning disable 162
        TColor Result = this.get_FBoxBorderColor();
        return Result;
        #pragma warning restore 162
      }
      set {
        this.set_FBoxBorderColor(value);
      }
    }

    [Browsable(true)]
    public int Opacity {
      get {
        #pragma warning disable 162
        int Result = this.FOpacity;
        return Result;
        #pragma warning restore 162
      }
      set {
        this.set_FOpacity(value);
      }
    }

    [Browsable(true)]
    public bool UserDefined {
      get {
        #pragma warning disable 162
        bool Result = this.FUserDefined;
        return Result;
        #pragma warning restore 162
      }
      set {
        this.FUserDefined = value;
      }
    }

    [Browsable(true)]
    public bool BoxVisible {
      get {
        #pragma warning disable 162
        bool Result = this.FBoxVisible;
        return Result;
        #pragma warning restore 162
      }
      set {
        this.FBoxVisible = value;
      }
    }

    [Browsable(true)]
    public TStrings PreScript {
      get {
        #pragma warning disable 162
        TStrings Result = this.FPreScript;
        return Result;
        #pragma warning restore 162
      }
      set {
        this.set_FPreScript(value);
      }
    }

    [Browsable(true)]
    public TStrings PostScript {
      get {
        #pragma warning disable 162
        TStrings Result = this.FPostScript;
        return Result;
        #pragma warning restore 162
      }
      set {
        this.set_FPostScript(value);
      }
    }

    [Browsable(true)]
    public IWProgressIndicator.TIWProgressTextSettings ProgressTextSettings {
      get {
        #pragma warning disable 162
        IWProgressIndicator.TIWProgressTextSettings Result = this.FProgressTextSettings;
        return Result;
        #pragma warning restore 162
      }
      set {
        this.FProgressTextSettings = value;
      }
    }
    [return: TComponentName]
    protected internal string GetName() {
      return TComponentHelper.GetName(this);
    }
    /// <summary>
    /// Name of the VCL object.
    /// </summary>
    /// <remarks>
    /// <para>
    /// For the VCL versions of these objects, specifies the name that is used to
    /// refer to the object in the form file.
    /// </para>
    /// </remarks>
    [System.Runtime.CompilerServices.SpecialName]
    [return: TComponentName]
    public string get_Name() { string result = GetName(); return result; }
    protected internal virtual void SetName([In] [TComponentName] string NewName) {
      TComponentHelper.SetName(this, NewName);
    }
    void Borland.Vcl.IComponent.SetName(string NewName) {
      SetName(NewName);
    }
    /// <seealso cref="get_Name"/>
    [System.Runtime.CompilerServices.SpecialName]
    public void set_Name([In] [TComponentName] string NewName) { SetName(NewName); }
    public bool stored_Name() {
      return TComponentHelper.stored_Name(this);
    }
    [return: Variant]
    protected internal Object GetTag() {
      return TComponentHelper.GetTag(this);
    }
    /// <summary>
    /// Tag value associated with control
    /// </summary>
    [Borland.Vcl.Variant]
    [System.ComponentModel.Browsable(true)]
    public object Tag { [return: Variant] get { Object tagValue = GetTag(); return tagValue; } [param: Variant] set { SetTag(value); } }
    protected internal void SetTag([Variant] Object Value) {
      TComponentHelper.SetTag(this, Value);
    }
    protected internal void ChangeName([In] [TComponentName] string NewName) {
      TComponentHelper.ChangeName(this, NewName);
    }
    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
      TComponentHelper.DefineProperties(this, Filer);
    }
    void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer) {
      DefineProperties(Filer);
    }
    protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
      TComponentHelper.GetChildren(this, Proc, Root);
    }
    void Borland.Vcl.IComponent.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
      GetChildren(Proc, Root);
    }
    protected internal virtual System.ComponentModel.Component GetChildOwner() {
      return TComponentHelper.GetChildOwner(this);
    }
    System.ComponentModel.Component Borland.Vcl.IComponent.GetChildOwner() {
      return GetChildOwner();
    }
    protected internal virtual System.ComponentModel.Component GetChildParent() {
      return TComponentHelper.GetChildParent(this);
    }
    System.ComponentModel.Component Borland.Vcl.IComponent.GetChildParent() {
      return GetChildParent();
    }
    protected internal virtual System.MarshalByRefObject GetOwner() {
      return TComponentHelper.GetOwner(this);
    }
    System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner() {
      return GetOwner();
    }
    protected internal Borland.Vcl.TComponentSite GetSiteObject() {
      return TComponentHelper.GetSiteObject(this);
    }
    protected internal void HandleDisposed(Object Sender, EventArgs Args) {
      TComponentHelper.HandleDisposed(this, Sender, Args);
    }
    protected internal virtual void Loaded() {
      TComponentHelper.Loaded(this);
    }
    void Borland.Vcl.IComponent.Loaded() {
      Loaded();
    }
    protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
      TComponentHelper.Notification(this, AComponent, Operation);
    }
    void Borland.Vcl.IComponent.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
      Notification(AComponent, Operation);
    }
    protected internal virtual void PaletteCreated() {
      TComponentHelper.PaletteCreated(this);
    }
    void Borland.Vcl.IComponent.PaletteCreated() {
      PaletteCreated();
    }
    protected internal virtual void ReadState(Borland.Vcl.TReader Reader) {
      TComponentHelper.ReadState(this, Reader);
    }
    void Borland.Vcl.IComponent.ReadState(Borland.Vcl.TReader Reader) {
      ReadState(Reader);
    }
    protected internal void SetAncestor(bool Value) {
      TComponentHelper.SetAncestor(this, Value);
    }
    protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren) {
      TComponentHelper.SetDesigning(this, Value, SetChildren);
    }
    protected internal void SetInline(bool Value) {
      TComponentHelper.SetInline(this, Value);
    }
    protected internal void SetDesignInstance(bool Value) {
      TComponentHelper.SetDesignInstance(this, Value);
    }
    protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order) {
      TComponentHelper.SetChildOrder(this, Child, Order);
    }
    void Borland.Vcl.IComponent.SetChildOrder(System.ComponentModel.Component Child, int Order) {
      SetChildOrder(Child, Order);
    }
    protected internal virtual void Updating() {
      TComponentHelper.Updating(this);
    }
    void Borland.Vcl.IComponent.Updating() {
      Updating();
    }
    protected internal virtual void Updated() {
      TComponentHelper.Updated(this);
    }
    void Borland.Vcl.IComponent.Updated() {
      Updated();
    }
    protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName) {
      TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
    }
    void Borland.Vcl.IComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) {
      ValidateRename(AComponent, CurName, NewName);
    }
    protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) {
      TComponentHelper.ValidateContainer(this, AComponent);
    }
    void Borland.Vcl.IComponent.ValidateContainer(System.ComponentModel.Component AComponent) {
      ValidateContainer(AComponent);
    }
    protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent) {
      TComponentHelper.ValidateInsert(this, AComponent);
    }
    void Borland.Vcl.IComponent.ValidateInsert(System.ComponentModel.Component AComponent) {
      ValidateInsert(AComponent);
    }
    protected internal virtual void WriteState(Borland.Vcl.TWriter Writer) {
      TComponentHelper.WriteState(this, Writer);
    }
    void Borland.Vcl.IComponent.WriteState(Borland.Vcl.TWriter Writer) {
      WriteState(Writer);
    }
    public void DestroyComponents() {
      TComponentHelper.DestroyComponents(this);
    }
    public void Destroying() {
      TComponentHelper.Destroying(this);
    }
    public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action) {
      return TComponentHelper.ExecuteAction(this, Action);
    }
    public System.ComponentModel.Component FindComponent([In] string AName) {
      return TComponentHelper.FindComponent(this, AName);
    }
    public void FreeNotification(System.ComponentModel.Component AComponent) {
      TComponentHelper.FreeNotification(this, AComponent);
    }
    public void RemoveFreeNotification(System.ComponentModel.Component AComponent) {
      TComponentHelper.RemoveFreeNotification(this, AComponent);
    }
    public Borland.Vcl.TComponentEnumerator GetEnumerator() {
      return TComponentHelper.GetEnumerator(this);
    }
    public virtual System.ComponentModel.Component GetParentComponent() {
      return TComponentHelper.GetParentComponent(this);
    }
    public virtual string GetNamePath() {
      return TComponentHelper.GetNamePath(this);
    }
    public virtual bool HasParent() {
      return TComponentHelper.HasParent(this);
    }
    public void InsertComponent(System.ComponentModel.Component AComponent) {
      TComponentHelper.InsertComponent(this, AComponent);
    }
    public void RemoveComponent(System.ComponentModel.Component AComponent) {
      TComponentHelper.RemoveComponent(this, AComponent);
    }
    public virtual void SetParentComponent(System.ComponentModel.Component Value) {
      TComponentHelper.SetParentComponent(this, Value);
    }
    public void SetSubComponent(bool IsSubComponent) {
      TComponentHelper.SetSubComponent(this, IsSubComponent);
    }
    public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action) {
      return TComponentHelper.UpdateAction(this, Action);
    }
    public bool IsImplementorOf([In] [IInterface] object I) {
      return TComponentHelper.IsImplementorOf(this, I);
    }
    public bool ReferenceInterface([In] [IInterface] object I, Borland.Vcl.TOperation Operation) {
      return TComponentHelper.ReferenceInterface(this, I, Operation);
    }
    public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName) {
      TComponentHelper.ChangeComponentName(Instance, NewName);
    }
    public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) {
      TComponentHelper.SetComponentParent(Instance, Parent);
    }
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
      TPersistentHelper.AssignTo(this, Dest);
    }
    void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest) {
      AssignTo(Dest);
    }
    public virtual void Assign(System.MarshalByRefObject Source) {
      TPersistentHelper.Assign(this, Source);
    }
    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
      return TPersistentHelper.GetRootDesigner(this);
    }
    /// <summary>
    /// Destroys an object instance.
    /// </summary>
    public void Free() {
      TObjectHelper.Free(this);
    }
    /// <summary>
    /// Return the class type of the object on which it is invoked.
    /// </summary>
    [return: TAliasType(typeof(TClass))]
    public TClass ClassType() {
      return TObjectHelper.ClassType(this);
    }
    /// <summary>
    /// Get the unqualified name of the class on which it is invoked.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName(kc Self) {
      return TObjectHelper.ClassName(Self);
    }
    [TMethod(4u)]
    public static bool ClassNameIs(kc Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(4u)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(kc Self) {
      return TObjectHelper.ClassParent(Self);
    }
    [TMethod(4u)]
    public static Type ClassInfo(kc Self) {
      return TObjectHelper.ClassInfo(Self);
    }
    /// <summary>
    /// Indicates whether an object is or inherits from a particular class type.
    /// </summary>
    [TMethod(4u)]
    public static bool InheritsFrom(kc Self, TClass AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    /// <summary>
    /// Determine the method address corresponding to a given method name.
    /// </summary>
    [TMethod(4u)]
    public static MemberInfo MethodAddress(kc Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    /// <summary>
    /// Determine the method name corresponding to a given method address.
    /// </summary>
    [TMethod(4u)]
    public static string MethodName(kc Self, MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }
    /// <summary>
    /// Determine the field address corresponding to a given field name.
    /// </summary>
    public object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }
    /// <summary>
    /// Call an object's dynamic message method handler for a given message.
    /// </summary>
    public void Dispatch(ref Object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    static TIWProgressIndicator() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWProgressIndicator.Units.IWProgressIndicator).TypeHandle);
    }

    /// <remarks>
    /// This type encapsulates all class methods for
    /// <c>TIWProgressIndicator</c>.
    /// </remarks>
    [ComVisible(false), CLSCompliant(false)]
    public class kc : TClass {
      public kc() : base() {
        this.FInstanceTypeHandle = typeof(IWProgressIndicator.TIWProgressIndicator).TypeHandle;
      }
      static kc() {
        bne = new kc();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWProgressIndicator.TIWProgressIndicator).TypeHandle);
      }
      public virtual Object Instantiate(Component AOwner) {
        Object Result = new TIWProgressIndicator(AOwner);
        return Result;
      }
      protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID) {
        TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
      }
    }
  }
}
