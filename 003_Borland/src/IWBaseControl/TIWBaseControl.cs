///<namespace>IWBaseControl</namespace>
namespace IWBaseControl
{
    using System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using IWApplication;
    using IWStreams;
    using IWContainer;
    using IWRenderContext;
    using IWBaseInterfaces;
    using IWBaseRegistry;

    /// <summary>TIWBaseControl = class(TIWVCLBaseControl,IIWBaseControl)</summary>
    [TUnitName("IWBaseControl")]
    public abstract class TIWBaseControl : IWVCLBaseControl.TIWVCLBaseControl, IIWBaseControl
    {
        /// <summary>
        /// Helper that backs ParentContainer, PaintTo and Canvas; it is created in InitControl and
        /// freed in Dispose only when ADispose is true.
        /// </summary>
        internal TIWBaseControlImplementation FIWControlImplementation;
        /// <summary>
        /// Design-time painter, assigned by InitDesignTime only in design mode and freed by Dispose
        /// under the same condition.
        /// </summary>
        internal TIWPaintHandler FPaintHandler;
        /// <summary>
        /// The control leaves its parent container before base disposal, and the implementation is
        /// freed only afterwards, so it still exists while base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            if (IsDesignMode)
                FPaintHandler = FPaintHandler.As<TIWPaintHandler>().FreeAndNilAs<TIWPaintHandler>(ref FPaintHandler).As<TIWPaintHandler>();
            if (ADispose && (FIWControlImplementation.ParentContainer() != null))
                FIWControlImplementation.ParentContainer().IWRemoveComponent(this);
            base.Dispose(ADispose);
            if (ADispose)
                FIWControlImplementation = FIWControlImplementation.As<TIWBaseControlImplementation>().FreeAndNilAs<TIWBaseControlImplementation>(ref FIWControlImplementation).As<TIWBaseControlImplementation>();
        }
        protected internal virtual TIWPaintHandler InitPainthandler()
        {
            // The lookup key is the runtime class name, so a subclass gets the painter registered
            // for its own class, not its base class's.
            TIWPaintHandler Result = CreatePaintHandler(this, GetThisType().ClassName(), this);
            return Result;
        }
        protected internal IIWBaseContainer ParentContainer()
        {
            IIWBaseContainer Result = FIWControlImplementation.ParentContainer();
            return Result;
        }
        /// <summary>
        /// Explicit interface members forward to the protected methods, so callers going through
        /// IIWBaseControl get the same behaviour.
        /// </summary>
        IIWBaseContainer IIWBaseControl.ParentContainer()
        {
            return ParentContainer();
        }
        protected internal void PaintTo(TCanvas ACanvas)
        {
            FIWControlImplementation.PaintTo(ACanvas);
        }
        void IIWBaseControl.PaintTo(TCanvas ACanvas)
        {
            PaintTo(ACanvas);
        }
        /// <summary>
        /// The canvas comes from the implementation rather than the VCL base, so drawing targets
        /// whatever canvas the implementation supplies.
        /// </summary>
        protected internal override TCanvas get_Canvas()
        {
            TCanvas Result = FIWControlImplementation.GetCanvas();
            return Result;
        }
        protected internal virtual void DoClick()
        {
            if (OnClick != null)
                OnClick(this);
        }
        protected internal override void TextChangedNotification()
        {
            Invalidate();
        }
        protected internal override void SetName([In][TComponentName] string AValue)
        {
            // A name with an underscore at any position is rejected with an exception; any other
            // name passes to the base setter.
            if (AValue.Pos("_") > 0)
                throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidComponentName, new object[] { AValue }));
            base.SetName(AValue);
        }
        /// <summary>
        /// Keeps container membership in step with the parent: the old base container drops this
        /// control, the new one adds it, and then the implementation and the base class are told of
        /// the change.
        /// </summary>
        protected internal override void ParentChanging(System.ComponentModel.Component AOldParent, System.ComponentModel.Component AParent)
        {
            if ((AOldParent != null) && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AOldParent))
                IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AOldParent).IWRemoveComponent(this);
            if ((AParent != null) && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AParent))
                IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AParent).IWAddComponent(this);
            // Skipped while the implementation is still unset, because it is created only in
            // InitControl.
            if (FIWControlImplementation != null)
                FIWControlImplementation.ParentChanging(AOldParent, AParent);
            base.ParentChanging(AOldParent, AParent);
        }
        protected internal override void Paint()
        {
            // The else pairs with the inner if: in design mode the handler paints, with base
            // painting as the fallback when no handler was found; outside design mode nothing is
            // painted here.
            if (IsDesignMode)
                if (FPaintHandler != null)
                    FPaintHandler.Paint();
                else
                    base.Paint();
        }
        protected internal override void InitDesignTime()
        {
            base.InitDesignTime();
            if (IsDesignMode)
                FPaintHandler = InitPainthandler();
            // At run time an owned control without a name gets the first free name made of its
            // class name plus a counter; for class TMyCtl with TMyCtl1 already owned, the loop
            // tries 1, then 2, and sets TMyCtl2.
            if ((!IsDesignMode) && string.IsNullOrEmpty(Name) && (TComponentHelper.get_Owner(this) != null))
                for (int I_ = 1; I_ <= int.MaxValue; ++I_)
                {
                    string LName = (string)(GetThisType().ClassName()) + (string)(Borland.Vcl.Units.SysUtils.IntToStr(I_));
                    if (TComponentHelper.FindComponent(TComponentHelper.get_Owner(this), LName) == null)
                    {
                        Name = LName;
                        break;
                    }
                }
        }
        protected internal override void InitControl()
        {
            base.InitControl();
            AutoSize = true;
            ShowHint = true;
            FIWControlImplementation = new TIWBaseControlImplementation(this);
        }
        /// <summary>
        /// Finds AClassName in the global registry and builds an instance from the registered
        /// handler class; an unknown name falls back to the default handler class, and a null
        /// registry or a missing default yields null.
        /// </summary>
        public static TIWPaintHandler CreatePaintHandler(TIWBaseControl Self, [In] string AClassName, [In] TControl AControl)
        {
            TIWPaintHandler Result = null;
            if (Units.IWBaseControl.GPaintHandlers != null)
            {
                int LIndex = Units.IWBaseControl.GPaintHandlers.IndexOf(AClassName);
                if (LIndex > -1)
                    Result = Units.IWBaseControl.GPaintHandlers.Objects[LIndex].As<TIWPaintHandlerClass>().CreatePaintHandlerInstance(AControl).As<TIWPaintHandler>();
                else
                    if (Units.IWBaseControl.GDefaultPaintHandler != null)
                        Result = Units.IWBaseControl.GDefaultPaintHandler.CreatePaintHandlerInstance(AControl).As<TIWPaintHandler>();
            }
            return Result;
        }
        /// <summary>
        /// Hide and Show both go through set_Visible, so a subclass override of that setter applies
        /// here too.
        /// </summary>
        public void Hide()
        {
            set_Visible(false);
        }
        public void Show()
        {
            set_Visible(true);
        }
        [TCaption]
        public string Caption
        {
            get
            {
                string Result = base.Caption;
                return Result;
            }
            set
            {
                base.Caption = value;
            }
        }
        public bool stored_Caption()
        {
            bool Result = base.stored_Caption();
            return Result;
        }
        [Browsable(false)][TCaption]
        public string Text
        {
            get
            {
                string Result = base.Text;
                return Result;
            }
            set
            {
                base.Text = value;
            }
        }
        static TIWBaseControl()
        {
            // Forces the unit's static constructor to run first, so its globals, including the
            // paint handler registry, are set up before any control is created.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
        }
        public TIWBaseControl(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
        public override void Invalidate()
        {
            base.Invalidate();
        }
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
        }
        public override bool get_Visible()
        {
            bool Result = base.Visible;
            return Result;
        }
        public override void set_Visible(bool Value)
        {
            base.Visible = Value;
        }
    }
}
