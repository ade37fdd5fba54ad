/*
 * Adds HTML 4.0 behavior to a container: partial (async) rendering of child components, script
 * that repositions child controls, and explicit interface members that forward to the base
 * container. Async rendering goes through a TIWHTML40ContainerImplementation object, which
 * InitControl creates and Dispose frees. That object flattens the child tree into one list,
 * expanding frames and nested containers, and sorts it by tab order. It lets nested HTML 4.0
 * containers render their own async children, and adds a rendered context for each component that
 * needs a refresh. During a partial update the container's own markup tag gets its position and
 * size appended to its style.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IWBaseInterfaces.Units;
using IWColor.Units;
using IWContainer.Units;
using IWContainerLayout.Units;
using IWControl.Units;
using IWHTML40Interfaces.Units;
using IWHTMLContainer.Units;
using IWMarkupLanguageTag.Units;
using IWRegion.Units;
using IWRenderContext.Units;
using IWVCLComponent.Units;
using IWVCLBaseContainer.Units;
using IWXMLTag.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace IWHTML40Container
{
	#pragma warning disable 1591
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[TUnitNameAttribute("IWHTML40Container")]
	public abstract class TIWHTML40Container : IWHTMLContainer.TIWHTMLContainer, IWHTML40Interfaces.IIWHTML40Container, IWBaseInterfaces.IIWBaseContainer, IWBaseInterfaces.IIWTabOrder
	{
		/// <summary>
		/// Read only by GenerateControlPositions. There, this container's flag, not the child's,
		/// decides whether SetRect lines are written for its child controls.
		/// </summary>
		internal bool FDoRefreshControl;
		internal TIWHTML40ContainerImplementation FHTML40ContainerImplementation;
		[TPropertyAttribute(1)]
		[BrowsableAttribute(false)]
		public bool DoRefreshControl
		{
			get { return FDoRefreshControl; }
			set { FDoRefreshControl = value; }
		}
		
		/// <summary>
		/// The base is disposed first and then the implementation object is freed; FreeAndNil
		/// leaves the field null.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			base.Dispose(ADispose);
			{ object TempObj = FHTML40ContainerImplementation; SysUtils.FreeAndNil(ref TempObj); FHTML40ContainerImplementation = TempObj as TIWHTML40ContainerImplementation; }
		}
		
		[TMethodAttribute(34u)]
		protected internal override void InitControl()
		{
			base.InitControl();
			// The implementation exists only after InitControl, and RenderAsyncComponents uses it
			// without a check, so that call must come after InitControl.
			FHTML40ContainerImplementation = new TIWHTML40ContainerImplementation(this);
		}
		
		protected internal void RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APAgeContext)
		{
			FHTML40ContainerImplementation.RenderAsyncComponents(AContainerContext, APAgeContext);
		}
		
		void IWHTML40Interfaces.IIWHTML40Container.RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APAgeContext)
		{
			RenderAsyncComponents(AContainerContext, APAgeContext);
		}
		
		/// <summary>
		/// The default async render produces no tag and can be overridden. A null tag makes the
		/// implementation free the component's context instead of adding it to the container
		/// context.
		/// </summary>
		[TMethodAttribute(2u)]
		protected internal virtual IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			return null;
		}
		
		[TMethodAttribute(2u)]
		protected internal virtual IWXMLTag.TIWXMLTag RenderAsyncComponent(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			IWXMLTag.TIWXMLTag Result = default(IWXMLTag.TIWXMLTag);
			// The context is cast with as, so a context that is not a TIWBaseHTMLComponentContext
			// reaches RenderAsync as null.
			Result = RenderAsync(((object) AContext) as IWRenderContext.TIWBaseHTMLComponentContext);
			return Result;
		}
		
		[TMethodAttribute(18u)]
		protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			IWMarkupLanguageTag.TIWMarkupLanguageTag Result = null;
			Result = base.RenderMarkupLanguageTag(AContext);
			// The position is appended to the style the base tag already has only during a partial
			// update. Example: style "color:red;", Left 5, Top 6, Width 100, Height 50 gives
			// "color:red;left: 5;top: 6;width: 100;height: 50;". A null tag is left alone.
			if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().IsPartialUpdate)
			{
				if (((object) (Result)) != null)
					Result.AddStringParam("style", Result.Params["style"] + "left: " + SysUtils.IntToStr(Left) + ";" + "top: " + SysUtils.IntToStr(Top) + ";" + "width: " + SysUtils.IntToStr(Width) + ";" + "height: " + SysUtils.IntToStr(Height) + ";");
			}
			return Result;
		}
		
		[TMethodAttribute(2u)]
		protected internal void SetActiveControl(IWHTML40Interfaces.IIWHTML40Control AControl)
		{
			// Sets the active control on the parent, not on this container, through the shared
			// helper.
			IWHTML40Interfaces.Units.IWHTML40Interfaces.SetActiveControl(Parent, AControl);
		}
		
		void IWHTML40Interfaces.IIWHTML40Container.SetActiveControl(IWHTML40Interfaces.IIWHTML40Control AControl)
		{
			SetActiveControl(AControl);
		}
		
		[TMethodAttribute(2u)]
		protected internal string GenerateControlPositions()
		{
			string Result = "";
			int I = 0;
			int LLast = 0;
			IWHTML40Interfaces.IIWHTML40Container LContainer = default(IWHTML40Interfaces.IIWHTML40Container);
			LContainer = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(this);
			// Walks the direct children. Only children that are base controls and visible are
			// handled, so hidden controls and their subtrees get no script.
			for (LLast = LContainer.IWComponentsCount - 1, I = 0; I <= LLast; ++I)
			{
				if ((IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LContainer[I], typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle) && IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(LContainer[I]).Visible))
				{
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LContainer[I], typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle)){
						IWHTML40Interfaces.IIWHTML40Control LControl = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(LContainer[I]);
						if (DoRefreshControl){
							// Example: with DoRefreshControl set and a child named BTN1 at 10, 20
							// with size 80 by 25, this appends a CRLF, then
							// "IWTop().BTN1IWCL.SetRect(new parent.Rect(10, 20, 80, 25));", then
							// another CRLF. The %d placeholders are filled in order.
							Result = Result + "\r\n" + "IWTop()." + LControl.HTMLName + SysUtils.Format("IWCL.SetRect(new parent.Rect(%d, %d, %d, %d));", new object[] { LControl.HTMLLeft, LControl.HTMLTop, LControl.HTMLWidth, LControl.HTMLHeight }) + "\r\n";
						}
					}
					// Nested containers are recursed into whatever this container's flag is, and
					// each nested result is prefixed with a CRLF. The nested container's own flag
					// governs its lines.
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LContainer[I], typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle)) {
						Result = Result + "\r\n" + IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(LContainer[I]).GenerateControlPositions();
					}
				}
			}
			return Result;
		}
		
		string IWHTML40Interfaces.IIWHTML40Container.GenerateControlPositions()
		{
			string Result = null;
			Result = GenerateControlPositions();
			return Result;
		}
		
		
		/// <summary>
		/// The getter casts the stored manager with as, so a manager of another type reads as null.
		/// </summary>
		protected internal IWContainerLayout.TIWContainerLayout LayoutMgr { [TMethodAttribute(18u)] [return: TAliasTypeAttribute(typeof(IWContainerLayout.TIWContainerLayout))] [return: THiddenArgAttribute()] get
		{
			IWContainerLayout.TIWContainerLayout Result = null;
			Result = ((object) FLayoutMgr) as IWContainerLayout.TIWContainerLayout;
			return Result;
		}
		
		[TMethodAttribute(130u)] set
		{
			// The old manager is detached and its free notification removed before the new one is
			// stored. A replaced manager then no longer points at this container, and its later
			// freeing is not reported here.
			if (FLayoutMgr != null)
			{
				FLayoutMgr.SetContainer(null);
				Borland.Vcl.TComponentHelper.RemoveFreeNotification(FLayoutMgr, this);
			}
			
			FLayoutMgr = value;
			if (FLayoutMgr != null)
			{
				// Free notification lets this container learn when the attached manager is
				// destroyed; SetContainer then links the manager back to it.
				Borland.Vcl.TComponentHelper.FreeNotification(FLayoutMgr, this);
				FLayoutMgr.SetContainer(this);
			}
		} }
		
		/// <summary>
		/// Forces the unit's class constructor to run first, so unit-level initialization is done
		/// before this type is used.
		/// </summary>
		static TIWHTML40Container()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Container.Units.IWHTML40Container).TypeHandle);
		}
		
		[TMethodAttribute(34u)]
		public TIWHTML40Container([TAliasTypeAttribute(typeof(Component))] [THiddenArgAttribute()] Component AOwner) : base(AOwner) { }

		/// <summary>
		/// The members from here on pass straight to the base container. The explicit interface
		/// members route IIWBaseContainer, IIWTabOrder and IIWHTML40Container calls to them.
		/// </summary>
		[TMethodAttribute(18u)]
		protected internal TTabOrder get_TabOrder()
		{
			return base.get_TabOrder();
		}

		[TMethodAttribute(18u)]
		protected internal TTabOrder get_RealTabOrder()
		{
			return base.get_RealTabOrder();
		}

		[TMethodAttribute(18u)]
		protected internal override bool get_ShouldRenderTabOrder()
		{
			return base.get_ShouldRenderTabOrder();
		}

		[TMethodAttribute(130u)]
		protected internal void set_TabOrder(TTabOrder AValue)
		{
			base.set_TabOrder(AValue);
		}
		
		[TMethodAttribute(18u)]
		public override bool get_HasTabOrder()
		{
			return base.get_HasTabOrder();
		}
		
		[TMethodAttribute(258u)]
		protected internal string ContainerName()
		{
			return base.ContainerName();
		}
		
		string IWBaseInterfaces.IIWBaseContainer.ContainerName()
		{
			return ContainerName();
		}
		
		[TMethodAttribute(274u)]
		protected internal override string ContainerPrefix()
		{
			return base.ContainerPrefix();
		}
		
		protected internal string ContainerClassname()
		{
			return base.ContainerClassname();
		}
		
		string IWBaseInterfaces.IIWBaseContainer.ContainerClassname()
		{
			return ContainerClassname();
		}
		
		protected internal override void DoRender()
		{
			base.DoRender();
		}
		
		protected internal Component InterfaceInstance()
		{
			return base.InterfaceInstance();
		}
		
		Component IWBaseInterfaces.IIWBaseContainer.InterfaceInstance()
		{
			return InterfaceInstance();
		}
		
		protected internal void IWAddComponent([TAliasTypeAttribute(typeof(Component))] [In()] Component AComponent)
		{
			base.IWAddComponent(AComponent);
		}
		
		void IWBaseInterfaces.IIWBaseContainer.IWAddComponent(Component AComponent)
		{
			IWAddComponent(AComponent);
		}
		
		protected internal void IWRemoveComponent([TAliasTypeAttribute(typeof(Component))] [In()] Component AComponent)
		{
			base.IWRemoveComponent(AComponent);
		}
		
		void IWBaseInterfaces.IIWBaseContainer.IWRemoveComponent(Component AComponent)
		{
			IWRemoveComponent(AComponent);
		}
		
		protected internal int IWFindComponent([TAliasTypeAttribute(typeof(Component))] [In()] Component AComponent)
		{
			return base.IWFindComponent(AComponent);
		}
		
		int IWBaseInterfaces.IIWBaseContainer.IWFindComponent(Component AComponent)
		{
			return IWFindComponent(AComponent);
		}
		
		protected internal Component FindComponentByName([In()] string AControl)
		{
			return base.FindComponentByName(AControl);
		}
		
		Component IWBaseInterfaces.IIWBaseContainer.FindComponentByName(string AControl)
		{
			return FindComponentByName(AControl);
		}

		[TPropertyAttribute(257)]
		public Component get_Component(int AIndex)
		{
			return base.get_Component(AIndex);
		}
		
		[TPropertyAttribute(273)]
		public int get_IWComponentsCount()
		{
			return base.IWComponentsCount;
		}
		
		protected internal override void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			base.RenderComponents(AContainerContext, APageContext);
		}
		
		[TPropertyAttribute(257)]
		[TAliasTypeAttribute(typeof(IWBaseRenderContext.TIWContainerContext))]
		[THiddenArgAttribute()]
		public IWBaseRenderContext.TIWContainerContext get_ContainerContext()
		{
			return base.ContainerContext;
		}
		
		[TPropertyAttribute(273)]
		public void set_ContainerContext([TAliasTypeAttribute(typeof(IWBaseRenderContext.TIWContainerContext))] [THiddenArgAttribute()] [In()] IWBaseRenderContext.TIWContainerContext AContainerContext)
		{
			base.ContainerContext = AContainerContext;
		}
		
		protected internal override bool CheckComponentForRender([TAliasTypeAttribute(typeof(Component))] [In()] Component AComponent)
		{
			return base.CheckComponentForRender(AComponent);
		}

		[TPropertyAttribute(257)]
		public bool get_ShowHint()
		{
			return base.ShowHint;
		}
		
		[TPropertyAttribute(273)]
		public void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}

		[TPropertyAttribute(257)]
		public int get_Width()
		{
			return base.Width;
		}

		[TPropertyAttribute(257)]
		public int get_Height()
		{
			return base.Height;
		}
		/// <summary>
		/// Interface properties map onto the get_ and set_ methods above, so the interface and the
		/// class see the same base values.
		/// </summary>
		bool IWBaseInterfaces.IIWTabOrder.HasTabOrder { get { return this.get_HasTabOrder(); } }
		Component IWBaseInterfaces.IIWBaseContainer.this[int AIndex] { get { return this.get_Component(AIndex); } }
		int IWBaseInterfaces.IIWBaseContainer.IWComponentsCount { get { return this.get_IWComponentsCount(); } }
		IWBaseRenderContext.TIWContainerContext IWBaseInterfaces.IIWBaseContainer.ContainerContext { get { return this.get_ContainerContext(); } set { this.set_ContainerContext(value); } }
		bool IWHTML40Interfaces.IIWHTML40Container.ShowHint { get { return this.get_ShowHint(); } set { this.set_ShowHint(value); } }
		int IWHTML40Interfaces.IIWHTML40Container.Width { get { return this.get_Width(); } }
		int IWHTML40Interfaces.IIWHTML40Container.Height { get { return this.get_Height(); } }
	}
	
	/// <summary>
	/// Does async rendering for one container. It keeps a reference to the container it was made
	/// with and does not free it.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[TUnitNameAttribute("IWHTML40Container")]
	public class TIWHTML40ContainerImplementation
	{
		internal IWVCLBaseContainer.TIWBaseContainer FContainer;
		
		[TMethodAttribute(35u)]
		public TIWHTML40ContainerImplementation([TAliasTypeAttribute(typeof(IWVCLBaseContainer.TIWBaseContainer))] [THiddenArgAttribute()] IWVCLBaseContainer.TIWBaseContainer AContainer) { FContainer = AContainer; }

		/// <summary>
		/// Builds a flat list of candidates, sorts it, then renders each one that needs a refresh.
		/// The temporary list is freed in finally, even on an exception; the components in it are
		/// not freed.
		/// </summary>
		[TMethodAttribute(34u)]
		public void RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			TList LList;
			Component LComponent;
			int I = 0;
			int LLast = 0;
			IWMarkupLanguageTag.TIWMarkupLanguageTag LTag = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
			IWBaseRenderContext.TIWBaseComponentContext LContext = default(IWBaseRenderContext.TIWBaseComponentContext);
			
			LList = new TList();
			try
			{
				IWBaseInterfaces.IIWBaseContainer IWBaseContainer = default(IWBaseInterfaces.IIWBaseContainer);
				TFrame AFrame = default(TFrame);
				bool LRefresh = false;
				IWBaseContainer = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(FContainer);
				// Top-level frames are expanded by AddFrame. Everything else goes through
				// AddComponent, which also adds the contents of nested containers.
				for (LLast = IWBaseContainer.IWComponentsCount - 1, I = 0; I <= LLast; ++I)
				{
					if (((object) IWBaseContainer[I]) is TFrame)
					{
						AddFrame(LList, ((object) IWBaseContainer[I]) as TFrame);
					}
					else
					{
						AddComponent(LList, IWBaseContainer[I]);
					}
				}
				
				// Render order follows TabOrderCompare rather than the order of the component
				// tree.
				LList.Sort(new TListSortCompare(IWContainer.Units.IWContainer.TabOrderCompare));
				
				for (LLast = LList.Count - 1, I = 0; I <= LLast; ++I)
				{
					LComponent = LList.get_Items(I) as Component;
					if (((object) LComponent) is TFrame)
					{
						AFrame = ((object) LComponent) as TFrame;
						// A frame that owns a component named IWFrameRegion is replaced by that
						// region for all checks and rendering below.
						if (AFrame.FindComponent("IWFrameRegion") != null)
						{
							LComponent = AFrame.FindComponent("IWFrameRegion");
						}
					}
					
					// The container check and the component check are independent. A nested
					// container can therefore both render its own async children and be rendered
					// itself.
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LComponent, typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle))
					{
						IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(LComponent).RenderAsyncComponents(AContainerContext, APageContext);
					}
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LComponent, typeof(IWHTML40Interfaces.IIWHTML40Component).TypeHandle))
					{
						// Components use their DoRefreshControl flag. For controls,
						// RequiresRefresh replaces that value, so a control whose flag is false
						// still renders when RequiresRefresh returns true.
						LRefresh = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(LComponent).DoRefreshControl;
						if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LComponent, typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
						{
							LRefresh = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(LComponent).RequiresRefresh();
						}
						if (LRefresh)
						{
							// The context is built for the component checked above, which for a
							// frame is the region substituted above.
							LContext = IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(LComponent).ComponentContextClass().Create(LComponent, AContainerContext, APageContext) as IWBaseRenderContext.TIWBaseComponentContext;
							LTag = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(LComponent).RenderAsyncComponent(LContext);
							LContext.MarkupLanguageTag = LTag;
							// A non-null tag hands the context to the container context; otherwise
							// the context is freed here so it is not left behind.
							if (((object) (LTag)) != null)
							{
								AContainerContext.AddComponent(LContext, null, true);
							}
							else
							{
								LContext.Free();
							}
						}
					}
				}
			}
			finally
			{
				{ object TempObj = LList; SysUtils.FreeAndNil(ref TempObj); LList = TempObj as TList; }
			}
		}
		
		/// <summary>
		/// A frame is taken if this container's CheckComponentForRender accepts it or it is
		/// visible. With an IWFrameRegion, only that region is added, together with whatever
		/// AddComponent adds under it. Otherwise only owned components whose Parent is the frame
		/// itself and that support IIWBaseComponent are added. The frame itself is never put in the
		/// list.
		/// </summary>
		private void AddFrame(TList AList, TFrame AFrame)
		{
			int I = 0;
			int LLast = 0;
			Component LChild;
			IWBaseInterfaces.IIWBaseContainer LContainer = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(FContainer);
			if (LContainer.CheckComponentForRender(AFrame) || AFrame.Visible)
			{
				if (AFrame.FindComponent("IWFrameRegion") != null)
				{
					AddComponent(AList, AFrame.FindComponent("IWFrameRegion"));
				}
				else
				{
					for (LLast = TComponentHelper.get_ComponentCount((Component) AFrame) - 1, I = 0; I <= LLast; ++I)
					{
						LChild = TComponentHelper.get_Components((Component) AFrame, I);
						// Components owned by the frame but placed on another parent are skipped
						// here.
						if ((((object) LChild) is TControl) && object.Equals((object) (((object) LChild) as TControl).Parent, (object) AFrame))
						{
							if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LChild, typeof(IWBaseInterfaces.IIWBaseComponent).TypeHandle))
							{
								AddComponent(AList, LChild);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Adds a component and, for containers, its descendants. A TIWBaseContainer adds itself,
		/// then each frame child through AddFrame and each base-component child recursively.
		/// Non-control children always go in; controls need to be visible or accepted by
		/// CheckComponentForRender. Any other IIWBaseContainer adds itself and all its children
		/// with no visibility check; anything else adds just itself. Example: container A with
		/// visible button B and hidden label C yields A, B, plus C only if
		/// CheckComponentForRender(C) is true.
		/// </summary>
		private void AddComponent(TList AList, Component AComponent)
		{
			int I = 0;
			int LLast = 0;
			if (((object) AComponent) is IWVCLBaseContainer.TIWBaseContainer)
			{
				AList.Add((object) AComponent);
				IWContainer.TIWContainer LContainer = ((object) AComponent) as IWContainer.TIWContainer;
				for (LLast = ((TWinControl) LContainer).ControlCount - 1, I = 0; I <= LLast; ++I)
				{
					if (((object) LContainer.get_Component(I)) is TFrame)
					{
						AddFrame(AList, ((object) LContainer.get_Component(I)) as TFrame);
					}
					else if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(LContainer.get_Component(I)))
					{
						if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(LContainer.get_Component(I)))
						{
							if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(LContainer.get_Component(I)).Visible)
							{
								AddComponent(AList, LContainer.get_Component(I));
							}
							else if (IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(FContainer).CheckComponentForRender(LContainer.get_Component(I)))
							{
								// A hidden control is still added when CheckComponentForRender
								// accepts it. That check is asked of this implementation's
								// container, not of the nested one being walked.
								AddComponent(AList, LContainer.get_Component(I));
							}
						}
						else
						{
							AddComponent(AList, LContainer.get_Component(I));
						}
					}
				}
			}
			else if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponent, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle))
			{
				AList.Add((object) AComponent);
				object LInterface;
				IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AComponent, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle, out LInterface);
				IWBaseInterfaces.IIWBaseContainer LBaseContainer = LInterface as IWBaseInterfaces.IIWBaseContainer;
				for (LLast = LBaseContainer.IWComponentsCount - 1, I = 0; I <= LLast; ++I)
				{
					AddComponent(AList, LBaseContainer[I]);
				}
			}
			else
			{
				AList.Add((object) AComponent);
			}
		}
		
		/// <summary>
		/// Runs the unit's class constructor before this type is first used.
		/// </summary>
		static TIWHTML40ContainerImplementation()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Container.Units.IWHTML40Container).TypeHandle);
		}
	}
	
	#pragma warning restore 1591
}
