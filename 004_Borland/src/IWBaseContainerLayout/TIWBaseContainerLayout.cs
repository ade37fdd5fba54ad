/*
 * Base for layout components that render the contents of a container. A container reference is
 * attached through SetContainer and read back by subclasses through Container. HeadContent holds a
 * string that InitControl resets to empty after the base initialisation. NoFormTag is worked out
 * on each read by walking up the parent chain of the attached container, looking for an ancestor
 * whose layout manager is an HTML template processor that reports Able. Subclasses must implement
 * Process, which receives the output stream plus the container and page render contexts.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseLayoutComponent;
using IWBaseRenderContext;
using IWBaseInterfaces;
using IWHTML40Interfaces;
using System.Runtime.InteropServices;
namespace IWBaseContainerLayout
{
    [Borland.Delphi.TUnitNameAttribute("IWBaseContainerLayout")]
    public abstract class TIWBaseContainerLayout : IWBaseLayoutComponent.TIWBaseLayoutComponent
    {
        /// <summary>
        /// Set only by SetContainer and cleared in Dispose. While it is null, NoFormTag reports
        /// false without walking any parents.
        /// </summary>
        private IWBaseInterfaces.IIWBaseContainer FContainer;
        private string FHeadContent;
        internal IWBaseInterfaces.IIWBaseContainer GetContainer()
        {
            return FContainer;
        }
        /// <summary>
        /// Resolves the container's underlying object as a TControl and asks ParentHasTemplate
        /// about its ancestors. If that object is not a TControl, the as-cast yields null and the
        /// result stays false.
        /// </summary>
        internal bool GetNoFormTag()
        {
            bool Result = false;
            if (FContainer != null)
            {
                Result = ParentHasTemplate((object)FContainer.InterfaceInstance() as Borland.Vcl.TControl);
            }
            return Result;
        }
        protected internal override void InitControl()
        {
            base.InitControl();
            FHeadContent = "";
        }
        protected internal IWBaseInterfaces.IIWBaseContainer Container
        {
            get
            {
                return GetContainer();
            }
        }
        public void SetContainer(IWBaseInterfaces.IIWBaseContainer AContainer)
        {
            FContainer = AContainer;
        }
        public abstract void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext);
        /// <summary>
        /// Disposed_ guards against repeated calls. A second call skips both clearing the reference
        /// and the base disposal.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FContainer = null;
                base.Dispose();
                Disposed_ = true;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public string HeadContent
        {
            get
            {
                return FHeadContent;
            }
            set
            {
                FHeadContent = value;
            }
        }
        /// <summary>
        /// Not cached: every read repeats the parent walk, so the result follows later changes to
        /// the parents or to their layout managers.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool NoFormTag
        {
            get
            {
                return GetNoFormTag();
            }
        }
        /// <summary>
        /// Makes sure the unit-level class constructor has run before this type is first used.
        /// </summary>
        static TIWBaseContainerLayout()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
        }
        public TIWBaseContainerLayout(System.ComponentModel.Component AOnwer) : base(AOnwer)
        {
        }
        /// <summary>
        /// Recursive search that starts at the control's parent, not at the control itself. A
        /// parent counts only when it exposes the HTML 4.0 container interface and its layout
        /// manager is a TIWTemplateProcessorHTML whose Able returns true; otherwise the search
        /// moves one level up. Example: control, then a panel without a template, then a form with
        /// an able template processor gives true on the second step. The search returns false once
        /// it reaches a control with no parent.
        /// </summary>
        private static bool ParentHasTemplate(Borland.Vcl.TControl AControl)
        {
            bool Result = false;
            if ((object)AControl != null && (object)AControl.Parent != null)
            {
                IWHTML40Interfaces.IIWHTML40Container AParentContainerLayout = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(AControl.Parent);
                // The container's layout manager is read from the container itself (the interface does not expose it).
                object LParentLayoutMgr = ((object)AControl.Parent as IWContainer.TIWContainer) != null ? ((object)AControl.Parent as IWContainer.TIWContainer).FLayoutMgr : null;
                if (AParentContainerLayout != null && LParentLayoutMgr != null && LParentLayoutMgr is IWTemplateProcessorHTML.TIWTemplateProcessorHTML && (LParentLayoutMgr as IWTemplateProcessorHTML.TIWTemplateProcessorHTML).Able())
                {
                    Result = true;
                }
                else
                {
                    Result = ParentHasTemplate(AControl.Parent);
                }
            }
            return Result;
        }
        /// <summary>
        /// Class reference for this type. Instance is built once in the static constructor with its
        /// parent link set to the base layout metaclass, and Create builds an object through
        /// reflection, passing the given owner.
        /// </summary>
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class MetaClass : IWBaseLayoutComponent.TIWBaseLayoutComponent.MetaTIWBaseLayoutComponent
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TIWBaseContainerLayout).TypeHandle;
                FClassParent = IWBaseLayoutComponent.TIWBaseLayoutComponent.MetaTIWBaseLayoutComponent.Instance;
            }
            static MetaClass()
            {
                Instance = new TIWBaseContainerLayout.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWBaseContainerLayout).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOnwer)
            {
                return System.Activator.CreateInstance(typeof(TIWBaseContainerLayout), new object[] { AOnwer });
            }
        }
    }
}
