/*
 * Base VCL windowed control for IW containers; it keeps the VCL parent and child relationships in
 * step with the IW child list. ControlChange and the ParentChanging hook in SetParent forward
 * insertions and removals to IWAddComponent and IWRemoveComponent through the container interface.
 * Painting goes from WMPaint through PaintWindow to the virtual Paint, with the canvas bound to
 * the device context only for that call. The constructor calls InitControl and then
 * InitDesignTime, both virtual. ForceAlign lays out child containers recursively, including those
 * placed inside frames.
 */
namespace IWVCLBaseContainer
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using global::System;
	using global::System.ComponentModel;
	using global::System.Runtime.CompilerServices;
	using IWBaseForm;
	using IWBaseInterfaces;
	using IWResourceStrings;
	using IWUtils;

	[global::Borland.Delphi.TUnitName("IWVCLBaseContainer")]
	public abstract partial class TIWBaseContainer : TScrollingWinControl, IIWInvisibleControlRenderer
	{
		/// <summary>
		/// Backs RenderInvisibleControls; InitControl resets it to false.
		/// </summary>
		protected internal bool FRenderInvisibleControls;
		
		protected internal abstract TCanvas Canvas
		{
			get;
		}
		
		[MessageMethod(45084)]
		public virtual void WMLButtonDown(ref TWMMouse Msg)
		{
			if (this.Parent is TFrame && ((TControl)this.Parent).Parent is TIWBaseForm)
			{
				int keys = Msg.Keys;
			}
		}
		
		internal bool GetIsLoading()
		{
			// True while the component-state bit valued 1 is set; ForceAlign does nothing then.
			return (((int)(TComponentHelper.get_ComponentState(this)) & 1)) != 0;
		}
		
		protected internal void SetRenderInvisibleControls([System.Runtime.InteropServices.In] bool Value)
		{
			this.FRenderInvisibleControls = Value;
		}

        
        protected internal bool GetRenderInvisibleControls()
		{
			return this.FRenderInvisibleControls;
		}

        
        [MessageMethod(132)]
		public virtual void WMNCHitTest(ref TMessage AMessage)
		{
			TIWBaseContainer _this;
			object _name;
			_this = this;
			_name = AMessage;
			_this.DefaultHandler(ref _name);
			AMessage = ((TMessage)_name);
		}
		
		protected internal override void ControlChange(bool Inserting, TControl Child)
		{
			// A frame is registered or removed only when its Parent is this control and this
			// control implements the container interface. Other base components are forwarded
			// without that check.
			if (Child is TFrame)
			{
				global::Borland.Vcl.TFrame frm = ((TFrame)Child);
				if (Inserting)
				{
					if (object.Equals(((global::System.Object)((global::Borland.Vcl.TControl)frm).Parent), ((global::System.Object)this)) && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer( this ))
					{
						IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this).IWAddComponent(((global::System.ComponentModel.Component)frm));
					}
				}
				else if (object.Equals(((global::System.Object)((global::Borland.Vcl.TControl)frm).Parent), ((global::System.Object)this)) && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(this))
				{
					IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this).IWRemoveComponent(((global::System.ComponentModel.Component)frm));
				}
			}
			else if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent
				(((global::System.ComponentModel.Component)Child)))
			{
				if (Inserting)
				{
					IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface( this).IWAddComponent(((global::System.ComponentModel.Component)Child));
				}
				else
				{
					IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface( this).IWRemoveComponent(((global::System.ComponentModel.Component)Child));
				}
			}
		}
		
		protected internal override void Resizing(TWindowState State)
		{
			base.Resizing(State);
			this.IWResizingContainer();
		}
		
		[MessageMethod(15)]
		public virtual void WMPaint(ref TWMPaint Message)
		{
			// csCustomPaint is set only around the inherited handler, which lets the base handler
			// reach PaintWindow and so Paint; it is cleared afterwards.
			this.ControlState = ((TControlState)(this.ControlState | TControlState.csCustomPaint));
			base.WMPaint(ref Message);
			this.ControlState = ((TControlState)(this.ControlState & ~TControlState.csCustomPaint));
		}
		
		protected internal override void PaintWindow([Borland.Vcl.HDC] uint ADC)
		{
			// The canvas is locked and given the device context only for Paint. The inner finally
			// resets the handle to 0 so the canvas does not keep the context after the call, even
			// if Paint throws.
			this.Canvas.Lock();
			try
			{
				this.Canvas.Handle = ((uint)(ADC));
				try
				{
					this.Paint();
				}
				finally
				{
					this.Canvas.Handle = ((uint)(0));
				}
			}
			finally
			{
				this.Canvas.Unlock();
			}
		}
		
		/// <summary>
		/// Default reaction to Resizing: invalidate so the whole control repaints.
		/// </summary>
		protected internal virtual void IWResizingContainer()
		{
			this.Invalidate();
		}
		
		protected internal virtual void Paint()
		{
		}
		
		protected internal virtual void InitDesignTime()
		{
			// At design time, warns when the owner is neither a base container nor a frame; no
			// exception is raised.
			if (this.IsDesignMode && TComponentHelper.get_Owner(this) != null && !IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(TComponentHelper.get_Owner(this)) && !(TComponentHelper.get_Owner(this) is TFrame))
			{
				IWUtils.Units.IWUtils.GWarningProc(IWResourceStrings.Units.IWResourceStrings.RSCanUseIWControlOnVCLForm);
			}
		}
		
		protected internal virtual void InitControl()
		{
			this.FRenderInvisibleControls = false;
		}
		
		protected internal override void SetName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string Value)
		{
			base.SetName(Value);
		}
		
		protected internal virtual void IWLoaded()
		{
		}
		
		protected internal override void Loaded()
		{
			base.Loaded();
			this.IWLoaded();
		}
		
		protected internal override void RequestAlign()
		{
			base.RequestAlign();
			// If Visible, which subclasses may override, disagrees with the inherited VCL flag
			// after alignment, it is set back to the inherited value and repainted.
			if (this.Visible != base.Visible)
			{
				this.Visible = (base.Visible);
				this.Invalidate();
			}
		}
		
		protected internal override TRect GetClientRect()
		{
			// The client area is the full width and height from the origin, with no border or
			// scroll offsets taken off.
			return Borland.Vcl.Units.Types.Rect(0, 0, this.Width, this.Height);
		}
		
		protected internal bool GetDesignMode()
		{
			// Tests the component-state bit valued 16, which IsDesignMode reads.
			return (((int)(TComponentHelper.get_ComponentState(this)) & 16)) != 0;
		}
		
		protected internal virtual void ParentChanging(global::System.ComponentModel.Component AOldParent, global::System.ComponentModel.Component AParent)
		{
		}
		
		protected internal virtual void AfterParentChanging(global::System.ComponentModel.Component AOldParent, global::System.ComponentModel.Component AParent)
		{
		}
		
		protected internal override void SetParent(TWinControl AParent)
		{
			TWinControl old_parent = Parent;
			// ParentChanging fires before the change and only for a different parent.
			// AfterParentChanging fires only if Parent really differs after base.SetParent, and
			// receives the old and new parents.
			if (!object.Equals(((global::System.Object)AParent), ((global::System.Object)Parent)))
			{
				this.ParentChanging(((global::System.ComponentModel.Component)Parent), ((global::System.ComponentModel.Component)AParent));
			}
			base.SetParent(AParent);
			if (!object.Equals(((global::System.Object)old_parent), ((global::System.Object)Parent)))
			{
				this.AfterParentChanging(((global::System.ComponentModel.Component)old_parent), ((global::System.ComponentModel.Component)Parent));
			}
		}
		
		protected internal virtual TColor WebColor
		{
			get => Color;
			set => Color = value;
        }
		
		protected internal override void AdjustClientRect(ref TRect Rect)
		{
			// At run time the client rectangle is left as given.
			if (this.IsDesignMode)
			{
				base.AdjustClientRect(ref Rect);
			}
		}
		
		protected internal virtual TTabOrder getTabOrder()
		{
			// TabOrder reads -1 by default, and setTabOrder ignores values unless a subclass
			// overrides it.
			return unchecked((TTabOrder) (( global::System.Int16 ) (-1)));
		}
		
		protected internal virtual void setTabOrder(TTabOrder AValue)
		{
		}
		
		protected internal bool IsDesignMode
		{
			get
			{
				return this.GetDesignMode();
			}
		}
		
		protected internal TTabOrder TabOrder
		{
			get
			{
				return this.getTabOrder();
			}
			set => this.setTabOrder(value);
        }
		
		protected internal bool isLoading
		{
			get
			{
				return this.GetIsLoading();
			}
		}
		
		protected override void Dispose(bool ADispose)
		{
			base.Dispose(ADispose);
		}
		
		public TIWBaseContainer(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Design-time instances are double-buffered. InitControl and InitDesignTime are
			// virtual calls made from here, so subclass overrides run before the subclass
			// constructor body.
			if (this.IsDesignMode)
			{
				DoubleBuffered = true;
            }
			this.InitControl();
			this.InitDesignTime();
		}
		
		public override void Destroy()
		{
			// The Disposed_ guard makes the inherited Destroy run at most once.
			if (!Disposed_)
			{
				base.Destroy();
                Disposed_ = true;
			}
		}
		
		public void ForceAlign()
		{
			int i;
			// Skipped while loading. Realigns the own controls over the full client rect and
			// recurses into each child container. Client-aligned containers on a child frame are
			// first sized to the frame, and a frame with no base container among its controls
			// raises EIWNoFrameContainer.
			if (!this.GetIsLoading())
			{
				TRect rt = this.GetClientRect();
				this.AlignControls(null, ref rt);
				int _name = 0;
				// Counted loop: i runs 0..ControlCount-1, and nothing runs when there are no
				// controls.
				int _num = this.ControlCount - ( 1 ) ;
				i = _name;
				if ((_num >= i))
				{
					_num =  _num + ( 1 ) ;
					do
					{
						if ((this.get_Controls(i) ) is TIWBaseContainer)
						{
							( (TIWBaseContainer) this.get_Controls(i) ).ForceAlign();
						}
						if ((this.get_Controls(i)) is TFrame)
						{
							bool found = false;
							int __name = 0;
							int __num = ((int)((( (TWinControl)( (TFrame) this.get_Controls(i) ) ).ControlCount) - ( 1 ))) ;
							int j = __name;
							if ((__num >= j))
							{
								__num =  __num + ( 1 ) ;
								do
								{
									if ((((TWinControl)( (TFrame) this.get_Controls(i) ) ).get_Controls(j) ) is TIWBaseContainer)
									{
										found = true;
										if ( ( (TIWBaseContainer) ((TWinControl)( (TFrame) this.get_Controls(i) ) ).get_Controls(j) ).Align == TAlign.alClient )
										{
											( (TIWBaseContainer) ((TWinControl)( (TFrame) this.get_Controls(i) ) ).get_Controls(j) ).SetBounds ( 0, 0, ((TWinControl)( (TFrame) this.get_Controls(i) ) ).Width, ((TWinControl)( (TFrame) this.get_Controls(i) ) ).Height );
                                        }
										( (TIWBaseContainer) ((TWinControl)( (TFrame) this.get_Controls(i) ) ).get_Controls(j) ).ForceAlign();
									}
									j =  j + ( 1 ) ;
								} while ( j != __num );
							}
							if (!found)
							{
								throw new IWException.EIWNoFrameContainer(IWResourceStrings.Units.IWResourceStrings.RSMissingContainerOnFrame);
							}
						}
						i =  i + ( 1 ) ;
					} while (  i != _num ) ;
				}
			}
		}
		
        [Browsable(true)]
        [DefaultValue((short)-1)]
        public virtual bool Visible
		{
			get => base.Visible;
			set => base.Visible = value;
        }

        [Browsable(true)]
        public bool RenderInvisibleControls
        {
            get => GetRenderInvisibleControls();
            [param: System.Runtime.InteropServices.In] set => SetRenderInvisibleControls(value);
        }

        static TIWBaseContainer()
		{
			// Forces the unit's class constructor to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
		}
	}
}
