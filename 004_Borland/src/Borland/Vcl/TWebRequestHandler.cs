/*
 * Keeps a pool of web module lists and runs each HTTP request through one of them. HandleRequest
 * takes a list from ActivateWebModules, which reuses a cached list or builds one from the
 * registered factories. The first module offering web app services, or else a default services
 * object, handles the request. The list then goes back through DeactivateWebModules, which caches
 * or frees it. The active and inactive pools are shared between threads and guarded by one
 * critical section, and MaxConnections caps how many lists may be active at once. Component and
 * object behaviour is forwarded to helper classes.
 */
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;

    [ToolboxItem(false), TUnitName("Borland.Vcl.WebReq")]
    public class TWebRequestHandler : Component, IDisposable, IVisualComponentVirtuals, IVisualPersistentVirtuals
    {
        /// <summary>
        /// Serializes access to the two module pools in the count getters, SetCacheConnections,
        /// ActivateWebModules and DeactivateWebModules.
        /// </summary>
        private TCriticalSection criticalSection;
        /// <summary>
        /// Module lists currently lent out to requests; each entry must later pass through
        /// DeactivateWebModules.
        /// </summary>
        private TList activeWebModules;
        /// <summary>
        /// Lists handed back while caching was on, kept for reuse; ActivateWebModules always takes
        /// the one at index 0.
        /// </summary>
        private TList inactiveWebModules;
        /// <summary>
        /// Factories that each new TWebModuleList is built from; when it is empty and
        /// WebModuleClass is set, ActivateWebModules adds a default factory.
        /// </summary>
        private TWebModuleFactoryList webModuleFactories;
        private TClassReference webModuleClass;
        private TList extraList;
        /// <summary>
        /// ActivateWebModules sets this to the active count plus one while it holds the lock and
        /// resets it to 0 before leaving; it is compared with maxConnections before the lock is
        /// taken.
        /// </summary>
        private int pendingActiveCount;
        /// <summary>
        /// Zero or less means no limit; the constructor sets 32.
        /// </summary>
        private int maxConnections;
        private bool cacheConnections;
        /// <summary>
        /// Makes Dispose do its cleanup only once.
        /// </summary>
        private bool disposed;

        internal int GetActiveCount()
        {
            // The count is read under the lock so it does not race with a list moving between
            // pools.
            criticalSection.Enter();
            try
            {
                return activeWebModules.Count;
            }
            finally
            {
                criticalSection.Leave();
            }
        }

        internal int GetInactiveCount()
        {
            criticalSection.Enter();
            try
            {
                return inactiveWebModules.Count;
            }
            finally
            {
                criticalSection.Leave();
            }
        }

        internal void SetCacheConnections(bool value)
        {
            // Only a real change does anything. Switching caching off frees every cached list and
            // empties the pool. Switching it on only affects lists handed back later.
            if (value != cacheConnections)
            {
                cacheConnections = value;
                if (!value)
                {
                    criticalSection.Enter();
                    try
                    {
                        // The loop runs i from 0 to Count-1; with an empty pool num2 is -1 and the
                        // body is skipped.
                        int a = 0;
                        int num2 = checked(inactiveWebModules.Count - 1);
                        int i = a;
                        if (num2 >= i)
                        {
                            do
                            {
                                TObjectHelper.Free(inactiveWebModules[i]);
                                i++;
                            }
                            while (i != (num2 + 1));
                        }
                        // Clearing after the frees leaves the pool with no references to freed
                        // lists.
                        inactiveWebModules.Clear();
                    }
                    finally
                    {
                        criticalSection.Leave();
                    }
                }
            }
        }

        /// <summary>
        /// Returns null instead of throwing when there is no factory list; any other index goes
        /// straight to the factory list's indexer.
        /// </summary>
        internal TAbstractWebModuleFactory GetWebModuleFactory(int c)
        {
            TAbstractWebModuleFactory factory;
            if (webModuleFactories != null)
            {
                factory = webModuleFactories[c];
            }
            else
            {
                factory = null;
            }
            return factory;
        }

        internal int GetWebModuleFactoryCount()
        {
            int num;
            if (webModuleFactories != null)
            {
                num = webModuleFactories.ItemCount;
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Lends out one module list for a request, preferring a cached one. It throws
        /// EWebBrokerException when the connection limit is reached, or when there is no cached
        /// list and no factory to build one. Every list it returns sits in activeWebModules and
        /// must be handed back to DeactivateWebModules.
        /// </summary>
        protected internal TWebModuleList ActivateWebModules()
        {
            TWebModuleList list;
            // This check runs before the lock is taken: with maxConnections at 32, a
            // pendingActiveCount of 32 or more fails at once.
            if ((maxConnections > 0) && (pendingActiveCount >= maxConnections))
            {
                throw new EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(BrkrConst), string.Intern("")));
            }
            criticalSection.Enter();
            try
            {
                pendingActiveCount = checked(activeWebModules.Count + 1);
                try
                {
                    list = null;
                    // This is the limit check made under the lock: with the default of 32, a
                    // request arriving while 32 lists are active throws.
                    if ((maxConnections > 0) && (activeWebModules.Count >= maxConnections))
                    {
                        throw new EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(BrkrConst), string.Intern("")));
                    }
                    if (inactiveWebModules.Count > 0)
                    {
                        // Takes the first cached list and clears its OnModuleAdded handler before
                        // moving it to the active pool.
                        list = inactiveWebModules[0] as TWebModuleList;
                        list.set_OnModuleAdded(null);
                        inactiveWebModules.Delete(0);
                        activeWebModules.Add(list);
                    }
                    else
                    {
                        // When no factory is registered but WebModuleClass is set, a default
                        // factory for that class is added. After that the factory count is above
                        // 0, so this happens at most once.
                        if ((webModuleFactories.ItemCount == 0) && (WebModuleClass != null))
                        {
                            webModuleFactories.AddFactory(new TDefaultWebModuleFactory(WebModuleClass));
                        }
                        if (webModuleFactories.ItemCount > 0)
                        {
                            // A fresh list is built from the registered factories.
                            list = new TWebModuleList(webModuleFactories);
                            activeWebModules.Add(list);
                        }
                        else
                        {
                            throw new EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(BrkrConst), string.Intern("")));
                        }
                    }
                }
                finally
                {
                    // Runs on success and when anything inside throws, so the pending count never
                    // stays set.
                    pendingActiveCount = 0;
                }
            }
            finally
            {
                criticalSection.Leave();
            }
            return list;
        }

        /// <summary>
        /// The list passed in must come from ActivateWebModules. AutoDestroyModules runs before the
        /// caching decision, so the item count tested below is what is left afterwards. A list left
        /// with no items is freed rather than cached, as is every list when caching is off.
        /// </summary>
        protected internal void DeactivateWebModules(TWebModuleList WebModules)
        {
            criticalSection.Enter();
            try
            {
                activeWebModules.Remove(WebModules);
                WebModules.AutoDestroyModules();
                if (cacheConnections && (WebModules.GetItemCount() > 0))
                {
                    inactiveWebModules.Add(WebModules);
                }
                else
                {
                    WebModules.Free();
                }
            }
            finally
            {
                criticalSection.Leave();
            }
        }

        /// <summary>
        /// Runs one request to completion and returns whether it was handled. The module list is
        /// always handed back through DeactivateWebModules, even when an exception escapes.
        /// </summary>
        protected internal bool HandleRequest(TWebRequest Request, TWebResponse Response)
        {
            IWebAppServices services = null;
            bool flag = false;
            TWebModuleList list1 = this.ActivateWebModules();
            if (list1 != null)
            {
                try
                {
                    // The list first creates its automatic modules; if it then holds none, the
                    // request fails with EWebBrokerException.
                    list1.AutoCreateModules();
                    if (list1.ItemCount == 0)
                    {
                        throw new EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(BrkrConst), string.Intern("")));
                    }
                    int a = 0;
                    int num2 = checked(list1.ItemCount - 1);
                    int num4 = a;
                    if (num2 >= num4)
                    {
                        // Modules are asked in list order. The search ends at the first module
                        // that implements IGetWebAppServices and returns non-null services. A
                        // provider that returns null lets the search go on.
                        do
                        {
                            Component component = list1[num4];
                            object supported;
                            bool isProvider = SysUtils.Supports(component, typeof(IGetWebAppServices).TypeHandle, out supported);
                            IGetWebAppServices iface2 = supported as IGetWebAppServices;
                            if (isProvider)
                            {
                                services = iface2.GetWebAppServices();
                            }
                            if (services != null)
                            {
                                break;
                            }
                            num4++;
                        }
                        while (num4 != (num2 + 1));
                    }
                    if (services == null)
                    {
                        // When no module supplied services, a default TDefaultWebAppServices
                        // instance handles the request.
                        services = new TDefaultWebAppServices();
                    }
                    // InitContext binds the services to this list, request and response;
                    // FinishContext in the finally below is paired with it whether HandleRequest
                    // returns or throws.
                    services.InitContext(list1, Request, Response);
                    try
                    {
                        flag = services.HandleRequest();
                    }
                    catch (Exception E)
                    {
                        // The application's exception hook hands the exception to the dispatcher's
                        // handler (its OnException, else the error page), which answers.
                        if (Borland.Vcl.Units.Classes.ApplicationHandleException == null)
                            throw;
                        // ExceptObject holds the exception only while the hook runs and is cleared
                        // in the finally. When the services are not a TDefaultWebAppServices, the
                        // hook receives null as the handler.
                        Borland.Delphi.Units.System.ExceptObject = E;
                        try
                        {
                            Borland.Vcl.Units.Classes.ApplicationHandleException((services as TDefaultWebAppServices)?.get_ExceptionHandler());
                        }
                        finally
                        {
                            Borland.Delphi.Units.System.ExceptObject = null;
                        }
                        // Once the hook has run, the request counts as handled, so the response is
                        // still sent below.
                        flag = true;
                    }
                    finally
                    {
                        services.FinishContext();
                    }
                    // After FinishContext, a handled request whose response has not gone out yet
                    // is sent here.
                    if (flag && !Response.Sent())
                    {
                        Response.SendResponse();
                    }
                }
                finally
                {
                    this.DeactivateWebModules(list1);
                }
            }
            return flag;
        }

        /// <summary>
        /// Defaults are at most 32 active lists and caching on, with an empty factory list.
        /// </summary>
        public TWebRequestHandler(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            this.criticalSection = new TCriticalSection();
            this.activeWebModules = new TList();
            this.inactiveWebModules = new TList();
            this.webModuleFactories = new TWebModuleFactoryList();
            this.maxConnections = 0x20;
            this.cacheConnections = true;
        }

        /// <summary>
        /// Frees the critical section, every active and cached list, the extra list and the factory
        /// list, then disposes the base component; the disposed flag turns a second call into a
        /// no-op.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.disposed)
            {
                this.criticalSection.Free();
                int a = 0;
                int num2 = checked(this.activeWebModules.Count - 1);
                int i = a;
                if (num2 >= i)
                {
                    do
                    {
                        TObjectHelper.Free(this.activeWebModules[i]);
                        i++;
                    }
                    while (i != (num2 + 1));
                }
                this.activeWebModules.Free();
                int num3 = 0;
                int num5 = checked(this.inactiveWebModules.Count - 1);
                int num4 = num3;
                if (num5 >= num4)
                {
                    do
                    {
                        TObjectHelper.Free(this.inactiveWebModules[num4]);
                        num4++;
                    }
                    while (num4 != (num5 + 1));
                }
                this.inactiveWebModules.Free();
                TObjectHelper.Free(this.extraList);
                this.webModuleFactories.Free();
                base.Dispose();
                this.disposed = true;
            }
        }

        /// <summary>
        /// Passes the current ExceptObject to Sender when Sender implements IWebExceptionHandler.
        /// Nothing happens when ExceptObject is not an Exception or Sender lacks the interface. An
        /// exception thrown by the handler is caught here and does not propagate.
        /// </summary>
        public void HandleException(object Sender)
        {
            bool handled = false;
            if (Borland.Delphi.Units.System.ExceptObject is Exception)
            {
                object supported;
                bool flag = SysUtils.Supports(Sender, typeof(IWebExceptionHandler).TypeHandle, out supported);
                IWebExceptionHandler handler = supported as IWebExceptionHandler;
                if (flag)
                {
                    try
                    {
                        handler.HandleException(Borland.Delphi.Units.System.ExceptObject as Exception, ref handled);
                    }
                    catch (Exception exception1)
                    {
                        object wrappedException;
                        // A RuntimeWrappedException carries a thrown object that is not an
                        // Exception; that wrapped object is used instead of the wrapper.
                        if (exception1 is RuntimeWrappedException)
                        {
                            wrappedException = ((RuntimeWrappedException) exception1).WrappedException;
                        }
                        else
                        {
                            wrappedException = exception1;
                        }
                        Borland.Delphi.Units.System.ExceptObject = wrappedException;
                        handled = true;
                        Borland.Delphi.Units.System.ExceptObject = null;
                    }
                }
            }
        }

        [Browsable(false)]
        [TAliasTypeAttribute(typeof(TClassReference))]
        public TClassReference WebModuleClass
        {
            [return: TAliasTypeAttribute(typeof(TClassReference))]
            get
            {
                return webModuleClass;
            }
            [param: TAliasTypeAttribute(typeof(TClassReference))]
            set
            {
                webModuleClass = value;
            }
        }

        /// <summary>
        /// The factory is dropped without notice when there is no factory list.
        /// </summary>
        public void AddWebModuleFactory(TAbstractWebModuleFactory AFactory)
        {
            if (webModuleFactories != null)
            {
                webModuleFactories.AddFactory(AFactory);
            }
        }

        [Browsable(false)]
        public int ActiveCount
        {
            get
            {
                return GetActiveCount();
            }
        }

        [Browsable(false)]
        public bool CacheConnections
        {
            get
            {
                return cacheConnections;
            }
            set
            {
                SetCacheConnections(value);
            }
        }

        [Browsable(false)]
        public int InactiveCount
        {
            get
            {
                return GetInactiveCount();
            }
        }

        /// <summary>
        /// ActivateWebModules reads this on every call, so a change applies to the next request;
        /// zero or a negative value turns the limit off.
        /// </summary>
        [Browsable(false)]
        public int MaxConnections
        {
            get
            {
                return maxConnections;
            }
            set
            {
                maxConnections = value;
            }
        }

        [Browsable(false)]
        public int WebModuleFactoryCount
        {
            get
            {
                return GetWebModuleFactoryCount();
            }
        }

        /// <summary>
        /// This is the WebModuleFactory indexer; a missing factory list yields null, as in
        /// GetWebModuleFactory.
        /// </summary>
        [IndexerName("WebModuleFactory")]
        [Browsable(false)]
        public TAbstractWebModuleFactory this[int I]
        {
            get
            {
                return GetWebModuleFactory(I);
            }
        }

        /// <summary>
        /// Name, Tag and the component members below hold no state in this class; each forwards to
        /// TComponentHelper, passing this instance.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [SpecialName]
        [return: TComponentName]
        public string get_Name()
        {
            return GetName();
        }

        protected internal virtual void SetName([In] [TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// Explicit interface members like this one route calls made through
        /// IVisualComponentVirtuals or IVisualPersistentVirtuals to the protected virtual methods,
        /// so overrides in subclasses are reached.
        /// </summary>
        void IVisualComponentVirtuals.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        [SpecialName]
        public void set_Name([In] [TComponentName] string NewName)
        {
            SetName(NewName);
        }

        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// The value is kept by TComponentHelper, not in a field of this class.
        /// </summary>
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

        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([In] [TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void IVisualPersistentVirtuals.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void IVisualComponentVirtuals.GetChildren(TGetChildProc Proc, Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        Component IVisualComponentVirtuals.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        Component IVisualComponentVirtuals.GetChildParent()
        {
            return this.GetChildParent();
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        MarshalByRefObject IVisualPersistentVirtuals.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void IVisualComponentVirtuals.Loaded()
        {
            this.Loaded();
        }

        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void IVisualComponentVirtuals.Notification(Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void IVisualComponentVirtuals.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void IVisualComponentVirtuals.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        /// <summary>
        /// SetChildren defaults to true, so a single call also updates owned components unless it
        /// is turned off.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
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
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void IVisualComponentVirtuals.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void IVisualComponentVirtuals.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void IVisualComponentVirtuals.Updated()
        {
            this.Updated();
        }

        protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void IVisualComponentVirtuals.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void IVisualComponentVirtuals.ValidateContainer(Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void IVisualComponentVirtuals.ValidateInsert(Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void IVisualComponentVirtuals.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        /// <summary>
        /// The public component methods from here on forward to TComponentHelper with this
        /// instance.
        /// </summary>
        public void DestroyComponents()
        {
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

        public Component FindComponent([In] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        public void FreeNotification(Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public TComponentEnumerator GetEnumerator()
        {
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

        public bool IsImplementorOf([In] [Borland.Delphi.IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([In] [Borland.Delphi.IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        public static void ChangeComponentName(Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// Copying between persistent objects is delegated to TPersistentHelper in both directions.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IVisualPersistentVirtuals.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Goes through TObjectHelper.Free instead of calling Dispose directly.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(TClassReference))]
        public TClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The class-level methods take the metaclass instance as Self in place of a class
        /// reference and forward it to TObjectHelper.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(TWebRequestHandlerMeta Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TWebRequestHandlerMeta Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(TClassReference))]
        public static TClassReference ClassParent(TWebRequestHandlerMeta Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(TWebRequestHandlerMeta Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TWebRequestHandlerMeta Self, TClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(TWebRequestHandlerMeta Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TWebRequestHandlerMeta Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TWebRequestHandler()
        {
            // Forces the WebReq unit's class constructor to run before this type is first used.
            RuntimeHelpers.RunClassConstructor(typeof(WebReq).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TWebRequestHandlerMeta : TClassReference
        {
            /// <summary>
            /// Created once by the static constructor below.
            /// </summary>
            internal static TWebRequestHandlerMeta Instance;

            public TWebRequestHandlerMeta()
            {
                base.FInstanceTypeHandle = typeof(TWebRequestHandler).TypeHandle;
            }

            static TWebRequestHandlerMeta()
            {
                // The singleton is created first, and then TWebRequestHandler's class constructor
                // runs, which in turn runs the WebReq unit's.
                TWebRequestHandler.TWebRequestHandlerMeta.Instance = new TWebRequestHandler.TWebRequestHandlerMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TWebRequestHandler).TypeHandle);
            }

            /// <summary>
            /// Builds a handler owned by AOwner and returns it typed as object.
            /// </summary>
            public virtual object Create(Component AOwner)
            {
                return new TWebRequestHandler(AOwner);
            }

            /// <summary>
            /// Registration is delegated to TComponentHelper with this metaclass as the subject.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
