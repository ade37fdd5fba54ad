using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Web;
using System.Web.UI;
using IWApplication;
using IWBaseControl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWContainer;
using IWContainerBorderOptions;
using IWContainerLayout;
using IWFont;
using IWGlobal;
using IWHTML40Container;
using IWHTML40Interfaces;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRegion.Units;
using IWRenderContext;
using IWScriptEvents;
using IWStreams;
using IWTypes;
using IWVCLBaseContainer;
using IWXMLTag;
using Borland.Delphi;
using Borland.Vcl;

namespace IWRegion
{
	[Borland.Delphi.TUnitNameAttribute("IWRegion")]
	public partial class TIWCustomRegion : IWHTML40Container.TIWHTML40Container, IIWHTML40Container, IIWBaseComponent, IIWBaseHTMLComponent, IIWBaseControl, IIWBaseHTMLControl, IIWHTML40Control, IIWHTML40Component, IIWBaseContainer
	{
		internal IWContainerBorderOptions.TIWContainerBorderOptions FBorderOptions;
		internal IWHTMLTag.TIWHTMLTag FRegionTag;

		internal IWControl.TIWHTMLControlImplementation FHTMLControlImplementation;
		internal IWBaseControl.TIWBaseControlImplementation FBaseControlImplementation;
		internal Borland.Vcl.TNotifyEvent FOnCreate;
		internal bool FUseFrame;
		internal void SetBorderOptions([System.Runtime.InteropServices.In] IWContainerBorderOptions.TIWContainerBorderOptions AValue)
		{
			FBorderOptions.Assign(AValue);
			BorderOptions.Color = FBorderOptions.Color;
			BorderOptions.NumericWidth = FBorderOptions.NumericWidth;
			BorderOptions.Style = FBorderOptions.Style;
			BorderOptions.BorderWidth = FBorderOptions.BorderWidth;
			((IWVCLBaseContainer.TIWBaseContainer)this).RequestAlign();
			Invalidate();
		}
		internal void BorderOptionsChanged(object ASender)
		{
			var c = checked(base.ControlCount - 1);
			for (int i = 0; i <= c; ++i)
			{
				if (base.get_Controls(i).Left < BorderOptions.PixelWidth)
				{
					base.get_Controls(i).Left = BorderOptions.PixelWidth;
				}
				if (base.get_Controls(i).Top < BorderOptions.PixelWidth)
				{
					base.get_Controls(i).Top = BorderOptions.PixelWidth;
				}
			}
			((IWVCLBaseContainer.TIWBaseContainer)this).RequestAlign();
			Invalidate();
		}
		protected override void Dispose(bool ADispose)
		{
			object obj = FBorderOptions;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
			FBorderOptions = obj as IWContainerBorderOptions.TIWContainerBorderOptions;
			base.LayoutMgr = null;
			base.Dispose(ADispose);
			if (ADispose)
			{
				object obj2 = FHTMLControlImplementation;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj2);
				FHTMLControlImplementation = obj2 as IWControl.TIWHTMLControlImplementation;
				object obj3 = FBaseControlImplementation;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj3);
				FBaseControlImplementation = obj3 as IWBaseControl.TIWBaseControlImplementation;
			}
		}
		protected internal override void AdjustClientRect(ref Borland.Vcl.TRect Rect)
		{
			base.AdjustClientRect(ref Rect);
			if (IsDesignMode)
			{
				checked
				{
					Borland.Vcl.Units.Types.InflateRect(ref Rect, 0 - FBorderOptions.PixelWidth, 0 - FBorderOptions.PixelWidth);
				}
			}
		}
		protected internal override Borland.Vcl.TRect GetClientRect()
		{
			Borland.Vcl.TRect result = base.GetClientRect();
			if (!IsDesignMode)
			{
				checked
				{
					Borland.Vcl.Units.Types.InflateRect(ref result, 0 - FBorderOptions.PixelWidth, 0 - FBorderOptions.PixelWidth);
				}
			}
			return result;
		}
		protected internal override IWBaseControl.TIWPaintHandler InitPaintHandler()
		{
			return IWBaseControl.TIWBaseControl.CreatePaintHandler(IWBaseControl.TIWBaseControl.MetaTIWBaseControl.Instance, GetType().Name, this);
		}
		protected internal override void Loaded()
		{
			base.Loaded();
			DoCreate();
		}
		protected internal override IWBaseRenderContext.TIWContainerContext InitContainerContext(IWApplication.TIWApplication AWebApplication)
		{
			IWBaseContainerLayout.TIWBaseContainerLayout iWContainerLayout;
			IWBaseRenderContext.TIWContainerContext tIWContainerContext = new IWBaseRenderContext.TIWContainerContext(AWebApplication);
			iWContainerLayout = base.LayoutMgr;
			if (iWContainerLayout == null)
			{
				iWContainerLayout = new IWLayoutMgrForm.TIWLayoutMgrForm(this);
			}
			else
			{
				iWContainerLayout.SetContainer(this);
				if (!iWContainerLayout.Able())
				{
					iWContainerLayout = new IWLayoutMgrForm.TIWLayoutMgrForm(this);
				}
			}
			iWContainerLayout.SetContainer(this);
			tIWContainerContext.LayoutManager = iWContainerLayout;
			return tIWContainerContext;
		}
		protected internal int get_HTMLLeft()
		{
			int result = FHTMLControlImplementation.GetHTMLLeft();
			if (base.Parent is TFrame)
			{
				result = ((TControl)base.Parent).Left;
			}
			return result;
		}
		protected internal int get_HTMLTop()
		{
			int result = FHTMLControlImplementation.GetHTMLTop();
			if (base.Parent is TFrame)
			{
				result = ((TControl)base.Parent).Top;
			}
			return result;
		}
		protected internal virtual string RenderCSSClass(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			return FHTMLControlImplementation.RenderCSSClass(AComponentContext);
		}
		string IIWHTML40Component.RenderCSSClass(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			return RenderCSSClass(AComponentContext);
		}
		protected internal virtual string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			return FHTMLControlImplementation.RenderStyle(AComponentContext);
		}
		string IIWHTML40Component.RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			return RenderStyle(AComponentContext);
		}
		protected internal virtual void RenderScripts(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			FHTMLControlImplementation.RenderScripts(AComponentContext);
			if (AComponentContext.ContainerContext.LayoutManager is IWLayoutMgrForm.TIWLayoutMgrForm)
			{
				var tIWPageContext = AComponentContext.PageContext as IWRenderContext.TIWPageContext40;
#if HIDDEN_STRINGS // calls the hidden-string decoder, which no file holds
				tIWPageContext.AddToIWCLInitProc(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1253247228)) + HTMLName + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 938431084)));
				tIWPageContext.AddToIWCLInitProc(HTMLName + "IWCL.BorderWidthPixels = " + Borland.Vcl.Units.SysUtils.IntToStr(FBorderOptions.PixelWidth) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1464882436)));
				tIWPageContext.AddToIWCLInitProc(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1048811515)));
