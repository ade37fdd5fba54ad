/*
 * Runs the application's HTTP listener and limits how fast each connection sends data. The
 * TIWHTTPServerModule constructor builds a TInHTTPWebBrokerBridge with CreateHTTP, which hooks the
 * bridge's connect event to HTTPConnect. SetHTTPPort then chooses bindings from the license checks
 * and the global server controller, starts the server, and writes the port it bound back to
 * GServerController.Port. Each accepted connection gets a TIWSocketThrottler whose byte rate is
 * BitsPerSec divided by eight, and the throttler sleeps after each Send to keep that average rate.
 * Most remaining members pass component plumbing on to TComponentHelper, TPersistentHelper and
 * TObjectHelper.
 */
#pragma warning disable 108 // new keyword hiding

namespace IWHTTPServer
{

    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using InContext;
    using InCustomTCPServer;
    using InHTTPWebBrokerBridge;
    using InSocketHandle;
    using IWKlooch;
    using IWServer;
    using IWServerControllerBase;
    using static IWGlobal.Units.IWGlobal;
    using static IWResourceStrings.Units.IWResourceStrings;
    using static SWSystem.Units.SWSystem;
    using static IWHTTPServer.Units.IWHTTPServer;
    [TUnitName("IWHTTPServer")]
    public partial class TIWHTTPServerModule : Component, IDisposable, IVisualComponentVirtuals, IVisualPersistentVirtuals
    {
        /// <summary>
        /// Metaclass for the module. The static FMetaClass holds the one shared instance, and
        /// Create builds modules through it by class reference instead of by a direct constructor
        /// call.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TIWHTTPServerModuleClass : TClassReference
        {
            public TIWHTTPServerModuleClass()
            {
                FInstanceTypeHandle = typeof(TIWHTTPServerModule).TypeHandle;
            }

            /// <summary>
            /// Creates the shared metaclass instance, then forces the module's static constructor
            /// to run, so the unit initialization chain has run before any metaclass-driven
            /// creation.
            /// </summary>
            static TIWHTTPServerModuleClass()
            {
                FMetaClass = new TIWHTTPServerModuleClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWHTTPServerModule).TypeHandle);
            }

            public virtual object Create(Component AOwner)
            {
                return new TIWHTTPServerModule(AOwner);
            }

            /// <summary>
            /// Forwards COM registry registration or removal to TComponentHelper. The Register flag
            /// chooses which of the two happens.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }


