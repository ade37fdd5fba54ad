/*
 * Defines two HTTP-application classes. TCustomContentProducer is a component that returns string
 * content and keeps a reference to a dispatcher component; TWebActionItems is a collection of web
 * action items owned by a dispatcher. Nearly all of the producer's component and persistence
 * behaviour is forwarded to TComponentHelper, TPersistentHelper and TObjectHelper. Many interface
 * members are implemented explicitly and call a protected internal method, which is often virtual,
 * so a subclass override is reached whichever way the member is called. Each class has a nested
 * Meta class that acts as its class reference and factory. Static constructors force the HTTPApp
 * unit's class constructor to run before either type is used.
 */
namespace Borland.Vcl
{
    using System;

    using System.ComponentModel;
    using Borland.Vcl;

    [Borland.Delphi.TUnitNameAttribute("Borland.Vcl.HTTPApp")]
    [ToolboxItem(false)]
    public partial class TCustomContentProducer : Component, ISetAppDispatcher, IGetAppDispatcher, IProduceContent, IProduceContentFrom, Borland.Vcl.IComponentVirtuals, Borland.Vcl.IPersistentVirtuals
    {
        /// <summary>
        /// The dispatcher this producer is attached to, or null. SetDispatcher writes it, and
        /// Notification clears it when that component is removed, so Dispatcher and
        /// DispatcherComponent never keep a reference to a removed dispatcher.
        /// </summary>
        internal Component FDispatcher;
        [CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaTCustomContentProducer : Borland.Delphi.TClassReference
        {
            /// <summary>
            /// Single shared class-reference instance, created once by the static constructor
            /// below.
            /// </summary>
            public static MetaTCustomContentProducer AncestorClass;
            
            public MetaTCustomContentProducer() : 
                    base()
            {
                // Records the instance type so this class reference identifies
                // TCustomContentProducer and not its base.
                FInstanceTypeHandle = typeof(TCustomContentProducer).TypeHandle;
            }
            static MetaTCustomContentProducer()
            {
                AncestorClass = new TCustomContentProducer.MetaTCustomContentProducer();
                // AncestorClass is assigned first, and then the outer type's static constructor is
                // forced to run; that in turn runs the HTTPApp unit's class constructor.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomContentProducer).TypeHandle);
            }
            
            /// <summary>
            /// The registry work is done by TComponentHelper, with this class reference passed as
            /// the class to register.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.InAttribute()] string ClassID, [System.Runtime.InteropServices.InAttribute()] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
            
            /// <summary>
            /// Builds the producer through the owner constructor, so TComponentHelper.Create runs
            /// for it.
            /// </summary>
            public virtual object Create(Component AOwner)
            {
                return new TCustomContentProducer(AOwner);
            }
            
            /// <summary>
            /// Goes through the parameterless constructor, whose body is empty, so no
            /// TComponentHelper.Create call is made.
            /// </summary>
            public virtual object Create()
            {
                return new TCustomContentProducer();
            }
        }
        
        /// <summary>
        /// With no dispatcher set, this returns null at once. Otherwise it asks SysUtils.Supports
        /// for IWebDispatcherAccess, and the "as" cast gives null if the dispatcher does not expose
        /// that interface.
        /// </summary>
        internal IWebDispatcherAccess GetDispatcher()
        {
            if (FDispatcher == null)
            {
                return null;
            }
            object Result;
            Borland.Vcl.Units.SysUtils.Supports(FDispatcher, typeof(IWebDispatcherAccess).TypeHandle, out Result);
            return Result as IWebDispatcherAccess;
        }
        
        /// <summary>
        /// Setting the same component again does nothing. A new non-null dispatcher is registered
        /// for free notification so that Notification can clear FDispatcher when it goes away.
        /// Passing null clears the field and registers nothing.
        /// </summary>
        internal void SetDispatcher(Component Value)
        {
            if (!(object.Equals(FDispatcher, Value))) 
            {
                if (Value != null) 
                {
                    TComponentHelper.FreeNotification(Value, this);
                }
                FDispatcher = Value;
            }
        }
        
        /// <summary>
        /// Returns whatever the virtual Content returns, so a subclass that overrides Content
        /// changes the IProduceContent result as well.
        /// </summary>
        protected internal string ProduceContent()
        {
            return Content();
        }
        
        /// <summary>
        /// The explicit interface member routes through the protected method so that both entry
        /// points give the same text.
        /// </summary>
        string IProduceContent.ProduceContent()
        {
            return ProduceContent();
        }
        
        /// <summary>
        /// Forwards to the virtual ContentFromStream; by default the stream is ignored and plain
        /// Content is returned.
        /// </summary>
        protected internal string ProduceContentFromStream(TStream Stream)
        {
            return ContentFromStream(Stream);
        }
        
        string IProduceContentFrom.ProduceContentFromStream(TStream Stream)
        {
            return ProduceContentFromStream(Stream);
        }
        
        /// <summary>
        /// Forwards to the virtual ContentFromString; by default S is ignored.
        /// </summary>
        protected internal string ProduceContentFromString([System.Runtime.InteropServices.InAttribute()] string S)
        {
            return ContentFromString(S);
        }
        
        string IProduceContentFrom.ProduceContentFromString(string S)
        {
            return ProduceContentFromString(S);
        }
        
        /// <summary>
        /// This is the path ISetAppDispatcher callers use. It goes through SetDispatcher, so the
        /// free-notification registration also happens here.
        /// </summary>
        protected internal void SetAppDispatcher([System.Runtime.InteropServices.InAttribute()] Component ADispatcher)
        {
            SetDispatcher(ADispatcher);
        }
        
        void ISetAppDispatcher.SetAppDispatcher(Component ADispatcher)
        {
            SetAppDispatcher(ADispatcher);
        }
        
        /// <summary>
        /// Returns the raw component field, not the IWebDispatcherAccess view that Dispatcher
        /// resolves.
        /// </summary>
        protected internal Component GetAppDispatcher()
        {
            return FDispatcher;
        }
        
        Component IGetAppDispatcher.GetAppDispatcher()
        {
            return GetAppDispatcher();
        }
        
        /// <summary>
        /// The helper's standard notification handling runs first. Then, only for opRemove of the
        /// current dispatcher, the field is cleared; any other operation or component leaves it as
        /// it is.
        /// </summary>
        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
            if ((Operation == TOperation.opRemove) && (object.Equals(AComponent, FDispatcher))) 
            {
                FDispatcher = null;
            }
        }
        
