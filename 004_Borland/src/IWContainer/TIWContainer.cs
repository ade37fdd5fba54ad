/*
 * Keeps the IW-side child list of a container control and turns it into rendered markup. Children
 * join and leave through IWAddComponent and IWRemoveComponent, which parent changes and
 * ControlChange call. They are stored in a TIWContainerImplementation created in InitControl, and
 * counts, index access, name lookups and the container context all delegate to it. DoRender fires
 * OnRender and walks the child containers. RenderComponents then picks the children to emit, sorts
 * them by tab order, builds a component context and markup tag for each, and recurses into nested
 * containers. A separate tab-order list is sorted after loading and pruned when components are
 * removed.
 */
namespace IWContainer
{
	using Borland.Delphi;
	using Borland.Vcl;
	using global::System;
	using global::System.ComponentModel;
	using global::System.Runtime.CompilerServices;
	using IWBaseControl;
	using IWBaseInterfaces;
	using IWBaseRenderContext;
	using IWMarkupLanguageTag;
	using IWVCLBaseContainer;

	public abstract partial class TIWContainer : TIWBaseContainer, IIWBaseContainer
	{
		/// <summary>
		/// Layout manager tied to this container. Notification clears it when it is removed, and
		/// the ContainerContext setter does not free it when the old context's layout manager is
		/// this same object.
		/// </summary>
		protected internal IWBaseContainerLayout.TIWBaseContainerLayout FLayoutMgr;
		/// <summary>
		/// Single handler behind the OnRender event; DoRender calls it before any child is visited.
		/// </summary>
		internal TNotifyEvent FOnRender;
		
		/// <summary>
		/// Design-time painter. It is set only in design mode by InitPaintHandler, and Paint falls
		/// back to inherited painting while it is null.
		/// </summary>
		internal TIWPaintHandler FPaintHandler;
		
		/// <summary>
		/// Backing store for the child list, names and container context. It is created in
		/// InitControl, so it exists once the base constructor has run, and it is freed at the end
		/// of Dispose.
		/// </summary>
		protected internal TIWContainerImplementation FContainerImplementation;
		