        [NonSerialized]private static TIWHTTPServerModule.TIWHTTPServerModuleClass FMetaClass;
        /// <summary>
        /// Rate limit in bits per second. It is read only when a connection opens, so a change
        /// affects only later connections.
        /// </summary>
        private Int32 FBitsPerSec;
        /// <summary>
        /// Connect handler installed by CreateHTTP. For example, FBitsPerSec = 80000 gives the
        /// throttler 10000 bytes per second. With integer division, any value from 0 to 7 gives 0,
        /// and a zero rate makes the throttler pass data through with no delay.
        /// </summary>
        internal void HTTPConnect(TInContext AContext)
        {
            TIWSocketThrottler throttler = new TIWSocketThrottler(AContext.Connection);
            throttler.BytesPerSecond = FBitsPerSec / 8;
            AContext.Connection.Socket.Intercept = throttler;
        }
        /// <summary>
        /// Rebuilds the listener's bindings. The server must be inactive while Bindings is cleared
        /// and refilled, and it is reactivated at the end. The license checks take priority in
        /// order: a localhost-only licence first, then the fixed-port licence, and only then the
        /// controller's BoundIP and Port settings.
        /// </summary>
        protected internal void SetHTTPPort()
        {
            TInHTTPWebBrokerBridge server = FHTTP;
            server.Active = false;
            server.Bindings.Clear();
            // A localhost-bound licence listens only on the loopback address. DefaultPort 0 is set
            // in this case.
            if (IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(TLicenseAbility.laBoundLocalhost))
            {
                server.DefaultPort = 0;
                server.Bindings.Add().IP = "127.0.0.1";
            }
            else if (IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(TLicenseAbility.laSetPort))
                server.DefaultPort = 10750;
            else
            {
                // A non-empty BoundIP is read as a comma-separated list of addresses. Each address
                // gets its own binding, and all bindings share the controller's port.
                if (Borland.Delphi.Units.System.CompStr(GServerController.BoundIP, "") != 0)
                {
                    // The list is freed in the finally block, so it is released even when a port
                    // check throws partway through the loop.
                    TStringList addresses = new TStringList();
                    Object list;
                    try
                    {
                        addresses.CommaText = GServerController.BoundIP;
                        for (int i = 0; i < addresses.Count; i++)
                        {
                            TInSocketHandle binding = server.Bindings.Add();
                            binding.IP = addresses.get_Strings(i);
                            int port = GServerController.Port;
                            // The unsigned cast rejects negative ports as well as ports above
                            // 65535. For example, -1 becomes 4294967295, which fails the check, so
                            // the exception returned by the call below is thrown before any bad
                            // value reaches the UInt16 cast.
                            if ((uint)port > 65535u)
                                throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                            binding.Port = (UInt16)port;
                        }
                    }
                    finally
                    {
                        // FreeAndNil takes an object by reference, so the list goes through an
                        // object local and the result is copied back to addresses.
                        list = addresses;
                        SysUtils.FreeAndNil(ref list);
                        addresses = list as TStringList;
                    }
                }
                else
                {
                    int port = GServerController.Port;
                    if ((uint)port > 65535u)
                        throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                    server.DefaultPort = (UInt16)port;
                    server.Bindings.Add().IP = "0.0.0.0";
                }
                Int32 threadPoolSize = GServerController.ThreadPoolSize;
            }
            // After activation, the first binding's port is copied back into the controller. The
            // constructor treats a value of zero here as a bind failure.
            server.Active = true;
            GServerController.Port = server.Bindings[0].Port;
        }
        protected internal void SetHTTPSPort()
        {
        }
        /// <summary>
        /// Appends each status message to the "log" file.
        /// </summary>
        protected internal void SSLStatusInfo(string AStatusMessage)
        {
            LogFileAppend(AStatusMessage, "log");
        }

        /// <summary>
        /// The order matters. GHTTPServer is set before the bridge exists, CreateHTTP runs before
        /// SetHTTPPort because SetHTTPPort works on FHTTP, and the start-up message is logged only
        /// once listening succeeded.
        /// </summary>
        public TIWHTTPServerModule(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            GHTTPServer = this;
            try
            {
                try
                {
                    FHTTP = CreateHTTP(this);
                    SetHTTPPort();
                    if (GServerController.Log == TLogOptions.loFile)
                        LogFileAppend(RSAppStartedAndListening, "log");
                }
                catch (Exception E)
                {
                    // Records the exception as the current exception object and writes its message
                    // to the "err" log. It is then rethrown, so a failed start still fails the
                    // construction.
                    Borland.Delphi.Units.System.ExceptObject = E;
                    LogFileAppend(E.Message, "err");
                    throw;
                }
            }
            finally
            {
                // Runs whether or not start-up threw. A port left at zero logs the bind error, and
                // otherwise the bound port is logged when file logging is on.
                if (GServerController.Port == 0)
                    LogFileAppend(RSBindError, "err");
                else if (GServerController.Log == TLogOptions.loFile)
                {
                    object[] args = { SysUtils.IntToStr(GServerController.Port) };
                    LogFileAppend(SysUtils.Format(RSHTTPPort, args), "log");
                }
            }
        }