        void Borland.Vcl.IComponentVirtuals.Notification(Component AComponent, TOperation Operation)
        {
            Notification(AComponent, Operation);
        }
        
        /// <summary>
        /// The default producer yields an empty string; subclasses override this to generate their
        /// content.
        /// </summary>
        public virtual string Content()
        {
            return "";
        }
        
        /// <summary>
        /// A subclass that overrides only Content therefore gets the same text from all three
        /// production paths, whatever stream or string is passed in.
        /// </summary>
        public virtual string ContentFromStream(TStream Stream)
        {
            return Content();
        }
        
        public virtual string ContentFromString([System.Runtime.InteropServices.InAttribute()] string S)
        {
            return Content();
        }
        
        /// <summary>
        /// Access to Dispatcher interface
        ///</summary>
        [Browsable(false)]
        public IWebDispatcherAccess Dispatcher
        {
            get
            {
                // The interface is resolved again on every read, so the result is null whenever no
                // dispatcher is set or it lacks IWebDispatcherAccess.
                return GetDispatcher();
            }
        }
        
        /// <summary>
        /// Access to dispatcher component
        ///</summary>
        [Browsable(false)]
        public Component DispatcherComponent
        {
            get
            {
                return FDispatcher;
            }
        }
        
        /// <summary>
        /// Returns name of the component
        ///</summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            // This class has no name field; reading and writing the name both go through
            // TComponentHelper.
            return TComponentHelper.GetName(this);
        }
        
