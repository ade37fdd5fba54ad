/*
 * Renders a grid control as an HTML table, both for full page output and for asynchronous callback
 * updates, and also acts as a container for child components placed in its cells. RenderHTML and
 * RenderAsync both build the table through RenderInnerHTML, which writes table attributes from the
 * border, color, padding, spacing and size properties and then hands the table tag to the virtual
 * RenderCells. Child rendering relies on the shared ContainerContext: RenderCells replaces it,
 * InitContainerContext attaches a fresh layout to it, and RenderHTMLComponents or
 * RenderAsyncComponents then walks its component list. Container bookkeeping is delegated to a
 * TIWContainerImplementation created in InitControl and freed in Dispose.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWGrids {
    [TUnitName("IWGrids")]
    public abstract class TIWCustomGrid : IWControl.TIWCustomControl, IWBaseInterfaces.IIWBaseContainer, IWHTML40Interfaces.IIWHTML40Container, IWBaseInterfaces.IIWFreeNotification {
        /// <summary>
        /// Holds the container's child list and ContainerContext. It is created in InitControl
        /// before the base initialisation and freed in Dispose after the base disposal, so it
        /// exists across the whole base lifetime; every container member dereferences it, so it
        /// must not be null when they are called.
        /// </summary>
        internal IWContainer.TIWContainerImplementation FContainerImplementation;
        /// <summary>
        /// Single handler fired by DoRender; the OnRender event's add replaces it rather than
        /// chaining.
        /// </summary>
        internal TNotifyEvent FOnRender;
        static TIWCustomGrid() {
            // Forces the IWGrids unit's class constructor to run before this type is first used,
            // so any unit-level state it sets up is ready.
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWGrids).TypeHandle);
        }

        public TIWCustomGrid(Component AOwner) : base(AOwner) {
        }

        protected internal int FBorderSize;
        protected internal IWGridCommon.TIWGridBorderStyle FBorderStyle;
        protected internal TColor FBGColor;
        /// <summary>
        /// Cell grid indexed row first, then column, as IsRowVisible reads FCells[ARow][column];
        /// rows may have differing lengths and individual cells may be null.
        /// </summary>
        protected internal TIWGridCell[][] FCells;
        protected internal int FCellPadding;
        protected internal int FCellSpacing;
        protected internal int FFrameBuffer;
        protected internal IWGridCommon.TIWGridLines FLines;
        protected internal TIWOnRenderCell FOnRenderCell;
        protected internal string FSummary;
        protected internal bool FUseSize;
        /// <summary>
        /// Abstract: every concrete grid must supply its own check for a cell.
        /// </summary>
        protected internal abstract bool IsValidCell(TIWGridCell ACell);

        /// <summary>
        /// Fires OnRender first, so the handler runs before any nested container renders, then
        /// walks indexes 0 through ComponentCount-1 and calls DoRender on nested base containers.
        /// With no components lastIndex is -1 and the loop is skipped.
        /// </summary>
        protected internal virtual void DoRender() {
            if (get_OnRender() != null) {
                get_OnRender()(this);
            }
            int index;
            int lastIndex = checked(Borland.Vcl.TComponentHelper.get_ComponentCount(this) - 1);
            index = 0;
            if (lastIndex >= index) {
                // Incrementing lastIndex turns it into an exclusive end, so the do-while visits 0
                // through count-1 once each; for a count of 3 it stops when index reaches 3.
                lastIndex++;
                do {
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Borland.Vcl.TComponentHelper.get_Components(this, index))) {
                        IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this.get_Component(index)).DoRender();
                    }

                    index++;
                } while (index != lastIndex);
            }
        }

        /// <summary>
        /// Explicit interface members forward to the protected ones; because DoRender is virtual, a
        /// call through IIWBaseContainer still reaches a subclass override.
        /// </summary>
        void IWBaseInterfaces.IIWBaseContainer.DoRender() {
            this.DoRender();
        }

        /// <summary>
        /// Invokes OnRenderCell with the cell and its row and column; does nothing when no handler
        /// is assigned.
        /// </summary>
        protected internal void DoRenderCell(TIWGridCell ACell, [In]
        int ARow, [In]
        int AColumn) {
            if (get_OnRenderCell() != null) {
                get_OnRenderCell()(ACell, ARow, AColumn);
            }
        }

        /// <summary>
        /// The base step only replaces ContainerContext with a new one for the current web
        /// application, and the property setter frees the previous context. InitContainerContext
        /// and the child-rendering methods read the context set here, so an override that skips
        /// this call leaves them working on the previous context, or on null the first time.
        /// </summary>
        protected internal virtual void RenderCells(IWRenderContext.TIWComponent40Context AContext, IWHTMLTag.TIWHTMLTag AGridTag) {
            ContainerContext = new IWBaseRenderContext.TIWContainerContext(AContext.WebApplication);
        }

        /// <summary>
        /// Defaults: border size 1, frame buffer 40, a form tag required, size output on, empty
        /// summary and a 300 by 150 control.
        /// </summary>
        protected internal override void InitControl() {
            FContainerImplementation = new IWContainer.TIWContainerImplementation(this);
            base.InitControl();
            FBorderColors = new IWGridCommon.TIWGridBorderColors();
            FBGColor = IWColor.Units.IWColor.fromTColor((TColor)536870911);
            FBorderSize = 1;
            FFrameBuffer = 40;
            FNeedsFormTag = true;
            FUseSize = true;
            FSummary = "";
            base.Width = 300;
            base.Height = 150;
        }

        /// <summary>
        /// Uses the parent's container prefix when the parent is a base container; otherwise the
        /// upper-cased component name, so a grid named Grid1 directly on a non-container parent
        /// yields GRID1.
        /// </summary>
        protected internal string ContainerPrefix() {
            string result;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(base.Parent)) {
                result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(base.Parent).ContainerPrefix();
            } else {
                result = SysUtils.UpperCase(Name);
            }

            return result;
        }

        string IWBaseInterfaces.IIWBaseContainer.ContainerPrefix() {
            return this.ContainerPrefix();
        }

        /// <summary>
        /// Name, class name, add, remove, find and index lookups in this group all delegate to
        /// FContainerImplementation, which owns the child list.
        /// </summary>
        protected internal string ContainerName() {
            string result = FContainerImplementation.ContainerName();
            return result;
        }

        string IWBaseInterfaces.IIWBaseContainer.ContainerName() {
            return this.ContainerName();
        }

        protected internal string ContainerClassname() {
            string result = FContainerImplementation.ContainerClassname();
            return result;
        }

        string IWBaseInterfaces.IIWBaseContainer.ContainerClassname() {
            return this.ContainerClassname();
        }

        /// <summary>
        /// Returns the grid itself as the component behind the container interface.
        /// </summary>
        protected internal Component InterfaceInstance() {
            Component result = this;
            return result;
        }

        Component IWBaseInterfaces.IIWBaseContainer.InterfaceInstance() {
            return this.InterfaceInstance();
        }

        protected internal void IWAddComponent(Component AComponent) {
            FContainerImplementation.AddComponent(AComponent);
        }

        void IWBaseInterfaces.IIWBaseContainer.IWAddComponent(Component AComponent) {
            this.IWAddComponent(AComponent);
        }

        protected internal void IWRemoveComponent(Component AComponent) {
            FContainerImplementation.RemoveComponent(AComponent);
        }

        void IWBaseInterfaces.IIWBaseContainer.IWRemoveComponent(Component AComponent) {
            this.IWRemoveComponent(AComponent);
        }

        protected internal int IWFindComponent(Component AComponent) {
            int result = FContainerImplementation.FindComponent(AComponent);
            return result;
        }

        int IWBaseInterfaces.IIWBaseContainer.IWFindComponent(Component AComponent) {
            return this.IWFindComponent(AComponent);
        }

        protected internal Component FindComponentByName(string AComponent) {
            Component result = FContainerImplementation.FindComponentByName(AComponent);
            return result;
        }

        Component IWBaseInterfaces.IIWBaseContainer.FindComponentByName(string AComponent) {
            return this.FindComponentByName(AComponent);
        }

        /// <summary>
        /// Indexes the container implementation's child list, whose size is reported by
        /// get_IWComponentsCount.
        /// </summary>
        protected internal Component get_Component(int AIndex) {
            Component result = FContainerImplementation.GetComponent(AIndex);
            return result;
        }

        protected internal int get_IWComponentsCount() {
            int result = FContainerImplementation.IWComponentsCount;
            return result;
        }

        /// <summary>
        /// Returns the existing ContainerContext after giving it a new TIWContainerLayout bound to
        /// this grid; the AWebApplication argument is not used. ContainerContext must already be
        /// set, as RenderCells does, or the assignment throws NullReferenceException. The layout
        /// made here is freed at the end of RenderHTMLComponents, so the two calls belong together
        /// as a pair.
        /// </summary>
        protected internal IWBaseRenderContext.TIWContainerContext InitContainerContext(IWApplication.TIWApplication AWebApplication) {
            // result and ContainerContext are the same object, so the layout set below is visible
            // on the returned context.
            IWBaseRenderContext.TIWContainerContext result = ContainerContext;
            ContainerContext.LayoutManager = new IWContainerLayout.TIWContainerLayout(this);
            (ContainerContext.LayoutManager as IWContainerLayout.TIWContainerLayout).SetContainer(this);
            return result;
        }

        IWBaseRenderContext.TIWContainerContext IWBaseInterfaces.IIWBaseContainer.InitContainerContext(IWApplication.TIWApplication AWebApplication) {
            return this.InitContainerContext(AWebApplication);
        }

        protected internal void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext) {
            // The page context is narrowed with as; one that isn't a TIWBaseHTMLPageContext
            // arrives as null.
            this.RenderHTMLComponents(AContainerContext, APageContext as IWRenderContext.TIWBaseHTMLPageContext);
        }

        void IWBaseInterfaces.IIWBaseContainer.RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext) {
            this.RenderComponents(AContainerContext, APageContext);
        }

        /// <summary>
        /// Lays out the grid's own ContainerContext, not AContainerContext, which only supplies
        /// UpdateTree. Then, for each component, a base container gets its context initialised and
        /// its children rendered with the same UpdateTree, and in every case the HTMLTag on that
        /// component's context is cleared.
        /// </summary>
        protected internal void RenderHTMLComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext) {
            IWBaseRenderContext.TIWContainerContext context;
            int index;
            int lastIndex;
            IWBaseRenderContext.TIWContainerContext childContext;
            IWBaseInterfaces.IIWBaseContainer container;
            // The layout comes from InitContainerContext; if that wasn't called first, or
            // LayoutManager is not a TIWContainerLayout, layout is null and ProcessControls
            // throws.
            IWContainerLayout.TIWContainerLayout layout = ContainerContext.LayoutManager as IWContainerLayout.TIWContainerLayout;
            layout.ProcessControls(ContainerContext, APageContext);
            context = ContainerContext;
            int firstIndex = 0;
            lastIndex = checked(context.ComponentsCount - 1);
            index = firstIndex;
            if (lastIndex >= index) {
                lastIndex++;
                do {
                    // Nested containers render depth-first, each with a context it built itself.
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(context.get_ComponentsList(index))) {
                        container = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(context.get_ComponentsList(index));
                        childContext = container.InitContainerContext(APageContext.WebApplication);
                        // A container returning a null context is skipped, but its component's tag
                        // is still cleared afterwards.
                        if (childContext != null) {
                            childContext.UpdateTree = AContainerContext.UpdateTree;
                            container.RenderComponents(childContext, APageContext);
                        }
                    }

                    (context.get_ComponentContext(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(context.get_ComponentsList(index)).HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext).HTMLTag = null;
                    index++;
                } while (index != lastIndex);
            }

            // Frees the layout created by InitContainerContext; the context's LayoutManager still
            // refers to it, so the next InitContainerContext must replace it before the context is
            // used again.
            layout.Free();
        }

        /// <summary>
        /// Async counterpart of RenderHTMLComponents: it renders nested containers and clears
        /// component tags the same way, but runs no layout pass and frees nothing. It acts only
        /// when the grid is visible or the parent asks for invisible controls, and only when a
        /// ContainerContext exists.
        /// </summary>
        protected internal void RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContext, IWBaseRenderContext.TIWBasePageContext APageContext) {
            Borland.Vcl.TWinControl parent = base.Parent;
            IWBaseRenderContext.TIWContainerContext context;
            int index;
            int lastIndex;
            IWBaseRenderContext.TIWContainerContext childContext;
            IWBaseInterfaces.IIWBaseContainer container;
            bool renderInvisible;
            // The parent's RenderInvisibleControls flag is consulted only when the parent
            // implements IIWInvisibleControlRenderer; any other parent leaves it false.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(parent, typeof(IWBaseInterfaces.IIWInvisibleControlRenderer).TypeHandle)) {
                Borland.Vcl.TWinControl rendererParent = base.Parent;
                IWBaseInterfaces.IIWInvisibleControlRenderer renderer;
                object rendererObject;
                IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(rendererParent, typeof(IWBaseInterfaces.IIWInvisibleControlRenderer).TypeHandle, out rendererObject);
                renderer = rendererObject as IWBaseInterfaces.IIWInvisibleControlRenderer;
                renderInvisible = renderer.RenderInvisibleControls;
            } else {
                renderInvisible = false;
            }

            // | binds tighter than &&, so this reads (Visible or renderInvisible) and context
            // present. A hidden grid under a renderer with the flag set still renders, while a
            // missing context always skips rendering.
            if (Visible | renderInvisible && this.ContainerContext != null) {
                context = this.ContainerContext;
                int firstIndex = 0;
                lastIndex = checked(context.ComponentsCount - 1);
                index = firstIndex;
                if (lastIndex >= index) {
                    lastIndex++;
                    do {
                        Component component = context.get_ComponentsList(index);
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle)) {
                            container = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(context.get_ComponentsList(index));
                            childContext = container.InitContainerContext(APageContext.WebApplication);
                            if (childContext != null) {
                                childContext.UpdateTree = AContext.UpdateTree;
                                container.RenderComponents(childContext, APageContext);
                            }
                        }

                        (context.get_ComponentContext(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(context.get_ComponentsList(index)).HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext).HTMLTag = null;
                        index++;
                    } while (index != lastIndex);
                }
            }
        }

        void IWHTML40Interfaces.IIWHTML40Container.RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContext, IWBaseRenderContext.TIWBasePageContext APageContext) {
            this.RenderAsyncComponents(AContext, APageContext);
        }

        /// <summary>
        /// Adds one table tag to AParentTag's contents and fills it from the grid's properties. Its
        /// string parameter carries TBL followed by HTMLName, the same identifier that RenderHTML's
        /// script passes to getElementById. It then appends the caption and summary text and calls
        /// RenderCells with the table tag.
        /// </summary>
        protected internal void RenderInnerHTML(IWMarkupLanguageTag.TIWMarkupLanguageTag AParentTag, IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWMarkupLanguageTag.TIWMarkupLanguageTag tableTag = AParentTag.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1074585655)), false);
            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1913970601)), string.Concat("TBL", HTMLName));
            // A border size of 0 is still written; only negative sizes omit this attribute.
            if (BorderSize >= 0) {
                tableTag.AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1534997765)), BorderSize);
            }

            tableTag.AddColor(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1389924835)), BGColor);
            tableTag.AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 352949426)), CellPadding);
            tableTag.AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1864061935)), CellSpacing);
            // With UseSize off no width is written; with it on, UseFrame selects a fixed string
            // value instead of the pixel Width.
            if (UseSize) {
                if (UseFrame) {
                    tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 851111154)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1438246956)));
                } else {
                    tableTag.AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1971483983)), base.Width);
                }
            }

            // RenderSize mirrors UseSize on every render.
            RenderSize = UseSize;
            // Border colors, line rules and frame style are written only for a positive border
            // size, so with BorderSize 0 the Lines and BorderStyle settings have no effect on the
            // output.
            if (BorderSize > 0) {
                tableTag.AddColor(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 106233774)), BorderColors.Color);
                tableTag.AddColor(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1513085800)), BorderColors.Light);
                tableTag.AddColor(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 722193948)), BorderColors.Dark);
                // A Lines value without a case here adds no attribute.
                switch (this.Lines) {
                    case IWGridCommon.TIWGridLines.tlNone: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 187483411)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 221088292)));
                            break;
                        }

                    case IWGridCommon.TIWGridLines.tlRows: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1798998888)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 204646727)));
                            break;
                        }

                    case IWGridCommon.TIWGridLines.tlCols: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2132142381)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1274282989)));
                            break;
                        }
                }
                // tfDefault adds nothing, and so does any value without a case.
                switch (BorderStyle) {
                    case IWGridCommon.TIWGridBorderStyle.tfDefault: {
                            break;
                        }

                    case IWGridCommon.TIWGridBorderStyle.tfVoid: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 388979635)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1657666883)));
                            break;
                        }

                    case IWGridCommon.TIWGridBorderStyle.tfAbove: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 960084858)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1066674131)));
                            break;
                        }

                    case IWGridCommon.TIWGridBorderStyle.tfBelow: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1447039514)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 664301021)));
                            break;
                        }

                    case IWGridCommon.TIWGridBorderStyle.tvHorizSides: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1008029972)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 630979774)));
                            break;
                        }

                    case IWGridCommon.TIWGridBorderStyle.tfVertSides: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1032782928)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 481944932)));
                            break;
                        }

                    case IWGridCommon.TIWGridBorderStyle.tfLeft: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1714469462)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 122875855)));
                            break;
                        }

                    case IWGridCommon.TIWGridBorderStyle.tfRight: {
                            tableTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 567189884)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 496527194)));
                            break;
                        }
                }
            }

            // Caption and then Summary are added as text inside the table tag, each wrapped in its
            // own fixed markup, or as an empty string when iif picks the false branch.
            tableTag.Contents.AddText(SWSystem.Units.SWSystem.iif(Caption, string.Concat(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1030457607)), Caption, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 743392513))), ""), false);
            tableTag.Contents.AddText(SWSystem.Units.SWSystem.iif(Summary, string.Concat(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 798151175)), Summary, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2050396694))), ""), false);
            // Both casts use as, so a context or tag of another type reaches RenderCells as null.
            this.RenderCells(AContext as IWRenderContext.TIWComponent40Context, tableTag as IWHTMLTag.TIWHTMLTag);
        }

        /// <summary>
        /// Empty here; the container accepts the call and ignores the control.
        /// </summary>
        protected internal void SetActiveControl(IWHTML40Interfaces.IIWHTML40Control AControl) {
        }

        void IWHTML40Interfaces.IIWHTML40Container.SetActiveControl(IWHTML40Interfaces.IIWHTML40Control AControl) {
            this.SetActiveControl(AControl);
        }

        protected internal void set_LayoutMgr(IWContainerLayout.TIWContainerLayout Value) {
        }

        /// <summary>
        /// Always returns null; the layout used during rendering lives on
        /// ContainerContext.LayoutManager.
        /// </summary>
        protected internal IWContainerLayout.TIWContainerLayout get_LayoutMgr() {
            IWContainerLayout.TIWContainerLayout result = null;
            return result;
        }

        /// <summary>
        /// The setter frees the current context before storing the new one, so only a new object
        /// may be assigned: reassigning the current context would free the very object being
        /// stored.
        /// </summary>
        protected internal IWBaseRenderContext.TIWContainerContext ContainerContext {
            get {
                IWBaseRenderContext.TIWContainerContext result = FContainerImplementation.ContainerContext;
                return result;
            }

            set {
                if (ContainerContext != null) {
                    ContainerContext.Free();
                }

                FContainerImplementation.ContainerContext = value;
            }
        }

        /// <summary>
        /// Returns an empty string, so this container reports no control positions.
        /// </summary>
        protected internal string GenerateControlPositions() {
            string result = "";
            return result;
        }

        string IWHTML40Interfaces.IIWHTML40Container.GenerateControlPositions() {
            return this.GenerateControlPositions();
        }

        /// <summary>
        /// Asks the parent HTML40 form whether its page is in partial update mode. A parent that is
        /// only an HTML40 container is asked in turn, and a parent that is neither gives false.
        /// AComponent is passed along unchanged and is not inspected here.
        /// </summary>
        protected internal bool CheckComponentForRender(Component AComponent) {
            Borland.Vcl.TWinControl formParent = base.Parent;
            bool result;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(formParent, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle)) {
                result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(base.Parent).PageContext.UpdateMode == IWTypes.TIWFormUpdateMode.umPartial;
            } else {
                Borland.Vcl.TWinControl containerParent = base.Parent;
                if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(containerParent, typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle)) {
                    result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(base.Parent).CheckComponentForRender(AComponent);
                } else {
                    result = false;
                }
            }

            return result;
        }

        bool IWBaseInterfaces.IIWBaseContainer.CheckComponentForRender(Component AComponent) {
            return this.CheckComponentForRender(AComponent);
        }

        /// <summary>
        /// Virtual hook reached through IIWFreeNotification; empty in this class.
        /// </summary>
        protected internal virtual void Freeing(object AObject) {
        }

        void IWBaseInterfaces.IIWFreeNotification.Freeing(object AObject) {
            this.Freeing(AObject);
        }

        /// <summary>
        /// Builds a control XML tag carrying HTMLName and the IWGRID type, with an innerHTML child
        /// holding the freshly rendered table plus the common async properties. It separately adds
        /// a second control entry to the callback response's update tag, addressed to TBL plus
        /// HTMLName, with the same properties. The first tag is returned.
        /// </summary>
        protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWXMLTag.TIWXMLTag updateTag;
            IWMarkupLanguageTag.TIWMarkupLanguageTag innerTag;
            IWXMLTag.TIWXMLTag controlTag = new IWXMLTag.TIWXMLTag("control", null, 0);
            try {
                controlTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 800409715)), HTMLName);
                controlTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2144782252)), "IWGRID");
                innerTag = controlTag.Contents.AddTag("innerHTML", false);
                RenderInnerHTML(innerTag, AContext);
                HTMLControlImplementation().RenderAsyncCommonProperties(AContext, controlTag, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
            } catch (Exception exception) {
                // On failure the partly built tag is freed and set to null, and the exception is
                // not rethrown, so execution continues to the update tag and the method returns
                // null.
                object exceptObject = exception is RuntimeWrappedException ? ((RuntimeWrappedException)exception).WrappedException : exception;
                Borland.Delphi.Units.System.ExceptObject = exceptObject;
                object tagObject = controlTag;
                SysUtils.FreeAndNil(ref tagObject);
                controlTag = tagObject as IWXMLTag.TIWXMLTag;
                Borland.Delphi.Units.System.ExceptObject = null;
            }

            // Added to the application's callback response whether or not the main tag was built.
            updateTag = AContext.WebApplication.CallBackResponse.FUpdateTag.Contents.AddTag("control", false) as IWXMLTag.TIWXMLTag;
            updateTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1320039793)), string.Concat("TBL", HTMLName));
            updateTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1943953453)), "IWGRID");
            HTMLControlImplementation().RenderAsyncCommonProperties(AContext, updateTag, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
            return controlTag;
        }

        /// <summary>
        /// Frees the border colors, then runs base disposal, and frees the container implementation
        /// last; passing each through an object variable to FreeAndNil and casting back leaves both
        /// fields null.
        /// </summary>
        protected override void Dispose(bool ADispose) {
            object borderColors = FBorderColors;
            SysUtils.FreeAndNil(ref borderColors);
            FBorderColors = borderColors as IWGridCommon.TIWGridBorderColors;
            base.Dispose(ADispose);
            object containerImplementation = FContainerImplementation;
            SysUtils.FreeAndNil(ref containerImplementation);
            FContainerImplementation = containerImplementation as IWContainer.TIWContainerImplementation;
        }

        /// <summary>
        /// The grid is never in the tab order.
        /// </summary>
        public override bool get_HasTabOrder() {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Renders the table into a temporary wrapper tag. With UseFrame the table is detached and
        /// returned and the wrapper is freed; without it the wrapper itself is returned with a
        /// script appended.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWHTMLTag.TIWHTMLTag scriptTag;
            IWHTMLTag.TIWHTMLTag result = default (IWHTMLTag.TIWHTMLTag);
            try {
                IWHTMLTag.TIWHTMLTag wrapperTag = new IWHTMLTag.TIWHTMLTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 292718310)), null, 0);
                RenderInnerHTML(wrapperTag, AContext);
                if (UseFrame) {
                    // Index 0 is the table because RenderInnerHTML adds it first to the empty
                    // wrapper; Delete removes it from the wrapper's contents before the wrapper is
                    // freed.
                    result = wrapperTag.Contents[0] as IWHTMLTag.TIWHTMLTag;
                    wrapperTag.Contents.Delete(0);
                    object wrapperObject = wrapperTag;
                    SysUtils.FreeAndNil(ref wrapperObject);
                    wrapperTag = wrapperObject as IWHTMLTag.TIWHTMLTag;
                } else {
                    result = wrapperTag;
                    scriptTag = result.Contents.AddTag("script", false);
                    scriptTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 742341546)), "text/javascript");
                    // The script appends the style of the element with id HTMLName to the table's
                    // style, then sets the table's left and top to 0 so any copied position is
                    // reset.
                    scriptTag.Contents.AddText(string.Concat("document.getElementById('TBL", HTMLName, "').style.cssText += document.getElementById('", HTMLName, "').style.cssText;"), false);
                    scriptTag.Contents.AddText(string.Concat("document.getElementById('TBL", HTMLName, "').style.left = 0;"), false);
                    scriptTag.Contents.AddText(string.Concat("document.getElementById('TBL", HTMLName, "').style.top = 0;"), false);
                }
            } catch (Exception exception) {
                object exceptObject = exception is RuntimeWrappedException ? ((RuntimeWrappedException)exception).WrappedException : exception;
                Borland.Delphi.Units.System.ExceptObject = exceptObject;
                // On failure whatever result holds is freed and the exception rethrown; if the
                // failure came before result was assigned, result is still null.
                object resultObject = result;
                SysUtils.FreeAndNil(ref resultObject);
                result = resultObject as IWHTMLTag.TIWHTMLTag;
                throw;
            }

            return result;
        }

        /// <summary>
        /// Returns true as soon as one non-null cell in row ARow is visible; a row holding only
        /// null or hidden cells, or no cells, gives false. An ARow outside 0 to row count minus 1,
        /// including any index when FCells is null, raises the runtime's range-check exception.
        /// </summary>
        public bool IsRowVisible(int ARow) {
            int column;
            int lastColumn;
            bool visible = false;
            int firstColumn = 0;
            TIWGridCell[][] cells = FCells;
            TIWGridCell[][] rows = cells;
            // Casting to uint folds negative rows into the same test: -1 becomes 4294967295, which
            // is never below the length.
            if ((uint)ARow >= (uint)((rows == null) ? 0 : rows.Length)) {
                throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
            }

            TIWGridCell[][] checkCells;
            TIWGridCell[] checkRow;
            TIWGridCell[][] visibleCells;
            TIWGridCell[] visibleRow;
            TIWGridCell[] row = rows[ARow];
            // A null row counts as length 0, so lastColumn is -1 and the loop is skipped.
            lastColumn = checked(((row == null) ? 0 : row.Length) - 1);
            column = firstColumn;
            if (lastColumn >= column) {
                lastColumn++;
                do {
                    checkCells = FCells;
                    TIWGridCell[][] checkRows = checkCells;
                    if ((uint)ARow >= (uint)((checkCells == null) ? 0 : checkCells.Length)) {
                        throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                    }

                    checkRow = checkRows[ARow];
                    TIWGridCell[] checkRowCells = checkRow;
                    int checkColumn = column;
                    if ((uint)ARow >= (uint)((checkCells == null) ? 0 : checkCells.Length)) {
                        throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                    }

                    if ((uint)checkColumn >= (uint)((checkRow == null) ? 0 : checkRow.Length)) {
                        throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                    }

                    // Null cells are skipped rather than treated as hidden or visible.
                    if (checkRowCells[column] != null) {
                        visibleCells = FCells;
                        TIWGridCell[][] visibleRows = visibleCells;
                        if ((uint)ARow >= (uint)((visibleCells == null) ? 0 : visibleCells.Length)) {
                            throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                        }

                        visibleRow = visibleRows[ARow];
                        TIWGridCell[] visibleRowCells = visibleRow;
                        int visibleColumn = column;
                        if ((uint)ARow >= (uint)((visibleCells == null) ? 0 : visibleCells.Length)) {
                            throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                        }

                        if ((uint)visibleColumn >= (uint)((visibleRow == null) ? 0 : visibleRow.Length)) {
                            throw (Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
                        }

                        if (visibleRowCells[column].Visible) {
                            visible = true;
                            // break stops at the first visible cell; in a row of null, hidden,
                            // visible, the loop checks all three entries and returns true on the
                            // third.
                            break;
                        }
                    }

                    column++;
                } while (column != lastColumn);
            }

            return visible;
        }

        /// <summary>
        /// Created in InitControl; the setter stores the given reference as is, and Dispose frees
        /// whichever object is held at that time.
        /// </summary>
        [Browsable(true)]
        public IWGridCommon.TIWGridBorderColors BorderColors {
            get {
                IWGridCommon.TIWGridBorderColors result = FBorderColors;
                return result;
            }

            set {
                FBorderColors = value;
            }
        }

        /// <summary>
        /// Written as a color attribute on every render; InitControl sets its default through
        /// IWColor.fromTColor.
        /// </summary>
        [Browsable(true)]
        public TColor BGColor {
            get {
                TColor result = FBGColor;
                return result;
            }

            set {
                FBGColor = value;
            }
        }

        /// <summary>
        /// Read by RenderInnerHTML: a negative value omits the size attribute, while zero writes it
        /// but suppresses border colors, lines and style.
        /// </summary>
        [Browsable(true)]
        public int BorderSize {
            get {
                int result = FBorderSize;
                return result;
            }

            set {
                FBorderSize = value;
            }
        }

        [Browsable(true)]
        public IWGridCommon.TIWGridBorderStyle BorderStyle {
            get {
                IWGridCommon.TIWGridBorderStyle result = FBorderStyle;
                return result;
            }

            set {
                FBorderStyle = value;
            }
        }

        /// <summary>
        /// Written into the table as caption text by RenderInnerHTML.
        /// </summary>
        [return: TCaption]
        public string get_Caption() {
            string result = base.Caption;
            return result;
        }

        public void set_Caption([In]
        [TCaption]
        string Value) {
            base.Caption = Value;
        }

        public bool stored_Caption() {
            bool result = base.stored_Caption();
            return result;
        }

        [Browsable(true)]
        public int CellPadding {
            get {
                int result = FCellPadding;
                return result;
            }

            set {
                FCellPadding = value;
            }
        }

        [Browsable(true)]
        public int CellSpacing {
            get {
                int result = FCellSpacing;
                return result;
            }

            set {
                FCellSpacing = value;
            }
        }

        [Browsable(true)]
        public IWFont.TIWFont WebFont {
            get {
                IWFont.TIWFont result = base.WebFont;
                return result;
            }

            set {
                base.WebFont = value;
            }
        }

        [Browsable(true)]
        public int FrameBuffer {
            get {
                int result = FFrameBuffer;
                return result;
            }

            set {
                FFrameBuffer = value;
            }
        }

        /// <summary>
        /// Only takes effect when BorderSize is above 0.
        /// </summary>
        [Browsable(true)]
        public IWGridCommon.TIWGridLines Lines {
            get {
                IWGridCommon.TIWGridLines result = FLines;
                return result;
            }

            set {
                FLines = value;
            }
        }

        /// <summary>
        /// The accessors and the event's add and remove are synchronized on the instance, so
        /// concurrent handler changes do not interleave.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWOnRenderCell get_OnRenderCell() {
            TIWOnRenderCell result = FOnRenderCell;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRenderCell(TIWOnRenderCell Value) {
            FOnRenderCell = Value;
        }

        /// <summary>
        /// The event holds one handler: add overwrites any previous one, and remove clears it only
        /// when the given delegate equals the current one.
        /// </summary>
        public event TIWOnRenderCell OnRenderCell {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnRenderCell(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (this.get_OnRenderCell() == value) {
                    this.set_OnRenderCell(null);
                }
            }
        }

        /// <summary>
        /// Written inside the table by RenderInnerHTML after the caption.
        /// </summary>
        [Browsable(true)]
        public string Summary {
            get {
                string result = FSummary;
                return result;
            }

            set {
                FSummary = value;
            }
        }

        /// <summary>
        /// After changing visibility, makes a TIWBaseContainer parent realign its children and
        /// marks the control for refresh.
        /// </summary>
        public override void set_Visible(bool Value) {
            base.set_Visible(Value);
            if (base.Parent is IWVCLBaseContainer.TIWBaseContainer) {
                (base.Parent as IWVCLBaseContainer.TIWBaseContainer).ForceAlign();
            }

            DoRefreshControl = true;
        }

        /// <summary>
        /// Chooses between returning the bare table and the wrapper with script in RenderHTML, and
        /// between the string and pixel width in RenderInnerHTML.
        /// </summary>
        [Browsable(true)]
        public bool UseFrame {
            get {
                bool result = base.UseFrame;
                return result;
            }

            set {
                base.UseFrame = value;
            }
        }

        /// <summary>
        /// Read by RenderInnerHTML to decide whether a width is written, and copied into RenderSize
        /// there.
        /// </summary>
        [Browsable(true)]
        public bool UseSize {
            get {
                bool result = FUseSize;
                return result;
            }

            set {
                FUseSize = value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnRender() {
            TNotifyEvent result = FOnRender;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRender(TNotifyEvent Value) {
            FOnRender = Value;
        }

        /// <summary>
        /// Same single-handler behaviour as OnRenderCell: add replaces, remove clears only a
        /// matching delegate.
        /// </summary>
        public event TNotifyEvent OnRender {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnRender(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (this.get_OnRender() == value) {
                    this.set_OnRender(null);
                }
            }
        }

        public bool get_ShowHint() {
            bool result = base.ShowHint;
            return result;
        }

        public void set_ShowHint(bool Value) {
            base.ShowHint = Value;
        }

        public int get_Width() {
            int result = base.Width;
            return result;
        }

        public int get_Height() {
            int result = base.Height;
            return result;
        }
    }
}