#endif
			}
		}
		void IIWHTML40Component.RenderScripts(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			RenderScripts(AComponentContext);
		}
		protected internal virtual void AddAsyncStyle(IWXMLTag.TIWXMLTag ATag, string AStyle)
		{
			FHTMLControlImplementation.AddAsyncStyle(ATag, AStyle);
		}
		protected internal bool WantsSubmitValidation()
		{
			return FHTMLControlImplementation.WantsSubmitValidation();
		}
		bool IIWHTML40Component.WantsSubmitValidation()
		{
			return WantsSubmitValidation();
		}
		protected internal void set_WebFont(IWFont.TIWFont AValue)
		{
			FHTMLControlImplementation.Font = AValue;
		}
		protected internal IWFont.TIWFont get_WebFont()
		{
			return FHTMLControlImplementation.Font;
		}
		protected internal override Borland.Vcl.TCanvas Canvas
		{
		get
		{
			return FBaseControlImplementation.GetCanvas();
		}
		}
		protected internal IWBaseInterfaces.IIWBaseContainer ParentContainer()
		{
			return FBaseControlImplementation.ParentContainer();
		}
		IWBaseInterfaces.IIWBaseContainer IIWBaseControl.ParentContainer()
		{
			return ParentContainer();
		}
		protected internal void PaintTo(Borland.Vcl.TCanvas ACanvas)
		{
			FBaseControlImplementation.PaintTo(ACanvas);
		}
		void IIWBaseControl.PaintTo(Borland.Vcl.TCanvas ACanvas)
		{
			PaintTo(ACanvas);
		}
		protected internal bool SupportsSubmit()
		{
			return FHTMLControlImplementation.SupportsSubmit();
		}
		bool IIWBaseComponent.SupportsSubmit()
		{
			return SupportsSubmit();
		}
		protected internal bool SupportsInput()
		{
			return FHTMLControlImplementation.SupportsInput();
		}
		bool IIWBaseComponent.SupportsInput()
		{
			return SupportsInput();
		}
		protected internal void AddFreeNotifier(object AObject)
		{
		}
		void IIWBaseComponent.AddFreeNotifier(object AObject)
		{
			AddFreeNotifier(AObject);
		}
		protected internal void RemoveFreeNotifier(object AObject)
		{
		}
		void IIWBaseComponent.RemoveFreeNotifier(object AObject)
		{
			RemoveFreeNotifier(AObject);
		}
		protected internal virtual IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass()
		{
			return IWRenderContext.TIWComponent40Context.MetaTIWComponent40Context.Instance;
		}
		IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext IIWBaseComponent.ComponentContextClass()
		{
			return ComponentContextClass();
		}
		protected internal void MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			FHTMLControlImplementation.MakeHTMLTag(ATag, ABuffer);
			ABuffer.WriteString(ParentContainer().ContainerContext.get_ComponentContext(Name).PostRender);
		}
		void IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer)
		{
			MakeHTMLTag(ATag, ABuffer);
		}
		protected internal string MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
		{
			IWStreams.TIWRenderStream tIWRenderStream = new IWStreams.TIWRenderStream();
			try
			{
				MakeHTMLTag(ATag, tIWRenderStream);
				return tIWRenderStream.Extract();
			}
			finally
			{
				tIWRenderStream.Free();
			}
		}
		string IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
		{
			return MakeHTMLTag(ATag);
		}
		protected internal void DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
		{
			FHTMLControlImplementation.DoHTMLTag(ATag);
		}
		void IIWBaseHTMLComponent.DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
		{
			DoHTMLTag(ATag);
		}
		protected internal void DoCreate()
		{
			if (get_OnCreate() != null && !IsDesignMode)
			{
				get_OnCreate().Invoke(this);
			}
		}
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
			if (IsDesignMode)
			{
				base.ControlState = Borland.Vcl.TControlState.csCustomPaint;
			}
		}
		protected internal override void SetName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string AValue)
		{
#if HIDDEN_STRINGS // calls the hidden-string decoder, which no file holds
			if (Borland.Delphi.Units.System.CompStr(Name, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1023693133))) != 0)