        /// <summary>
        /// Returns name of the component
        ///</summary>
        public string Name
        {
            [return: TComponentName]
            get
            {
                return GetName();
            }
            [param: TComponentName]
            set
            {
                SetName(value);
            }
        }
        
        /// <summary>
        /// Used to set name of the component
        ///</summary>
        protected internal virtual void SetName([System.Runtime.InteropServices.InAttribute()] [TComponentName] string NewName)
        {
            // Virtual, so a subclass can intercept renames; the IComponentVirtuals member below
            // calls through here.
            TComponentHelper.SetName(this, NewName);
        }
        
        void Borland.Vcl.IComponentVirtuals.SetName(string NewName)
        {
            SetName(NewName);
        }
        
        public bool stored_Name()
        {
            // Whether Name is streamed is decided entirely by TComponentHelper.
            return TComponentHelper.stored_Name(this);
        }

        /// <summary>
        /// Returns user defined component information
        ///</summary>
        [return: Variant]
        protected internal object GetTag()
        {
            // Like Name, the tag value has no field in this class and is held through
            // TComponentHelper.
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Returns user defined component information
        ///</summary>
        [Browsable(true)]
        [Variant]
        public object Tag
        {
            [return: Variant]
            get
            {
                return GetTag();
            }
            [param: Variant]
            set
            {
                SetTag(value);
            }
        }

        /// <summary>
        /// Used to store information about the component.
        ///</summary>
        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }
        
        protected internal void ChangeName([System.Runtime.InteropServices.InAttribute()] [TComponentName] string NewName)
        {
            // Non-virtual, unlike SetName, and not reachable through IComponentVirtuals.
            TComponentHelper.ChangeName(this, NewName);
        }
        
        /// <summary>
        /// Persistence hooks follow the same pattern as the methods around them: a virtual
        /// protected method forwards to the helper, and an explicit interface member calls that
        /// virtual method so subclass overrides are honoured.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }
        
        void Borland.Vcl.IPersistentVirtuals.DefineProperties(TFiler Filer)
        {
            DefineProperties(Filer);
        }
        
