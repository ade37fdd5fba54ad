/*
 * A component that owns two string lists, ContentFiles and OnReady, plus an Enabled flag that
 * starts true. The constructor first sets up the component against its owner, then creates the
 * lists. The property setters copy into those lists rather than replacing them, and Dispose frees
 * the lists once before the base disposal runs. GetContentFiles, GetOnReadyProc and GetEnabled
 * give read access, and GetOnReadyProc joins the OnReady lines into one string. Most other members
 * pass this instance to the component, persistent or object helper classes. The explicit
 * IVisualComponentVirtuals and IVisualPersistentVirtuals members route to protected virtual
 * methods, so subclass overrides take effect.
 */
namespace IWJQueryWidget
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  /* TIWJQueryWidget ancestor is TComponent */
  [Borland.Delphi.TUnitName(@"IWJQueryWidget")] 
  public partial class TIWJQueryWidget : System.ComponentModel.Component, IWBaseInterfaces.IIWRequieresFormRender, System.IDisposable, Borland.Vcl.IVisualComponentVirtuals, Borland.Vcl.IVisualPersistentVirtuals {
      /// <summary>
      /// Owned list, created in the constructor and freed in Dispose. The ContentFiles setter
      /// copies into it, so the instance stays the same until Dispose sets it to null.
      /// </summary>
      internal Borland.Vcl.TStringList FContentFiles;
      /// <summary>
      /// Owned list for the OnReady lines, with the same lifetime and copy-on-set rule as
      /// FContentFiles.
      /// </summary>
      internal Borland.Vcl.TStringList FOnReady;
      /// <summary>
      /// Starts true from the constructor. It is plain storage with no change notification.
      /// </summary>
      internal bool FEnabled;
      /// <summary>
      /// Set at the end of Dispose, so later Dispose calls skip freeing the lists a second time.
      /// </summary>
      protected internal bool Disposed_;

    /// <summary>
    /// Copies the contents of the given list into the existing one through Assign. The caller keeps
    /// its own list, and the component keeps its own instance.
    /// </summary>
    internal void SetContentFiles([System.Runtime.InteropServices.In]Borland.Vcl.TStringList Value) {
      FContentFiles.Assign((System.MarshalByRefObject)Value);
    }
    
    internal void SetOnReady([System.Runtime.InteropServices.In]Borland.Vcl.TStringList Value) {
      FOnReady.Assign((System.MarshalByRefObject)Value);
    }
    
    /* constructor TIWJQueryWidget.Create(AOwner: Borland.Delphi.Classes.TComponent) */
    public TIWJQueryWidget(System.ComponentModel.Component AOwner) {
      // Runs the component-level setup against the owner first; the lists and the Enabled default
      // follow.
      Borland.Vcl.TComponentHelper.Create((System.ComponentModel.Component) this,AOwner);
      FContentFiles = new Borland.Vcl.TStringList();
      FOnReady = new Borland.Vcl.TStringList();
      // A new widget is enabled unless a caller clears the flag.
      FEnabled = true;
    }
    
    /* destructor TIWJQueryWidget.Destroy() */
    public virtual void Dispose() {
      // The first call frees both lists and runs the base disposal; later calls do nothing.
      if (!Disposed_) {
        {
          // FreeAndNil takes an object by ref, so the field goes through a temporary that is
          // copied back. Afterwards FContentFiles is null and the ContentFiles property returns
          // null.
          object tempContentFiles = FContentFiles;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempContentFiles);
          FContentFiles = tempContentFiles as Borland.Vcl.TStringList;
        }
        {
          object tempOnReady = FOnReady;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempOnReady);
          FOnReady = tempOnReady as Borland.Vcl.TStringList;
        }
        // The base disposal runs only after the owned lists have been freed, and the guard flag is
        // set once it returns.
        base.Dispose();
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Returns the live list, not a copy, so edits made through it change the component's content
    /// files.
    /// </summary>
    public Borland.Vcl.TStringList GetContentFiles() {
      return this.ContentFiles;
    }
    
    /* function TIWJQueryWidget.GetOnReadyProc() */
    public string GetOnReadyProc() {
      return FOnReady.Text;
    }
    
    /// <summary>
    /// Gives the same value as the Enabled property.
    /// </summary>
    public bool GetEnabled() {
      return this.Enabled;
    }
    
    [System.ComponentModel.Browsable(true)] 
    public bool Enabled {
      get {
        return FEnabled;
      }
      
      set {
        FEnabled = value;
      }
    }
    
    /// <summary>
    /// The getter hands out the owned list. The setter copies contents through SetContentFiles, so
    /// assigning a list never swaps the instance.
    /// </summary>
    [System.ComponentModel.Browsable(true)] 
    public Borland.Vcl.TStringList ContentFiles {
      get {
        return FContentFiles;
      }
      
      [param: System.Runtime.InteropServices.In]
      set {
        SetContentFiles(value);
      }
    }
    
    /// <summary>
    /// Same pattern as ContentFiles: reads return the live list and writes copy into it.
    /// </summary>
    [System.ComponentModel.Browsable(true)] 
    public Borland.Vcl.TStringList OnReady {
      get {
        return FOnReady;
      }
      
      [param: System.Runtime.InteropServices.In]
      set {
        SetOnReady(value);
      }
    }
    
    /// <summary>
    /// No field here holds the name; get_Name, set_Name and the interface SetName all end up in the
    /// component helper.
    /// </summary>
    [return: Borland.Vcl.TComponentName]
    protected internal string GetName() {
      return Borland.Vcl.TComponentHelper.GetName((System.ComponentModel.Component) this);
    }
    
    [System.Runtime.CompilerServices.SpecialName] 
    [return: Borland.Vcl.TComponentName]
    public string get_Name() {
      return this.GetName();
    }
    
    /// <summary>
    /// Virtual so that subclasses can intercept renames. Both set_Name and the interface SetName
    /// call through this method.
    /// </summary>
    protected internal virtual void SetName([System.Runtime.InteropServices.In, Borland.Vcl.TComponentName()]string NewName) {
      Borland.Vcl.TComponentHelper.SetName((System.ComponentModel.Component) this,NewName);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.SetName(string NewName) {
      this.SetName(NewName);
    }
    
    [System.Runtime.CompilerServices.SpecialName] 
    public void set_Name([System.Runtime.InteropServices.In, Borland.Vcl.TComponentName()]string NewName) {
      this.SetName(NewName);
    }
    
    /// <summary>
    /// Asks the helper whether Name is written out when the component is streamed.
    /// </summary>
    public bool stored_Name() {
      return Borland.Vcl.TComponentHelper.stored_Name((System.ComponentModel.Component) this);
    }
    
    /// <summary>
    /// Tag has no field here either; reads and writes go to the helper.
    /// </summary>
    [return: Borland.Vcl.Variant()]
    protected internal object GetTag() {
      return Borland.Vcl.TComponentHelper.GetTag((System.ComponentModel.Component) this);
    }
    
    [Borland.Vcl.Variant()]
    [System.ComponentModel.Browsable(true)] 
    public object Tag {
      [return: Borland.Vcl.Variant()]
      get {
        return this.GetTag();
      }
      [param: Borland.Vcl.Variant()]
      set {
        this.SetTag(value);
      }
    }
    
    protected internal void SetTag([Borland.Vcl.Variant()]object Value) {
      Borland.Vcl.TComponentHelper.SetTag((System.ComponentModel.Component) this,Value);
    }
    
    /// <summary>
    /// Calls the helper's ChangeName directly, not the virtual SetName.
    /// </summary>
    protected internal void ChangeName([System.Runtime.InteropServices.In, Borland.Vcl.TComponentName()]string NewName) {
      Borland.Vcl.TComponentHelper.ChangeName((System.ComponentModel.Component) this,NewName);
    }
    
    /// <summary>
    /// From here on, each protected virtual method passes this instance to the helper, and its
    /// explicit interface twin calls the virtual method. Calls made through those interfaces
    /// therefore reach any subclass override.
    /// </summary>
    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
      Borland.Vcl.TComponentHelper.DefineProperties((System.ComponentModel.Component) this,Filer);
    }
    
    void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer) {
      this.DefineProperties(Filer);
    }
    
    protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
      Borland.Vcl.TComponentHelper.GetChildren((System.ComponentModel.Component) this,Proc,Root);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
      this.GetChildren(Proc,Root);
    }
    
    protected internal virtual System.ComponentModel.Component GetChildOwner() {
      return Borland.Vcl.TComponentHelper.GetChildOwner((System.ComponentModel.Component) this);
    }
    
    System.ComponentModel.Component Borland.Vcl.IVisualComponentVirtuals.GetChildOwner() {
      return this.GetChildOwner();
    }
    
    protected internal virtual System.ComponentModel.Component GetChildParent() {
      return Borland.Vcl.TComponentHelper.GetChildParent((System.ComponentModel.Component) this);
    }
    
    System.ComponentModel.Component Borland.Vcl.IVisualComponentVirtuals.GetChildParent() {
      return this.GetChildParent();
    }
    
    protected internal virtual System.MarshalByRefObject GetOwner() {
      return Borland.Vcl.TComponentHelper.GetOwner((System.ComponentModel.Component) this);
    }
    
    System.MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner() {
      return this.GetOwner();
    }
    
    /// <summary>
    /// Non-virtual passthroughs: site lookup, and disposed-event handling with the sender and
    /// arguments passed unchanged.
    /// </summary>
    protected internal Borland.Vcl.TComponentSite GetSiteObject() {
      return Borland.Vcl.TComponentHelper.GetSiteObject((System.ComponentModel.Component) this);
    }
    
    protected internal void HandleDisposed(object Sender, System.EventArgs Args) {
      Borland.Vcl.TComponentHelper.HandleDisposed((System.ComponentModel.Component) this,Sender,Args);
    }
    
    /// <summary>
    /// Runs after the component is read from a stream. An override here can act once the streamed
    /// properties are set.
    /// </summary>
    protected internal virtual void Loaded() {
      Borland.Vcl.TComponentHelper.Loaded((System.ComponentModel.Component) this);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.Loaded() {
      this.Loaded();
    }
    
    /// <summary>
    /// Receives notices when other components are inserted or removed. The helper's default
    /// handling applies unless this is overridden.
    /// </summary>
    protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
      Borland.Vcl.TComponentHelper.Notification((System.ComponentModel.Component) this,AComponent,Operation);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
      this.Notification(AComponent,Operation);
    }
    
    protected internal virtual void PaletteCreated() {
      Borland.Vcl.TComponentHelper.PaletteCreated((System.ComponentModel.Component) this);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.PaletteCreated() {
      this.PaletteCreated();
    }
    
    /// <summary>
    /// Reads the component's streamed state through the helper; WriteState below is its
    /// counterpart.
    /// </summary>
    protected internal virtual void ReadState(Borland.Vcl.TReader Reader) {
      Borland.Vcl.TComponentHelper.ReadState((System.ComponentModel.Component) this,Reader);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.ReadState(Borland.Vcl.TReader Reader) {
      this.ReadState(Reader);
    }
    
    protected internal void SetAncestor(bool Value) {
      Borland.Vcl.TComponentHelper.SetAncestor((System.ComponentModel.Component) this,Value);
    }
    
    /// <summary>
    /// SetChildren carries a default-value attribute of true for callers that honour it, and the
    /// flag is passed on as given.
    /// </summary>
    protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren) {
      Borland.Vcl.TComponentHelper.SetDesigning((System.ComponentModel.Component) this,Value,SetChildren);
    }
    
    protected internal void SetInline(bool Value) {
      Borland.Vcl.TComponentHelper.SetInline((System.ComponentModel.Component) this,Value);
    }
    
    protected internal void SetDesignInstance(bool Value) {
      Borland.Vcl.TComponentHelper.SetDesignInstance((System.ComponentModel.Component) this,Value);
    }
    
    protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order) {
      Borland.Vcl.TComponentHelper.SetChildOrder((System.ComponentModel.Component) this,Child,Order);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.SetChildOrder(System.ComponentModel.Component Child, int Order) {
      this.SetChildOrder(Child,Order);
    }
    
    protected internal virtual void Updating() {
      Borland.Vcl.TComponentHelper.Updating((System.ComponentModel.Component) this);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.Updating() {
      this.Updating();
    }
    
    protected internal virtual void Updated() {
      Borland.Vcl.TComponentHelper.Updated((System.ComponentModel.Component) this);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.Updated() {
      this.Updated();
    }
    
    /// <summary>
    /// Passes both the current and the new name to the helper, which decides whether the rename is
    /// allowed.
    /// </summary>
    protected internal virtual void ValidateRename(
      System.ComponentModel.Component AComponent, 
      [System.Runtime.InteropServices.In]string CurName, 
      [System.Runtime.InteropServices.In]string NewName) {
      Borland.Vcl.TComponentHelper.ValidateRename((System.ComponentModel.Component) this,AComponent,CurName,NewName);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.ValidateRename(
      System.ComponentModel.Component AComponent, 
      string CurName, 
      string NewName) {
      this.ValidateRename(AComponent,CurName,NewName);
    }
    
    protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) {
      Borland.Vcl.TComponentHelper.ValidateContainer((System.ComponentModel.Component) this,AComponent);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.ValidateContainer(System.ComponentModel.Component AComponent) {
      this.ValidateContainer(AComponent);
    }
    
    protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent) {
      Borland.Vcl.TComponentHelper.ValidateInsert((System.ComponentModel.Component) this,AComponent);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.ValidateInsert(System.ComponentModel.Component AComponent) {
      this.ValidateInsert(AComponent);
    }
    
    protected internal virtual void WriteState(Borland.Vcl.TWriter Writer) {
      Borland.Vcl.TComponentHelper.WriteState((System.ComponentModel.Component) this,Writer);
    }
    
    void Borland.Vcl.IVisualComponentVirtuals.WriteState(Borland.Vcl.TWriter Writer) {
      this.WriteState(Writer);
    }
    
    /// <summary>
    /// These public methods, up to ReferenceInterface, each hand this instance and their arguments
    /// to the component helper and return its result unchanged.
    /// </summary>
    public void DestroyComponents() {
      Borland.Vcl.TComponentHelper.DestroyComponents((System.ComponentModel.Component) this);
    }
    
    public void Destroying() {
      Borland.Vcl.TComponentHelper.Destroying((System.ComponentModel.Component) this);
    }
    
    public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action) {
      return Borland.Vcl.TComponentHelper.ExecuteAction((System.ComponentModel.Component) this,Action);
    }
    
    public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In]string AName) {
      return Borland.Vcl.TComponentHelper.FindComponent((System.ComponentModel.Component) this,AName);
    }
    
    public void FreeNotification(System.ComponentModel.Component AComponent) {
      Borland.Vcl.TComponentHelper.FreeNotification((System.ComponentModel.Component) this,AComponent);
    }
    
    public void RemoveFreeNotification(System.ComponentModel.Component AComponent) {
      Borland.Vcl.TComponentHelper.RemoveFreeNotification((System.ComponentModel.Component) this,AComponent);
    }
    
    public Borland.Vcl.TComponentEnumerator GetEnumerator() {
      return Borland.Vcl.TComponentHelper.GetEnumerator((System.ComponentModel.Component) this);
    }
    
    public virtual System.ComponentModel.Component GetParentComponent() {
      return Borland.Vcl.TComponentHelper.GetParentComponent((System.ComponentModel.Component) this);
    }
    
    public virtual string GetNamePath() {
      return Borland.Vcl.TComponentHelper.GetNamePath((System.ComponentModel.Component) this);
    }
    
    public virtual bool HasParent() {
      return Borland.Vcl.TComponentHelper.HasParent((System.ComponentModel.Component) this);
    }
    
    public void InsertComponent(System.ComponentModel.Component AComponent) {
      Borland.Vcl.TComponentHelper.InsertComponent((System.ComponentModel.Component) this,AComponent);
    }
    
    public void RemoveComponent(System.ComponentModel.Component AComponent) {
      Borland.Vcl.TComponentHelper.RemoveComponent((System.ComponentModel.Component) this,AComponent);
    }
    
    public virtual void SetParentComponent(System.ComponentModel.Component Value) {
      Borland.Vcl.TComponentHelper.SetParentComponent((System.ComponentModel.Component) this,Value);
    }
    
    public void SetSubComponent(bool IsSubComponent) {
      Borland.Vcl.TComponentHelper.SetSubComponent((System.ComponentModel.Component) this,IsSubComponent);
    }
    
    public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action) {
      return Borland.Vcl.TComponentHelper.UpdateAction((System.ComponentModel.Component) this,Action);
    }
    
    public bool IsImplementorOf([System.Runtime.InteropServices.In, Borland.Delphi.IInterface]object I) {
      return Borland.Vcl.TComponentHelper.IsImplementorOf((System.ComponentModel.Component) this,I);
    }
    
    public bool ReferenceInterface([System.Runtime.InteropServices.In, Borland.Delphi.IInterface]object I, Borland.Vcl.TOperation Operation) {
      return Borland.Vcl.TComponentHelper.ReferenceInterface((System.ComponentModel.Component) this,I,Operation);
    }
    
    /// <summary>
    /// Static: works on any component it is given, not on this instance.
    /// </summary>
    public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In]string NewName) {
      Borland.Vcl.TComponentHelper.ChangeComponentName(Instance,NewName);
    }
    
    public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) {
      Borland.Vcl.TComponentHelper.SetComponentParent(Instance,Parent);
    }
    
    /// <summary>
    /// Copy support comes from the persistent helper. No code in this class copies the list fields.
    /// </summary>
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
      Borland.Vcl.TPersistentHelper.AssignTo((System.MarshalByRefObject) this,Dest);
    }
    
    void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(System.MarshalByRefObject Dest) {
      this.AssignTo(Dest);
    }
    
    public virtual void Assign(System.MarshalByRefObject Source) {
      Borland.Vcl.TPersistentHelper.Assign((System.MarshalByRefObject) this,Source);
    }
    
    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
      return Borland.Vcl.TPersistentHelper.GetRootDesigner((System.MarshalByRefObject) this);
    }
    
    /// <summary>
    /// Free goes through the object helper rather than calling Dispose directly.
    /// </summary>
    public void Free() {
      Borland.Delphi.TObjectHelper.Free((object) this);
    }
    
    [return: Borland.Delphi.TAliasType(typeof (Borland.Delphi.TClassReference))]
    public Borland.Delphi.TClassReference ClassType() {
      return Borland.Delphi.TObjectHelper.ClassType((object) this);
    }
    
    /// <summary>
    /// Class-level methods take the meta class instance as Self and cast it to a plain class
    /// reference for the object helper, so they answer for whatever class that reference stands
    /// for.
    /// </summary>
    [Borland.Delphi.TMethod(4)] 
    public static string ClassName(TIWJQueryWidget.MetaTIWJQueryWidget Self) {
      return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.TClassReference) Self);
    }
    
    [Borland.Delphi.TMethod(4)] 
    public static bool ClassNameIs(TIWJQueryWidget.MetaTIWJQueryWidget Self, [System.Runtime.InteropServices.In]string Name) {
      return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference) Self,Name);
    }
    
    [Borland.Delphi.TMethod(4)] 
    [return: Borland.Delphi.TAliasType(typeof (Borland.Delphi.TClassReference))]
    public static Borland.Delphi.TClassReference ClassParent(TIWJQueryWidget.MetaTIWJQueryWidget Self) {
      return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.TClassReference) Self);
    }
    
    [Borland.Delphi.TMethod(4)] 
    public static System.Type ClassInfo(TIWJQueryWidget.MetaTIWJQueryWidget Self) {
      return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.TClassReference) Self);
    }
    
    [Borland.Delphi.TMethod(4)] 
    public static bool InheritsFrom(TIWJQueryWidget.MetaTIWJQueryWidget Self, Borland.Delphi.TClassReference AClass) {
      return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference) Self,AClass);
    }
    
    [Borland.Delphi.TMethod(4)] 
    public static System.Reflection.MemberInfo MethodAddress(TIWJQueryWidget.MetaTIWJQueryWidget Self, [System.Runtime.InteropServices.In]string AName) {
      return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.TClassReference) Self,AName);
    }
    
    [Borland.Delphi.TMethod(4)] 
    public static string MethodName(TIWJQueryWidget.MetaTIWJQueryWidget Self, System.Reflection.MemberInfo ACode) {
      return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.TClassReference) Self,ACode);
    }
    
    /// <summary>
    /// Instance-level lookups through the object helper. Dispatch may replace Message, because it
    /// is passed by ref.
    /// </summary>
    public object FieldAddress([System.Runtime.InteropServices.In]string AName) {
      return Borland.Delphi.TObjectHelper.FieldAddress((object) this,AName);
    }
    
    public void Dispatch(ref object Message) {
      Borland.Delphi.TObjectHelper.Dispatch((object) this,ref Message);
    }
    
    /// <summary>
    /// Makes the unit's class constructor run before this type is first used.
    /// </summary>
    static TIWJQueryWidget() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWJQueryWidget.Units.IWJQueryWidget).TypeHandle);
    }
    
    /// <summary>
    /// Class reference for creating widgets from a meta instance. It records this type as the
    /// instance type, and Create calls the owner constructor.
    /// </summary>
    [System.CLSCompliant(false)] 
    [System.Runtime.InteropServices.ComVisible(false)] 
    public class MetaTIWJQueryWidget : Borland.Delphi.TClassReference {
      public static MetaTIWJQueryWidget btl;
      public MetaTIWJQueryWidget() : base(){
        FInstanceTypeHandle = typeof(IWJQueryWidget.TIWJQueryWidget).TypeHandle;
      }
      
      /// <summary>
      /// Creates the shared btl instance, then forces the outer class's static constructor.
      /// </summary>
      static MetaTIWJQueryWidget() {
        IWJQueryWidget.TIWJQueryWidget.MetaTIWJQueryWidget.@btl = new IWJQueryWidget.TIWJQueryWidget.MetaTIWJQueryWidget();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWJQueryWidget.TIWJQueryWidget).TypeHandle);
      }
      
      public virtual object Create(System.ComponentModel.Component AOwner) {
        return new TIWJQueryWidget(AOwner);
      }
      
      /// <summary>
      /// Hands the registry update to the helper with this class reference, forwarding the register
      /// flag and both identifiers.
      /// </summary>
      protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In]string ClassID, [System.Runtime.InteropServices.In]string ProgID) {
        Borland.Vcl.TComponentHelper.UpdateRegistry(this,Register,ClassID,ProgID);
      }
    }
  }
}
