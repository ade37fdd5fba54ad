namespace IWHTMLControls
{
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using IWControl;
	using IWScriptEvents;
	using IWHTMLTag;
	using IWColor;
	using SWSystem;
	using IWFont;
	using IWXMLTag;
	using IWRenderContext;
	using IWMarkupLanguageTag;
	using IWFileReference;
	using WebComboBox;
	using IWTypes;
	using IWBaseHTMLControl;
	using IWStringList;
	using IWBaseLayoutComponent;
	using WebMaskEdit;
	using IWBaseInterfaces;
	using IWBaseControl;
	using IWBaseComponent;
	using IWVCLBaseControl;
	using IWHTMLCookieCollection;
	using WebComboMobile;
	using IWForm;
	using IWApplication;
	using IWLayoutMgrForm;
	using IWControlForm;
	using IWMonitors;
	using IWGlobal;
	using IWPageNamer;
	using IWMarkupLanguageDefs;
	using IWVCLBaseContainer;
	using IWAppCache;
	using IWCompLabel;
	using IWVCLClasses;
	using IWTextDocument;
	using IWLayoutMgrForIWSection;
	using IWRenderStream;
	using IWContainer;
	using SGStructs;
	using IWGraphics;


	[Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
	public class TIWHRule : IWControl.TIWCustomControl
	{
		protected internal override void InitControl()
		{
			base.InitControl();
			this.Width = 100;
			this.Height = (short) (3);
			this.RenderSize = true;
		}

		public override bool get_HasTabOrder()
		{
			return false;
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag __result = default(TIWHTMLTag);
			__result = new TIWHTMLTag("HR");
			try
			{
				if (this.RenderSize && this.StyleRenderOptions.RenderSize)
				{
					__result.AddIntegerParam(string.Intern("width"), this.Width);
					__result.AddIntegerParam(string.Intern("height"), this.Height);
				}

			}
			catch (System.Exception)
			{
				object pTemp = __result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref pTemp);
				__result = pTemp as TIWHTMLTag;
				throw;
			}

			return __result;
		}

		public override string RenderStyle(TIWBaseHTMLComponentContext AContext)
		{
			string __result = default(string);
			__result = base.RenderStyle(AContext);
			if (AContext.Browser == TIWBrowser.brNetscape7)
			{
				__result = __result + "margin:0;";
			}

			return __result;
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new string FriendlyName
		{
			get
			{
				string __result = default(string);
				__result = base.FriendlyName;
				return __result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}


		public TIWHRule(Component AOwner) : base(AOwner)
		{
		}

		static TIWHRule()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
		}
	}


	[Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
	public class TIWList : IWControl.TIWCustomControl
	{
		protected internal bool FNumbered;
		protected internal TStringList FItems;

		protected internal void OnItemsChange(object ASender)
		{
			this.DoRefreshControl = true;
			base.Invalidate();
		}

		protected internal void SetItems(TStringList AValue)
		{
			this.FItems.Assign(AValue);
			base.Invalidate();
		}

		protected internal void SetNumbered([In] bool AValue)
		{
			this.FNumbered = AValue;
			base.Invalidate();
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			this.FItems = new TStringList();
			this.FItems.OnChange = OnItemsChange;
			this.Height = (short) (24);
			this.Width = (short) (116);
		}

		protected override void Dispose(bool ADispose)
		{
			object __result = this.FItems;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref __result);
			this.FItems = __result as TStringList;
			base.Dispose(ADispose);
		}

		public virtual void Clear()
		{
			this.Items.Clear();
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag pNode = default(TIWHTMLTag);
			TIWHTMLTag pTD1Node = default(TIWHTMLTag);
			TIWHTMLTag pRef = default(TIWHTMLTag);
			int i = 0;
			int stop = 0;
			if (this.Items.Count > 0)
			{
				pNode = new TIWHTMLTag("table");
				try
				{
					i = 0;
					stop = checked(this.Items.Count - 1);
					if (stop >= i)
					{
						stop++;
						do
						{
							pRef = pNode.Contents.AddTag(string.Intern("tr"), false);
							pTD1Node = pRef.Contents.AddTag(string.Intern("td"), false);
							if (this.Numbered)
							{
								pTD1Node.Contents.AddText(Borland.Vcl.Units.SysUtils.IntToStr(checked(i + 1)) + string.Intern(".&nbsp;"), false);
							}
							else
							{
								pTD1Node.Contents.AddText(string.Intern("&nbsp;"), false);
							}

							TIWHTMLTag pTD2Node = default(TIWHTMLTag);
							pTD2Node = pRef.Contents.AddTag(string.Intern("td"), false);
							pTD2Node.Contents.AddText(this.Items.get_Strings(i), false);
							i++;
						}
						while (i != stop);
					}

					if (pNode.Contents.Count == 0)
					{
						pNode.Contents.AddText("", false);
					}

				}
				catch (System.Exception)
				{
					object pTemp = pNode;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref pTemp);
					pNode = pTemp as TIWHTMLTag;
					throw;
				}

			}

			return pNode;
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new string FriendlyName
		{
			get
			{
				string __result = default(string);
				__result = base.FriendlyName;
				return __result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new TIWFont WebFont
		{
			get
			{
				TIWFont __result = default(TIWFont);
				__result = base.WebFont;
				return __result;
			}
			set
			{
				base.WebFont = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TStringList Items
		{
			get
			{
				TStringList __result = default(TStringList);
				__result = this.FItems;
				return __result;
			}
			set
			{
				SetItems(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public bool Numbered
		{
			get
			{
				bool __result = default(bool);
				__result = this.FNumbered;
				return __result;
			}
			[param: In]
			set
			{
				SetNumbered(value);
			}
		}


		public TIWList(Component AOwner) : base(AOwner)
		{
		}

		static TIWList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
		}
	}


	[Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
	public class TIWLinkBase : IWControl.TIWCustomControl, IIWSubmitControl
	{
		protected internal TAlignment FAlignment;
		protected internal string FSubmitParam;
		protected internal bool FRawText;

		protected internal override void InitControl()
		{
			base.InitControl();
			this.Width = (short) (65);
			this.Height = (short) (17);
			this.WebColor = IWColor.Units.IWColor.fromTColor((TColor) 536870911);
			this.WebFont.Style = (TFontStyles) 4;
		}

		protected internal override void Submit([In] string AValue)
		{
			this.FSubmitParam = AValue;
			DoClick();
		}

		protected internal void SetAlignment([In] TAlignment Value)
		{
			if (this.FAlignment != Value)
			{
				this.FAlignment = Value;
				base.Invalidate();
			}

		}

		protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			TIWXMLTag pNode = default(TIWXMLTag);
			pNode = new TIWXMLTag(string.Intern("control"));
			try
			{
				pNode.AddStringParam(string.Intern("id"), this.HTMLName);
				pNode.AddStringParam(string.Intern("type"), "IWLINK");
				base.RenderAsyncPropertyAsString(string.Intern("innerhtml"), pNode, this.Caption, false);
				base.RenderAsyncCommonProperties(AContext, pNode, TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpCSS | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpHeight | TIWAsyncCommonPropToRender.acpWidth | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (System.Exception)
			{
				object __result = pNode;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref __result);
				pNode = __result as TIWXMLTag;
			}

			return pNode;
		}

		public override string RenderStyle(TIWBaseHTMLComponentContext AComponentContext)
		{
			string __result = default(string);
			__result = base.RenderStyle(AComponentContext);
			__result += SWSystem.Units.SWSystem.iif((int) IWColor.Units.IWColor.toTColor(this.WebColor) != 536870911, string.Intern("color:") + IWColor.Units.IWColor.ColorToRGBString(this.WebColor) + string.Intern(";"), "");
			return __result;
		}

		public string GetSubmitParam()
		{
			string __result = default(string);
			__result = this.FSubmitParam;
			return __result;
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public bool RawText
		{
			get
			{
				bool __result = default(bool);
				__result = this.FRawText;
				return __result;
			}
			set
			{
				this.FRawText = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TAlignment Alignment
		{
			get
			{
				TAlignment __result = default(TAlignment);
				__result = this.FAlignment;
				return __result;
			}
			[param: In]
			set
			{
				SetAlignment(value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Enabled()
		{
			return base.Enabled;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}

		public bool stored_Enabled()
		{
			bool __result = default(bool);
			__result = base.stored_Enabled();
			return __result;
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public override TStringList ExtraTagParams
		{
			get
			{
				TStringList __result = default(TStringList);
				__result = base.ExtraTagParams;
				return __result;
			}
			[param: In]
			set
			{
				base.ExtraTagParams = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new TColor WebColor
		{
			get
			{
				TColor __result = default(TColor);
				__result = base.WebColor;
				return __result;
			}
			set
			{
				base.WebColor = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new TIWFont WebFont
		{
			get
			{
				TIWFont __result = default(TIWFont);
				__result = base.WebFont;
				return __result;
			}
			set
			{
				base.WebFont = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new TIWScriptEvents ScriptEvents
		{
			get
			{
				TIWScriptEvents __result = default(TIWScriptEvents);
				__result = base.ScriptEvents;
				return __result;
			}
			set
			{
				base.ScriptEvents = value;
			}
		}


		public TIWLinkBase(Component AOwner) : base(AOwner)
		{
		}

		static TIWLinkBase()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
		}

		protected internal TSubmitProc getSubmitProc()
		{
			TSubmitProc __result = default(TSubmitProc);
			__result = base.getSubmitProc();
			return __result;
		}

		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
	}


	[Borland.Delphi.TUnitNameAttribute("IWHTMLControls")]
	public class TIWLink : TIWLinkBase
	{
		protected internal override void InitControl()
		{
			base.InitControl();
			this.DoSubmitValidation = false;
			this.RenderSize = true;
		}

		protected internal override void HookEvents(TIWPageContext40 AContext, TIWScriptEvents AScriptEvents)
		{
			base.HookEvents(AContext, AScriptEvents);
			string pScript = default(string);
			if (this.RenderSize && this.Alignment != TAlignment.taLeftJustify)
			{
				pScript = Borland.Vcl.Units.SysUtils.Format(string.Intern("if (document.getElementById('%s').childNodes[0].href) {%s} else return false;"), new object[]{this.HTMLName, SWSystem.Units.SWSystem.iif(HasOnClick(), SubmitHandler("", "", true), "")});
			}
			else
			{
				pScript = Borland.Vcl.Units.SysUtils.Format(string.Intern("if (document.getElementById('%s').href) {%s} else return false;"), new object[]{this.HTMLName, SWSystem.Units.SWSystem.iif(HasOnClick(), SubmitHandler("", "", true), "")});
			}

			AScriptEvents.HookEvent(string.Intern("onClick"), pScript);
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag pRef2 = default(TIWHTMLTag);
			TIWHTMLTag pNode1 = default(TIWHTMLTag);
			TIWHTMLTag pNode2 = default(TIWHTMLTag);
			TIWLabel pLabel = default(TIWLabel);
			if (this.Enabled && (this.HasOnClick() || this.get_OnAsyncClick() != null))
			{
				if (this.RenderSize && this.Alignment != TAlignment.taLeftJustify)
				{
					pNode1 = new TIWHTMLTag(string.Intern("table"));
					if (this.Alignment == TAlignment.taRightJustify)
					{
						pNode1.AddStringParam(string.Intern("align"), string.Intern("right"));
					}
					else
					{
						if (this.Alignment == TAlignment.taCenter)
						{
							pNode1.AddStringParam(string.Intern("align"), string.Intern("center"));
						}

					}

					pRef2 = pNode1;
					pNode2 = pNode1.Contents.AddTag(string.Intern("tr"), false);
				}
				else
				{
					pNode2 = new TIWHTMLTag(string.Intern("a"));
					pRef2 = pNode2;
				}

				try
				{
					if (AContext.WebApplication.Browser == TIWBrowser.brIE)
					{
						pNode2.AddStringParam(string.Intern("id"), this.HTMLName);
					}
					else
					{
						if (AContext.WebApplication.Browser == TIWBrowser.brOpera)
						{
							pNode2.AddStringParam(string.Intern("name"), string.Intern("none"));
						}
						else
						{
							pNode2.AddStringParam(string.Intern("href"), "javascript:void(0);");
						}
					}

					if (this.RenderSize && this.Alignment != TAlignment.taLeftJustify)
					{
						pNode2.AddStringParam(string.Intern("nowrap"), this.WebFont.FontToStringStyle(AContext.WebApplication.Browser, null));
					}

					if (this.IsDesignMode)
					{
						pNode2.AddStringParam(string.Intern("onclick"), string.Intern("return false;"));
					}

					if (!this.FRawText)
					{
						pNode2.Contents.AddText(TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this), this.Caption, true, false), false);
					}
					else
					{
						// raw text is ok
						pNode2.Contents.AddText(this.Caption, false);
					}

					pNode2 = pRef2;
				}
				catch (System.Exception)
				{
					object pTemp = pNode2;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref pTemp);
					pNode2 = pTemp as TIWHTMLTag;
					throw;
				}

			}
			else
			{
				pLabel = new TIWLabel(this);
				try
				{
					pLabel.Name = this.HTMLName;
					pLabel.RawText = this.FRawText;
					pLabel.Caption = this.Caption;
					pLabel.Alignment = this.Alignment;
					pLabel.WebFont.Assign(this.WebFont);
					pLabel.AutoSize = false;
					pLabel.Width = this.Width;
					pLabel.Height = this.Height;
					pLabel.Visible = true;
					pLabel.RenderSize = this.RenderSize;
					pLabel.StyleRenderOptions.Assign(this.StyleRenderOptions);
					pNode2 = pLabel.RenderHTML(AContext);
				}
				finally
				{
					object pTemp = pLabel;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref pTemp);
					pLabel = pTemp as TIWLabel;
				}

			}

			return pNode2;
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new string Confirmation
		{
			get
			{
				string __result = default(string);
				__result = base.Confirmation;
				return __result;
			}
			set
			{
				base.Confirmation = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new bool DoSubmitValidation
		{
			get
			{
				bool __result = default(bool);
				__result = base.DoSubmitValidation;
				return __result;
			}
			set
			{
				base.DoSubmitValidation = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new string FriendlyName
		{
			get
			{
				string __result = default(string);
				__result = base.FriendlyName;
				return __result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick()
		{
			TNotifyEvent __result = default(TNotifyEvent);
			__result = base.OnClick;
			return __result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			bool __result = default(bool);
			__result = base.stored_OnClick();
			return __result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncClick()
		{
			TIWAsyncEvent __result = default(TIWAsyncEvent);
			__result = base.get_OnAsyncClick();
			return __result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncClick(TIWAsyncEvent Value)
		{
			base.set_OnAsyncClick(Value);
		}

		public new event TIWAsyncEvent OnAsyncClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAsyncClick += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAsyncClick -= value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new TTabOrder TabOrder
		{
			get
			{
				TTabOrder __result = default(TTabOrder);
				__result = base.TabOrder;
				return __result;
			}
			set
			{
				base.TabOrder = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new bool RawText
		{
			get
			{
				bool __result = default(bool);
				__result = base.RawText;
				return __result;
			}
			set
			{
				base.RawText = value;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		[return: TCaption()]
		public new string get_Caption()
		{
			string __result = default(string);
			__result = base.Caption;
			return __result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Caption([In] [TCaption()] string Value)
		{
			base.Caption = Value;
		}

		public new bool stored_Caption()
		{
			bool __result = default(bool);
			__result = base.stored_Caption();
			return __result;
		}


		public TIWLink(Component AOwner) : base(AOwner)
		{
		}

		static TIWLink()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
		}
	}
}
