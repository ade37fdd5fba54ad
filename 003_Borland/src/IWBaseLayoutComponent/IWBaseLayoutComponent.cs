using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWVCLComponent;
using IWTypes;
using IWBaseInterfaces;
using IWUtils;
using IWResourceStrings;

namespace IWBaseLayoutComponent
{
    /// <summary>
    /// Delphi unit: IWBaseLayoutComponent
    /// </summary>
    [TUnitName("IWBaseLayoutComponent")]
    public partial class TIWBaseLayoutComponent : TIWVCLComponent
    {
        protected internal bool FEnabled;
        protected internal IWTypes.TIWBrowser FBrowser;

        /// <summary>
        /// Original Delphi source method: protected procedure InitDesignTime; override;
        /// </summary>
        protected internal override void InitDesignTime()
        {
            // Lets the inherited design-time setup run first, so the ownership check below sees a
            // fully set-up component.
            base.InitDesignTime();

            // Warns only in design mode, and only when an owner exists that is neither a base
            // container nor another layout component. Nesting one layout component inside another
            // is allowed.
            if (IsDesignMode && (TComponentHelper.get_Owner(this) != null) && !IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(TComponentHelper.get_Owner(this)) && !(TComponentHelper.get_Owner(this) is TIWBaseLayoutComponent))
            {
                IWUtils.Units.IWUtils.GWarningProc(IWResourceStrings.Units.IWResourceStrings.RSCanUseIWControlOnVCLForm);
            }
        }

        /// <summary>
        /// Forces the unit's static class to initialize before any member of this type is used.
        /// </summary>
        static TIWBaseLayoutComponent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle);
        }

        /// <summary>
        /// Original Delphi source method: protected procedure InitControl; override;
        /// </summary>
        protected internal override void InitControl()
        {
            // Enabled defaults to true here, matching the published default, so a freshly created
            // component is usable before any property is streamed in.
            base.InitControl();

            FEnabled = true;
            // Reset is virtual, so a subclass override runs at this point, before Initialize has
            // assigned a browser.
            Reset();
        }

        /// <summary>
        /// Original Delphi source method: protected function get_Browser: TIWBrowser;
        /// </summary>
        protected internal IWTypes.TIWBrowser Browser => FBrowser;

        /// <summary>
        /// Original Delphi source method: public function Able: boolean; virtual;
        /// </summary>
        public virtual bool Able() => Enabled;

        /// <summary>
        /// Original Delphi source method: public procedure Initialize(const ABrowser: TIWBrowser); virtual;
        /// </summary>
        public virtual void Initialize([In]IWTypes.TIWBrowser ABrowser)
        {
            // The browser has to be stored before Reset runs, because Reset overrides may read
            // Browser to decide what state to rebuild.
            FBrowser = ABrowser;
            Reset();
        }

        /// <summary>
        /// Original Delphi source method: public procedure Reset; virtual;
        /// </summary>
        public virtual void Reset()
        {
        }

        /// <summary>
        /// Original Delphi source method: published property Enabled: boolean read FEnabled write FEnabled default true;
        /// </summary>
        [Browsable(true)]
        public bool Enabled
        {
            get => FEnabled;
            set => FEnabled = value;
        }

        /// <summary>
        /// Original Delphi source method: property Name: TComponentName read get_Name write set_Name stored stored_Name;
        /// </summary>
        public new string Name
        {
            [return: TComponentName]
            get => base.Name;
            [param: In]
            [param: TComponentName]
            set => base.Name = value;
        }

        /// <summary>
        /// Original Delphi source method: function stored_Name: boolean;
        /// </summary>
        public new bool stored_Name() => base.stored_Name();

        /// <summary>
        /// Original Delphi source method: constructor Create(AOnwer: TComponent);
        /// </summary>
        public TIWBaseLayoutComponent(System.ComponentModel.Component AOnwer) : base(AOnwer)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWBaseLayoutComponent : IWVCLComponent.TIWVCLComponent.MetaTIWVCLComponent
        {
            public static MetaTIWBaseLayoutComponent Instance;
            public MetaTIWBaseLayoutComponent() : base()
            {
                FInstanceTypeHandle = typeof(TIWBaseLayoutComponent).TypeHandle;
                FClassParent = IWVCLComponent.TIWVCLComponent.MetaTIWVCLComponent.Instance;
            }

            static MetaTIWBaseLayoutComponent()
            {
                // The singleton metaclass instance is created before the instance type's static
                // constructor runs, so the class reference is ready when the unit initializes.
                Instance = new TIWBaseLayoutComponent.MetaTIWBaseLayoutComponent();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseLayoutComponent).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOnwer)
            {
                object result = default;
                // Every construction through the metaclass goes to the owner constructor. A
                // subclass needs its own metaclass override to be created as its own type.
                result = new TIWBaseLayoutComponent(AOnwer);

                return result;
            }
        }
    }
}
