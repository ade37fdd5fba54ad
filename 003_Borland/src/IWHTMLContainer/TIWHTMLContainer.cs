/*
 * Gives an HTML container a place in its owning form's tab order and renders it through an HTML
 * tag. The tab position is the container's index in the owning form's TabOrderList. OwnerForm
 * finds that form by walking up the parents and looking through frame parents. FTabOrder caches
 * the value and is the only store when no form is found. setTabOrder moves the container within
 * the list, getTabOrder reads the index back and appends the container if it is missing, and
 * AfterParentChanging re-files it when its parent changes.
 */
namespace IWHTMLContainer {
    using Borland.Delphi;
    using Borland.Vcl.Design;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using IWBaseForm;
    using IWBaseRenderContext;
    using IWContainer;
    using IWForm;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using Borland.Vcl;
    using IWBaseInterfaces;
    
    
    /// <summary>
    /// Source file: IWHTMLContainer.pas
    /// </summary>
    [TUnitNameAttribute("IWHTMLContainer")]
    public abstract partial class TIWHTMLContainer : TIWContainer, IIWTabOrder {
        /// <summary>
        /// Tab position written by setTabOrder. getTabOrder returns it only when no owning form is
        /// found, and InternalTabOrder exposes it exactly as stored.
        /// </summary>
        protected internal TTabOrder FTabOrder;
        
        /// <summary>
        /// Returns the default value unless a subclass overrides it. RenderMarkupLanguageTag routes
        /// all markup rendering here.
        /// </summary>
        protected internal virtual TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext) {
            TIWHTMLTag RenderHTML = default(TIWHTMLTag);
            return RenderHTML;
        }
        
        protected internal virtual TIWMarkupLanguageTag RenderMarkupLanguageTag(TIWBaseComponentContext AContext) {
            // The 'as' cast gives null when the context is not an HTML component context, so
            // RenderHTML then receives null and no cast exception is raised.
            TIWMarkupLanguageTag RenderMarkupLanguageTag = this.RenderHTML((AContext as TIWBaseHTMLComponentContext));
            return RenderMarkupLanguageTag;
        }
        
        protected internal override void AfterParentChanging(Component AOldParent, Component AParent) {
            base.AfterParentChanging(AOldParent, AParent);
            // Moving into or out of a frame appends the container to the end of its owning form's
            // tab list, because -1 makes setTabOrder append.
            if (((AParent is TFrame) 
                        || (AOldParent is TFrame))) {
                this.setTabOrder(-1);
            }
            // The first time a parent is assigned, the container is also appended to the form's
            // tab list.
            if (((AOldParent == null) 
                        && (AParent != null))) {
                this.setTabOrder(-1);
            }
        }
        
        protected internal override TTabOrder getTabOrder() {
            TIWContainer Container;
            if ((this.OwnerForm() != null)) {
                Container = this.OwnerForm();
            }
            else {
                Container = null;
            }
            int IndexOf;
            TTabOrder Result;
            if ((Container != null)) {
                // The tab order is the container's position in the form list, so inserting or
                // removing other entries shifts it. If the container is absent, setTabOrder(-1)
                // appends it and the index is read again; with three entries already present it
                // becomes 3.
                IndexOf = Container.TabOrderList.IndexOf(this);
                Result = ((TTabOrder)(IndexOf));
                if ((Result == ((TTabOrder)(-1)))) {
                    this.setTabOrder(-1);
                    Result = ((TTabOrder)(Container.TabOrderList.IndexOf(this)));
                }
            }
            else {
                // Without an owning form, the cached field is the only source.
                Result = this.FTabOrder;
            }
            return Result;
        }
        
        protected internal TTabOrder get_RealTabOrder() {
            TIWContainer Container = this.OwnerForm();
            // Stays -1 unless the owner is a TIWForm with a RealTabOrderList. A container missing
            // from that list also gives -1 through IndexOf.
            TTabOrder Result = -1;
            int IndexOf;
            if ((((Container != null) 
                        && (Container is TIWForm)) 
                        && (((TIWForm)(Container)).RealTabOrderList != null))) {
                IndexOf = ((TIWForm)(Container)).RealTabOrderList.IndexOf(this);
                Result = ((TTabOrder)(IndexOf));
            }
            return Result;
        }
        