        /// <summary>
        /// Child enumeration for streaming is delegated to TComponentHelper, with this component as
        /// the parent.
        /// </summary>
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        
        void Borland.Vcl.IComponentVirtuals.GetChildren(TGetChildProc Proc, Component Root)
        {
            GetChildren(Proc, Root);
        }
        
        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }
        
        Component Borland.Vcl.IComponentVirtuals.GetChildOwner()
        {
            return GetChildOwner();
        }
        
        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }
        
        Component Borland.Vcl.IComponentVirtuals.GetChildParent()
        {
            return GetChildParent();
        }
        
        /// <summary>
        /// The owner returned here comes from TComponentHelper; this class stores no owner field.
        /// </summary>
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }
        
        System.MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
        {
            return GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }
        
        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            // Has an event-handler signature and forwards the sender and arguments to the helper,
            // along with this component.
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        protected internal virtual void Loaded()
        {
            // Called after the component is read from a stream; the work done at that point is
            // left to TComponentHelper.
            TComponentHelper.Loaded(this);
        }
        
        void Borland.Vcl.IComponentVirtuals.Loaded()
        {
            Loaded();
        }
        
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }
        
        void Borland.Vcl.IComponentVirtuals.PaletteCreated()
        {
            PaletteCreated();
        }
        
        protected internal virtual void ReadState(TReader Reader)
        {
            // Reading and writing of streamed state both go through the helper, here and in
            // WriteState.
            TComponentHelper.ReadState(this, Reader);
        }
        
        void Borland.Vcl.IComponentVirtuals.ReadState(TReader Reader)
        {
            ReadState(Reader);
        }
        
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }
        
        protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren)
        {
            // The SetChildren default of true is attached by attribute only; the value is passed
            // through to the helper unchanged.
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        
        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }
        
        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }
        
        protected internal virtual void SetChildOrder(Component Child, int Order)
        {
            // Child ordering is left entirely to TComponentHelper.
            TComponentHelper.SetChildOrder(this, Child, Order);
        }
        
        void Borland.Vcl.IComponentVirtuals.SetChildOrder(Component Child, int Order)
        {
            SetChildOrder(Child, Order);
        }
        
        protected internal virtual void Updating()
        {
            // Updating and Updated bracket an update, and both delegate to the helper.
            TComponentHelper.Updating(this);
        }
        
        void Borland.Vcl.IComponentVirtuals.Updating()
        {
            Updating();
        }
        
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }
        
        void Borland.Vcl.IComponentVirtuals.Updated()
        {
            Updated();
        }
        
        protected internal virtual void ValidateRename(Component AComponent, [System.Runtime.InteropServices.InAttribute()] string CurName, [System.Runtime.InteropServices.InAttribute()] string NewName)
        {
            // Any rejection of the rename, container or insert is decided by TComponentHelper;
            // this class adds no checks of its own.
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        
        void Borland.Vcl.IComponentVirtuals.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            ValidateRename(AComponent, CurName, NewName);
        }
        
        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        
        void Borland.Vcl.IComponentVirtuals.ValidateContainer(Component AComponent)
        {
            ValidateContainer(AComponent);
        }
        
        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        
        void Borland.Vcl.IComponentVirtuals.ValidateInsert(Component AComponent)
        {
            ValidateInsert(AComponent);
        }
        
        protected internal virtual void WriteState(TWriter Writer)
        {
            // Writes this component's state through the helper, matching ReadState above.
            TComponentHelper.WriteState(this, Writer);
        }
        
        void Borland.Vcl.IComponentVirtuals.WriteState(TWriter Writer)
        {
            WriteState(Writer);
        }

        public TCustomContentProducer(Component AOwner) 
        {
            // Setup against AOwner is done by TComponentHelper.Create; the parameterless
            // constructor below skips this call.
            TComponentHelper.Create(this, AOwner);
        }


        /// <summary>
        /// Allows to free owned component
        ///</summary>
        public void DestroyComponents()
        {
            // Freeing owned components is handled by TComponentHelper.
            TComponentHelper.DestroyComponents(this);
        }
        
        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public virtual bool ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }

        /// <summary>
        /// Finds component depend name
        ///</summary>
        public Component FindComponent([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }
        
        public void FreeNotification(Component AComponent)
        {
            // Registers AComponent through the helper; SetDispatcher uses the reverse form,
            // registering this producer with the dispatcher.
            TComponentHelper.FreeNotification(this, AComponent);
        }
        
        public void RemoveFreeNotification(Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        
        public TComponentEnumerator GetEnumerator()
        {
            // Enumeration over owned components comes from the helper, so this class can be used
            // in a foreach.
            return TComponentHelper.GetEnumerator(this);
        }
        
        public virtual Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }
        
        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }
        
        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }
        
        public void InsertComponent(Component AComponent)
        {
            // Inserting and removing owned components are both delegated to the helper.
            TComponentHelper.InsertComponent(this, AComponent);
        }
        
        public void RemoveComponent(Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }
        
        public virtual void SetParentComponent(Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }
        
        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        
        public virtual bool UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }
        
        public bool IsImplementorOf([System.Runtime.InteropServices.InAttribute(), Borland.Delphi.IInterface()] object I)
        {
            // Interface-implementation checks and interface reference tracking are delegated to
            // TComponentHelper.
            return TComponentHelper.IsImplementorOf(this, I);
        }
        
        public bool ReferenceInterface([System.Runtime.InteropServices.InAttribute(), Borland.Delphi.IInterface()] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }
        
        public static void ChangeComponentName(Component Instance, [System.Runtime.InteropServices.InAttribute()] string NewName)
        {
            // Static, and works on any Component passed in, not only producers.
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        
        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }
        
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            // Copying to and from other persistent objects is delegated to TPersistentHelper, here
            // and in Assign.
            TPersistentHelper.AssignTo(this, Dest);
        }
        
        void Borland.Vcl.IPersistentVirtuals.AssignTo(System.MarshalByRefObject Dest)
        {
            AssignTo(Dest);
        }
        
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }
        
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        
        public void Free()
        {
            // Release is done through TObjectHelper.Free, not through Dispose directly.
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(MetaTCustomContentProducer Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.TClassReference) Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaTCustomContentProducer Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference) Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(MetaTCustomContentProducer Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.TClassReference) Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(MetaTCustomContentProducer Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.TClassReference) Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaTCustomContentProducer Self, Borland.Delphi.TClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference) Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaTCustomContentProducer Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.TClassReference) Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(MetaTCustomContentProducer Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.TClassReference) Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            // Field lookup by name is delegated to TObjectHelper.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            // The message is passed by reference, so the handler TObjectHelper dispatches to can
            // replace it.
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TCustomContentProducer()
        {
            {
                // Forces the HTTPApp unit's class constructor to run before this type is first
                // used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
            }
        }
        
        /// <summary>
        /// The body is empty, so a producer created this way has had no TComponentHelper.Create
        /// call.
        /// </summary>
        public TCustomContentProducer()
        {
        }
    }

    [Borland.Delphi.TUnitNameAttribute("Borland.Vcl.HTTPApp")]
    public partial class TWebActionItems : TCollection
    {
        /// <summary>
        /// The owning dispatcher given to the constructor. GetOwner and WebDispatcher both return
        /// it, and it may be null if null was passed in.
        /// </summary>
        internal TCustomWebDispatcher FWebDispatcher;
        [CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaTWebActionItems : TCollection.MetaTCollection
        {
            public static MetaTWebActionItems AncestorClass;
            
            public MetaTWebActionItems() : 
                    base()
            {
                FInstanceTypeHandle = typeof(TWebActionItems).TypeHandle;
                // Sets the class parent from TCollection's meta class, so this reference reports
                // TCollection as its parent.
                FClassParent = TCollection.MetaTCollection.InternalClassParent;
            }
            static MetaTWebActionItems()
            {
                AncestorClass = new TWebActionItems.MetaTWebActionItems();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWebActionItems).TypeHandle);
            }
            
            public virtual object Create(TCustomWebDispatcher WebDispatcher, [Borland.Delphi.TAliasTypeAttribute(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass)
            {
                // Factory used through the class reference; ItemClass decides what type Add
                // creates.
                return new TWebActionItems(WebDispatcher, ItemClass);
            }
        }
        
        internal TWebActionItem GetActionItem(int Index)
        {
            // The "as" cast gives null if the item at Index is not a TWebActionItem; range
            // checking is left to the base indexer.
            return base[Index] as TWebActionItem;
        }
        
        internal void SetActionItem(int Index, TWebActionItem Value)
        {
            // Copies Value's properties into the item already at Index instead of replacing the
            // object, so existing references to that item stay valid. If the slot is not a
            // TWebActionItem, the indexer yields null and Assign throws.
            this[Index].Assign(Value);
        }
        
        protected internal override int GetAttrCount()
        {
            // Five attribute columns; this count must stay in step with cases 0 to 4 in both
            // GetAttr and GetItemAttr.
            return 5;
        }
        
        protected internal override string GetAttr(int Index)
        {
            // Column headings are loaded from WebConst resource strings. An index outside 0 to 4
            // gives an empty heading.
            string outpName = default(string);
            switch (Index)
            {
                case 0:
                    outpName = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sHTTPItemName");
                    break;
                case 1:
                    outpName = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sHTTPItemURI");
                    break;
                case 2:
                    outpName = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sHTTPItemEnabled");
                    break;
                case 3:
                    outpName = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sHTTPItemDefault");
                    break;
                case 4:
                    outpName = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sHTTPItemProducer");
                    break;
                default:
                    outpName = "";
                    break;
            }
            return outpName;
        }
        
        protected internal override string GetItemAttr(int Index, int ItemIndex)
        {
            // Returns one cell of the item table. For example, an enabled default item named Home
            // with path /home and producer P gives "Home", "/home", "True", "*" and "P" for
            // columns 0 to 4.
            switch (Index)
            {
                case 0:
                    return this[ItemIndex].Name;
                case 1:
                    return this[ItemIndex].PathInfo;
                case 2:
                    if (this[ItemIndex].Enabled) 
                    {
                        return "True";
                    }
                    else 
                    {
                        return "False";
                    }
                case 3:
                    if (this[ItemIndex].Default) 
                    {
                        return "*";
                    }
                    else 
                    {
                        return "";
                    }
                case 4:
                    // A Producer component takes priority. ProducerContent is consulted only when
                    // Producer is null, and an empty cell results when both are null.
                    if (this[ItemIndex].Producer != null) 
                    {
                        return this[ItemIndex].Producer.Name;
                    }
                    else if (this[ItemIndex].ProducerContent != null) 
                    {
                        // ProducerContent's name is read through TComponentHelper.get_Name instead
                        // of a Name property.
                        return TComponentHelper.get_Name(this[ItemIndex].ProducerContent);
                    }
                    else 
                    {
                        return "";
                    }
                default:
                    return "";
            }
        }
        
        protected internal override System.MarshalByRefObject GetOwner()
        {
            // The collection's owner is the dispatcher, which links this collection to it for name
            // paths and design-time ownership.
            return FWebDispatcher;
        }
        
        protected internal override void SetItemName(TCollectionItem Item)
        {
            // Candidate names are tried in the order WebActionItem1, WebActionItem2 and so on,
            // with Z as the counter.
            var Z = 1;
            for (; ; ) {
                string vS = Borland.Vcl.Units.SysUtils.Format("WebActionItem%d", new object[] {Z});
                int I;
                // Every item except Item itself is scanned, comparing names without regard to
                // case. A clash moves to the next number and starts the scan again. For example,
                // with items named WebActionItem1 and webactionitem2, the candidates 1 and 2 both
                // clash and WebActionItem3 is chosen.
                for (I = 0; I < Count; I++) {
                    TWebActionItem J = this[I];
                    if (!(object.Equals(J, Item)) && (Borland.Vcl.Units.SysUtils.CompareText(J.Name, vS) == 0)) 
                    {
                        Z++;
                        break;
                    }
                }
                if (I >= Count) 
                {
                    ((TWebActionItem) Item).Name = vS;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Overridden with an empty body, so changes to items trigger no action from this
        /// collection.
        /// </summary>
        protected internal override void Update(TCollectionItem Item)
        {
        }
        
        public TWebActionItems(TCustomWebDispatcher WebDispatcher, [Borland.Delphi.TAliasTypeAttribute(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass) : 
                base(ItemClass)
        {
            FWebDispatcher = WebDispatcher;
        }

        public TWebActionItem Add()
        {
            // Returns null if the configured item class does not produce a TWebActionItem.
            return base.Add() as TWebActionItem;
        }

        [Browsable(false)]
        public TCustomWebDispatcher WebDispatcher
        {
            get
            {
                return FWebDispatcher;
            }
        }
        
        /// <summary>
        /// IndexerName makes this indexer appear as Items to other languages. Reads and writes go
        /// through GetActionItem and SetActionItem, so a write copies values and does not replace
        /// the object.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public TWebActionItem this[int Index]
        {
            get
            {
                return GetActionItem(Index);
            }
            set
            {
                SetActionItem(Index, value);
            }
        }
        
        static TWebActionItems() {
            {
                // Like the producer's static constructor, this forces the HTTPApp unit's class
                // constructor to run before the collection is first used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
            }
        }
    }
}
