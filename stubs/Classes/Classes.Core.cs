// Stand-in for the VCL Classes unit (Borland.Vcl): the persistence and component model - the persistent
// and component override interfaces, TPersistentHelper, TComponentHelper (owner, name, owned components,
// free notification, component state, tag), TComponentEnumerator, TComponentSite, the notify/child delegates,
// the component-state/operation/shift/alignment enums and the TComponentName/TCaption attributes.
namespace Borland.Vcl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public delegate void TNotifyEvent(object Sender);
    public delegate void TGetChildProc(Component Child);
    public delegate void TGetStrProc(string S);

    public enum TOperation { opInsert, opRemove }

    [Flags]
    public enum TComponentState
    {
        csLoading = 1, csReading = 2, csWriting = 4, csDestroying = 8, csDesigning = 16, csAncestor = 32,
        csUpdating = 64, csFixups = 128, csFreeNotification = 256, csInline = 512, csDesignInstance = 1024
    }

    [Flags]
    public enum TComponentStyle { csInheritable = 1, csCheckPropAvail = 2, csSubComponent = 4, csTransient = 8 }

    [Flags]
    public enum TShiftState { ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64 }

    public enum TAlignment { taLeftJustify, taRightJustify, taCenter }

    public enum TDuplicates { dupIgnore, dupAccept, dupError }

    /// <summary>Marks a string property/parameter as holding a component name.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class TComponentNameAttribute : Attribute { }

    /// <summary>Marks a string property/parameter as holding a caption.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class TCaptionAttribute : Attribute { }

    /// <summary>Designer hook of a root component; told when its objects change.</summary>
    public interface IDesignerNotify
    {
        void Modified();
        void Notification(MarshalByRefObject AnObject, TOperation Operation);
    }

    // The protected "virtuals" of a persistent object (implemented explicitly by the parts' classes).
    public interface IPersistentVirtuals
    {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }

    // The same members under a second name: the one the Graphics and Controls units' classes (TGraphicsObject,
    // TControl) and most classes of 004 and 006 implement; IPersistentVirtuals is the Classes unit's (TCollection,
    // TStrings) and that of 003 and 005.
    public interface IVisualPersistentVirtuals
    {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }

    public interface IPersistent
    {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }

    public interface TPersistent
    {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }

    public interface IAssignable
    {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }

    // The protected "virtuals" of a component (implemented explicitly by the parts' components).
    public interface IComponentVirtuals
    {
        void SetName(string NewName);
        void GetChildren(TGetChildProc Proc, Component Root);
        Component GetChildOwner();
        Component GetChildParent();
        void Loaded();
        void Notification(Component AComponent, TOperation Operation);
        void PaletteCreated();
        void ReadState(TReader Reader);
        void SetChildOrder(Component Child, int Order);
        void Updating();
        void Updated();
        void ValidateRename(Component AComponent, string CurName, string NewName);
        void ValidateContainer(Component AComponent);
        void ValidateInsert(Component AComponent);
        void WriteState(TWriter Writer);
    }

    // The same members under a second name: the one the Controls unit's components (TControl, TCustomImageList)
    // and the components of 004 implement; IComponentVirtuals is the Classes unit's (TDataModule) and 003's.
    public interface IVisualComponentVirtuals
    {
        void SetName(string NewName);
        void GetChildren(TGetChildProc Proc, Component Root);
        Component GetChildOwner();
        Component GetChildParent();
        void Loaded();
        void Notification(Component AComponent, TOperation Operation);
        void PaletteCreated();
        void ReadState(TReader Reader);
        void SetChildOrder(Component Child, int Order);
        void Updating();
        void Updated();
        void ValidateRename(Component AComponent, string CurName, string NewName);
        void ValidateContainer(Component AComponent);
        void ValidateInsert(Component AComponent);
        void WriteState(TWriter Writer);
    }

    public interface IComponent
    {
        void SetName(string NewName);
        void GetChildren(TGetChildProc Proc, Component Root);
        Component GetChildOwner();
        Component GetChildParent();
        void Loaded();
        void Notification(Component AComponent, TOperation Operation);
        void PaletteCreated();
        void ReadState(TReader Reader);
        void SetChildOrder(Component Child, int Order);
        void Updating();
        void Updated();
        void ValidateRename(Component AComponent, string CurName, string NewName);
        void ValidateContainer(Component AComponent);
        void ValidateInsert(Component AComponent);
        void WriteState(TWriter Writer);
    }

    /// <summary>
    /// The persistent "base class" as a helper: every method takes the instance first and dispatches the
    /// overridable parts through the persistent interfaces the instance implements.
    /// </summary>
    public static class TPersistentHelper
    {
        public static void Create(MarshalByRefObject Self) { }

        internal static bool TryAssignTo(object Self, MarshalByRefObject Dest)
        {
            if (Self is IPersistentVirtuals a) { a.AssignTo(Dest); return true; }
            if (Self is IVisualPersistentVirtuals b) { b.AssignTo(Dest); return true; }
            if (Self is IPersistent c) { c.AssignTo(Dest); return true; }
            if (Self is TPersistent d) { d.AssignTo(Dest); return true; }
            if (Self is IAssignable e) { e.AssignTo(Dest); return true; }
            return false;
        }

        internal static bool TryDefineProperties(object Self, TFiler Filer)
        {
            if (Self is IPersistentVirtuals a) { a.DefineProperties(Filer); return true; }
            if (Self is IVisualPersistentVirtuals b) { b.DefineProperties(Filer); return true; }
            if (Self is IPersistent c) { c.DefineProperties(Filer); return true; }
            if (Self is TPersistent d) { d.DefineProperties(Filer); return true; }
            if (Self is IAssignable e) { e.DefineProperties(Filer); return true; }
            return false;
        }

        internal static MarshalByRefObject OwnerOf(object Self)
        {
            if (Self is Component comp) return TComponentHelper.get_Owner(comp);
            if (Self is IPersistentVirtuals a) return a.GetOwner();
            if (Self is IVisualPersistentVirtuals b) return b.GetOwner();
            if (Self is IPersistent c) return c.GetOwner();
            if (Self is TPersistent d) return d.GetOwner();
            if (Self is IAssignable e) return e.GetOwner();
            if (Self is TCollectionItem item) return item.Collection;
            if (Self is TCollection coll) return coll.GetOwnerObject();
            return null;
        }

        /// <summary>Copies Source into Self: the source is asked to assign itself to Self.</summary>
        public static void Assign(MarshalByRefObject Self, MarshalByRefObject Source)
        {
            if (Source != null)
            {
                if (!TryAssignTo(Source, Self)) AssignError(Self, Source);
            }
            else
            {
                AssignError(Self, null);
            }
        }

        /// <summary>Default AssignTo: Self cannot be assigned to Dest.</summary>
        public static void AssignTo(MarshalByRefObject Self, MarshalByRefObject Dest)
        {
            AssignError(Dest, Self);
        }

        internal static void AssignError(object Dest, object Source)
        {
            string sourceName = Source == null ? "nil" : Source.GetType().Name;
            string destName = Dest == null ? "nil" : Dest.GetType().Name;
            throw new EConvertError(string.Format("Cannot assign a {0} to a {1}", sourceName, destName));
        }

        public static void DefineProperties(MarshalByRefObject Self, TFiler Filer) { }

        public static MarshalByRefObject GetOwner(MarshalByRefObject Self)
        {
            return null;
        }

        public static IDesignerNotify GetRootDesigner(MarshalByRefObject Self)
        {
            MarshalByRefObject owner = OwnerOf(Self);
            int guard = 0;
            while (owner != null && guard++ < 1000)
            {
                if (owner is Component c) return Borland.Vcl.Units.Classes.FindRootDesigner(c);
                owner = OwnerOf(owner);
            }
            return null;
        }

        /// <summary>Dotted path of names from the owner down to Self (Delphi's GetNamePath).</summary>
        public static string GetNamePath(MarshalByRefObject Self)
        {
            if (Self is Component comp) return TComponentHelper.GetNamePath(comp);
            if (Self is TCollectionItem item) return item.GetNamePath();
            if (Self is TCollection coll) return coll.GetNamePath();
            return Self == null ? string.Empty : Self.GetType().Name;
        }
    }

    /// <summary>Enumerates the components a component owns.</summary>
    public class TComponentEnumerator : IEnumerator
    {
        private int FIndex;
        private readonly Component FComponent;

        public TComponentEnumerator(Component AComponent)
        {
            FIndex = -1;
            FComponent = AComponent;
        }

        public Component Current { get { return TComponentHelper.get_Components(FComponent, FIndex); } }
        object IEnumerator.Current { get { return Current; } }

        public bool MoveNext()
        {
            if (FIndex >= TComponentHelper.get_ComponentCount(FComponent) - 1) return false;
            FIndex++;
            return true;
        }

        public void Reset() { FIndex = -1; }
    }

    /// <summary>The ISite a component gets when it has an owner and a name.</summary>
    public class TComponentSite : ISite
    {
        private readonly Component FComponent;

        public TComponentSite(Component AComponent)
        {
            FComponent = AComponent;
        }

        public System.ComponentModel.IComponent Component { get { return FComponent; } }
        public IContainer Container { get { return null; } }
        public bool DesignMode { get { return (TComponentHelper.get_ComponentState(FComponent) & TComponentState.csDesigning) != 0; } }
        public string Name
        {
            get { return TComponentHelper.get_Name(FComponent); }
            set { TComponentHelper.SetName(FComponent, value); }
        }
        public object GetService(Type serviceType) { return null; }
    }

    /// <summary>
    /// The component "base class" as a helper: it keeps each component's owner, name, owned components,
    /// free-notification list, state and tag, and dispatches the overridable parts through the component
    /// override interfaces the instance implements.
    /// </summary>
    public static class TComponentHelper
    {
        internal sealed class Data
        {
            public Component Owner;
            public string Name = string.Empty;
            public List<Component> Components;
            public List<Component> FreeNotifies;
            public TComponentState State;
            public TComponentStyle Style;
            public object Tag;
            public TComponentSite Site;
            public bool DisposeHooked;
        }

        private static readonly ConditionalWeakTable<Component, Data> FData = new ConditionalWeakTable<Component, Data>();

        internal static Data D(Component C)
        {
            if (C == null) throw new ArgumentNullException("Self");
            Data d = FData.GetValue(C, k => new Data());
            if (!d.DisposeHooked)
            {
                d.DisposeHooked = true;
                C.Disposed += (s, e) => HandleDisposed(C, s, e);
            }
            return d;
        }

        // ---- dispatch to the overridable parts ----

        private static void V(Component C, Action<IComponentVirtuals> a, Action<IVisualComponentVirtuals> b,
            Action<IComponent> c, Action dflt)
        {
            if (C is IComponentVirtuals x) a(x);
            else if (C is IVisualComponentVirtuals y) b(y);
            else if (C is IComponent z) c(z);
            else dflt();
        }

        private static void DoNotification(Component C, Component AComponent, TOperation Operation)
        {
            V(C, i => i.Notification(AComponent, Operation), i => i.Notification(AComponent, Operation),
              i => i.Notification(AComponent, Operation), () => Notification(C, AComponent, Operation));
        }

        private static void DoSetName(Component C, string NewName)
        {
            V(C, i => i.SetName(NewName), i => i.SetName(NewName), i => i.SetName(NewName), () => SetName(C, NewName));
        }

        private static void DoValidateRename(Component C, Component AComponent, string CurName, string NewName)
        {
            V(C, i => i.ValidateRename(AComponent, CurName, NewName), i => i.ValidateRename(AComponent, CurName, NewName),
              i => i.ValidateRename(AComponent, CurName, NewName), () => ValidateRename(C, AComponent, CurName, NewName));
        }

        private static void DoValidateInsert(Component C, Component AComponent)
        {
            V(C, i => i.ValidateInsert(AComponent), i => i.ValidateInsert(AComponent), i => i.ValidateInsert(AComponent),
              () => ValidateInsert(C, AComponent));
        }

        private static void DoValidateContainer(Component C, Component AComponent)
        {
            V(C, i => i.ValidateContainer(AComponent), i => i.ValidateContainer(AComponent), i => i.ValidateContainer(AComponent),
              () => ValidateContainer(C, AComponent));
        }

        // ---- construction / destruction ----

        /// <summary>The component constructor: links Self into AOwner's owned components.</summary>
        public static void Create(Component Self, Component AOwner)
        {
            // The component style stays empty here, whereas the VCL's TComponent constructor
            // starts every component with csInheritable.
            Data d = D(Self);
            if (AOwner != null)
            {
                if ((get_ComponentState(AOwner) & TComponentState.csDesigning) != 0)
                    d.State |= TComponentState.csDesigning;
                InsertComponent(AOwner, Self);
            }
        }

        /// <summary>
        /// The virtual constructor called through a class reference: the Create(AOwner) that the
        /// metaclass or its nearest parent metaclass declares, else the class's
        /// (Component) constructor.
        /// </summary>
        public static Component Create(Borland.Delphi.TClass AClass, Component AOwner)
        {
            if (AClass == null) throw new ArgumentNullException("AClass");
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            for (Type t = AClass.GetType(); t != typeof(Borland.Delphi.TClass); t = t.BaseType)
            {
                System.Reflection.MethodInfo m = t.GetMethod("Create", flags, null, new Type[] { typeof(Component) }, null);
                if (m != null)
                    return (Component)m.Invoke(AClass, new object[] { AOwner });
            }
            return (Component)Activator.CreateInstance(AClass.InstanceType, new object[] { AOwner });
        }

        /// <summary>Runs when the component is disposed: the owner and everyone asking for free notification is told.</summary>
        public static void HandleDisposed(Component Self, object Sender, EventArgs Args)
        {
            Data d;
            if (!FData.TryGetValue(Self, out d)) return;
            if ((d.State & TComponentState.csDestroying) == 0) Destroying(Self);
            if (d.FreeNotifies != null)
            {
                while (d.FreeNotifies != null && d.FreeNotifies.Count > 0)
                {
                    Component other = d.FreeNotifies[d.FreeNotifies.Count - 1];
                    d.FreeNotifies.RemoveAt(d.FreeNotifies.Count - 1);
                    Data od;
                    if (FData.TryGetValue(other, out od) && od.FreeNotifies != null) od.FreeNotifies.Remove(Self);
                    DoNotification(other, Self, TOperation.opRemove);
                }
            }
            DestroyComponents(Self);
            if (d.Owner != null) RemoveComponent(d.Owner, Self);
        }

        public static void Destroying(Component Self)
        {
            Data d = D(Self);
            if ((d.State & TComponentState.csDestroying) != 0) return;
            d.State |= TComponentState.csDestroying;
            if (d.Components != null)
                foreach (Component c in d.Components.ToArray()) Destroying(c);
        }

        /// <summary>Frees every owned component.</summary>
        public static void DestroyComponents(Component Self)
        {
            Data d = D(Self);
            while (d.Components != null && d.Components.Count > 0)
            {
                Component c = d.Components[d.Components.Count - 1];
                Remove(Self, c);
                DoNotification(Self, c, TOperation.opRemove);
                c.Dispose();
            }
        }

        // ---- ownership ----

        public static Component get_Owner(Component Self) { return D(Self).Owner; }

        public static MarshalByRefObject GetOwner(Component Self) { return D(Self).Owner; }

        public static int get_ComponentCount(Component Self)
        {
            Data d = D(Self);
            return d.Components == null ? 0 : d.Components.Count;
        }

        public static Component get_Components(Component Self, int Index)
        {
            Data d = D(Self);
            if (d.Components == null || Index < 0 || Index >= d.Components.Count)
                throw new EListError(string.Format("List index out of bounds ({0})", Index));
            return d.Components[Index];
        }

        public static int get_ComponentIndex(Component Self)
        {
            Data d = D(Self);
            if (d.Owner == null) return -1;
            Data od = D(d.Owner);
            return od.Components == null ? -1 : od.Components.IndexOf(Self);
        }

        public static void set_ComponentIndex(Component Self, int Value)
        {
            Data d = D(Self);
            if (d.Owner == null) return;
            List<Component> list = D(d.Owner).Components;
            int i = list.IndexOf(Self);
            if (i < 0) return;
            if (Value < 0) Value = 0;
            if (Value >= list.Count) Value = list.Count - 1;
            list.RemoveAt(i);
            list.Insert(Value, Self);
        }

        public static TComponentEnumerator GetEnumerator(Component Self) { return new TComponentEnumerator(Self); }

        private static void Insert(Component Self, Component AComponent)
        {
            Data d = D(Self);
            if (d.Components == null) d.Components = new List<Component>();
            d.Components.Add(AComponent);
            D(AComponent).Owner = Self;
        }

        private static void Remove(Component Self, Component AComponent)
        {
            Data d = D(Self);
            D(AComponent).Owner = null;
            if (d.Components != null)
            {
                d.Components.Remove(AComponent);
                if (d.Components.Count == 0) d.Components = null;
            }
        }

        public static void InsertComponent(Component Self, Component AComponent)
        {
            if (AComponent == null) return;
            Data ad = D(AComponent);
            DoValidateContainer(AComponent, Self);
            if (ad.Owner != null) RemoveComponent(ad.Owner, AComponent);
            // The default ValidateRename is called directly, so an override of ValidateRename on
            // Self never sees an insert; the VCL calls the new owner's virtual ValidateRename at
            // this point.
            ValidateRename(Self, AComponent, null, ad.Name);
            Insert(Self, AComponent);
            if ((D(Self).State & TComponentState.csDesigning) != 0) SetDesigning(AComponent, true, true);
            DoNotification(Self, AComponent, TOperation.opInsert);
        }

        public static void RemoveComponent(Component Self, Component AComponent)
        {
            if (AComponent == null) return;
            // The rename check goes to AComponent's own ValidateRename, whereas the VCL's
            // RemoveComponent calls the owner's ValidateRename(AComponent, name, '').
            DoValidateRename(AComponent, AComponent, get_Name(AComponent), string.Empty);
            DoNotification(Self, AComponent, TOperation.opRemove);
            Remove(Self, AComponent);
        }

        public static Component FindComponent(Component Self, string AName)
        {
            if (string.IsNullOrEmpty(AName)) return null;
            Data d = D(Self);
            if (d.Components == null) return null;
            foreach (Component c in d.Components)
                if (string.Equals(get_Name(c), AName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        // ---- free notification ----

        public static void FreeNotification(Component Self, Component AComponent)
        {
            if (AComponent == null || AComponent == Self) return;
            Data d = D(Self);
            Data ad = D(AComponent);
            if (d.Owner == null || d.Owner != ad.Owner)
            {
                if (d.FreeNotifies == null) d.FreeNotifies = new List<Component>();
                if (!d.FreeNotifies.Contains(AComponent)) d.FreeNotifies.Add(AComponent);
                if (ad.FreeNotifies == null) ad.FreeNotifies = new List<Component>();
                if (!ad.FreeNotifies.Contains(Self)) ad.FreeNotifies.Add(Self);
            }
            d.State |= TComponentState.csFreeNotification;
        }

        public static void RemoveFreeNotification(Component Self, Component AComponent)
        {
            if (AComponent == null) return;
            Data d = D(Self);
            Data ad = D(AComponent);
            if (d.FreeNotifies != null) d.FreeNotifies.Remove(AComponent);
            if (ad.FreeNotifies != null) ad.FreeNotifies.Remove(Self);
        }

        /// <summary>Default Notification: a removed component is passed on to the owned components.</summary>
        public static void Notification(Component Self, Component AComponent, TOperation Operation)
        {
            Data d = D(Self);
            if (Operation == TOperation.opRemove && AComponent != null)
                RemoveFreeNotification(Self, AComponent);
            // Owned components are told in list order over a snapshot, and AComponent itself is
            // skipped. The VCL's TComponent.Notification walks the live list from last to first
            // and tells every owned component, AComponent included.
            if (d.Components != null)
                foreach (Component c in d.Components.ToArray())
                    if (c != AComponent) DoNotification(c, AComponent, Operation);
        }

        // ---- names ----

        public static string get_Name(Component Self) { return D(Self).Name ?? string.Empty; }
        public static string GetName(Component Self) { return get_Name(Self); }
        public static void set_Name(Component Self, string Value) { DoSetName(Self, Value); }
        public static bool stored_Name(Component Self) { return true; }

        private static bool IsValidIdent(string S)
        {
            if (string.IsNullOrEmpty(S)) return false;
            if (!(char.IsLetter(S[0]) || S[0] == '_')) return false;
            for (int i = 1; i < S.Length; i++)
                if (!(char.IsLetterOrDigit(S[i]) || S[i] == '_')) return false;
            return true;
        }

        /// <summary>Default SetName: checks the identifier and the owner's other names, then renames.</summary>
        public static void SetName(Component Self, string NewName)
        {
            Data d = D(Self);
            if (NewName == null) NewName = string.Empty;
            if (d.Name == NewName) return;
            if (NewName.Length > 0 && !IsValidIdent(NewName))
                throw new EComponentError(string.Format("'{0}' is not a valid component name", NewName));
            if (d.Owner != null) DoValidateRename(d.Owner, Self, d.Name, NewName);
            else ValidateRename(Self, null, d.Name, NewName);
            ChangeName(Self, NewName);
        }

        public static void ChangeName(Component Self, string NewName) { D(Self).Name = NewName ?? string.Empty; }

        public static void ChangeComponentName(Component Instance, string NewName) { ChangeName(Instance, NewName); }

        /// <summary>Default ValidateRename: an owned component's new name must be unique in this owner.</summary>
        public static void ValidateRename(Component Self, Component AComponent, string CurName, string NewName)
        {
            if (AComponent != null && !string.IsNullOrEmpty(NewName)
                && !string.Equals(CurName ?? string.Empty, NewName, StringComparison.OrdinalIgnoreCase))
            {
                Component existing = FindComponent(Self, NewName);
                if (existing != null && existing != AComponent)
                    throw new EComponentError(string.Format("A component named {0} already exists", NewName));
            }
        }

        public static void ValidateContainer(Component Self, Component AComponent)
        {
            if (AComponent != null) DoValidateInsert(AComponent, Self);
        }

        public static void ValidateInsert(Component Self, Component AComponent) { }

        public static string GetNamePath(Component Self) { return get_Name(Self); }

        // ---- state, tag and flags ----

        public static TComponentState get_ComponentState(Component Self) { return D(Self).State; }

        public static object GetTag(Component Self) { return D(Self).Tag; }
        public static void SetTag(Component Self, object Value) { D(Self).Tag = Value; }

        public static void SetAncestor(Component Self, bool Value)
        {
            Data d = D(Self);
            if (Value) d.State |= TComponentState.csAncestor; else d.State &= ~TComponentState.csAncestor;
            if (d.Components != null) foreach (Component c in d.Components) SetAncestor(c, Value);
        }

        public static void SetDesigning(Component Self, bool Value, bool SetChildren = true)
        {
            Data d = D(Self);
            if (Value) d.State |= TComponentState.csDesigning; else d.State &= ~TComponentState.csDesigning;
            if (SetChildren && d.Components != null) foreach (Component c in d.Components) SetDesigning(c, Value, true);
        }

        public static void SetInline(Component Self, bool Value)
        {
            Data d = D(Self);
            if (Value) d.State |= TComponentState.csInline; else d.State &= ~TComponentState.csInline;
        }

        public static void SetDesignInstance(Component Self, bool Value)
        {
            Data d = D(Self);
            if (Value) d.State |= TComponentState.csDesignInstance; else d.State &= ~TComponentState.csDesignInstance;
        }

        public static void SetSubComponent(Component Self, bool IsSubComponent)
        {
            Data d = D(Self);
            if (IsSubComponent) d.Style |= TComponentStyle.csSubComponent; else d.Style &= ~TComponentStyle.csSubComponent;
        }

        internal static void SetState(Component Self, TComponentState Flags, bool On)
        {
            Data d = D(Self);
            if (On) d.State |= Flags; else d.State &= ~Flags;
        }

        public static void Loaded(Component Self) { SetState(Self, TComponentState.csLoading, false); }
        public static void Updating(Component Self) { SetState(Self, TComponentState.csUpdating, true); }
        public static void Updated(Component Self) { SetState(Self, TComponentState.csUpdating, false); }
        public static void PaletteCreated(Component Self) { }

        // ---- children / parents ----

        public static void GetChildren(Component Self, TGetChildProc Proc, Component Root) { }
        public static Component GetChildOwner(Component Self) { return null; }
        public static Component GetChildParent(Component Self) { return Self; }
        public static void SetChildOrder(Component Self, Component Child, int Order) { }
        public static Component GetParentComponent(Component Self) { return null; }
        public static bool HasParent(Component Self) { return false; }
        public static void SetParentComponent(Component Self, Component Value) { }
        public static void SetComponentParent(Component Instance, Component Parent) { }

        public static TComponentSite GetSiteObject(Component Self)
        {
            Data d = D(Self);
            if (d.Site == null) d.Site = new TComponentSite(Self);
            return d.Site;
        }

        // ---- streaming ----

        public static void DefineProperties(Component Self, TFiler Filer) { }

        public static void ReadState(Component Self, TReader Reader)
        {
            Reader.ReadComponentData(Self);
        }

        public static void WriteState(Component Self, TWriter Writer)
        {
            Writer.WriteComponentData(Self);
        }

        // ---- actions, interfaces, registry ----

        public static bool ExecuteAction(Component Self, TBasicAction Action)
        {
            if (Action != null && Action.HandlesTarget(Self))
            {
                Action.ExecuteTarget(Self);
                return true;
            }
            return false;
        }

        public static bool UpdateAction(Component Self, TBasicAction Action)
        {
            if (Action != null && Action.HandlesTarget(Self))
            {
                Action.UpdateTarget(Self);
                return true;
            }
            return false;
        }

        public static bool IsImplementorOf(Component Self, object I)
        {
            return I != null && object.ReferenceEquals(I, Self);
        }

        public static bool ReferenceInterface(Component Self, object I, TOperation Operation)
        {
            Component c = I as Component;
            if (c == null) return false;
            if (Operation == TOperation.opInsert) FreeNotification(c, Self);
            else RemoveFreeNotification(c, Self);
            return true;
        }

        public static void UpdateRegistry(object Self, bool Register, string ClassID, string ProgID) { }
    }
}
