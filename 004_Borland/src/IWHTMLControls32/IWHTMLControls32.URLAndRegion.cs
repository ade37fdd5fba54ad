/*
 * Defines two web controls that build HTML tag trees: a text link and a region container.
 * TIWCustomURL32 renders its caption as a plain span when disabled and as an anchor when enabled;
 * with TerminateApp set, the href points back to the running application with the target URL in
 * the query string. TIWURL32 only makes URL and Caption public. TIWCustomRegion32 renders a
 * one-cell table and keeps that cell in HTMLDiv. RenderComponents later appends the output of the
 * layout manager chosen in InitContainerContext to that cell, so HTMLDiv must already hold it.
 * Most other region members pass straight through to FControlImplementation, FImplementation or
 * the base container, and TIWRegion32 changes only how the container prefix is chosen.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

//
//  "intraweb_90_90net" assembly
//

namespace IWHTMLControls32
{
    /// <summary>
    /// A link control whose output depends on three inputs: Enabled, FRawText and TerminateApp,
    /// with FURL as the link target.
    /// </summary>
    [TUnitName("IWHTMLControls32")]
    public class TIWCustomURL32 : TIWLinkBase32
    {
        /// <summary>
        /// When true, the href is a path into the current application rather than FURL itself.
        /// </summary>
        protected internal bool FTerminateApp;
        /// <summary>
        /// The link target, used as it is unless TerminateApp is set; InitControl clears it.
        /// </summary>
        protected internal string FURL;
        /// <summary>
        /// Protected here; TIWURL32 makes it public under the same name.
        /// </summary>
        protected internal string URL
        {
            get
            {
                string Result = FURL;
                return Result;
            }
            set
            {
                FURL = value;
            }
        }
        /// <summary>
        /// Runs the base setup first, then clears the target so a new control starts without a URL.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FURL = "";
        }
        /// <summary>
        /// Returns a new tag tree that the caller owns; if building it throws, the tag is freed and
        /// the exception is rethrown.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag Result;
            string Url;
            // A disabled link becomes a span with no href, so the caption still shows but cannot
            // be clicked.
            if (!Enabled)
            {
                Result = new IWHTMLTag.TIWHTMLTag("span", null);
                try
                {
                    // Unless FRawText is set, the caption is escaped with TextToHTML; raw text is
                    // inserted as it is, so any markup in Caption reaches the page. This branch
                    // applies no font tag, unlike the enabled branch.
                    if (!FRawText)
                    {
                        Result.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, Caption, true, false), false);
                    }
                    else
                    {
                        Result.Contents.AddText(Caption, false);
                    }
                }
                catch
                {
                    // Frees the partly built tag before rethrowing, so a failed render leaks
                    // nothing and returns nothing.
                    System.Object TempObject2 = Result;
                    SysUtils.FreeAndNil(ref TempObject2);
                    Result = TempObject2 as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
            }
            else
            {
                Result = new IWHTMLTag.TIWHTMLTag("a", null);
                try
                {
                    // Builds "/" + AppID + "?" + the target with its scheme removed. Copy and
                    // Delete are 1-based Delphi string routines, and AnsiSameText ignores case.
                    if (TerminateApp)
                    {
                        Url = FURL;
                        if (SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(Url, 1, 7), "http://"))
                        {
                            Borland.Delphi.Units.System.Delete(ref Url, 1, 7);
                        }
                        else
                        {
                            if (SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(Url, 1, 8), "https://"))
                            {
                                Borland.Delphi.Units.System.Delete(ref Url, 1, 8);
                                Url = "s" + Url;
                            }
                        }
                        // The remaining target is appended after "?" with no encoding.
                        Result.AddStringParam("href", "/" + AContext.WebApplication.AppID + "?" + Url);
                    }
                    else
                    {
                        // Without TerminateApp, FURL is written to href exactly as stored.
                        Result.AddStringParam("href", FURL);
                    }
                    if (!FRawText)
                    {
                        // In the enabled link, the caption (escaped or raw, as above) is wrapped
                        // by WebFont.FontToStringTag32, so the font only styles the clickable
                        // form.
                        Result.Contents.AddTagAsObject(WebFont.FontToStringTag32(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, Caption, true, false)), false);
                    }
                    else
                    {
                        Result.Contents.AddTagAsObject(WebFont.FontToStringTag32(Caption), false);
                    }
                }
                catch
                {
                    System.Object TempObject5 = Result;
                    SysUtils.FreeAndNil(ref TempObject5);
                    Result = TempObject5 as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
            }
            return Result;
        }
        /// <summary>
        /// Published so it can be set at design time; it only changes the href built in RenderHTML.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        public bool TerminateApp
        {
            get
            {
                bool Result = FTerminateApp;
                return Result;
            }
            set
            {
                FTerminateApp = value;
            }
        }
        /// <summary>
        /// Forces the type initializer of the unit class to run before this type is first used.
        /// </summary>
        static TIWCustomURL32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
        }
        public TIWCustomURL32(Component AOwner) : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Adds no behaviour; it only exposes the inherited URL and Caption members publicly.
    /// </summary>
    [TUnitName("IWHTMLControls32")]
    public class TIWURL32 : TIWCustomURL32
    {
        /// <summary>
        /// Reads and writes the protected base URL, so it also sets the target that RenderHTML
        /// uses.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        public string URL
        {
            get
            {
                string Result = base.URL;
                return Result;
            }
            set
            {
                base.URL = value;
            }
        }
        /// <summary>
        /// The Caption accessors and stored_Caption hand off to the base members unchanged; the
        /// TCaption attribute marks the value as a caption.
        /// </summary>
        [return: TCaption]
        public string get_Caption()
        {
            string Result = base.Caption;
            return Result;
        }
        public void set_Caption([TCaption] string Value)
        {
            base.Caption = Value;
        }
        public bool stored_Caption()
        {
            bool Result = base.stored_Caption();
            return Result;
        }
        static TIWURL32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
        }
        public TIWURL32(Component AOwner) : base(AOwner)
        {
        }
    }
}

namespace IWRegion32
{
    /// <summary>
    /// A container that renders as a single-cell table and fills that cell with the HTML its layout
    /// manager produces for the child controls.
    /// </summary>
    [TUnitName("IWRegion32")]
    public class TIWCustomRegion32 : IWHTMLContainer.TIWHTMLContainer, IWHTML32Interfaces.IIWHTML32Container, IWBaseInterfaces.IIWBaseControl, IWBaseInterfaces.IIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent, IWBaseHTMLInterfaces.IIWBaseHTMLControl, IWHTML32Interfaces.IIWHTML32Control, IWHTML32Interfaces.IIWHTML32Component, IWBaseInterfaces.IIWTabOrder, IWBaseInterfaces.IIWBaseContainer
    {
        /// <summary>
        /// Used both as the table border attribute and as the amount the client rectangle shrinks
        /// on each side.
        /// </summary>
        internal int FBorderWidth;
        /// <summary>
        /// Receives the HTML-side calls: tags, font, tab order, submit and input support, and HTML
        /// name. It is freed in Dispose.
        /// </summary>
        internal IWControl32.TIWHTML32ControlImplementation FControlImplementation;
        /// <summary>
        /// Receives the canvas, painting and parent-container calls. It is freed in Dispose.
        /// </summary>
        internal IWBaseControl.TIWBaseControlImplementation FImplementation;
        /// <summary>
        /// The single OnCreate handler, run by DoCreate once loading ends.
        /// </summary>
        internal Borland.Vcl.TNotifyEvent FOnCreate;
        /// <summary>
        /// Stores the value with no range check and repaints. A negative width makes
        /// AdjustClientRect enlarge the client area instead of shrinking it.
        /// </summary>
        internal void SetBorderWidth(int Value)
        {
            FBorderWidth = Value;
            Invalidate();
        }
        /// <summary>
        /// Only the exact, case-sensitive name "IWRegion" switches Align to alClient; any other
        /// name leaves Align as it was.
        /// </summary>
        protected internal override void SetName([TComponentName] string AValue)
        {
            base.SetName(AValue);
            if (string.CompareOrdinal(AValue, "IWRegion") == 0)
                Align = TAlign.alClient;
        }
        /// <summary>
        /// Uses the assigned LayoutMgr only if it reports Able after being attached to this region;
        /// otherwise, or when none is assigned, it uses a new vertical flow layout. The final
        /// SetContainer binds whichever manager was chosen.
        /// </summary>
        protected internal override IWBaseRenderContext.TIWContainerContext InitContainerContext(IWApplication.TIWApplication AWebApplication)
        {
            IWBaseContainerLayout.TIWBaseContainerLayout NewLayoutMgr;
            IWBaseRenderContext.TIWContainerContext Result = new IWBaseRenderContext.TIWContainerContext(AWebApplication);
            NewLayoutMgr = LayoutMgr;
            if (NewLayoutMgr == null)
            {
                NewLayoutMgr = new IWVertFlowLayoutMgr.TIWVertFlowLayoutMgr(this);
            }
            else
            {
                NewLayoutMgr.SetContainer(this);
                if (!NewLayoutMgr.Able())
                    NewLayoutMgr = new IWVertFlowLayoutMgr.TIWVertFlowLayoutMgr(this);
            }
            NewLayoutMgr.SetContainer(this);
            Result.LayoutManager = NewLayoutMgr;
            return Result;
        }
        /// <summary>
        /// Child component contexts are created from the TIWComponent32Context class.
        /// </summary>
        protected internal IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass()
        {
            IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext Result = IWRenderContext.TIWComponent32Context.MetaTIWComponent32Context.Instance;
            return Result;
        }
        /// <summary>
        /// This and the other explicit interface members only forward to the protected member of
        /// the same name.
        /// </summary>
        IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext IWBaseInterfaces.IIWBaseComponent.ComponentContextClass()
        {
            return this.ComponentContextClass();
        }
        /// <summary>
        /// Passes the runtime class name, so a subclass such as TIWRegion32 passes its own name
        /// rather than this class's name.
        /// </summary>
        protected internal override IWBaseControl.TIWPaintHandler InitPaintHandler()
        {
            IWBaseControl.TIWPaintHandler Result = IWBaseControl.TIWBaseControl.CreatePaintHandler(IWBaseControl.TIWBaseControl.MetaTIWBaseControl.Instance, GetType().Name, this);
            return Result;
        }
        /// <summary>
        /// Shrinks the rectangle by BorderWidth on every side. For example, 0,0,200,100 with a
        /// BorderWidth of 2 becomes 2,2,198,98.
        /// </summary>
        protected internal override void AdjustClientRect(ref TRect Rect)
        {
            base.AdjustClientRect(ref Rect);
            Windows.InflateRect(ref Rect, 0 - BorderWidth, 0 - BorderWidth);
        }
        /// <summary>
        /// Runs the handler only when one is assigned and the control is not in design mode.
        /// </summary>
        protected internal void DoCreate()
        {
            if (get_OnCreate() != null && !IsDesignMode)
                get_OnCreate()(this);
        }
        /// <summary>
        /// In design mode, ControlState is assigned csCustomPaint alone rather than having that
        /// flag added.
        /// </summary>
        protected internal override void InitDesignTime()
        {
            base.InitDesignTime();
            if (IsDesignMode)
                ControlState = TControlState.csCustomPaint;
        }
        /// <summary>
        /// Raises OnCreate only after the base has finished loading, so the handler sees the
        /// streamed property values.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            DoCreate();
        }
        /// <summary>
        /// The context's layout manager must be a TIWContainer32Layout; otherwise the as cast gives
        /// null and Process throws. The manager is detached only if Process succeeds. The finally
        /// block still appends whatever reached the buffer to the HTMLDiv cell, then frees the
        /// buffer.
        /// </summary>
        protected internal override void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
        {
            base.RenderComponents(AContainerContext, APageContext);
            IWStreams.TIWRenderStream Buffer = new IWStreams.TIWRenderStream();
            IWContainer32Layout.TIWContainer32Layout LayoutMgr = AContainerContext.LayoutManager as IWContainer32Layout.TIWContainer32Layout;
            try
            {
                LayoutMgr.Process(Buffer, AContainerContext, APageContext);
                LayoutMgr.SetContainer(null);
            }
            finally
            {
                HTMLDiv.Contents.AddBuffer(Buffer, false);
                Buffer.Free();
            }
        }
        /// <summary>
        /// A region never asks for an enclosing form tag.
        /// </summary>
        protected internal bool NeedsFormTag()
        {
            bool Result = false;
            return Result;
        }
        bool IWBaseHTMLInterfaces.IIWBaseHTMLComponent.NeedsFormTag()
        {
            return this.NeedsFormTag();
        }
        /// <summary>
        /// Writes Width, Height and BorderWidth into the table, with cellpadding and cellspacing
        /// set to 0, then adds one row and one cell and keeps the cell in HTMLDiv for
        /// RenderComponents. For example, 300 by 150 with border 1 gives &lt;table width=300
        /// height=150 border=1 cellpadding=0 cellspacing=0&gt;&lt;tr&gt;&lt;td&gt;.
        /// </summary>
        protected internal override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag Result;
            IWHTMLTag.TIWHTMLTag IFrameHTML;
            Result = new IWHTMLTag.TIWHTMLTag("table", null);
            try
            {
                Result.AddIntegerParam("width", Width);
                Result.AddIntegerParam("height", Height);
                Result.AddIntegerParam("border", BorderWidth);
                Result.AddIntegerParam("cellpadding", 0);
                Result.AddIntegerParam("cellspacing", 0);
                IFrameHTML = Result.Contents.AddTag("tr", false);
                HTMLDiv = IFrameHTML.Contents.AddTag("td", false);
            }
            catch
            {
                System.Object TempObject2 = Result;
                SysUtils.FreeAndNil(ref TempObject2);
                Result = TempObject2 as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            return Result;
        }
        /// <summary>
        /// DoHTMLTag, SupportsSubmit and SupportsInput give the answers of FControlImplementation
        /// unchanged.
        /// </summary>
        protected internal void DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
        {
            FControlImplementation.DoHTMLTag(ATag);
        }
        void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
        {
            this.DoHTMLTag(ATag);
        }
        protected internal bool SupportsSubmit()
        {
            bool Result = FControlImplementation.SupportsSubmit();
            return Result;
        }
        bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit()
        {
            return this.SupportsSubmit();
        }
        protected internal bool SupportsInput()
        {
            bool Result = FControlImplementation.SupportsInput();
            return Result;
        }
        bool IWBaseInterfaces.IIWBaseComponent.SupportsInput()
        {
            return this.SupportsInput();
        }
        /// <summary>
        /// Goes through the ControlImplementation property, which returns the same
        /// FControlImplementation object.
        /// </summary>
        protected internal void AddFreeNotifier(object AObject)
        {
            ControlImplementation.AddFreeNotifier(AObject);
        }
        void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier(object AObject)
        {
            this.AddFreeNotifier(AObject);
        }
        protected internal void RemoveFreeNotifier(object AObject)
        {
            ControlImplementation.RemoveFreeNotifier(AObject);
        }
        void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier(object AObject)
        {
            this.RemoveFreeNotifier(AObject);
        }
        protected internal void MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer)
        {
            FControlImplementation.MakeHTMLTag(ATag, ABuffer);
        }
        void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer)
        {
            this.MakeHTMLTag(ATag, ABuffer);
        }
        /// <summary>
        /// Renders into a temporary buffer through the buffer overload and returns the extracted
        /// text. The buffer is freed even if rendering throws.
        /// </summary>
        protected internal string MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
        {
            string Result;
            IWStreams.TIWRenderStream Buffer = new IWStreams.TIWRenderStream();
            try
            {
                MakeHTMLTag(ATag, Buffer);
                Result = Buffer.Extract();
            }
            finally
            {
                Buffer.Free();
            }
            return Result;
        }
        string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
        {
            return this.MakeHTMLTag(ATag);
        }
        /// <summary>
        /// The web font is stored on FControlImplementation, not on the region.
        /// </summary>
        protected internal void set_WebFont(IWFont.TIWFont AValue)
        {
            FControlImplementation.Font = AValue;
        }
        protected internal IWFont.TIWFont get_WebFont()
        {
            IWFont.TIWFont Result = FControlImplementation.Font;
            return Result;
        }
        /// <summary>
        /// The canvas, PaintTo and ParentContainer all come from FImplementation.
        /// </summary>
        protected internal override TCanvas get_Canvas()
        {
            TCanvas Result = FImplementation.GetCanvas();
            return Result;
        }
        protected internal void PaintTo(TCanvas ACanvas)
        {
            FImplementation.PaintTo(ACanvas);
        }
        void IWBaseInterfaces.IIWBaseControl.PaintTo(TCanvas ACanvas)
        {
            this.PaintTo(ACanvas);
        }
        protected internal IWBaseInterfaces.IIWBaseContainer ParentContainer()
        {
            IWBaseInterfaces.IIWBaseContainer Result = FImplementation.ParentContainer();
            return Result;
        }
        IWBaseInterfaces.IIWBaseContainer IWBaseInterfaces.IIWBaseControl.ParentContainer()
        {
            return this.ParentContainer();
        }
        protected internal int get_HTMLWidth()
        {
            int Result = FControlImplementation.HTMLWidth;
            return Result;
        }
        protected internal int get_HTMLHeight()
        {
            int Result = FControlImplementation.HTMLHeight;
            return Result;
        }
        /// <summary>
        /// The component name is the HTML name.
        /// </summary>
        protected internal string get_ComponentName()
        {
            string Result = HTMLName;
            return Result;
        }
        protected internal override TTabOrder getTabOrder()
        {
            TTabOrder Result = FControlImplementation.getTabOrder();
            return Result;
        }
        protected internal override void setTabOrder(TTabOrder AValue)
        {
            FControlImplementation.setTabOrder(AValue);
        }
        protected internal IWControl32.TIWHTML32ControlImplementation ControlImplementation
        {
            get
            {
                IWControl32.TIWHTML32ControlImplementation Result = FControlImplementation;
                return Result;
            }
        }
        /// <summary>
        /// Clears LayoutMgr before base disposal. The two implementation objects are freed only
        /// when ADispose is true, after the base has run, and FreeAndNil leaves their fields null.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            LayoutMgr = null;
            base.Dispose(ADispose);
            if (ADispose)
            {
                System.Object TempObject = FControlImplementation;
                SysUtils.FreeAndNil(ref TempObject);
                FControlImplementation = TempObject as IWControl32.TIWHTML32ControlImplementation;
                System.Object TempObject2 = FImplementation;
                SysUtils.FreeAndNil(ref TempObject2);
                FImplementation = TempObject2 as IWBaseControl.TIWBaseControlImplementation;
            }
        }
        /// <summary>
        /// A hard cast, so FControlImplementation must be a TIWBaseHTMLControlImplementation or
        /// this throws.
        /// </summary>
        public string get_HTMLName()
        {
            string Result = ((IWBaseHTMLControl.TIWBaseHTMLControlImplementation)FControlImplementation).getHTMLName();
            return Result;
        }
        /// <summary>
        /// Always returns null, and the setter below ignores its argument, so this region keeps no
        /// container context.
        /// </summary>
        public IWBaseRenderContext.TIWContainerContext get_ContainerContext()
        {
            IWBaseRenderContext.TIWContainerContext Result = null;
            return Result;
        }
        public void set_ContainerContext(IWBaseRenderContext.TIWContainerContext Value)
        {
        }
        public TStringList get_ExtraTagParams()
        {
            TStringList Result = FControlImplementation.ExtraTagParams;
            return Result;
        }
        public void set_ExtraTagParams(TStringList Value)
        {
            FControlImplementation.ExtraTagParams = Value;
        }
        public IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag()
        {
            IWBaseHTMLInterfaces.TIWOnHTMLTag Result = FControlImplementation.get_OnHTMLTag();
            return Result;
        }
        public void set_OnHTMLTag(IWBaseHTMLInterfaces.TIWOnHTMLTag AValue)
        {
            FControlImplementation.setOnHTMLTag(AValue);
        }
        /// <summary>
        /// Detaches the old manager, clearing its container and free notification, before storing
        /// the new one, then registers for free notification and attaches. Assigning the same
        /// manager again detaches and reattaches it; assigning null just detaches.
        /// </summary>
        public void set_LayoutMgr(IWContainer32Layout.TIWContainer32Layout Value)
        {
            if (FLayoutMgr != null)
            {
                FLayoutMgr.SetContainer(null);
                FLayoutMgr.RemoveFreeNotification(this);
            }
            FLayoutMgr = Value;
            if (FLayoutMgr != null)
            {
                FLayoutMgr.FreeNotification(this);
                FLayoutMgr.SetContainer(this);
            }
        }
        /// <summary>
        /// Returns null when the stored manager is not a TIWContainer32Layout.
        /// </summary>
        public IWContainer32Layout.TIWContainer32Layout get_LayoutMgr()
        {
            IWContainer32Layout.TIWContainer32Layout Result = FLayoutMgr as IWContainer32Layout.TIWContainer32Layout;
            return Result;
        }
        /// <summary>
        /// Both TabOrder accessors go through getTabOrder and setTabOrder, which are backed by
        /// FControlImplementation.
        /// </summary>
        public TTabOrder get_TabOrder()
        {
            TTabOrder Result = getTabOrder();
            return Result;
        }
        public void set_TabOrder(TTabOrder AValue)
        {
            setTabOrder(AValue);
        }
        /// <summary>
        /// ContainerName, ContainerPrefix, ContainerClassname and the component list members return
        /// the base results; they are declared here so the interfaces can reach them.
        /// </summary>
        protected internal string ContainerName()
        {
            string Result = base.ContainerName();
            return Result;
        }
        string IWBaseInterfaces.IIWBaseContainer.ContainerName()
        {
            return this.ContainerName();
        }
        protected internal override string ContainerPrefix()
        {
            string Result = base.ContainerPrefix();
            return Result;
        }
        protected internal string ContainerClassname()
        {
            string Result = base.ContainerClassname();
            return Result;
        }
        string IWBaseInterfaces.IIWBaseContainer.ContainerClassname()
        {
            return this.ContainerClassname();
        }
        protected internal override void DoRender()
        {
            base.DoRender();
        }
        protected internal Component InterfaceInstance()
        {
            Component Result = base.InterfaceInstance();
            return Result;
        }
        Component IWBaseInterfaces.IIWBaseContainer.InterfaceInstance()
        {
            return this.InterfaceInstance();
        }
        Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance()
        {
            return this.InterfaceInstance();
        }
        protected internal void IWAddComponent(Component AComponent)
        {
            base.IWAddComponent(AComponent);
        }
        void IWBaseInterfaces.IIWBaseContainer.IWAddComponent(Component AComponent)
        {
            this.IWAddComponent(AComponent);
        }
        protected internal void IWRemoveComponent(Component AComponent)
        {
            base.IWRemoveComponent(AComponent);
        }
        void IWBaseInterfaces.IIWBaseContainer.IWRemoveComponent(Component AComponent)
        {
            this.IWRemoveComponent(AComponent);
        }
        protected internal int IWFindComponent(Component AComponent)
        {
            int Result = base.IWFindComponent(AComponent);
            return Result;
        }
        int IWBaseInterfaces.IIWBaseContainer.IWFindComponent(Component AComponent)
        {
            return this.IWFindComponent(AComponent);
        }
        protected internal Component FindComponentByName(string AControl)
        {
            Component Result = base.FindComponentByName(AControl);
            return Result;
        }
        Component IWBaseInterfaces.IIWBaseContainer.FindComponentByName(string AControl)
        {
            return this.FindComponentByName(AControl);
        }
        public Component get_Component(int AIndex)
        {
            Component Result = base.get_Component(AIndex);
            return Result;
        }
        public int get_IWComponentsCount()
        {
            int Result = IWComponentsCount;
            return Result;
        }
        /// <summary>
        /// Up to SetBounds, these overrides only call the base member and add nothing.
        /// </summary>
        protected internal override bool CheckComponentForRender(Component AComponent)
        {
            bool Result = base.CheckComponentForRender(AComponent);
            return Result;
        }
        protected internal TTabOrder get_RealTabOrder()
        {
            TTabOrder Result = base.get_RealTabOrder();
            return Result;
        }
        protected internal override bool get_ShouldRenderTabOrder()
        {
            bool Result = base.ShouldRenderTabOrder;
            return Result;
        }
        public override bool get_HasTabOrder()
        {
            bool Result = base.HasTabOrder;
            return Result;
        }
        protected internal override void set_WebColor(Borland.Vcl.TColor Value)
        {
            base.WebColor = Value;
        }
        protected internal override Borland.Vcl.TColor get_WebColor()
        {
            Borland.Vcl.TColor Result = base.WebColor;
            return Result;
        }
        protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
        {
            IWMarkupLanguageTag.TIWMarkupLanguageTag Result = base.RenderMarkupLanguageTag(AContext);
            return Result;
        }
        protected internal override void ParentChanging(Component AOldParent, Component AParent)
        {
            base.ParentChanging(AOldParent, AParent);
        }
        protected internal override void Paint()
        {
            base.Paint();
        }
        public override void Invalidate()
        {
            base.Invalidate();
        }
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
        }
        /// <summary>
        /// Setting goes through SetBorderWidth, so each change also repaints.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        public int BorderWidth
        {
            get
            {
                int Result = FBorderWidth;
                return Result;
            }
            set
            {
                SetBorderWidth(value);
            }
        }
        /// <summary>
        /// Holds one handler only: add replaces the current handler instead of combining, and
        /// remove clears it only when the same delegate is passed. Both lock on the instance.
        /// </summary>
        public event IWBaseHTMLInterfaces.TIWOnHTMLTag OnHTMLTag
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnHTMLTag(value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnHTMLTag() == value)
                    set_OnHTMLTag(null);
            }
        }
        /// <summary>
        /// Replaces any handler already stored; there is never more than one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnCreate(Borland.Vcl.TNotifyEvent Value)
        {
            FOnCreate = Value;
        }
        /// <summary>
        /// Same single-handler rule as OnHTMLTag: adding A then B leaves only B, and removing A
        /// after that does nothing.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnCreate
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnCreate(value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnCreate() == value)
                    set_OnCreate(null);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnCreate()
        {
            Borland.Vcl.TNotifyEvent Result = FOnCreate;
            return Result;
        }
        /// <summary>
        /// Visible is read and written straight through to the base property.
        /// </summary>
        public override bool get_Visible()
        {
            bool Result = base.Visible;
            return Result;
        }
        public override void set_Visible(bool Value)
        {
            base.Visible = Value;
        }
        /// <summary>
        /// Forces the IWRegion32 unit's type initializer to run before this type is used.
        /// </summary>
        static TIWCustomRegion32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWRegion32.Units.IWRegion32).TypeHandle);
        }
        public TIWCustomRegion32(Component AOwner) : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Same as the custom region, except for how the name prefix for contained controls is chosen.
    /// </summary>
    [TUnitName("IWRegion32")]
    public class TIWRegion32 : TIWCustomRegion32
    {
        protected internal override string ContainerPrefix()
        {
            string Result;
            // A frame owner wins, giving its name in upper case, so a frame "Frame1" gives
            // "FRAME1". Next comes a parent that is a base container, whose prefix is reused so
            // nested regions share it. Otherwise the region's own name is used in upper case.
            if (TComponentHelper.get_Owner(this) is Borland.Vcl.TFrame)
            {
                Result = SysUtils.UpperCase((Borland.Vcl.TComponentHelper.get_Owner(this) as Borland.Vcl.TFrame).Name);
            }
            else
            {
                if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Parent, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle))
                {
                    Result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Parent).ContainerPrefix();
                }
                else
                {
                    Result = SysUtils.UpperCase(Name);
                }
            }
            return Result;
        }
        /// <summary>
        /// Runs the IWRegion32 unit's type initializer before first use, as the base class does.
        /// </summary>
        static TIWRegion32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWRegion32.Units.IWRegion32).TypeHandle);
        }
        public TIWRegion32(Component AOwner) : base(AOwner)
        {
        }
    }
}
