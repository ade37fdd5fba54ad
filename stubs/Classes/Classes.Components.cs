// Stand-in for the VCL Classes unit's component classes (Borland.Vcl): TDataModule (with its CreateNew
// markers and class reference) and TBasicAction; both are System.ComponentModel.Component descendants that
// keep their owner, name and state through TComponentHelper.
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A non-visual container of components. The constructors with a marker argument are CreateNew
    /// (no form resources are read); the plain one is Create.
    /// </summary>
    [ToolboxItem(false)]
    public class TDataModule : Component, IComponentVirtuals, IPersistentVirtuals
    {
        public enum TCreateNewKind { dmNormal, dmNone }
        public enum TDataModuleType { dtCreateOrNew, dtCreate, dtCreateNew }
        public enum TCreateOptions { coNone }
        public enum TCreateNewMarker { cnNew }

        private TNotifyEvent FOnCreate;
        private TNotifyEvent FOnDestroy;
        private bool FOldCreateOrder;
        private bool FDestroyed;

        public TDataModule(Component AOwner) : this(AOwner, 0, default(TCreateNewKind))
        {
            // The VCL's Create also loads a descendant's form resource and runs DoCreate either in
            // Create or in AfterConstruction, depending on OldCreateOrder. This stub reads no
            // resource and calls DoCreate once, right after the CreateNew path, whatever
            // OldCreateOrder holds.
            DoCreate();
        }

        public TDataModule(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCreateNewKind))] TCreateNewKind c)
        {
            TComponentHelper.Create(this, AOwner);
            TAddDataModuleHook add = Borland.Vcl.Units.Classes.AddDataModule;
            if (add != null) add(this);
        }

        public TDataModule(Component AOwner, int Dummy, TDataModuleType c) : this(AOwner, Dummy, default(TCreateNewKind)) { }
        public TDataModule(Component AOwner, int Dummy, TCreateOptions c) : this(AOwner, Dummy, default(TCreateNewKind)) { }
        public TDataModule(Component AOwner, int Dummy, TCreateNewMarker c) : this(AOwner, Dummy, default(TCreateNewKind)) { }

        public TNotifyEvent OnCreate { get { return FOnCreate; } set { FOnCreate = value; } }
        public TNotifyEvent OnDestroy { get { return FOnDestroy; } set { FOnDestroy = value; } }
        public bool OldCreateOrder { get { return FOldCreateOrder; } set { FOldCreateOrder = value; } }

        [Browsable(false)]
        public string Name
        {
            get { return TComponentHelper.get_Name(this); }
            set { SetName(value); }
        }

        protected internal virtual void DoCreate()
        {
            if (FOnCreate != null) FOnCreate(this);
        }

        protected internal virtual void DoDestroy()
        {
            if (FOnDestroy != null) FOnDestroy(this);
        }

        public virtual void BeforeDestruction() { TComponentHelper.Destroying(this); }

        /// <summary>The destructor: OnDestroy, the remove hook, then the owned components go.</summary>
        public virtual void Destroy()
        {
            if (FDestroyed) return;
            FDestroyed = true;
            BeforeDestruction();
            // DoDestroy runs once here whatever OldCreateOrder holds, where the VCL uses it to
            // choose between BeforeDestruction and Destroy. Unlike the VCL's TComponent.Destroy,
            // this method neither frees owned components nor leaves the owner; that happens only
            // when Dispose raises Disposed and TComponentHelper.HandleDisposed runs.
            DoDestroy();
            TRemoveDataModuleHook remove = Borland.Vcl.Units.Classes.RemoveDataModule;
            if (remove != null) remove(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !FDestroyed) Destroy();
            base.Dispose(disposing);
        }

        // ---- the component "virtuals" ----
        protected internal virtual void SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            for (int i = 0; i < TComponentHelper.get_ComponentCount(this); i++)
            {
                Component c = TComponentHelper.get_Components(this, i);
                if (TComponentHelper.get_Owner(c) == Root) Proc(c);
            }
        }
        protected internal virtual Component GetChildOwner() { return TComponentHelper.GetChildOwner(this); }
        protected internal virtual Component GetChildParent() { return TComponentHelper.GetChildParent(this); }
        protected internal virtual void Loaded() { TComponentHelper.Loaded(this); }
        protected internal virtual void Notification(Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); }
        protected internal virtual void PaletteCreated() { }
        protected internal virtual void ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
        protected internal virtual void SetChildOrder(Component Child, int Order) { }
        protected internal virtual void Updating() { TComponentHelper.Updating(this); }
        protected internal virtual void Updated() { TComponentHelper.Updated(this); }
        protected internal virtual void ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
        protected internal virtual void ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
        protected internal virtual void ValidateInsert(Component AComponent) { }
        protected internal virtual void WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
        protected internal virtual void DefineProperties(TFiler Filer) { }
        protected internal virtual MarshalByRefObject GetOwner() { return TComponentHelper.get_Owner(this); }

        void IComponentVirtuals.SetName(string NewName) { SetName(NewName); }
        void IComponentVirtuals.GetChildren(TGetChildProc Proc, Component Root) { GetChildren(Proc, Root); }
        Component IComponentVirtuals.GetChildOwner() { return GetChildOwner(); }
        Component IComponentVirtuals.GetChildParent() { return GetChildParent(); }
        void IComponentVirtuals.Loaded() { Loaded(); }
        void IComponentVirtuals.Notification(Component AComponent, TOperation Operation) { Notification(AComponent, Operation); }
        void IComponentVirtuals.PaletteCreated() { PaletteCreated(); }
        void IComponentVirtuals.ReadState(TReader Reader) { ReadState(Reader); }
        void IComponentVirtuals.SetChildOrder(Component Child, int Order) { SetChildOrder(Child, Order); }
        void IComponentVirtuals.Updating() { Updating(); }
        void IComponentVirtuals.Updated() { Updated(); }
        void IComponentVirtuals.ValidateRename(Component AComponent, string CurName, string NewName) { ValidateRename(AComponent, CurName, NewName); }
        void IComponentVirtuals.ValidateContainer(Component AComponent) { ValidateContainer(AComponent); }
        void IComponentVirtuals.ValidateInsert(Component AComponent) { ValidateInsert(AComponent); }
        void IComponentVirtuals.WriteState(TWriter Writer) { WriteState(Writer); }
        void IPersistentVirtuals.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        void IPersistentVirtuals.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
        MarshalByRefObject IPersistentVirtuals.GetOwner() { return GetOwner(); }

        /// <summary>Class reference of TDataModule: the virtual constructors Create and CreateNew.</summary>
        [CLSCompliant(false)]
        public class __ClassType : Borland.Delphi.TClassReference
        {
            public static __ClassType Instance = new __ClassType();

            public __ClassType()
            {
                FInstanceTypeHandle = typeof(TDataModule).TypeHandle;
            }

            public virtual object Create(Component AOwner)
            {
                return Activator.CreateInstance(InstanceType, new object[] { AOwner });
            }

            public virtual object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((TCreateOptions)0)] TCreateOptions CreateOptions)
            {
                return Activator.CreateInstance(InstanceType, new object[] { AOwner, Dummy, CreateOptions });
            }

            public virtual object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCreateNewKind))] TCreateNewKind c)
            {
                return Activator.CreateInstance(InstanceType, new object[] { AOwner, Dummy, c });
            }
        }
    }

    /// <summary>Base of actions: executes/updates itself on a target through OnExecute/OnUpdate.</summary>
    [ToolboxItem(false)]
    public class TBasicAction : Component
    {
        private TNotifyEvent FOnExecute;
        private TNotifyEvent FOnChange;

        public TBasicAction(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
        }

        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.SetName(this, value); } }

        /// <summary>
        /// The setter calls Change even when the same handler is assigned again; the VCL's
        /// TBasicAction calls Change only when the handler differs.
        /// </summary>
        public TNotifyEvent OnExecute { get { return FOnExecute; } set { FOnExecute = value; Change(); } }
        public TNotifyEvent OnChange { get { return FOnChange; } set { FOnChange = value; } }

        protected internal virtual void Change()
        {
            if (FOnChange != null) FOnChange(this);
        }

        public virtual bool HandlesTarget(object Target) { return false; }
        public virtual void ExecuteTarget(object Target) { }
        public virtual void UpdateTarget(object Target) { }

        public virtual bool Execute()
        {
            if (FOnExecute != null)
            {
                FOnExecute(this);
                return true;
            }
            return false;
        }
    }
}
