/*
 * Renders a grid control as an HTML TABLE and also acts as a container for child web components
 * placed in its cells. InitControl sets the defaults, and RenderHTML or RenderAsync both go
 * through RenderInnerHTML. That method writes the table attributes and then calls the virtual
 * RenderCells, which a subclass fills with cell markup. The container side hands component
 * bookkeeping to a TIWContainerImplementation and its container context. InitContainerContext must
 * install the layout manager before RenderHTMLComponents uses it, and child containers are
 * rendered recursively with the parent's UpdateTree flag passed down.
 */
namespace IWGrids
{
    using Borland.Delphi;
    using Borland.Vcl;
    using IWApplication;
    using IWBaseInterfaces;
    using IWBaseRenderContext;
    using IWColor;
    using IWContainer;
    using IWContainerLayout;
    using IWControl;
    using IWFont;
    using IWGridCommon;
    using IWHTML40Interfaces;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWTypes;
    using IWVCLBaseContainer;
    using IWXMLTag;
    using SWSystem;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    
    [TUnitName("IWGrids")]
    public abstract partial class TIWCustomGrid : IWControl.TIWCustomControl, IIWBaseContainer, IIWHTML40Container, IIWFreeNotification
    {
        /// <summary>
        /// Border colour set created in InitControl and freed in Dispose; RenderInnerHTML only
        /// reads it when BorderSize is above zero.
        /// </summary>
        protected internal IWGridCommon.TIWGridBorderColors FBorderColors;
        
        /// <summary>
        /// Holds the child component list and the container context; every IIWBaseContainer member
        /// here forwards to it, so it must exist before any of them run.
        /// </summary>
        internal IWContainer.TIWContainerImplementation FContainerImplementation;
        
        /// <summary>
        /// Single OnRender handler; adding a new one replaces the old, and it fires at the start of
        /// DoRender.
        /// </summary>
        internal Borland.Vcl.TNotifyEvent FOnRender;
        
        /// <summary>
        /// Emitted as the table Border attribute when zero or more; only a value above zero also
        /// adds border colours, RULES and frame.
        /// </summary>
        protected internal int FBorderSize;

        protected internal IWGridCommon.TIWGridBorderStyle FBorderStyle;

        protected internal Borland.Vcl.TColor FBGColor;

        /// <summary>
        /// Cell storage indexed as [row][column]; a whole row may be null, and so may single
        /// entries, which IsRowVisible allows for.
        /// </summary>
        protected internal TIWGridCell[][] FCells;

        protected internal int FCellPadding;

        protected internal int FCellSpacing;

        /// <summary>
        /// Defaults to 40 in InitControl and is exposed through FrameBuffer.
        /// </summary>
        protected internal int FFrameBuffer;

        protected internal IWGridCommon.TIWGridLines FLines;

        /// <summary>
        /// Per-cell hook called by DoRenderCell with the cell and its row and column.
        /// </summary>
        protected internal TIWOnRenderCell FOnRenderCell;

        protected internal string FSummary;

        /// <summary>
        /// When true, RenderInnerHTML writes a WIDTH attribute and sets RenderSize; defaults to
        /// true.
        /// </summary>
        protected internal bool FUseSize;
        
        /// <summary>
        /// Subclasses decide which cell objects count as valid for this grid.
        /// </summary>
        protected internal abstract bool IsValidCell(TIWGridCell ACell);
        