		/// <summary>
		/// Components in tab order: sorted with TabOrderCompare in Loaded, pruned by Notification
		/// and IWRemoveComponent.
		/// </summary>
		protected internal TList FTabOrderList;
		/// <summary>
		/// Returns null here. RenderComponents skips a nested container whose context comes back
		/// null, so a subclass must override this for its children to be rendered.
		/// </summary>
		protected internal virtual IWBaseRenderContext.TIWContainerContext InitContainerContext(IWApplication.TIWApplication AWebApplication) { return null; }
		IWBaseRenderContext.TIWContainerContext IIWBaseContainer.InitContainerContext(IWApplication.TIWApplication AWebApplication) { return this.InitContainerContext(AWebApplication); }
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnRender()
		{
			return this.FOnRender;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRender(TNotifyEvent Value)
		{
			this.FOnRender = Value;
		}
		
		[Browsable(false)]
		public TList TabOrderList
		{
			get
			{
				return this.FTabOrderList;
			}
		}
		
		protected override void Dispose(bool ADispose)
		{
			int i;
			TControl vcl;
			object _ex;
			// The paint handler is only created in design mode, so it is only freed in that mode.
			if (this.IsDesignMode)
			{
				_ex = this.FPaintHandler;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref _ex);
				this.FPaintHandler = ((IWBaseControl.TIWPaintHandler)_ex);
			}
			object _name;
			if (ADispose)
			{
				i = 0;
				// Each child that is a control with a parent gets its Parent cleared and is freed.
				// i advances only when nothing was freed, because the loop expects clearing Parent
				// to drop the component from this container's list through ParentChanging or
				// ControlChange and IWRemoveComponent. The next child then slides into slot i.
				while ( this.IWComponentsCount > i )
				{
					if (((object)this.get_Component(i)) is TControl && ((TControl)((object)this.get_Component(i))).Parent != null)
					{
						vcl = ((TControl)((object)this.get_Component(i)));
						vcl.Parent = null;
						_name = vcl;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref _name);
						vcl = ((Borland.Vcl.TControl)_name);
					}
					else
					{
						i = i + 1;
					}
				}
			}
			base.Dispose(ADispose);
			// These two fields are freed only after base.Dispose. FreeAndNil leaves them null,
			// which Notification checks for FTabOrderList.
			_name = this.FContainerImplementation;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref _name);
			this.FContainerImplementation = ((TIWContainerImplementation)_name);
			_name = this.FTabOrderList;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref _name);
			this.FTabOrderList = ((Borland.Vcl.TList)_name);
		}
		
		/// <summary>
		/// Reorders TabOrderList in place with the same comparison RenderComponents applies to its
		/// render list.
		/// </summary>
		protected internal void FixUpTabList()
		{
			this.TabOrderList.Sort(((TListSortCompare)(IWContainer.Units.IWContainer.TabOrderCompare)));
		}
		
		protected internal override void Loaded()
		{
			base.Loaded();
			// Sorting after base.Loaded orders the list once loading has finished.
			this.FixUpTabList();
		}
		
		protected internal virtual string ContainerPrefix()
		{
			return "";
		}

        string IIWBaseContainer.ContainerPrefix() => this.ContainerPrefix();

        /// <summary>
        /// The default refuses every component. RenderComponents asks it to admit hidden controls
        /// and frames that would otherwise be left out.
        /// </summary>
        protected internal virtual bool CheckComponentForRender(global::System.ComponentModel.Component AComponent)
		{
			return false;
		}

        bool IIWBaseContainer.CheckComponentForRender(global::System.ComponentModel.Component AComponent) => this.CheckComponentForRender(AComponent);

        /// <summary>
        /// The default is false. RenderComponents ORs this with the parent context's UpdateTree
        /// flag for each nested container.
        /// </summary>
        protected internal virtual bool CheckUpdateTree(global::System.ComponentModel.Component AComponent)
		{
			return false;
		}
		
		/// <summary>
		/// Hook applied to each rendered tag before invisibility styling is added; the default
		/// returns the tag unchanged.
		/// </summary>
		protected internal virtual TIWMarkupLanguageTag DoPostRenderProcessing(TIWMarkupLanguageTag ATag, TIWBaseComponentContext AComponentContext, global::System.ComponentModel.Component AComponent)
		{
			return ATag;
		}
		
		protected internal virtual void DoRender()
		{
			global::Borland.Vcl.TFrame fr;
			int i;
			int j ;
			// The handler fires before any child container's DoRender.
			if (((object)this.get_OnRender()) != null)
			{
				this.get_OnRender()(this);
			}
			// Counted loop whose bound is raised to the count, so the body runs for i = 0..count-1
			// and not at all for 0 components. For example, 3 components give _num 2, then 3, and
			// i takes 0, 1, 2.
			int _name = 0;
			int _num = ((int)(this.IWComponentsCount - 1));
			i = _name;
			if (_num >= i)
			{
				_num = (int)((int)_num + 1);
				do
				{
					global::System.ComponentModel.Component comp = this.get_Component(i);
					// Containers recurse directly. For a frame, only the container components it
					// owns are rendered, one level deep; deeper ones are reached through those
					// children's own DoRender.
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(((global::System.ComponentModel.Component)comp), typeof(IIWBaseContainer).TypeHandle)) {
						IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this.get_Component(i)).DoRender();
					} else if ((((object)this.get_Component(i)) is global::Borland.Vcl.TFrame)) {
						fr = ((global::Borland.Vcl.TFrame)((object)this.get_Component(i)));
						int __name = 0;
						int __num = (int)(global::Borland.Vcl.TComponentHelper.get_ComponentCount(((global::System.ComponentModel.Component)fr)) - 1);
						j = __name;
						if (__num >= j)
						{
							__num = (int)((int)__num + 1);
							do
							{
								global::System.ComponentModel.Component child = global::Borland.Vcl.TComponentHelper.get_Components(((global::System.ComponentModel.Component)fr), j);
								if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(((global::System.ComponentModel.Component)child), typeof(IIWBaseContainer).TypeHandle)) {
									IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(global::Borland.Vcl.TComponentHelper.get_Components(((global::System.ComponentModel.Component)fr), j)).DoRender();
								}
								j = (int)((int)j + 1);
							} while ( j != __num );
						}
					}
					i = (int)((int)i + 1);
				} while ( i != _num );
			}
		}

        void IIWBaseContainer.DoRender() => this.DoRender();
        
        protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
			// Only design mode gets a paint handler; at run time FPaintHandler stays null.
			if (this.IsDesignMode)
			{
				this.FPaintHandler = this.InitPaintHandler();
			}
		}
		
		protected internal override void InitControl()
		{
			// Both objects are created before base.InitControl, so they exist before the base
			// constructor moves on to InitDesignTime.
			this.FContainerImplementation = new TIWContainerImplementation(this);
			this.FTabOrderList = new TList();
			base.InitControl();
		}
		
		protected internal virtual TIWPaintHandler InitPaintHandler()
		{
			return null;
		}
		
		protected internal override void Notification(global::System.ComponentModel.Component AComponent, TOperation AOperation)
		{
			int i;
			base.Notification(AComponent, AOperation);
			if (AOperation == TOperation.opRemove)
			{
				// A removed layout manager is detached from this container before the field is
				// cleared.
				if (object.Equals(((global::System.Object)AComponent), ((global::System.Object)this.FLayoutMgr)))
				{
					if (this.FLayoutMgr != null)
					{
						this.FLayoutMgr.SetContainer(null);
					}
					this.FLayoutMgr = null;
				}
				// The null check covers notifications arriving after Dispose has freed the list.
				if (this.FTabOrderList != null)
				{
					i = this.FTabOrderList.IndexOf(((global::System.Object)AComponent));
					if (i >= 0)
					{
						this.FTabOrderList.Delete(i);
					}
				}
			}
		}
		
		protected internal override void Paint()
		{
			// Outside design mode nothing is painted.
			if (this.IsDesignMode)
			{
				if (this.FPaintHandler != null)
				{
					this.FPaintHandler.Paint();
				}
				else
				{
					base.Paint();
				}
			}
		}
		
		protected internal override void ParentChanging(global::System.ComponentModel.Component AOldParent, global::System.ComponentModel.Component AParent)
		{
			// Registration moves with the parent: this container leaves the old parent's IW list
			// and joins the new one before the inherited step runs. Parents that are not base
			// containers are skipped.
			if (AOldParent != null && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AOldParent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AOldParent).IWRemoveComponent(this);
			}
			if (AParent != null && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AParent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AParent).IWAddComponent(this);
			}
			base.ParentChanging(AOldParent, AParent);
		}
		
		protected internal virtual void RenderComponents(TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
		{
			int i;
			global::System.ComponentModel.Component c2;
			global::Borland.Vcl.TFrame fr;
			TIWMarkupLanguageTag rtl;
			IIWBaseContainer _iface;
			// The render list is built and owned here, and the finally block frees it even if
			// rendering a child throws.
			TList lst = new TList();
			try
			{
				TIWContainerContext cntCntxt;
				TIWBaseComponentContext cmpCntxt;
				int j ;
				IIWBaseContainer cnt = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this);
				int _num = 0;
				int __num = (int)(cnt.IWComponentsCount - 1);
				i = _num;
				if (__num >= i)
				{
					__num = (int)((int)__num + 1);
					do
					{
						// A frame is taken if it is visible or CheckComponentForRender accepts it.
						// If it owns the component looked up by that name, only that component is
						// queued. Otherwise each owned control whose Parent is the frame and which
						// is a base component is queued, and the frame itself is not.
						if (((cnt)[i]) is global::Borland.Vcl.TFrame) {
							fr = (((cnt)[i]) as global::Borland.Vcl.TFrame);
                            if (cnt.CheckComponentForRender(cnt[i]) || fr.Visible) {
                                if ((fr.FindComponent(String.Intern(((char)0)+"frmAddTag"))) != null) {
                                    lst.Add(fr.FindComponent(String.Intern(((char)0)+"frmAddTag")));
                                }
								else
								{
									int _name = 0;
									int __name = (int)(TComponentHelper.get_ComponentCount(((global::System.ComponentModel.Component)fr)) - 1);
									j = _name;
									if (__name >= j)
									{
										__name = (int)((int)__name + 1);
										do
										{
											if ( ( TComponentHelper.get_Components( ((global::System.ComponentModel.Component)fr), j) ) is global::Borland.Vcl.TControl
												&& object.Equals(((global::System.Object)(((global::Borland.Vcl.TControl)((object)(TComponentHelper.get_Components( ((global::System.ComponentModel.Component)fr), j))))).Parent), ((global::System.Object)fr))
												&& IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(((global::System.ComponentModel.Component)TComponentHelper.get_Components( ((global::System.ComponentModel.Component)fr), j))))
											{
												lst.Add(TComponentHelper.get_Components( ((global::System.ComponentModel.Component)fr), j));
											}
											j = (int)((int)j + 1);
										} while ( j != __name );
									}
								}
							}
						}
						else if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(((global::System.ComponentModel.Component)((cnt)[i])))) {
							// Controls are queued when visible or when RenderInvisibleControls is
							// set, and otherwise only if CheckComponentForRender accepts them.
							// Base components that are not controls are always queued.
							if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(((global::System.ComponentModel.Component)((cnt)[i])))) {
								if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(((cnt)[i])).Visible
									|| this.RenderInvisibleControls)
								{
									lst.Add(cnt[i]);
								}
								else if (cnt.CheckComponentForRender(cnt[i])) {
									lst.Add(((cnt)[i]));
								}
							}
							else
							{
								lst.Add(((cnt)[i]));
							}
						}
						i = i + 1;
					} while ( i != __num );
				}
				// Output order follows tab order, not registration order.
				lst.Sort(((TListSortCompare)(IWContainer.Units.IWContainer.TabOrderCompare)));
				int _name2 = 0;
				int __num2 = (int)(lst.Count - 1);
				i = _name2;
				if (__num2 >= i)
				{
					__num2 = (int)((int)__num2 + 1);
					do
					{
						c2 = (lst.get_Items(i)) as global::System.ComponentModel.Component;
						// A frame entry is swapped for the component found under that name when
						// present. c2 then picks the context class, post-processing and visibility
						// test, while the context and tag are built from the list entry.
						if( c2 is global::Borland.Vcl.TFrame) {
							fr = (c2 as global::Borland.Vcl.TFrame);
                            if ((fr.FindComponent(String.Intern(((char)0)+"frmWebBrowser"))) != null) {
                                c2 = fr.FindComponent(String.Intern(((char)0)+"frmWebBrowser"));
                            }
                        }
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent( c2 ) ) {
							cmpCntxt = (((IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(c2).ComponentContextClass()).Create(lst.get_Items(i) as global::System.ComponentModel.Component, AContainerContext, APageContext)) as TIWBaseComponentContext);
							rtl = IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(lst.get_Items(i)).RenderMarkupLanguageTag(cmpCntxt);
							rtl = this.DoPostRenderProcessing(rtl, cmpCntxt, c2);
							// A hidden control reaches this point through RenderInvisibleControls
							// or CheckComponentForRender. With the first, visibility:hidden; is
							// put before any existing style, so color:red becomes
							// visibility:hidden;color:red.
							if ( IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(c2) != null && !(IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(c2).Visible)) {
                                if (this.RenderInvisibleControls) {
                                    rtl.AddStringParam(String.Intern("style"), "visibility:hidden;"+(rtl.Params[String.Intern("style")]));
                                }
							}
							cmpCntxt.MarkupLanguageTag = rtl;
							AContainerContext.AddComponent(cmpCntxt, null, true);
						}
						// Each nested container gets its own context, with UpdateTree inherited
						// from this context or forced by CheckUpdateTree. A null context skips the
						// whole subtree.
						if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(c2)) {
							_iface = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(lst.get_Items(i));
							cntCntxt = _iface.InitContainerContext(APageContext.WebApplication);
							if (cntCntxt != null)
							{
								cntCntxt.UpdateTree = this.CheckUpdateTree(c2) || AContainerContext.UpdateTree;
								_iface.RenderComponents(cntCntxt, APageContext);
							}
						}
						i = i + 1;
					} while ( i != __num2 );
				}
			}
			finally
			{
				object _name3 = lst;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref _name3);
				lst = (((TList)_name3));
			}
		}

        void IIWBaseContainer.RenderComponents(TIWContainerContext AContainerContext, TIWBasePageContext APageContext) => this.RenderComponents(AContainerContext, APageContext);

        protected internal virtual TIWContainerImplementation ContainerImplementation()
		{
			return this.FContainerImplementation;
		}
		
		protected internal string ContainerName()
		{
			return this.FContainerImplementation.ContainerName();
		}

        string IIWBaseContainer.ContainerName() => this.ContainerName();

        protected internal string ContainerClassname()
		{
			return this.FContainerImplementation.ContainerClassname();
		}

        string IIWBaseContainer.ContainerClassname() => this.ContainerClassname();

        protected internal global::System.ComponentModel.Component InterfaceInstance()
		{
			return this;
		}

        global::System.ComponentModel.Component IIWBaseContainer.InterfaceInstance() => this.InterfaceInstance();

        protected internal void IWAddComponent(global::System.ComponentModel.Component AComponent)
		{
			this.FContainerImplementation.AddComponent(AComponent);
		}

        void IIWBaseContainer.IWAddComponent(global::System.ComponentModel.Component AComponent) => this.IWAddComponent(AComponent);
        
        protected internal void IWRemoveComponent(global::System.ComponentModel.Component AComponent)
		{
			// The component leaves this container's tab list and the tab lists of its owning frame
			// and form, and only then the implementation list.
			this.FTabOrderList.Remove(((global::System.Object)AComponent));
            if (AComponent is IWBaseHTMLControl.TIWBaseHTMLControl) {
                TIWContainer frame = ((AComponent as IWBaseHTMLControl.TIWBaseHTMLControl).OwnerFrame());
                if (frame != null) {
                    frame.TabOrderList.Remove(((global::System.Object)AComponent));
                }
                frame = ((AComponent as IWBaseHTMLControl.TIWBaseHTMLControl).OwnerForm());
                if (frame != null) {
                    frame.TabOrderList.Remove(((global::System.Object)AComponent));
                }
            }
			this.FContainerImplementation.RemoveComponent(AComponent);
		}

        void IIWBaseContainer.IWRemoveComponent(global::System.ComponentModel.Component AComponent) => this.IWRemoveComponent(AComponent);

        protected internal int IWFindComponent(global::System.ComponentModel.Component AComponent)
		{
			return this.FContainerImplementation.FindComponent(AComponent);
		}

        int IIWBaseContainer.IWFindComponent(global::System.ComponentModel.Component AComponent) => this.IWFindComponent(AComponent);

        protected internal global::System.ComponentModel.Component FindComponentByName(string AControl)
		{
			return this.FContainerImplementation.FindComponentByName(AControl);
		}

        global::System.ComponentModel.Component IIWBaseContainer.FindComponentByName(string AControl) => this.FindComponentByName(AControl);

		public TIWContainerContext ContainerContext
		{
			get
			{
				return this.FContainerImplementation.ContainerContext;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				// Assigning a context frees the old one first, together with its layout manager
				// unless that manager is FLayoutMgr. The stored value is then freed on the next
				// assignment.
				if (this.ContainerContext != null)
				{
					if (this.ContainerContext.LayoutManager != null && !object.Equals(((global::System.Object)this.ContainerContext.LayoutManager), ((global::System.Object)this.FLayoutMgr))) {
						this.ContainerContext.LayoutManager.Free();
					}
					this.ContainerContext.Free();
				}
				this.FContainerImplementation.ContainerContext = value;
			}
		}
		
		public int IWComponentsCount
		{
			get
			{
				return this.FContainerImplementation.IWComponentsCount;
			}
		}
		
		[SpecialName]
		public global::System.ComponentModel.Component get_Component(int AIndex)
		{
			// Valid indexes run 0..IWComponentsCount-1, as the render loops use them.
			return this.FContainerImplementation.GetComponent(AIndex);
		}
		
        /// <summary>
        /// Only one handler is kept: add replaces any earlier one, and remove clears it only when
        /// given that same handler.
        /// </summary>
        public event TNotifyEvent OnRender
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnRender(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (((object)this.get_OnRender()) == ((object)value))
				{
					this.set_OnRender(null);
				}
			}
		}

        static TIWContainer()
		{
			// Forces the unit's class constructor to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(IWContainer.Units.IWContainer).TypeHandle);
		}
		
		public TIWContainer(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		global::System.ComponentModel.Component IWBaseInterfaces.IIWBaseContainer.this[int AIndex] { get { return this.get_Component(AIndex); } }
	}
}