#endif
			{
				base.SetName(AValue);
			}
#if HIDDEN_STRINGS
			else
			{
				Align = Borland.Vcl.TAlign.alClient;
			}
#endif
		}
		protected internal override void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			((IWContainer.TIWContainer)this).ContainerContext = AContainerContext;
			base.RenderComponents(((IWContainer.TIWContainer)this).ContainerContext, APageContext);
			(((IWContainer.TIWContainer)this).ContainerContext.LayoutManager as IWContainerLayout.TIWContainerLayout).ProcessControls(((IWContainer.TIWContainer)this).ContainerContext, APageContext as IWRenderContext.TIWBaseHTMLPageContext);
			IWContainerLayout.TIWContainerLayout iWContainerLayout;
			IWStreams.TIWRenderStream tIWRenderStream = new IWStreams.TIWRenderStream();
			try
			{
				iWContainerLayout = ((IWContainer.TIWContainer)this).ContainerContext.LayoutManager as IWContainerLayout.TIWContainerLayout;
				try
				{
					iWContainerLayout.Process(tIWRenderStream, ((IWContainer.TIWContainer)this).ContainerContext, APageContext);
					iWContainerLayout.SetContainer(null);
				}
				finally
				{
					FRegionTag.Contents.AddBuffer(tIWRenderStream, false);
				}
			}
			finally
			{
				object obj = tIWRenderStream;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
				tIWRenderStream = obj as IWStreams.TIWRenderStream;
			}
		}
		protected internal virtual bool NeedsFormTag()
		{
			return false;
		}
		bool IIWBaseHTMLComponent.NeedsFormTag()
		{
			return NeedsFormTag();
		}
		protected internal bool get_RenderSize()
		{
			return true;
		}
		protected internal void set_RenderSize(bool AValue)
		{
		}
		protected internal IWTypes.TIWStyleRenderOptions get_StyleRenderOptions()
		{
			return FHTMLControlImplementation.GetStyleRenderOptions();
		}
		protected internal void set_StyleRenderOptions(IWTypes.TIWStyleRenderOptions AValue)
		{
		}
		protected internal IWScriptEvents.TIWScriptEvents get_ScriptEvents()
		{
			return FHTMLControlImplementation.GetScriptEvents();
		}
		protected internal void set_ScriptEvents(IWScriptEvents.TIWScriptEvents Value)
		{
			FHTMLControlImplementation.SetScriptEvents(Value);
		}
		protected internal bool get_Clip()
		{
			return FHTMLControlImplementation.getClip();
		}
		protected internal void set_Clip(bool AValue)
		{
			FHTMLControlImplementation.setClip(AValue);
		}
		protected internal string get_Css()
		{
			return FHTMLControlImplementation.getCss();
		}
		protected internal void set_Css(string AValue)
		{
			FHTMLControlImplementation.setCss(AValue);
		}
		protected internal string get_SkinId()
		{
			return FHTMLControlImplementation.getSkinId();
		}
		protected internal void set_SkinId(string AValue)
		{
			FHTMLControlImplementation.setSkinId(AValue);
		}
		protected internal string HintEvents(IWHTMLTag.TIWHTMLTag ATag)
		{
			if (ShowHint && Borland.Delphi.Units.System.CompStr(Hint, "") != 0)
			{
#if HIDDEN_STRINGS // calls the hidden-string decoder, which no file holds
				ATag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1009346202)), Borland.Vcl.Units.SysUtils.StringReplace(Hint, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1668618537)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1332414549)), Borland.Vcl.TReplaceFlags.rfReplaceAll));
