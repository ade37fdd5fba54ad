/*
 * Provides the base component for the platform controls: naming, one-time unit initialization,
 * loading state, design-mode detection and create and destroy events. The constructor runs
 * InitializeUnits once per process, assigns a name from the type name and a global counter, and
 * then calls InitControl. Loaded walks any container children depth-first, clears the root-loading
 * flag and then raises OnCreate. TIWPlatformComponent connects this to designer initialization,
 * because EndInit calls Loaded. Design mode and loading state also read process-wide globals, so
 * one component's site can affect what the others report.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using IWBaseInterfaces;


namespace IWNetComponent
{
    [TUnitName("IWNetComponent")]
    public partial class TPlatformComponent : System.ComponentModel.Component, System.IDisposable
    {
        internal string FName;
        internal bool FCreating;
        /// <summary>
        /// Arbitrary user object; it is serialized only when non-null, per ShouldSerializeTag.
        /// </summary>
        internal object FTag;
        /// <summary>
        /// Set by StartLoading and cleared at the end of Loaded; in design mode it makes IsLoading
        /// report true even when the designer host is not loading.
        /// </summary>
        internal bool FRootLoading;
        internal TNotifyEvent FOnDestroy = null;
        internal TNotifyEvent FOnCreate = null;
        /// <summary>
        /// Set by InitDesignTime, which keeps the Site setter from calling InitDesignTime again on
        /// later site assignments.
        /// </summary>
        protected internal bool FInitialized;
        protected internal bool Disposed_;


        /// <summary>
        /// Runs the class constructor of every type in the executing assembly, so each unit's
        /// static setup is done before any component uses it.
        /// </summary>
        internal void InitializeUnits()
        {
            Type[] types = Assembly.GetExecutingAssembly().GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                RuntimeHelpers.RunClassConstructor(types[i].TypeHandle);
            }
        }


        protected internal virtual void InitControl()
        {
        }


        protected internal virtual void InitDesignTime()
        {
            FInitialized = true;
        }


        /// <summary>
        /// Children are loaded before this component raises OnCreate, so a handler can rely on
        /// nested platform components having finished loading. Container entries that are not
        /// TPlatformComponent are skipped.
        /// </summary>
        protected internal virtual void Loaded()
        {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this, typeof(IIWBaseContainer).TypeHandle))
            {
                IIWBaseContainer container = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this);
                int count = container.IWComponentsCount;
                for (int i = 0; i < count; i++)
                {
                    if (container[i] is TPlatformComponent)
                    {
                        (container[i] as TPlatformComponent).Loaded();
                    }
                }
            }
            FRootLoading = false;
            if (FOnCreate != null)
            {
                FOnCreate(this);
            }
        }


        /// <summary>
        /// True when either the process-wide design flag, set from any site, or this component's
        /// own DesignMode is set.
        /// </summary>
        protected internal bool getDesignMode()
        {
            bool
                result = false;
            int
                designFlag = 0;
            if (!(IWNetComponent.Units.IWNetComponent.GDesignMode || DesignMode))
            {
                designFlag = 0;
            }
            else
            {
                designFlag = 1;
            }
            result = designFlag != 0;
            return result;
        }


        protected internal virtual void SetName([In] string Value)
        {
            FName = Value;
        }


        protected internal void DoNotify(TPlatformComponent AComponent, TOperation AOperation)
        {
            AComponent.Notification(this, AOperation);
        }


        protected internal virtual void Notification(TPlatformComponent AComponent, TOperation AOperation)
        {
        }


        /// <summary>
        /// In design mode with a site, loading means the designer host is loading or StartLoading
        /// was called; if the site offers no IDesignerHost, the result is false. In any other case
        /// the global GIsLoading counter decides, so any value above 0 means loading.
        /// </summary>
        protected internal bool GetIsLoading()
        {
            bool result = false;
            if (IsDesignMode && Site != null)
            {
                IDesignerHost host = Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (host != null)
                {
                    int loadingFlag;
                    if (!host.Loading && !FRootLoading)
                    {
                        loadingFlag = 0;
                    }
                    else
                    {
                        loadingFlag = 1;
                    }
                    result = loadingFlag != 0;
                }
            }
            else
            {
                result = IWNetComponent.Units.IWNetComponent.GIsLoading > 0;
            }
            return result;
        }


        protected internal void StartLoading()
        {
            FRootLoading = true;
        }


        protected internal bool IsLoading
        {
            get
            {
                bool
                    result = false;
                result = GetIsLoading();
                return result;
            }
        }


        protected internal bool IsCreating
        {
            get
            {
                bool
                    result = false;
                result = FCreating;
                return result;
            }
        }


        protected internal bool RootLoading
        {
            get
            {
                bool
                    result = false;
                result = FRootLoading;
                return result;
            }
        }


        protected override void Dispose(bool ADispose)
        {
            base.Dispose(ADispose);
        }


        /// <summary>
        /// FCreating is true only while this constructor runs, and the finally block resets it even
        /// if naming or InitControl throws. Naming example: a TIWRectangle32 built while the
        /// counter is 3 is named "TIWRectangle323", and the counter becomes 4. The checked
        /// increment throws OverflowException if the counter is already at int.MaxValue.
        /// </summary>
        public TPlatformComponent()
        {
            FRootLoading = false;
            FCreating = true;
            try
            {
                if (!IWUtils.Units.IWUtils.UnitsInitialized)
                {
                    InitializeUnits();
                    IWUtils.Units.IWUtils.UnitsInitialized = true;
                }
                // GetType returns the runtime type, so derived classes are named after themselves
                // rather than after this base class.
                Name = base.GetType().Name + Borland.Vcl.Units.SysUtils.IntToStr(IWNetComponent.Units.IWNetComponent.unitCounter);
                IWNetComponent.Units.IWNetComponent.unitCounter = checked(IWNetComponent.Units.IWNetComponent.unitCounter + 1);
                InitControl();
            }
            finally
            {
                FCreating = false;
            }
        }


        /// <summary>
        /// The owner argument is not used; this constructor behaves exactly like the parameterless
        /// one.
        /// </summary>
        public TPlatformComponent(TPlatformComponent AOwner)
            : this()
        {
        }


        /// <summary>
        /// OnDestroy fires before the base disposal, while the component is still intact. Disposed_
        /// makes repeated calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (FOnDestroy != null)
                {
                    FOnDestroy(this);
                }
                base.Dispose();
                Disposed_ = true;
            }
        }


        /// <summary>
        /// On the first site assignment, InitDesignTime runs once. A non-null site then overwrites
        /// the process-wide design flag with its own DesignMode, which changes IsDesignMode for
        /// every component.
        /// </summary>
        public override ISite Site
        {
            set
            {
                base.Site = value;
                if (!FInitialized)
                {
                    InitDesignTime();
                }
                if (Site != null)
                {
                    IWNetComponent.Units.IWNetComponent.GDesignMode = Site.DesignMode;
                }
            }
        }


        [System.ComponentModel.Browsable(false)]
        public bool IsDesignMode
        {
            get
            {
                bool
                    result = false;
                result = getDesignMode();
                return result;
            }
        }


        [System.ComponentModel.Browsable(false)]
        public string Name
        {
            get
            {
                string
                    result = null;
                result = FName;
                return result;
            }
            [param: In]
            set
            {
                SetName(value);
            }
        }


        /// <summary>
        /// Follows the ShouldSerialize naming convention that designer serialization looks up, so
        /// Tag is written out only when it is non-null.
        /// </summary>
        public bool ShouldSerializeTag()
        {
            bool
                result = false;
            result = Tag != null;
            return result;
        }


        [System.ComponentModel.Browsable(true)]
        public object Tag
        {
            get
            {
                object
                    result = null;
                result = FTag;
                return result;
            }
            set
            {
                FTag = value;
            }
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnCreate()
        {
            TNotifyEvent
                result = default(TNotifyEvent);
            result = FOnCreate;
            return result;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCreate(TNotifyEvent Value)
        {
            FOnCreate = Value;
        }


        /// <summary>
        /// Single-handler event: add replaces the stored handler, and remove clears it only when it
        /// is the same delegate reference.
        /// </summary>
        public event TNotifyEvent OnCreate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnCreate(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (ReferenceEquals(get_OnCreate(), value))
                {
                    set_OnCreate(null);
                }
            }
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDestroy()
        {
            TNotifyEvent
                result = default(TNotifyEvent);
            result = FOnDestroy;
            return result;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDestroy(TNotifyEvent Value)
        {
            FOnDestroy = Value;
        }


        /// <summary>
        /// Same single-handler rule as OnCreate.
        /// </summary>
        public event TNotifyEvent OnDestroy
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnDestroy(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (ReferenceEquals(get_OnDestroy(), value))
                {
                    set_OnDestroy(null);
                }
            }
        }


        static TPlatformComponent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent.Units.IWNetComponent).TypeHandle);
        }
    }


    public partial class TIWPlatformComponent : TPlatformComponent, ISupportInitialize
    {
        /// <summary>
        /// Does nothing, so the loading flag is not set here; only EndInit takes part in the load
        /// sequence.
        /// </summary>
        public void BeginInit()
        {
        }


        /// <summary>
        /// Calling Loaded here runs the child loading, clears the loading flag and raises OnCreate
        /// once the designer-generated initialization finishes.
        /// </summary>
        public void EndInit()
        {
            Loaded();
        }


        static TIWPlatformComponent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent.Units.IWNetComponent).TypeHandle);
        }


        public TIWPlatformComponent()
        {
        }


        public TIWPlatformComponent(TPlatformComponent AOwner)
            : base(AOwner)
        {
        }
    }
}