        /// <summary>
        /// Fires OnRender first, then walks the components this grid owns and calls DoRender on
        /// each one that is itself a base container, so the call cascades down nested containers.
        /// </summary>
        protected internal virtual void DoRender()
        {
            if (get_OnRender() != null) get_OnRender()(this);
            int count = Borland.Vcl.TComponentHelper.get_ComponentCount(this);
            for (int index = 0; index < count; index++)
            {
                if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Borland.Vcl.TComponentHelper.get_Components(this, index)))
                    IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Borland.Vcl.TComponentHelper.get_Components(this, index)).DoRender();
            }
        }

		/// <summary>
		/// Explicit interface members below forward to the protected methods of the same name, so
		/// callers through IIWBaseContainer and IIWHTML40Container reach the same code.
		/// </summary>
		void IIWBaseContainer.DoRender()
		{
			DoRender();
		}

        /// <summary>
        /// Invokes the OnRenderCell handler only when one is assigned; with no handler the cell is
        /// left unchanged.
        /// </summary>
        protected internal void DoRenderCell(TIWGridCell ACell, [System.Runtime.InteropServices.In]int ARow, [System.Runtime.InteropServices.In]int AColumn)
        {
            if (get_OnRenderCell() != null)
            {
                get_OnRenderCell()(ACell, ARow, AColumn);
            }
        }
        
        /// <summary>
        /// The base version only replaces ContainerContext with a fresh context for the current
        /// application; the setter frees the previous one. Overrides add the cell markup to
        /// AGridTag.
        /// </summary>
        protected internal virtual void RenderCells(IWRenderContext.TIWComponent40Context AContext, IWHTMLTag.TIWHTMLTag AGridTag)
        {
            ContainerContext = new IWBaseRenderContext.TIWContainerContext(AContext.WebApplication);
        }

        /// <summary>
        /// The container implementation is created before base.InitControl runs; the grid defaults
        /// follow it.
        /// </summary>
        protected internal override void InitControl()
        {
            FContainerImplementation = new IWContainer.TIWContainerImplementation(this);
            base.InitControl();
            FBorderColors = new IWGridCommon.TIWGridBorderColors();
            // clNone is converted to the library's colour type, so by default the BGColor
            // attribute has no visible colour.
            FBGColor = IWColor.Units.IWColor.@fromTColor(Borland.Vcl.TColor.clNone);
            FBorderSize = 1;
            FFrameBuffer = 40;
            // The grid asks for an enclosing form tag when rendered.
            FNeedsFormTag = true;
            FUseSize = true;
            FSummary = "";
            // Default design size of 300 by 150; with UseSize and no frame, this Width becomes the
            // table WIDTH.
            Width = 300;
            Height = 150;
        }

        /// <summary>
        /// Uses the nearest container parent's prefix, which in turn may ask its own parent. With
        /// no container parent it falls back to the upper-cased component name, for example "Grid1"
        /// gives "GRID1".
        /// </summary>
        protected internal string ContainerPrefix()
        {
            string result;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Parent)) result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Parent).ContainerPrefix();
            else result = Borland.Vcl.Units.SysUtils.UpperCase(Name);
            return result;
        }

		string IIWBaseContainer.ContainerPrefix()
		{
			return ContainerPrefix();
		}

		protected internal string ContainerName()
        {
            return FContainerImplementation.ContainerName();
        }

		string IIWBaseContainer.ContainerName()
		{
			return ContainerName();
		}

		protected internal string ContainerClassname()
        {
            return FContainerImplementation.ContainerClassname();
        }

		string IIWBaseContainer.ContainerClassname()
		{
			return ContainerClassname();
		}

		protected internal System.ComponentModel.Component InterfaceInstance()
        {
            return this;
        }

		System.ComponentModel.Component IIWBaseContainer.InterfaceInstance()
		{
			return InterfaceInstance();
		}

		protected internal void IWAddComponent(System.ComponentModel.Component AComponent)
        {
            FContainerImplementation.AddComponent(AComponent);
        }

		void IIWBaseContainer.IWAddComponent(System.ComponentModel.Component AComponent)
		{
			IWAddComponent(AComponent);
		}

		protected internal void IWRemoveComponent(System.ComponentModel.Component AComponent)
        {
            FContainerImplementation.RemoveComponent(AComponent);
        }

		void IIWBaseContainer.IWRemoveComponent(System.ComponentModel.Component AComponent)
		{
			IWRemoveComponent(AComponent);
		}

		protected internal int IWFindComponent(System.ComponentModel.Component AComponent)
        {
            return FContainerImplementation.FindComponent(AComponent);
        }

		int IIWBaseContainer.IWFindComponent(System.ComponentModel.Component AComponent)
		{
			return IWFindComponent(AComponent);
		}

		protected internal System.ComponentModel.Component FindComponentByName(string AComponent)
        {
            return FContainerImplementation.FindComponentByName(AComponent);
        }

		System.ComponentModel.Component IIWBaseContainer.FindComponentByName(string AComponent)
		{
			return FindComponentByName(AComponent);
		}

		[SpecialName]
        protected internal System.ComponentModel.Component get_Component(int AIndex)
        {
            return FContainerImplementation.GetComponent(AIndex);
        }

		[SpecialName]
        protected internal int get_IWComponentsCount()
        {
            return FContainerImplementation.IWComponentsCount;
        }

		/// <summary>
		/// Returns the existing ContainerContext after giving it a new TIWContainerLayout bound to
		/// this grid. RenderHTMLComponents relies on this, because it reads and then frees that
		/// layout. AWebApplication is not used here.
		/// </summary>
		protected internal IWBaseRenderContext.TIWContainerContext InitContainerContext(IWApplication.TIWApplication AWebApplication)
        {
            IWBaseRenderContext.TIWContainerContext result = ContainerContext;
            // A null ContainerContext here fails on the property access, so RenderCells (or
            // another assignment) must have set one first.
            ContainerContext.LayoutManager = new IWContainerLayout.TIWContainerLayout(this);
            ((IWContainerLayout.TIWContainerLayout)(ContainerContext.LayoutManager)).SetContainer(this);
            return result;
        }

		IWBaseRenderContext.TIWContainerContext IIWBaseContainer.InitContainerContext(IWApplication.TIWApplication AWebApplication)
		{
			return InitContainerContext(AWebApplication);
		}

		/// <summary>
		/// Treats the page context as an HTML page context; a page context of another type reaches
		/// RenderHTMLComponents as null.
		/// </summary>
		protected internal void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
        {
            RenderHTMLComponents(AContainerContext, APageContext as IWRenderContext.TIWBaseHTMLPageContext);
        }

		void IIWBaseContainer.RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			RenderComponents(AContainerContext, APageContext);
		}

		/// <summary>
		/// Lays out the controls of ContainerContext, then for each child that is itself a
		/// container initializes its context and renders it recursively. It then clears the HTMLTag
		/// stored in each child's component context. The layout is freed at the end, so
		/// InitContainerContext must run again before the next call.
		/// </summary>
		protected internal void RenderHTMLComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext)
        {
            // The layout comes from this grid's own ContainerContext, not from AContainerContext;
            // the argument only supplies UpdateTree for the children.
            IWContainerLayout.TIWContainerLayout layout = (IWContainerLayout.TIWContainerLayout)(ContainerContext.LayoutManager);
            layout.ProcessControls(ContainerContext, APageContext);
            IWBaseRenderContext.TIWContainerContext context = ContainerContext;
            int count = context.ComponentsCount;
            for (int index = 0; index < count; index++)
            {
                IWBaseInterfaces.IIWBaseContainer container;
                IWBaseRenderContext.TIWContainerContext childContext;
                if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(context.get_ComponentsList(index)))
                {
                    container = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(context.get_ComponentsList(index));
                    childContext = container.InitContainerContext(APageContext.WebApplication);
                    // A child returning no context is skipped, but its stored tag is still cleared
                    // below.
                    if (childContext != null)
                    {
                        // Children inherit the update-tree flag so a partial update stays partial
                        // all the way down.
                        childContext.UpdateTree = AContainerContext.UpdateTree;
                        container.RenderComponents(childContext, APageContext);
                    }
                }
                ((IWRenderContext.TIWBaseHTMLComponentContext)(context.get_ComponentContext(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(context.get_ComponentsList(index)).HTMLName))).HTMLTag = null;
            }
            layout.Free();
        }

        /// <summary>
        /// Async counterpart of RenderHTMLComponents that skips the layout pass. It runs only when
        /// the grid is visible, or when the parent renders invisible controls, and a
        /// ContainerContext exists.
        /// </summary>
        protected internal void RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContext, IWBaseRenderContext.TIWBasePageContext APageContext)
        {
            IWBaseInterfaces.IIWInvisibleControlRenderer renderer = null;
            bool renderInvisible = false;
            Borland.Vcl.TWinControl parentControl = Parent;
            // Only a parent that supports IIWInvisibleControlRenderer can make hidden grids
            // render; any other parent leaves renderInvisible false.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(parentControl, typeof(IWBaseInterfaces.IIWInvisibleControlRenderer).TypeHandle))
            {
                object instance;
                IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(Parent, typeof(IWBaseInterfaces.IIWInvisibleControlRenderer).TypeHandle, out instance);
                renderer = instance as IWBaseInterfaces.IIWInvisibleControlRenderer;
                renderInvisible = renderer.RenderInvisibleControls;
            }
            else
            {
                renderInvisible = false;
            }
            if ((Visible || renderInvisible) && ContainerContext != null)
            {
                IWBaseRenderContext.TIWContainerContext context = ContainerContext;
                int count = context.ComponentsCount;
                for (int index = 0; index < count; index++)
                {
                    System.ComponentModel.Component component = context.get_ComponentsList(index);
                    // Unlike RenderHTMLComponents, this checks the interface through
                    // SupportsInterface, then recurses into the child container the same way.
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle))
                    {
                        IWBaseInterfaces.IIWBaseContainer container = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(context.get_ComponentsList(index));
                        IWBaseRenderContext.TIWContainerContext childContext = container.InitContainerContext(APageContext.WebApplication);
                        if (childContext != null)
                        {
                            childContext.UpdateTree = AContext.UpdateTree;
                            container.RenderComponents(childContext, APageContext);
                        }
                    }
                    ((IWRenderContext.TIWBaseHTMLComponentContext)(context.get_ComponentContext(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(context.get_ComponentsList(index)).HTMLName))).HTMLTag = null;
                }
            }
        }

        void IIWHTML40Container.RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContext, IWBaseRenderContext.TIWBasePageContext APageContext)
        {
            RenderAsyncComponents(AContext, APageContext);
        }

        /// <summary>
        /// Adds a TABLE with ID "TBL" plus HTMLName to AParentTag, then writes size, colour and
        /// border attributes, the caption and summary text, and finally calls RenderCells. Example:
        /// with defaults (BorderSize 1, UseSize true, no frame, Width 300) the table gets Border=1,
        /// WIDTH=300 and border colours.
        /// </summary>
        protected internal void RenderInnerHTML(IWMarkupLanguageTag.TIWMarkupLanguageTag AParentTag, IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWMarkupLanguageTag.TIWMarkupLanguageTag table = AParentTag.Contents.AddTag("TABLE", false);
            table.AddStringParam("ID", "TBL" + HTMLName);
            // A negative BorderSize leaves out the Border attribute entirely.
            if (BorderSize >= 0) table.AddIntegerParam("Border", BorderSize);
            table.AddColor("BGColor", BGColor);
            table.AddIntegerParam("CELLPADDING", CellPadding);
            table.AddIntegerParam("CELLSPACING", CellSpacing);
            if (UseSize)
            {
                // Inside a frame the table fills its frame at 100%; otherwise it takes the
                // control's pixel Width.
                if (UseFrame) table.AddStringParam("WIDTH", "100%");
                else table.AddIntegerParam("WIDTH", Width);
            }
            // RenderSize follows UseSize whether or not a WIDTH attribute was written.
            RenderSize = UseSize;
            if (BorderSize > 0)
            {
                table.AddColor("BORDERCOLOR", BorderColors.Color);
                table.AddColor("BORDERCOLORLIGHT", BorderColors.Light);
                table.AddColor("BORDERCOLORDARK", BorderColors.Dark);
                // A Lines value not listed here adds no RULES attribute.
                switch(Lines)
                {
                    case IWGridCommon.TIWGridLines.tlNone:
                        table.AddStringParam("RULES", "none");
                        break;
                    case IWGridCommon.TIWGridLines.tlRows:
                        table.AddStringParam("RULES", "rows");
                        break;
                    case IWGridCommon.TIWGridLines.tlCols:
                        table.AddStringParam("RULES", "cols");
                        break;
                }
                // A BorderStyle value not listed here adds no frame attribute.
                switch(BorderStyle)
                {
                    case IWGridCommon.TIWGridBorderStyle.tfVoid:
                        table.AddStringParam("frame", "void");
                        break;
                    case IWGridCommon.TIWGridBorderStyle.tfAbove:
                        table.AddStringParam("frame", "above");
                        break;
                    case IWGridCommon.TIWGridBorderStyle.tfBelow:
                        table.AddStringParam("frame", "below");
                        break;
                    case IWGridCommon.TIWGridBorderStyle.tvHorizSides:
                        table.AddStringParam("frame", "hsides");
                        break;
                    case IWGridCommon.TIWGridBorderStyle.tfVertSides:
                        table.AddStringParam("frame", "vsides");
                        break;
                    case IWGridCommon.TIWGridBorderStyle.tfLeft:
                        table.AddStringParam("frame", "lhs");
                        break;
                    case IWGridCommon.TIWGridBorderStyle.tfRight:
                        table.AddStringParam("frame", "rhs");
                        break;
                }
            }
            // iif picks either the wrapped CAPTION element or empty text based on Caption; the
            // text is added as it stands.
            table.Contents.AddText(SWSystem.Units.SWSystem.iif(Caption, "<CAPTION>" + Caption + "</CAPTION>", ""), false);
            table.Contents.AddText(SWSystem.Units.SWSystem.iif(Summary, "<SUMMARY>" + Summary + "</SUMMARY>", ""), false);
            // The table is passed to RenderCells as an HTML tag and the context as a component
            // context; overrides receive these cast values.
            RenderCells(AContext as IWRenderContext.TIWComponent40Context, table as IWHTMLTag.TIWHTMLTag);
        }

		/// <summary>
		/// Does nothing; the grid does not track an active child control.
		/// </summary>
		protected internal void SetActiveControl(IWHTML40Interfaces.IIWHTML40Control AControl)
		{

		}

		void IIWHTML40Container.SetActiveControl(IWHTML40Interfaces.IIWHTML40Control AControl)
		{
			SetActiveControl(AControl);
		}

		[SpecialName]
		protected internal void set_LayoutMgr(IWContainerLayout.TIWContainerLayout Value)
		{

		}

		/// <summary>
		/// No layout manager is stored here; the getter always returns null and the setter ignores
		/// its value. The layout in use lives on ContainerContext.
		/// </summary>
		[SpecialName]
		protected internal IWContainerLayout.TIWContainerLayout get_LayoutMgr()
		{
            return null;
		}

		/// <summary>
		/// The context is stored in the container implementation rather than in the grid itself.
		/// </summary>
		protected internal IWBaseRenderContext.TIWContainerContext ContainerContext { [SpecialName] get
        {
            return FContainerImplementation.ContainerContext;
        }

		// Assigning frees the current context first, so any other reference to the old context is
		// invalid after the assignment.
		[SpecialName] set
        {
            if (ContainerContext != null)
            {
                ContainerContext.Free();
            }
            FContainerImplementation.ContainerContext = value;
        } }

		/// <summary>
		/// Always empty; the grid adds no extra positioning script for its children.
		/// </summary>
		protected internal string GenerateControlPositions()
		{
            return "";
		}

		string IIWHTML40Container.GenerateControlPositions()
		{
			return GenerateControlPositions();
		}

		/// <summary>
		/// Walks up the parent chain: a form parent answers true only when its page is in partial
		/// update mode, and a container parent is asked the same question. Any other parent gives
		/// false.
		/// </summary>
		protected internal bool CheckComponentForRender(System.ComponentModel.Component AComponent)
        {
            bool result;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Parent, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle)) result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(Parent).PageContext.UpdateMode == IWTypes.TIWFormUpdateMode.umPartial;
            else if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Parent, typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle)) result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(Parent).CheckComponentForRender(AComponent);
            else result = false;
            return result;
        }

		bool IIWBaseContainer.CheckComponentForRender(System.ComponentModel.Component AComponent)
		{
			return CheckComponentForRender(AComponent);
		}

		/// <summary>
		/// Empty hook for free notifications; subclasses may override it to react when an object
		/// they refer to is freed.
		/// </summary>
		protected internal virtual void Freeing(object AObject)
        {

        }

		void IIWFreeNotification.Freeing(object AObject)
		{
			Freeing(AObject);
		}
        
        /// <summary>
        /// Builds the async callback XML for the grid. It makes a "control" element with id
        /// HTMLName, type IWGRID and an innerHTML child holding the freshly rendered table plus the
        /// common async properties. It also appends a second control entry for the inner table id
        /// ("TBL" plus HTMLName) to the application's callback update tag.
        /// </summary>
        protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWXMLTag.TIWXMLTag updateTag;
            IWMarkupLanguageTag.TIWMarkupLanguageTag innerTag = null;
            IWXMLTag.TIWXMLTag controlTag = new IWXMLTag.TIWXMLTag("control", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
            try
            {
                controlTag.AddStringParam("id", HTMLName);
                controlTag.AddStringParam("type", "IWGRID");
                innerTag = controlTag.Contents.AddTag("innerHTML", false);
                RenderInnerHTML(innerTag, AContext);
                HTMLControlImplementation().RenderAsyncCommonProperties(AContext, controlTag, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
            }
            catch (Exception exception)
            {
                // Unwraps non-Exception throwables so ExceptObject holds the raised object while
                // the tag is freed.
                object raised = (exception is RuntimeWrappedException ? ((RuntimeWrappedException)(exception)).WrappedException : exception);
                Borland.Delphi.Units.System.ExceptObject = raised;
                object tag = controlTag;
                // FreeAndNil leaves controlTag null, so when a render step throws, the method goes
                // on and returns null instead of rethrowing.
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
                controlTag = tag as IWXMLTag.TIWXMLTag;
                Borland.Delphi.Units.System.ExceptObject = null;
            }
            // This entry is added to the shared callback response even when the control tag above
            // failed.
            updateTag = AContext.WebApplication.CallBackResponse.FUpdateTag.Contents.AddTag("control", false) as IWXMLTag.TIWXMLTag;
            updateTag.AddStringParam("id", "TBL" + HTMLName);
            updateTag.AddStringParam("type", "IWGRID");
            HTMLControlImplementation().RenderAsyncCommonProperties(AContext, updateTag, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
            return controlTag;
        }

        /// <summary>
        /// Frees the border colour set before base disposal and the container implementation after
        /// it.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            object borderColors = FBorderColors;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref borderColors);
            FBorderColors = borderColors as IWGridCommon.TIWGridBorderColors;
            base.Dispose(ADispose);
            object containerImplementation = FContainerImplementation;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref containerImplementation);
            FContainerImplementation = containerImplementation as IWContainer.TIWContainerImplementation;
        }
        
        /// <summary>
        /// The grid is never part of the tab order.
        /// </summary>
        public override bool HasTabOrder { get
        {
            return false;
        } }

        /// <summary>
        /// Renders the table into a temporary DIV. In frame mode it detaches the TABLE and returns
        /// it, freeing the DIV. Otherwise it returns the DIV with a script that copies the outer
        /// element's inline style onto the table and resets the table's left and top to 0.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag result = null;
            try
            {
                IWHTMLTag.TIWHTMLTag divTag = new IWHTMLTag.TIWHTMLTag("DIV", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
                RenderInnerHTML(divTag, AContext);
                if (UseFrame)
                {
                    // RenderInnerHTML added the TABLE as the DIV's first and only child, so index
                    // 0 is the table.
                    result = divTag.Contents[0] as IWHTMLTag.TIWHTMLTag;
                    // Removing the table from the DIV's contents first keeps it alive when the DIV
                    // is freed.
                    divTag.Contents.Delete(0);
                    object tag = divTag;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
                    divTag = tag as IWHTMLTag.TIWHTMLTag;
                }
                else
                {
                    result = divTag;
                    IWMarkupLanguageTag.TIWMarkupLanguageTag scriptTag = result.Contents.AddTag("script", false);
                    scriptTag.AddStringParam("type", "text/javascript");
                    scriptTag.Contents.AddText("document.getElementById('TBL" + HTMLName + "').style.cssText += document.getElementById('" + HTMLName + "').style.cssText;", false);
                    scriptTag.Contents.AddText("document.getElementById('TBL" + HTMLName + "').style.left = 0;", false);
                    scriptTag.Contents.AddText("document.getElementById('TBL" + HTMLName + "').style.top = 0;", false);
                }
            }
            catch (Exception exception)
            {
                // On failure any tag already chosen as the result is freed and the exception is
                // rethrown to the caller.
                object raised = (exception is RuntimeWrappedException ? ((RuntimeWrappedException)(exception)).WrappedException : exception);
                Borland.Delphi.Units.System.ExceptObject = raised;
                object tag = result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
                result = tag as IWHTMLTag.TIWHTMLTag;
                throw ;
            }
            return result;
        }

        /// <summary>
        /// True as soon as one non-null cell in the row is Visible. A null or empty row gives
        /// false, and an ARow outside FCells throws the array's index exception.
        /// </summary>
        public bool IsRowVisible(int ARow)
        {
            bool result = false;
            TIWGridCell[] row = FCells[ARow];
            int count = (row != null ? row.Length : 0);
            for (int column = 0; column < count; column++)
            {
                if (row[column] != null && row[column].Visible)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

		[Browsable(true)]
		public IWGridCommon.TIWGridBorderColors BorderColors
		{
			get
			{
                return FBorderColors;
			}
			set
			{
				FBorderColors = value;
			}
		}

		[Browsable(true)]
		public Borland.Vcl.TColor BGColor
		{
			get
			{
                return FBGColor;
			}
			set
			{
				FBGColor = value;
			}
		}

		[Browsable(true)]
		public int BorderSize
		{
			get
			{
                return FBorderSize;
			}
			set
			{
				FBorderSize = value;
			}
		}

		[Browsable(true)]
		public IWGridCommon.TIWGridBorderStyle BorderStyle
		{
			get
			{
                return FBorderStyle;
			}
			set
			{
				FBorderStyle = value;
			}
		}

		[SpecialName]
        [return: Borland.Vcl.TCaption]
		public string get_Caption()
		{
            return Caption;
		}

		[SpecialName]
        public void set_Caption([System.Runtime.InteropServices.In][Borland.Vcl.TCaption] string Value)
		{
			Caption = Value;
		}

		/// <summary>
		/// Defers to the inherited rule for whether Caption is stored.
		/// </summary>
		public bool stored_Caption()
		{
            return base.stored_Caption();
		}

		[Browsable(true)]
		public int CellPadding
		{
			get
			{
                return FCellPadding;
			}
			set
			{
				FCellPadding = value;
			}
		}

		[Browsable(true)]
		public int CellSpacing
		{
			get
			{
                return FCellSpacing;
			}
			set
			{
				FCellSpacing = value;
			}
		}

		[Browsable(true)]
		public IWFont.TIWFont WebFont
		{
			get
			{
                return base.WebFont;
			}
			set
			{
				base.WebFont = value;
			}
		}

		[Browsable(true)]
		public int FrameBuffer
		{
			get
			{
                return FFrameBuffer;
			}
			set
			{
				FFrameBuffer = value;
			}
		}

		[Browsable(true)]
		public IWGridCommon.TIWGridLines Lines
		{
			get
			{
                return FLines;
			}
			set
			{
				FLines = value;
			}
		}

		/// <summary>
		/// The accessors and event for OnRenderCell are synchronized on this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
        public TIWOnRenderCell get_OnRenderCell()
        {
            return FOnRenderCell;
        }
        
		[MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRenderCell(TIWOnRenderCell Value)
        {
            FOnRenderCell = Value;
        }

		/// <summary>
		/// Only one handler is kept: add overwrites any earlier handler, and remove clears it only
		/// if the same delegate is passed.
		/// </summary>
		public event TIWOnRenderCell OnRenderCell
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnRenderCell(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnRenderCell == value) set_OnRenderCell(null);
			}
		}

		[Browsable(true)]
		public string Summary
		{
			get
			{
                return FSummary;
			}
			set
			{
				FSummary = value;
			}
		}

		/// <summary>
		/// Showing or hiding the grid makes a TIWBaseContainer parent realign its children and
		/// marks the control for refresh.
		/// </summary>
		public override bool Visible { set
		{
			base.Visible = value;
			if(Parent is IWVCLBaseContainer.TIWBaseContainer)
			{
				((IWVCLBaseContainer.TIWBaseContainer)(Parent)).ForceAlign();
			}
			DoRefreshControl = true;
		} }

		[Browsable(true)]
		public bool UseFrame
		{
			get
			{
                return base.UseFrame;
			}
			set
			{
				base.UseFrame = value;
			}
		}

		[Browsable(true)]
		public bool UseSize
		{
			get
			{
                return FUseSize;
			}
			set
			{
				FUseSize = value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnRender()
		{
            return FOnRender;
		}
        
		[MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRender(Borland.Vcl.TNotifyEvent Value)
        {
            FOnRender = Value;
        }
        
		/// <summary>
		/// Same single-handler rule as OnRenderCell: adding replaces, and removing only clears a
		/// matching delegate.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnRender
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnRender(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnRender == value) set_OnRender(null);
			}
		}

		/// <summary>
		/// Runs the IWGrids unit's class constructor first, so that unit's initialization is done
		/// before this type is used.
		/// </summary>
		static TIWCustomGrid()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
		}

		public TIWCustomGrid(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

		public bool get_ShowHint()
		{
            return ShowHint;
		}

		public void set_ShowHint(bool Value)
		{
			ShowHint = Value;
		}

		public int get_Width()
		{
            return Width;
		}

		public int get_Height()
		{
            return Height;
		}
        /// <summary>
        /// Interface properties map onto the grid's own ContainerContext, component list, hint flag
        /// and size.
        /// </summary>
        IWBaseRenderContext.TIWContainerContext IWBaseInterfaces.IIWBaseContainer.ContainerContext { get { return this.ContainerContext; } set { this.ContainerContext = value; } }
        int IWBaseInterfaces.IIWBaseContainer.IWComponentsCount { get { return this.get_IWComponentsCount(); } }
        System.ComponentModel.Component IWBaseInterfaces.IIWBaseContainer.this[int AIndex] { get { return this.get_Component(AIndex); } }
        bool IWHTML40Interfaces.IIWHTML40Container.ShowHint { get { return this.get_ShowHint(); } set { this.set_ShowHint(value); } }
        int IWHTML40Interfaces.IIWHTML40Container.Width { get { return this.get_Width(); } }
        int IWHTML40Interfaces.IIWHTML40Container.Height { get { return this.get_Height(); } }
    }
}