#endif
			}
			string result = default(string);
			return result;
		}
		string IIWHTML40Control.HintEvents(IWHTMLTag.TIWHTMLTag ATag)
		{
			return HintEvents(ATag);
		}
		protected internal virtual void HookEvents(IWRenderContext.TIWPageContext40 APageContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
		}
		void IIWHTML40Control.HookEvents(IWRenderContext.TIWPageContext40 APageContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			HookEvents(APageContext, AScriptEvents);
		}
		protected internal override bool CheckComponentForRender(System.ComponentModel.Component AComponent)
		{
			TWinControl @as = base.Parent;
			bool result;
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(@as, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
			{
				result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(base.Parent).PageContext.UpdateMode == IWTypes.TIWFormUpdateMode.umPartial;
			}
			else
			{
				TWinControl by = base.Parent;
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(by, typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle))
				{
					result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(base.Parent).CheckComponentForRender(AComponent);
				}
				else if (base.Parent is TFrame)
				{
					TWinControl winControl = ((TControl)base.Parent).Parent;
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(winControl, typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle))
					{
						result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(((TControl)base.Parent).Parent).CheckComponentForRender(AComponent);
					}
					else
					{
						result = false;
					}
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
		protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag DoPostRenderProcessing(IWMarkupLanguageTag.TIWMarkupLanguageTag ATag, IWBaseRenderContext.TIWBaseComponentContext AComponentContext, System.ComponentModel.Component AComponent)
		{
			IWMarkupLanguageTag.TIWMarkupLanguageTag tIWMarkupLanguageTag = ATag;
			IWHTMLTag.TIWHTMLTag tIWHTMLTag = ATag as IWHTMLTag.TIWHTMLTag;
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponent, typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
			{
				IWHTML40Interfaces.IIWHTML40Control iIWHTML40Control = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(AComponent);
				if (iIWHTML40Control.UseFrame && (((IWContainer.TIWContainer)this).ContainerContext.LayoutManager as IWContainerLayout.TIWContainerLayout).AllowFrames)
				{
					tIWMarkupLanguageTag = IWContainerBorderOptions.TIWContainerBorderOptions.CreateDefaultFrame(IWContainerBorderOptions.TIWContainerBorderOptions.MetaClass.Instance, tIWHTMLTag, AComponentContext.BasePageContext as IWRenderContext.TIWPageContext40, iIWHTML40Control);
				}
				AComponentContext.MarkupLanguageTag = tIWMarkupLanguageTag;
				IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AComponent).RenderScripts(AComponentContext as IWRenderContext.TIWBaseHTMLComponentContext);
			}
			return tIWMarkupLanguageTag;
		}
		protected internal override bool CheckUpdateTree(System.ComponentModel.Component AComponent)
		{
			bool result = false;
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponent, typeof(IWHTML40Interfaces.IIWHTML40Component).TypeHandle))
			{
				result = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AComponent).DoRefreshControl;
			}
			return result;
		}
		protected internal string get_ComponentName()
		{
			return HTMLName;
		}
		protected internal bool RequiresRefresh()
		{
			return base.DoRefreshControl;
		}
		bool IIWHTML40Control.RequiresRefresh()
		{
			return RequiresRefresh();
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal bool get_SupportsPartial()
		{
			return FHTMLControlImplementation.get_SupportsPartial();
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_SupportsPartial(bool AValue)
		{
			FHTMLControlImplementation.set_SupportsPartial(AValue);
		}
		protected internal override Borland.Vcl.TTabOrder getTabOrder()
		{
			Borland.Vcl.TTabOrder result;
			if (base.Parent is TFrame)
			{
				result = base.getTabOrder();
			}
			else
			{
				result = FHTMLControlImplementation.getTabOrder();
			}
			return result;
		}
		protected internal override void setTabOrder(Borland.Vcl.TTabOrder AValue)
		{
			if (base.Parent is TFrame)
			{
				if (OwnerForm() != null)
				{
					base.FreeNotification(OwnerForm());
				}
				base.setTabOrder(AValue);
			}
			else
			{
				FHTMLControlImplementation.setTabOrder(AValue);
			}
		}
		protected internal IWControl.TIWHTMLControlImplementation ControlImplementation
		{
			get
			{
				return FHTMLControlImplementation;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal IWTypes.TIWCursor get_WebCursor()
		{
			return FHTMLControlImplementation.GetCursor();
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_WebCursor(IWTypes.TIWCursor AValue)
		{
			FHTMLControlImplementation.SetCursor(AValue);
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal Borland.Vcl.TStringList get_ExtraTagParams()
		{
			return FHTMLControlImplementation.ExtraTagParams;
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_ExtraTagParams([System.Runtime.InteropServices.In] Borland.Vcl.TStringList Value)
		{
			FHTMLControlImplementation.ExtraTagParams = Value;
		}
		protected internal IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag()
		{
			return FHTMLControlImplementation.get_OnHTMLTag();
		}
		protected internal void set_OnHTMLTag(IWBaseHTMLInterfaces.TIWOnHTMLTag AValue)
		{
			FHTMLControlImplementation.setOnHTMLTag(AValue);
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal int get_ZIndex()
		{
			return FHTMLControlImplementation.GetZIndex();
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_ZIndex(int AValue)
		{
			FHTMLControlImplementation.SetZIndex(AValue);
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal Borland.Vcl.TAlign get_Align()
		{
			return base.Align;
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_Align(Borland.Vcl.TAlign Value)
		{
			base.Align = Value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal Borland.Vcl.TAnchors get_Anchors()
		{
			return base.Anchors;
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_Anchors(Borland.Vcl.TAnchors Value)
		{
			base.Anchors = Value;
		}
		protected internal bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal override Borland.Vcl.TColor WebColor
		{
		get
		{
			return base.WebColor;
		}
		set
		{
			base.WebColor = value;
		}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal bool get_ParentShowHint()
		{
			return base.ParentShowHint;
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_ParentShowHint(bool Value)
		{
			base.ParentShowHint = Value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal bool get_ShowHint()
		{
			return base.ShowHint;
		}
		bool IIWHTML40Control.ShowHint
		{
			get
			{
				return get_ShowHint();
			}
			set
			{
				set_ShowHint(value);
			}
		}
		bool IIWHTML40Container.ShowHint
		{
			get
			{
				return get_ShowHint();
			}
			set
			{
				set_ShowHint(value);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}
		protected internal bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal string get_Hint()
		{
			return base.Hint;
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_Hint(string Value)
		{
			base.Hint = Value;
		}
		protected internal bool stored_Hint()
		{
			return base.stored_Hint();
		}
		protected internal bool ClipRegion
		{
			get
			{
				return get_Clip();
			}
			set
			{
				set_Clip(value);
			}
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		protected internal event IWBaseHTMLInterfaces.TIWOnHTMLTag OnHTMLTag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnHTMLTag(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnHTMLTag() == value)
				{
					set_OnHTMLTag(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal Borland.Vcl.TNotifyEvent get_OnCreate()
		{
			return FOnCreate;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnCreate(Borland.Vcl.TNotifyEvent Value)
		{
			FOnCreate = Value;
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		protected internal event Borland.Vcl.TNotifyEvent OnCreate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnCreate(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnCreate() == value)
				{
					set_OnCreate(null);
				}
			}
		}
		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			if (base.Parent is TIWCustomRegion && ((base.Parent as TIWCustomRegion).BorderOptions.PixelWidth > ALeft))
			{
				ALeft = (base.Parent as TIWCustomRegion).BorderOptions.PixelWidth;
			}
			if (base.Parent is TIWCustomRegion && ((base.Parent as TIWCustomRegion).BorderOptions.PixelWidth > ATop))
			{
				ATop = (base.Parent as TIWCustomRegion).BorderOptions.PixelWidth;
			}
			int num;
			if (ALeft == base.Left && ATop == base.Top && AWidth == base.Width && AHeight == base.Height && !base.DoRefreshControl)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			base.DoRefreshControl = (num != 0);
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
		}
		public override void Invalidate()
		{
			base.Invalidate();
			base.DoRefreshControl = true;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public string HTMLName { get
		{
			return FHTMLControlImplementation.HTMLName;
		} }
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_UseFrame()
		{
			return FUseFrame;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_UseFrame(bool AValue)
		{
			FUseFrame = AValue;
		}
		public int HTMLWidth { [System.Runtime.CompilerServices.SpecialName] get
		{
			int result;
			if (IsDesignMode)
			{
				result = FHTMLControlImplementation.HTMLWidth;
			}
			else
			{
				result = FHTMLControlImplementation.HTMLWidth;
				if (IWInit.Units.IWInit.WebApplication != null)
				{
					int num = result;
					bool subtractBorder;
					switch (IWInit.Units.IWInit.WebApplication.Browser)
					{
					case IWTypes.TIWBrowser.brGecko:
					case IWTypes.TIWBrowser.brNetscape6:
						subtractBorder = true;
						break;
					default:
						subtractBorder = false;
						break;
					}
					result = checked(num - SWSystem.Units.SWSystem.iif(subtractBorder, FBorderOptions.PixelWidth * 2, 0));
				}
			}
			return result;
		} }
		public int HTMLHeight { [System.Runtime.CompilerServices.SpecialName] get
		{
			int result;
			if (IsDesignMode)
			{
				result = FHTMLControlImplementation.HTMLHeight;
			}
			else
			{
				result = FHTMLControlImplementation.HTMLHeight;
				if (IWInit.Units.IWInit.WebApplication != null)
				{
					int num = result;
					bool subtractBorder;
					switch (IWInit.Units.IWInit.WebApplication.Browser)
					{
					case IWTypes.TIWBrowser.brGecko:
					case IWTypes.TIWBrowser.brNetscape6:
						subtractBorder = true;
						break;
					default:
						subtractBorder = false;
						break;
					}
					result = checked(num - SWSystem.Units.SWSystem.iif(subtractBorder, FBorderOptions.PixelWidth * 2, 0));
				}
			}
			return result;
		} }
		[System.ComponentModel.BrowsableAttribute(false)]
		public IWContainerBorderOptions.TIWContainerBorderOptions BorderOptions
		{
			get
			{
				return FBorderOptions;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetBorderOptions(value);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public override bool Visible
		{
		get
		{
			return FHTMLControlImplementation.GetVisible();
		}
		set
		{
			base.Visible = value;
			FHTMLControlImplementation.SetVisible(value);
			if (base.Parent is IWVCLBaseContainer.TIWBaseContainer)
			{
				(base.Parent as IWVCLBaseContainer.TIWBaseContainer).ForceAlign();
			}
			base.DoRefreshControl = true;
		}
		}
		[System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute((short)-1)]
		public Borland.Vcl.TTabOrder TabOrder
		{
			get
			{
				return ((IWVCLBaseContainer.TIWBaseContainer)this).TabOrder;
			}
			set
			{
				((IWVCLBaseContainer.TIWBaseContainer)this).TabOrder = value;
			}
		}
		static TIWCustomRegion()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWRegion.Units.IWRegion).TypeHandle);
		}
		public TIWCustomRegion(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		protected internal string ContainerName()
		{
			return base.ContainerName();
		}
		string IIWBaseContainer.ContainerName()
		{
			return ContainerName();
		}
		protected internal override string ContainerPrefix()
		{
			return base.ContainerPrefix();
		}
		protected internal string ContainerClassname()
		{
			return base.ContainerClassname();
		}
		string IIWBaseContainer.ContainerClassname()
		{
			return ContainerClassname();
		}
		protected internal override void DoRender()
		{
			base.DoRender();
		}
		protected internal System.ComponentModel.Component InterfaceInstance()
		{
			return base.InterfaceInstance();
		}
		System.ComponentModel.Component IIWBaseContainer.InterfaceInstance()
		{
			return InterfaceInstance();
		}
		System.ComponentModel.Component IIWBaseComponent.InterfaceInstance()
		{
			return InterfaceInstance();
		}
		protected internal void IWAddComponent(System.ComponentModel.Component AComponent)
		{
			base.IWAddComponent(AComponent);
		}
		void IIWBaseContainer.IWAddComponent(System.ComponentModel.Component AComponent)
		{
			IWAddComponent(AComponent);
		}
		protected internal void IWRemoveComponent(System.ComponentModel.Component AComponent)
		{
			base.IWRemoveComponent(AComponent);
		}
		void IIWBaseContainer.IWRemoveComponent(System.ComponentModel.Component AComponent)
		{
			IWRemoveComponent(AComponent);
		}
		protected internal int IWFindComponent(System.ComponentModel.Component AComponent)
		{
			return base.IWFindComponent(AComponent);
		}
		int IIWBaseContainer.IWFindComponent(System.ComponentModel.Component AComponent)
		{
			return IWFindComponent(AComponent);
		}
		protected internal System.ComponentModel.Component FindComponentByName(string AControl)
		{
			return base.FindComponentByName(AControl);
		}
		System.ComponentModel.Component IIWBaseContainer.FindComponentByName(string AControl)
		{
			return FindComponentByName(AControl);
		}
		public System.ComponentModel.Component get_Component(int AIndex)
		{
			return base.get_Component(AIndex);
		}
		public int get_IWComponentsCount()
		{
			return base.get_IWComponentsCount();
		}
		public IWBaseRenderContext.TIWContainerContext get_ContainerContext()
		{
			return base.get_ContainerContext();
		}
		public void set_ContainerContext([System.Runtime.InteropServices.In] IWBaseRenderContext.TIWContainerContext AContainerContext)
		{
			base.set_ContainerContext(AContainerContext);
		}
		public bool get_DoRefreshControl()
		{
			return base.DoRefreshControl;
		}
		public void set_DoRefreshControl(bool AValue)
		{
			base.DoRefreshControl = AValue;
		}
		protected internal override IWXMLTag.TIWXMLTag RenderAsyncComponent(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			return base.RenderAsyncComponent(AContext);
		}
		protected internal override void ParentChanging(System.ComponentModel.Component AOldParent, System.ComponentModel.Component AParent)
		{
			base.ParentChanging(AOldParent, AParent);
		}
		protected internal override void Paint()
		{
			base.Paint();
		}
		protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			return base.RenderMarkupLanguageTag(AContext);
		}
		protected internal void SetActiveControl(IWHTML40Interfaces.IIWHTML40Control AControl)
		{
			base.SetActiveControl(AControl);
		}
		void IIWHTML40Container.SetActiveControl(IWHTML40Interfaces.IIWHTML40Control AControl)
		{
			SetActiveControl(AControl);
		}
		protected internal void set_LayoutMgr(IWContainerLayout.TIWContainerLayout Value)
		{
			base.LayoutMgr = Value;
		}
		protected internal IWContainerLayout.TIWContainerLayout get_LayoutMgr()
		{
			return base.LayoutMgr;
		}
		protected internal string GenerateControlPositions()
		{
			return base.GenerateControlPositions();
		}
		string IIWHTML40Container.GenerateControlPositions()
		{
			return GenerateControlPositions();
		}
		protected internal void RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APAgeContext)
		{
			base.RenderAsyncComponents(AContainerContext, APAgeContext);
		}
		void IIWHTML40Container.RenderAsyncComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APAgeContext)
		{
			RenderAsyncComponents(AContainerContext, APAgeContext);
		}
		public int get_Width()
		{
			return base.get_Width();
		}
		public int get_Height()
		{
			return base.get_Height();
		}
		int IWBaseInterfaces.IIWBaseContainer.IWComponentsCount { get { return this.get_IWComponentsCount(); } }
		IWBaseRenderContext.TIWContainerContext IWBaseInterfaces.IIWBaseContainer.ContainerContext { get { return this.get_ContainerContext(); } set { this.set_ContainerContext(value); } }
		bool IWHTML40Interfaces.IIWHTML40Component.DoRefreshControl { get { return this.get_DoRefreshControl(); } set { this.set_DoRefreshControl(value); } }
		int IWHTML40Interfaces.IIWHTML40Container.Width { get { return this.get_Width(); } }
		int IWHTML40Interfaces.IIWHTML40Container.Height { get { return this.get_Height(); } }
		string IWBaseHTMLInterfaces.IIWBaseHTMLComponent.HTMLName { get { return this.HTMLName; } }
		Borland.Vcl.TCanvas IWBaseInterfaces.IIWBaseControl.Canvas { get { return this.Canvas; } }
		void IWBaseInterfaces.IIWBaseControl.Paint() { this.Paint(); }
		void IWBaseInterfaces.IIWBaseControl.ParentChanging(System.ComponentModel.Component AOldParent, System.ComponentModel.Component AParent) { this.ParentChanging(AOldParent, AParent); }
		int IWBaseHTMLInterfaces.IIWBaseHTMLControl.HTMLHeight { get { return this.HTMLHeight; } }
		int IWBaseHTMLInterfaces.IIWBaseHTMLControl.HTMLWidth { get { return this.HTMLWidth; } }
		Borland.Vcl.TColor IWBaseHTMLInterfaces.IIWBaseHTMLControl.WebColor { get { return this.WebColor; } set { this.WebColor = value; } }
		bool IWHTML40Interfaces.IIWHTML40Control.Clip { get { return this.get_Clip(); } set { this.set_Clip(value); } }
		string IWHTML40Interfaces.IIWHTML40Control.Css { get { return this.get_Css(); } set { this.set_Css(value); } }
		int IWHTML40Interfaces.IIWHTML40Control.HTMLLeft { get { return this.get_HTMLLeft(); } }
		int IWHTML40Interfaces.IIWHTML40Control.HTMLTop { get { return this.get_HTMLTop(); } }
		bool IWHTML40Interfaces.IIWHTML40Control.RenderSize { get { return this.get_RenderSize(); } }
		IWScriptEvents.TIWScriptEvents IWHTML40Interfaces.IIWHTML40Control.ScriptEvents { get { return this.get_ScriptEvents(); } set { this.set_ScriptEvents(value); } }
		string IWHTML40Interfaces.IIWHTML40Control.SkinId { get { return this.get_SkinId(); } set { this.set_SkinId(value); } }
		bool IWHTML40Interfaces.IIWHTML40Control.SupportsPartial { get { return this.get_SupportsPartial(); } set { this.set_SupportsPartial(value); } }
		bool IWHTML40Interfaces.IIWHTML40Control.UseFrame { get { return this.get_UseFrame(); } set { this.set_UseFrame(value); } }
		IWTypes.TIWCursor IWHTML40Interfaces.IIWHTML40Control.WebCursor { get { return this.get_WebCursor(); } set { this.set_WebCursor(value); } }
		int IWHTML40Interfaces.IIWHTML40Control.ZIndex { get { return this.get_ZIndex(); } set { this.set_ZIndex(value); } }
		string IWBaseInterfaces.IIWBaseComponent.ComponentName { get { return this.get_ComponentName(); } }
		Borland.Vcl.TStringList IWBaseInterfaces.IIWBaseComponent.ExtraTagParams { get { return this.get_ExtraTagParams(); } set { this.set_ExtraTagParams(value); } }
		IWTypes.TIWStyleRenderOptions IWHTML40Interfaces.IIWHTML40Control.get_StyleRenderOptions() { return this.get_StyleRenderOptions(); }
		IWFont.TIWFont IWHTML40Interfaces.IIWHTML40Control.WebFont { get { return this.get_WebFont(); } }
		bool IWBaseInterfaces.IIWBaseControl.Visible { get { return this.Visible; } set { this.Visible = value; } }
		System.ComponentModel.Component IWBaseInterfaces.IIWBaseContainer.this[int AIndex] { get { return this.get_Component(AIndex); } }
		void IWHTML40Interfaces.IIWHTML40Component.AddAsyncStyle(IWXMLTag.TIWXMLTag ATag, string AStyle) { this.AddAsyncStyle(ATag, AStyle); }
		IWXMLTag.TIWXMLTag IWHTML40Interfaces.IIWHTML40Component.RenderAsyncComponent(IWBaseRenderContext.TIWBaseComponentContext AContext) { return this.RenderAsyncComponent(AContext); }
		IWMarkupLanguageTag.TIWMarkupLanguageTag IWBaseInterfaces.IIWBaseComponent.RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext) { return this.RenderMarkupLanguageTag(AContext); }
	}
}