        protected internal override void setTabOrder(TTabOrder AValue) {
            TIWContainer Container;
            if ((this.OwnerForm() != null)) {
                Container = this.OwnerForm();
            }
            else {
                Container = null;
            }
            if ((Container != null)) {
                int Index;
                // The container is removed first, so the Count checked below is the list size
                // without it, and the requested index refers to that shorter list.
                Index = Container.TabOrderList.IndexOf(this);
                if ((Index >= 0)) {
                    Container.TabOrderList.Delete(Index);
                }
                int IndexOf;
                // Insertion happens only when not loading and only for an index inside the
                // shortened list; otherwise the container is appended and FTabOrder takes its new
                // index. For example, with list [A,B,C], setting C to 0 gives [C,A,B], while
                // setting C to 5 appends it and gives [A,B,C].
                if (((!this.isLoading 
                            && (AValue != -1)) 
                            && (AValue < Container.TabOrderList.Count))) {
                    Container.TabOrderList.Insert(AValue, this);
                }
                else {
                    Container.TabOrderList.Add(this);
                    IndexOf = Container.TabOrderList.IndexOf(this);
                    this.FTabOrder = ((TTabOrder)(IndexOf));
                }
            }
            // Any explicit value other than -1 is cached as given, even when it was out of range
            // and the container was appended. In the example above, FTabOrder ends as 5, not 2.
            if ((AValue != -1)) {
                this.FTabOrder = AValue;
            }
        }
        
        [SpecialName]
        protected internal virtual bool get_ShouldRenderTabOrder() {
            return true;
        }
        
        [SpecialName]
        public virtual bool get_HasTabOrder() {
            return true;
        }
        
        [Browsable(false)]
        public TTabOrder InternalTabOrder {
            get {
                return this.FTabOrder;
            }
        }
        
        /// <summary>
        /// Climbs the parents. A form parent is the answer, a container parent recurses, and a
        /// frame parent is looked through to its own parent; any other parent, or none, gives null.
        /// </summary>
        public TIWBaseForm OwnerForm() {
            TIWBaseForm Result = null;
            if ((this.Parent is TIWBaseForm)) {
                Result = ((TIWBaseForm)(this.Parent));
            }
            else if ((this.Parent is TIWHTMLContainer)) {
                Result = ((TIWHTMLContainer)(this.Parent)).OwnerForm();
            }
            else if ((this.Parent is TFrame)) {
                if ((((TFrame)(this.Parent)).Parent is TIWBaseForm)) {
                    Result = ((TIWBaseForm)(((TFrame)(this.Parent)).Parent));
                }
                else if ((((TFrame)(this.Parent)).Parent is TIWHTMLContainer)) {
                    Result = ((TIWHTMLContainer)(((TFrame)(this.Parent)).Parent)).OwnerForm();
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Returns the nearest container in the chain whose parent is a TFrame, which may be this
        /// one. Returns null when the chain of container parents ends anywhere else.
        /// </summary>
        public TIWHTMLContainer OwnerFrame() {
            TIWHTMLContainer Result = null;
            if ((this.Parent is TIWHTMLContainer)) {
                Result = ((TIWHTMLContainer)(this.Parent)).OwnerFrame();
            }
            else if ((this.Parent is TFrame)) {
                Result = this;
            }
            return Result;
        }
        
        public string Name {
            [return: TComponentName()]
            get {
                return base.Name;
            }
            [param: TComponentName()]
            set {
                base.Name = value;
            }
        }
        
        public bool stored_Name() {
            return Borland.Vcl.TComponentHelper.stored_Name(this);
        }
        
        public TIWHTMLContainer(Component AOwner) : 
                base(AOwner) {
        }
        
        protected internal TTabOrder get_TabOrder() {
            return base.TabOrder;
        }
        
        protected internal void set_TabOrder(TTabOrder AValue) {
            base.TabOrder = AValue;
        }
        
        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TIWHTMLContainer() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLContainer.Units.IWHTMLContainer).TypeHandle);
        }
        /// <summary>
        /// These interface members forward to the get_ methods, so subclass overrides of those
        /// methods take effect through the interface.
        /// </summary>
        bool IWBaseInterfaces.IIWTabOrder.HasTabOrder { get { return this.get_HasTabOrder(); } }
        TTabOrder IWBaseInterfaces.IIWTabOrder.RealTabOrder { get { return this.get_RealTabOrder(); } }
        bool IWBaseInterfaces.IIWTabOrder.ShouldRenderTabOrder { get { return this.get_ShouldRenderTabOrder(); } }
    }
}