        /// <summary>
        /// Disposed_ makes repeated calls do nothing. Both listeners are deactivated before
        /// base.Dispose, so they stop accepting connections before the component is torn down.
        /// FHTTPS may be null and is checked first.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FHTTP.Active = false;
                if (FHTTPS != null)
                    FHTTPS.Active = false;
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Reapplies the port configuration, for example after the controller's BoundIP or Port has
        /// changed. SetHTTPPort stops and restarts the listener while doing so.
        /// </summary>
        public void ForcePortRefresh()
        {
            SetHTTPPort();
            SetHTTPSPort();
        }
        /// <summary>
        /// Forces the unit's static initialization before the module type is first used.
        /// </summary>
        static TIWHTTPServerModule()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTTPServer.Units.IWHTTPServer).TypeHandle);
        }
        /// <summary>
        /// Builds the bridge owned by the module. Keep-alive is turned off, and TIWServer is
        /// registered as the web module class that handles requests. Every new connection goes
        /// through HTTPConnect, which installs its throttler.
        /// </summary>
        private static TInHTTPWebBrokerBridge CreateHTTP([In] TIWHTTPServerModule AServerModule)
        {
            TInHTTPWebBrokerBridge result = new TInHTTPWebBrokerBridge(AServerModule);
            result.KeepAlive = false;
            result.RegisterWebModuleClass(TIWServer.MetaTIWServer.Instance);
            result.set_OnConnect(new TIdServerThreadEvent(AServerModule.HTTPConnect));
            return result;
        }

        /// <summary>
        /// Hidden from the designer. Setting it changes only the rate given to connections made
        /// afterwards.
        /// </summary>
        [Browsable(false)]
        public Int32 BitsPerSec
        {
            get
            {
                return FBitsPerSec;
            }

            set
            {
                FBitsPerSec = value;
            }
        }

        /// <summary>
        /// The plain HTTP bridge that the constructor creates. It stays non-null once construction
        /// succeeds.
        /// </summary>
        [Browsable(false)]
        public TInHTTPWebBrokerBridge HTTP
        {
            get
            {
                return FHTTP;
            }
        }

        /// <summary>
        /// The HTTPS bridge. This module never assigns it, so callers and Dispose must allow for
        /// null.
        /// </summary>
        [Browsable(false)]
        public TInHTTPWebBrokerBridge HTTPS
        {
            get
            {
                return FHTTPS;
            }
        }

        /// <summary>
        /// Name, Tag and the methods that follow pass standard component behaviour on to
        /// TComponentHelper, with this module as the target.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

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

        protected internal virtual void SetName([In][TComponentName()] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// The explicit interface members route calls through the protected virtual methods, so an
        /// override in a subclass also takes effect when the call arrives through the interface.
        /// </summary>
        void IVisualComponentVirtuals.SetName(string NewName)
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

        [Browsable(true)]
        [Variant()]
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

        protected internal void SetTag([Variant()] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([In][TComponentName()] string NewName)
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
        /// SetChildren defaults to true, so the designing flag also spreads to owned components
        /// unless the caller passes false.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)]bool SetChildren)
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

        protected internal virtual void SetChildOrder(Component Child, Int32 Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void IVisualComponentVirtuals.SetChildOrder(Component Child, Int32 Order)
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
        /// The public component operations below take no module state of their own and simply call
        /// the helper.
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

        public bool IsImplementorOf([In] [IInterface()] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([In][IInterface()] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        /// <summary>
        /// The static helpers act on any Component instance, not on this module.
        /// </summary>
        public static void ChangeComponentName(Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// Copying between persistent objects goes through TPersistentHelper, and AssignTo is again
        /// routed through its virtual so overrides apply.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IVisualPersistentVirtuals.AssignTo(MarshalByRefObject Dest)
        {
            AssignTo(Dest);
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
        /// Object-level services come from TObjectHelper. The static class queries take the
        /// metaclass as Self instead of an instance.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClassReference))]
        public TClassReference ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TIWHTTPServerModuleClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TIWHTTPServerModuleClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(TClassReference))]
        public static TClassReference ClassParent(TIWHTTPServerModuleClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TIWHTTPServerModuleClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TIWHTTPServerModuleClass Self, TClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TIWHTTPServerModuleClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TIWHTTPServerModuleClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref Object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

    }
}

namespace IWHTTPServer
{

    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using InIntercept;
    using static InGlobal.Units.InGlobal;
    using static InGlobalProtocols.Units.InGlobalProtocols;
    /// <summary>
    /// Connection intercept that slows outgoing data to an average of BytesPerSecond. HTTPConnect
    /// creates one for each connection.
    /// </summary>
    [TUnitName("IWHTTPServer")]
    public class TIWSocketThrottler : TIdConnectionIntercept
    {
        /// <summary>
        /// Metaclass for the throttler, chained to MetaTIdConnectionIntercept so class-parent
        /// queries resolve to the base intercept. It can create throttlers with or without an
        /// owner.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TIWSocketThrottlerClass : MetaTIdConnectionIntercept
        {
            public TIWSocketThrottlerClass()
            {
                FInstanceTypeHandle = typeof(TIWSocketThrottler).TypeHandle;
                FClassParent = MetaTIdConnectionIntercept.Instance;
            }

            static TIWSocketThrottlerClass()
            {
                FMetaClass = new TIWSocketThrottlerClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWSocketThrottler).TypeHandle);
            }

            public override object Create()
            {
                return new TIWSocketThrottler();
            }

            public override object Create(Component AOwner)
            {
                return new TIWSocketThrottler(AOwner);
            }
        }


        [NonSerialized]private static TIWSocketThrottler.TIWSocketThrottlerClass FMetaClass;
        /// <summary>
        /// Byte rate limit. Zero or a negative value turns throttling off completely.
        /// </summary>
        private Int32 FBytesPerSecond;
        /// <summary>
        /// Times the base send and then sleeps for whatever time is left in the period that rate
        /// allows. For example, with a 5000-byte buffer at 10000 bytes per second the target is
        /// 5000*1000/10000 = 500 ms; if the send took 120 ms it sleeps 380 ms. A send that already
        /// took longer than the target gets no sleep. The computed delay is in milliseconds and is
        /// compared with the clock difference.
        /// </summary>
        public override void Send(ref Byte[] ABuffer)
        {
            if (FBytesPerSecond > 0)
            {
                Int64 elapsed = GetClockValue();
                // The buffer is read after base.Send because Send takes it by ref, so the length
                // that counts is whatever the base send leaves in the buffer. A null buffer counts
                // as zero bytes and causes no sleep.
                base.Send(ref ABuffer);
                elapsed = GetClockValue() - elapsed;
                Int64 expected;
                Byte[] buffer = ABuffer;
                // The checked multiply throws OverflowException for a buffer too large to multiply
                // by 1000 in an Int32.
                expected = checked((buffer != null ? buffer.Length : 0) * 1000) / FBytesPerSecond;
                if (expected > elapsed)
                {
                    Int64 delay = expected - elapsed;
                    // A delay that does not fit in a UInt32 causes the exception returned by the
                    // call below to be thrown, instead of being truncated for IndySleep.
                    if ((ulong)delay > 4294967295ul)
                        throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                    IndySleep((UInt32)delay);
                }
            }
            else
                base.Send(ref ABuffer);
        }
        /// <summary>
        /// Forces the unit's static initialization before the throttler type is first used.
        /// </summary>
        static TIWSocketThrottler()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTTPServer.Units.IWHTTPServer).TypeHandle);
        }

        public TIWSocketThrottler()
        {
        }

        public TIWSocketThrottler(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Set once by HTTPConnect from the module's BitsPerSec. A later change takes effect on the
        /// next Send.
        /// </summary>
        [Browsable(true)]
        public Int32 BytesPerSecond
        {
            get
            {
                return FBytesPerSecond;
            }

            set
            {
                FBytesPerSecond = value;
            }
        }

    }
}
