/*
 * Declares a test application subclass that exposes its main form and a read-only Terminated flag,
 * plus the abstract base for web components. The base component registers itself with its owner
 * when that owner, or the owner of an owning TFrame, is a base container, and removes itself from
 * a base-container owner on dispose. Submit, input, free-notifier and extra tag parameter calls go
 * to a per-instance implementation object. Most standard component, persistent and object behavior
 * is forwarded to static helper classes. Explicit interface members route to protected virtual
 * methods, so subclass overrides are honored through the interfaces.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;
using TClass = Borland.Delphi.TClassReference;
using IComponentProtected = Borland.Vcl.IVisualComponentVirtuals;
using IPersistentProtected = Borland.Vcl.IVisualPersistentVirtuals;
using _IWTestFramework = IWTestFramework.Units.IWTestFramework;
using _IWBaseComponent = IWBaseComponent.Units.IWBaseComponent;
using _IWBaseInterfaces = IWBaseInterfaces.Units.IWBaseInterfaces;

namespace IWTestFramework {
    [TUnitName("IWTestFramework")]
    public partial class TIWTestApplication : IWApplication.TIWApplication {
        /// <summary>
        /// Plain accessor over a stored form field; it neither creates nor looks up a form.
        /// </summary>
        public IWBaseForm.TIWBaseForm MainForm() {
            IWBaseForm.TIWBaseForm Result;
            Result = cba37021d8e10e5e;
            return Result;
        }
        /// <summary>
        /// Browsable(false) hides the flag from design-time property lists; it has no setter and
        /// only reflects FTerminated.
        /// </summary>
        [Browsable(false)]
        public bool Terminated {
            get {
                bool Result;
                Result = FTerminated;
                return Result;
            }
        }
        static TIWTestApplication() {
            RuntimeHelpers.RunClassConstructor(typeof(_IWTestFramework).TypeHandle);
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class nf : IWApplication.TIWApplication.bv {
            /// <summary>
            /// Records the instance type handle and parent metaclass that class-reference queries
            /// rely on.
            /// </summary>
            public nf() {
                FInstanceTypeHandle = typeof(TIWTestApplication).TypeHandle;
                FClassParent = IWApplication.TIWApplication.bv.bff;
            }
            /// <summary>
            /// Assigns the new metaclass to bqh, then forces the application type's static
            /// constructor, which in turn initializes the unit class.
            /// </summary>
            static nf() {
                bqh = new TIWTestApplication.nf();
                RuntimeHelpers.RunClassConstructor(typeof(TIWTestApplication).TypeHandle);
            }
            /// <summary>
            /// Callers that omit AParams get the declared default, which is passed unchanged to the
            /// TIWTestApplication(string) constructor.
            /// </summary>
            public override object Create([In] [DefaultParameterValue("")] string AParams) {
                object Result;
                Result = new TIWTestApplication(AParams);
                return Result;
            }
        }
    }
}
namespace IWBaseComponent {
    [TUnitName("IWBaseComponent")]
    public abstract partial class TIWBaseComponent : Component, IWBaseInterfaces.IIWBaseComponent, IDisposable, IComponentProtected, IPersistentProtected {
        /// <summary>
        /// The inherited dispose runs first. Afterwards the component is removed from a
        /// base-container owner, so that container no longer lists a disposed component.
        /// </summary>
        protected override void Dispose(bool ADispose) {
            base.Dispose(ADispose);
            // The null test comes first and && short-circuits, so isBaseContainer is never called
            // here with a null owner.
            if (TComponentHelper.get_Owner(this) != null && _IWBaseInterfaces.isBaseContainer(TComponentHelper.get_Owner(this))) {
                _IWBaseInterfaces.BaseContainerInterface(TComponentHelper.get_Owner(this)).IWRemoveComponent(this);
            }
        }
        /// <summary>
        /// Registration rule: a base-container owner takes precedence. Otherwise, if the owner is a
        /// TFrame whose own owner is a base container, the component registers with that outer
        /// container. Example: a component owned by frame F, which is owned by container C, ends up
        /// in C.IWAddComponent. In any other case nothing is registered.
        /// </summary>
        protected internal virtual void InitControl() {
            if (_IWBaseInterfaces.isBaseContainer(TComponentHelper.get_Owner(this))) {
                _IWBaseInterfaces.BaseContainerInterface(TComponentHelper.get_Owner(this)).IWAddComponent(this);
            } else {
                if (TComponentHelper.get_Owner(this) is TFrame && _IWBaseInterfaces.isBaseContainer(TComponentHelper.get_Owner(TComponentHelper.get_Owner(this)))) {
                    _IWBaseInterfaces.BaseContainerInterface(TComponentHelper.get_Owner(TComponentHelper.get_Owner(this))).IWAddComponent(this);
                }
            }
        }
        /// <summary>
        /// Empty hook called last during construction, after InitControl; subclasses override it
        /// for design-time setup.
        /// </summary>
        protected internal virtual void InitDesignTime() {
        }
        /// <summary>
        /// The default renders nothing and returns null; components that produce markup override
        /// this.
        /// </summary>
        protected internal virtual IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext) {
            IWMarkupLanguageTag.TIWMarkupLanguageTag Result;
            Result = null;
            return Result;
        }
        /// <summary>
        /// Explicit interface members like this one forward to the protected virtual, so a subclass
        /// override is reached through IIWBaseComponent too.
        /// </summary>
        IWMarkupLanguageTag.TIWMarkupLanguageTag IWBaseInterfaces.IIWBaseComponent.RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext) {
            return RenderMarkupLanguageTag(AContext);
        }
        /// <summary>
        /// The default is false, so a plain base component never asks to be refreshed.
        /// </summary>
        protected internal virtual bool RequiresRefresh() {
            bool Result;
            Result = false;
            return Result;
        }
        /// <summary>
        /// Upper-cases Name, so "btnOk" gives "BTNOK". Two components whose Names differ only in
        /// case therefore produce the same ComponentName.
        /// </summary>
        protected internal virtual string get_ComponentName() {
            string Result;
            Result = SysUtils.UpperCase(get_Name());
            return Result;
        }
        /// <summary>
        /// SupportsSubmit and SupportsInput answer from the implementation object, not from this
        /// class.
        /// </summary>
        protected internal bool SupportsSubmit() {
            bool Result;
            Result = FBaseComponentImplementation.SupportsSubmit();
            return Result;
        }
        bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit() {
            return SupportsSubmit();
        }
        protected internal bool SupportsInput() {
            bool Result;
            Result = FBaseComponentImplementation.SupportsInput();
            return Result;
        }
        bool IWBaseInterfaces.IIWBaseComponent.SupportsInput() {
            return SupportsInput();
        }
        /// <summary>
        /// Returns the component itself, so a holder of the interface can get back the concrete
        /// Component.
        /// </summary>
        protected internal Component InterfaceInstance() {
            Component Result;
            Result = this;
            return Result;
        }
        Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance() {
            return InterfaceInstance();
        }
        /// <summary>
        /// Free-notifier registration is kept by the implementation object; add and remove both
        /// delegate there.
        /// </summary>
        protected internal void AddFreeNotifier(object AObject) {
            FBaseComponentImplementation.AddFreeNotifier(AObject);
        }
        void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier(object AObject) {
            AddFreeNotifier(AObject);
        }
        protected internal void RemoveFreeNotifier(object AObject) {
            FBaseComponentImplementation.RemoveFreeNotifier(AObject);
        }
        void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier(object AObject) {
            RemoveFreeNotifier(AObject);
        }
        /// <summary>
        /// TComponentHelper.Create receives the owner before InitControl reads it back through
        /// get_Owner to register with a container. InitDesignTime runs only after registration.
        /// </summary>
        public TIWBaseComponent(Component AOwner) {
            TComponentHelper.Create(this, AOwner);
            InitControl();
            InitDesignTime();
        }
        /// <summary>
        /// Disposed_ makes repeated calls do nothing. The order is Dispose(true), which unregisters
        /// from the container, then freeing the implementation object, then the base dispose.
        /// </summary>
        public virtual void Dispose() {
            if (!Disposed_) {
                Dispose(true);
                object LImplementation;
                // FreeAndNil takes a ref object, so the field is copied into an object local. The
                // result is cast back, leaving the field holding whatever the local holds after
                // the call.
                LImplementation = FBaseComponentImplementation;
                SysUtils.FreeAndNil(ref LImplementation);
                FBaseComponentImplementation = LImplementation as TIWBaseComponentImplementation;
                base.Dispose();
                // Set only after every step has run; if a step throws, Disposed_ stays false and a
                // later call repeats the sequence.
                Disposed_ = true;
            }
        }
        /// <summary>
        /// ExtraTagParams is read and written through the implementation object, which Dispose
        /// frees, so these accessors are meant for use before disposal.
        /// </summary>
        [SpecialName]
        public virtual TStringList get_ExtraTagParams() {
            TStringList Result;
            Result = FBaseComponentImplementation.aog;
            return Result;
        }
        [SpecialName]
        public virtual void set_ExtraTagParams([In] TStringList Value) {
            FBaseComponentImplementation.ExtraTagParams = Value;
        }
        /// <summary>
        /// get_Name and set_Name both go through GetName and SetName. SetName is virtual and also
        /// backs IComponentProtected.SetName, so one override changes both routes.
        /// </summary>
        [return: TComponentName()]
        protected internal string GetName() {
            return TComponentHelper.GetName(this);
        }
        [SpecialName]
        [return: TComponentName()]
        public string get_Name() {
            string Result;
            Result = GetName();
            return Result;
        }
        protected internal virtual void SetName([In] [TComponentName()] string NewName) {
            TComponentHelper.SetName(this, NewName);
        }
        void IComponentProtected.SetName(string NewName) {
            SetName(NewName);
        }
        [SpecialName]
        public void set_Name([In] [TComponentName()] string NewName) {
            SetName(NewName);
        }
        /// <summary>
        /// Whether Name is written when streaming is decided by the helper.
        /// </summary>
        public bool stored_Name() {
            return TComponentHelper.stored_Name(this);
        }
        [return: Borland.Vcl.Variant()]
        protected internal object GetTag() {
            return TComponentHelper.GetTag(this);
        }
        /// <summary>
        /// Tag reads and writes go through GetTag and SetTag; this class keeps no field for the
        /// value.
        /// </summary>
        [Borland.Vcl.Variant()]
        [Browsable(true)]
        public object Tag {
            [return: Borland.Vcl.Variant()]
            get {
                object Result;
                Result = GetTag();
                return Result;
            }
            [param: Borland.Vcl.Variant()]
            set {
                SetTag(value);
            }
        }
        protected internal void SetTag([Borland.Vcl.Variant()] object Value) {
            TComponentHelper.SetTag(this, Value);
        }
        protected internal void ChangeName([In] [TComponentName()] string NewName) {
            TComponentHelper.ChangeName(this, NewName);
        }
        /// <summary>
        /// From here on, each protected virtual passes this as the first argument to
        /// TComponentHelper. The matching explicit IComponentProtected or IPersistentProtected
        /// member calls the virtual, so interface callers reach subclass overrides.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer) {
            TComponentHelper.DefineProperties(this, Filer);
        }
        void IPersistentProtected.DefineProperties(TFiler Filer) {
            DefineProperties(Filer);
        }
        /// <summary>
        /// Streaming and ownership queries such as GetChildren, GetChildOwner, GetChildParent and
        /// GetOwner follow the same forwarding pattern.
        /// </summary>
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root) {
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        void IComponentProtected.GetChildren(TGetChildProc Proc, Component Root) {
            GetChildren(Proc, Root);
        }
        protected internal virtual Component GetChildOwner() {
            return TComponentHelper.GetChildOwner(this);
        }
        Component IComponentProtected.GetChildOwner() {
            return GetChildOwner();
        }
        protected internal virtual Component GetChildParent() {
            return TComponentHelper.GetChildParent(this);
        }
        Component IComponentProtected.GetChildParent() {
            return GetChildParent();
        }
        protected internal virtual MarshalByRefObject GetOwner() {
            return TComponentHelper.GetOwner(this);
        }
        MarshalByRefObject IPersistentProtected.GetOwner() {
            return GetOwner();
        }
        /// <summary>
        /// GetSiteObject, HandleDisposed and the Set... flag methods below are non-virtual and have
        /// no interface counterpart, so they cannot be customized by subclasses.
        /// </summary>
        protected internal Borland.Vcl.TComponentSite GetSiteObject() {
            return TComponentHelper.GetSiteObject(this);
        }
        protected internal void HandleDisposed(object Sender, System.EventArgs Args) {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        protected internal virtual void Loaded() {
            TComponentHelper.Loaded(this);
        }
        void IComponentProtected.Loaded() {
            Loaded();
        }
        protected internal virtual void Notification(Component AComponent, Borland.Vcl.TOperation Operation) {
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        void IComponentProtected.Notification(Component AComponent, Borland.Vcl.TOperation Operation) {
            Notification(AComponent, Operation);
        }
        protected internal virtual void PaletteCreated() {
            TComponentHelper.PaletteCreated(this);
        }
        void IComponentProtected.PaletteCreated() {
            PaletteCreated();
        }
        protected internal virtual void ReadState(TReader Reader) {
            TComponentHelper.ReadState(this, Reader);
        }
        void IComponentProtected.ReadState(TReader Reader) {
            ReadState(Reader);
        }
        protected internal void SetAncestor(bool Value) {
            TComponentHelper.SetAncestor(this, Value);
        }
        /// <summary>
        /// Callers that omit SetChildren pass true to the helper.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren) {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        protected internal void SetInline(bool Value) {
            TComponentHelper.SetInline(this, Value);
        }
        protected internal void SetDesignInstance(bool Value) {
            TComponentHelper.SetDesignInstance(this, Value);
        }
        protected internal virtual void SetChildOrder(Component Child, int Order) {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }
        void IComponentProtected.SetChildOrder(Component Child, int Order) {
            SetChildOrder(Child, Order);
        }
        protected internal virtual void Updating() {
            TComponentHelper.Updating(this);
        }
        void IComponentProtected.Updating() {
            Updating();
        }
        protected internal virtual void Updated() {
            TComponentHelper.Updated(this);
        }
        void IComponentProtected.Updated() {
            Updated();
        }
        protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName) {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        void IComponentProtected.ValidateRename(Component AComponent, string CurName, string NewName) {
            ValidateRename(AComponent, CurName, NewName);
        }
        protected internal virtual void ValidateContainer(Component AComponent) {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        void IComponentProtected.ValidateContainer(Component AComponent) {
            ValidateContainer(AComponent);
        }
        protected internal virtual void ValidateInsert(Component AComponent) {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        void IComponentProtected.ValidateInsert(Component AComponent) {
            ValidateInsert(AComponent);
        }
        protected internal virtual void WriteState(TWriter Writer) {
            TComponentHelper.WriteState(this, Writer);
        }
        void IComponentProtected.WriteState(TWriter Writer) {
            WriteState(Writer);
        }
        /// <summary>
        /// The public component API forwards straight to TComponentHelper. The virtual members
        /// among them can be overridden, but no interface route leads to them.
        /// </summary>
        public void DestroyComponents() {
            TComponentHelper.DestroyComponents(this);
        }
        public void Destroying() {
            TComponentHelper.Destroying(this);
        }
        public virtual bool ExecuteAction(TBasicAction Action) {
            return TComponentHelper.ExecuteAction(this, Action);
        }
        public Component FindComponent([In] string AName) {
            return TComponentHelper.FindComponent(this, AName);
        }
        public void FreeNotification(Component AComponent) {
            TComponentHelper.FreeNotification(this, AComponent);
        }
        public void RemoveFreeNotification(Component AComponent) {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        public TComponentEnumerator GetEnumerator() {
            return TComponentHelper.GetEnumerator(this);
        }
        public virtual Component GetParentComponent() {
            return TComponentHelper.GetParentComponent(this);
        }
        public virtual string GetNamePath() {
            return TComponentHelper.GetNamePath(this);
        }
        public virtual bool HasParent() {
            return TComponentHelper.HasParent(this);
        }
        public void InsertComponent(Component AComponent) {
            TComponentHelper.InsertComponent(this, AComponent);
        }
        public void RemoveComponent(Component AComponent) {
            TComponentHelper.RemoveComponent(this, AComponent);
        }
        public virtual void SetParentComponent(Component Value) {
            TComponentHelper.SetParentComponent(this, Value);
        }
        public void SetSubComponent(bool IsSubComponent) {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        public virtual bool UpdateAction(TBasicAction Action) {
            return TComponentHelper.UpdateAction(this, Action);
        }
        public bool IsImplementorOf([In] [IInterface()] object I) {
            return TComponentHelper.IsImplementorOf(this, I);
        }
        public bool ReferenceInterface([In] [IInterface()] object I, Borland.Vcl.TOperation Operation) {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }
        /// <summary>
        /// These statics take the target instance explicitly instead of using this.
        /// </summary>
        public static void ChangeComponentName(Component Instance, [In] string NewName) {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        public static void SetComponentParent(Component Instance, Component Parent) {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }
        /// <summary>
        /// Persistent behavior is forwarded to TPersistentHelper; AssignTo is reached through
        /// IPersistentProtected, while Assign and GetRootDesigner are public.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest) {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void IPersistentProtected.AssignTo(MarshalByRefObject Dest) {
            AssignTo(Dest);
        }
        public virtual void Assign(MarshalByRefObject Source) {
            TPersistentHelper.Assign(this, Source);
        }
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
            return TPersistentHelper.GetRootDesigner(this);
        }
        /// <summary>
        /// Free and the class-information members forward to TObjectHelper.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() {
            return TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// The class-level methods take the metaclass ng as Self and convert it to TClass, from
        /// which ng derives, so each accepts any class reference of that kind.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(ng Self) {
            return TObjectHelper.ClassName((TClass)Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(ng Self, [In] string Name) {
            return TObjectHelper.ClassNameIs((TClass)Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(ng Self) {
            return TObjectHelper.ClassParent((TClass)Self);
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(ng Self) {
            return TObjectHelper.ClassInfo((TClass)Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(ng Self, TClass AClass) {
            return TObjectHelper.InheritsFrom((TClass)Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(ng Self, [In] string AName) {
            return TObjectHelper.MethodAddress((TClass)Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(ng Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName((TClass)Self, ACode);
        }
        /// <summary>
        /// The instance-level counterparts pass this instead of a class reference.
        /// </summary>
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Forces the unit class's static constructor to run before this component type is used.
        /// </summary>
        static TIWBaseComponent() {
            RuntimeHelpers.RunClassConstructor(typeof(_IWBaseComponent).TypeHandle);
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class ng : TClass {
            /// <summary>
            /// Records only the instance type handle; unlike nh and nf, this constructor assigns no
            /// FClassParent.
            /// </summary>
            public ng() {
                FInstanceTypeHandle = typeof(TIWBaseComponent).TypeHandle;
            }
            /// <summary>
            /// Virtual so a derived metaclass can construct its own type; this version passes the
            /// owner as the only constructor argument.
            /// </summary>
            public virtual object Create(Component AOwner) {
                object Result;
                Result = Activator.CreateInstance(typeof(TIWBaseComponent), new object[] { AOwner });
                return Result;
            }
            /// <summary>
            /// Passes the metaclass itself as the TClass, so the helper works on the class
            /// reference rather than on an instance.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID) {
                TComponentHelper.UpdateRegistry((TClass)this, Register, ClassID, ProgID);
            }
            /// <summary>
            /// Assigns the new metaclass to bqi, then forces the component type's static
            /// constructor, which in turn initializes the unit class.
            /// </summary>
            static ng() {
                bqi = new TIWBaseComponent.ng();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseComponent).TypeHandle);
            }
        }
    }
}
