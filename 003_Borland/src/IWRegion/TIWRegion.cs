/*
 * A container region that can act as a draggable splitter in the browser. When Splitter is on and
 * the region is aligned to a form edge, RenderHTML appends a hidden input named HTMLName + "_data"
 * and a grip DIV, then registers IWSplitter.js. The input carries "position,size" values to the
 * client. On postback, GetInputControlNames and IsForThisControl claim that field, and SetValue
 * parses it, resizes or moves the region, and asks the parent to realign. RenderAsync builds the
 * XML used for asynchronous updates. Most remaining members forward to the base region or are
 * fixed-value IIWInputControl stubs.
 */
namespace IWRegion
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web.UI;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	[Borland.Delphi.TUnitName("IWRegion")]
	public class TIWRegion : TIWCustomRegion, IWBaseInterfaces.IIWInputControl
	{
		
		/// <summary>
		/// Splitter flag, reset to false in InitControl. It gates the extra splitter markup, the
		/// reporting of the input name, and the handling of posted values.
		/// </summary>
		protected internal bool FSplitter;
		
		/// <summary>General rendering procedure for HTML files</summary>
		protected internal override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result = default(IWHTMLTag.TIWHTMLTag);
			IWHTMLTag.TIWHTMLTag L;
			int i;
			int zi;
			int top;
			int left;
			bool Gecko;
			string Extra = default(string);
			string Extra2;
			string dir = default(string);
			// The base region markup is built first; the splitter form and grip are appended to
			// its contents. When Splitter is off, the base markup is returned untouched.
			Result = base.RenderHTML(AContext);
			if ( ! FSplitter )
				return Result;
			// Only edge alignments get a splitter; alNone, alClient and other alignments render as
			// a plain region.
			if ( ( new TAlignSet(TAlign.alBottom, TAlign.alTop, TAlign.alLeft, TAlign.alRight)).Contains(Align) )
			{
				// The grip's z-index starts at 11000 and is pushed above any child control with a
				// higher ZIndex. Example: children with ZIndex 500 and 12000 give zi = 12001; a
				// later child at 12500 would raise it to 12501.
				zi = 11000;
				for (i = 0; i <= ControlCount - 1; i++)
				{
					if ( Controls[i] is IWControl.TIWCustomControl && ( ( Controls[i]) as IWControl.TIWCustomControl ).ZIndex > zi )
						zi = ( ( Controls[i]) as IWControl.TIWCustomControl ).ZIndex + 1;
				} // for
				// The locals are named oddly: "left" holds the position and "top" holds the size.
				// Example: bottom-aligned with Top 400 and Height 120 gives "400,120". For left or
				// right alignment, Left and Width are used instead.
				if ( new TAlignSet(TAlign.alBottom, TAlign.alTop).Contains(Align) )
				{
					top = Height;
					left = Top;
				}
				else
				{
					top = Width;
					left = Left;
				}

				// Gecko, Safari and Netscape 6 browsers get a 0px grip thickness; all others get
				// 6px (chosen below).
				switch ( AContext.Browser )
				{
					case IWTypes.TIWBrowser.brGecko :
					case IWTypes.TIWBrowser.brSafari :
					case IWTypes.TIWBrowser.brNetscape6 :
					{
						Gecko = true;
						break;
					}

					default :
					{
						Gecko = false;
						break;
					}
				} // case
				// dir names the region's inner edge, the side facing the rest of the form, which
				// the client script GripMouseDown drags. A right-aligned region is resized from
				// its left side.
				switch ( Align )
				{
					case TAlign.alRight :
					{
						dir = "left";
						break;
					}

					case TAlign.alLeft :
					{
						dir = "right";
						break;
					}

					case TAlign.alTop :
					{
						dir = "bottom";
						break;
					}

					case TAlign.alBottom :
					{
						dir = "top";
						break;
					}
				} // case

				// The hidden input is nested inside a new FORM, because L is reassigned to the
				// child tag. The onSubmit handler routes submission through FormDefaultSubmit.
				L = Result.Contents.AddTag("FORM", false);
				L.AddStringParam("onSubmit", "return FormDefaultSubmit();");
				L = L.Contents.AddTag("INPUT", false);
				L.AddStringParam("name", HTMLName + "_data");
				L.AddStringParam("id", HTMLName + "_data");
				L.AddStringParam("type", "hidden");
				// This value is what the browser posts back; SetValue parses it in the same
				// "position,size" order.
				L.AddStringParam("value", SysUtils.IntToStr(left) + "," + SysUtils.IntToStr(top));
				if ( Gecko )
					Extra2 = "0px";
				else
					Extra2 = "6px";

				// The grip is absolutely positioned on the inner edge. It spans the full width
				// with a vertical-resize cursor for top and bottom alignment, and the full height
				// with a horizontal-resize cursor for left and right alignment.
				switch ( Align )
				{
					case TAlign.alBottom :
					{
						Extra = "z-index:" + SysUtils.IntToStr(zi) + ";top:0px; WIDTH: 100%; height:" + Extra2 + ";" + "border-top: 3px outset; border-bottom: 3px outset;  POSITION: absolute; overflow: hidden;cursor: n-resize;";
						break;
					}

					case TAlign.alTop :
					{
						Extra = "z-index:" + SysUtils.IntToStr(zi) + ";bottom:0px; WIDTH: 100%; height:" + Extra2 + ";" + "border-top: 3px groove; border-bottom: 3px groove;  POSITION: absolute; overflow: hidden;cursor: n-resize;";
						break;
					}

					case TAlign.alRight :
					{
						Extra = "z-index:" + SysUtils.IntToStr(zi) + ";left:0px; top:" + "0px" + "; height: 100%; width:" + Extra2 + ";" + "border-top: none; border-bottom: none;border-left: 3px groove; border-right: 3px groove; POSITION: absolute; overflow: hidden; cursor: w-resize;";
						break;
					}

					case TAlign.alLeft :
					{
						Extra = "z-index:" + SysUtils.IntToStr(zi) + ";right:0px; top: " + "0px" + "; height: 100%; width:" + Extra2 + ";" + "border-top: none; border-bottom: none;border-left: 3px groove; border-right: 3px groove; POSITION: absolute; overflow: hidden; cursor: w-resize;";
						break;
					}
				} // case
				// The grip DIV is a sibling of the form, not inside it. The hard cast requires
				// AContext to be a TIWComponent40Context so the splitter script file can be
				// registered.
				L = Result.Contents.AddTag("DIV", false);
				L.AddStringParam("id", HTMLName + "_grip");
				L.AddStringParam("onmousedown", "return GripMouseDown(event,'" + dir + "')");
				L.AddStringParam("style", "" + Extra);
				((IWRenderContext.TIWComponent40Context) (AContext)).AddScriptFile("/js/IWSplitter.js");
			} // if

			return Result;
		} // RenderHTML
		
		/// <summary>Event handler registration procedure</summary>
		protected internal override void HookEvents(IWRenderContext.TIWPageContext40 APageContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			//Stub
		} // HookEvents
		
		/// <summary>Initialize all the variables declared in the .inc file here</summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FSplitter = false;
		} // InitControl
		
		/// <summary>Called when we need to re-render the control to a prinable fragment, such as XML</summary>
		protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
		{
			// Delegates to RenderHTML. The "as" cast yields null for a context that is not an HTML
			// component context. During a partial update, the current position and size are
			// appended to the tag's existing style text, when a tag was produced.
			IWMarkupLanguageTag.TIWMarkupLanguageTag Result = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
			IWMarkupLanguageTag.TIWMarkupLanguageTag Tag;
			Result = RenderHTML(AContext as IWRenderContext.TIWBaseHTMLComponentContext);
			if ( IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().IsPartialUpdate )
			{
				Tag = Result;
				if ( Tag != null )
				{
					Tag.AddStringParam("style", Tag.Params["style"] + "left: " + SysUtils.IntToStr(Left) + ";top: " + SysUtils.IntToStr(Top) + ";width: " + SysUtils.IntToStr(HTMLWidth) + ";height: " + SysUtils.IntToStr(HTMLHeight) + ";");
				}
			}
			return Result;
		} // RenderMarkupLanguageTag
		
		/// <summary>Returns the prefix to be used with child components in the HTML </summary>
		protected internal override string ContainerPrefix()
		{
			// Priority order: an owning frame's name in upper case, else the parent container's
			// own prefix, else this region's name in upper case. Child controls therefore share a
			// frame-level or parent-level prefix when one exists.
			string Result = default(string);
			IWBaseInterfaces.IIWBaseContainer Intf;
			if ( Owner is TFrame )
				Result = SysUtils.UpperCase(((TControl) ((object) ( Owner as TFrame) ) ).Name);
			else
			{
				if ( IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Parent) )
				{
					Intf = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Parent);
					Result = Intf.ContainerPrefix();
				}
				else
					Result = SysUtils.UpperCase(Name);
			}
			return Result;
		} // ContainerPrefix
		
		/// <summary>Called when we need to re-render the control to a Asynchrous XML fragment</summary>
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// Builds a "control" element typed IWREGION carrying colours, inner size, clipping and
			// the common properties listed below. Inner height and width subtract the border
			// twice, once per side. Example: Height 200 with NumericWidth 2 gives "height:196px".
			IWXMLTag.TIWXMLTag Result = default(IWXMLTag.TIWXMLTag);
			object Obj;
			Result = new IWXMLTag.TIWXMLTag("control", ((IWMarkupLanguageTag.TIWMarkupLanguageElement) (null) ), IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
			try
			{
				Result.AddStringParam("id", HTMLName);
				Result.AddStringParam("type", "IWREGION");
				AddAsyncStyle(Result, "background-color:" + IWColor.Units.IWColor.ColorToRGBString(Color) + ";");
				AddAsyncStyle(Result, "color:" + IWColor.Units.IWColor.ColorToRGBString(BorderOptions.Color) + ";");
				// checked arithmetic throws on overflow, and that exception lands in the catch
				// below.
				AddAsyncStyle(Result, "height:" + SysUtils.IntToStr(checked((Height - (BorderOptions.NumericWidth * 2)))) + "px");
				AddAsyncStyle(Result, "width:" + SysUtils.IntToStr(checked((Width - (BorderOptions.NumericWidth * 2)))) + "px");
				// With clipping on, the visible area is clipped to the full region size, and each
				// axis scrolls only when its scroll bar is visible. Otherwise content overflows
				// freely.
				if ( ClipRegion )
				{
					AddAsyncStyle(Result, "clip: rect(0px," + SysUtils.IntToStr(Width) + "px," + SysUtils.IntToStr(Height) + "px,0px)");
					if ( HorzScrollBar.Visible )
						AddAsyncStyle(Result, "overflow-x: auto");
					else
						AddAsyncStyle(Result, "overflow-x: hidden");
					if ( VertScrollBar.Visible )
						AddAsyncStyle(Result, "overflow-y: auto");
					else
						AddAsyncStyle(Result, "overflow-y: hidden");
				}
				else
				{
					AddAsyncStyle(Result, "clip:rect(auto auto auto auto)");
					AddAsyncStyle(Result, "overflow-x: visible");
					AddAsyncStyle(Result, "overflow-y: visible");
				}
				FHTMLControlImplementation.RenderAsyncCommonProperties(AContext, Result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
				
			}
			catch (System.Exception)
			{
				// Any exception while filling the tag is swallowed. FreeAndNil frees the tag and
				// sets Obj to null, so the method returns null.
				Obj = Result;
				SysUtils.FreeAndNil(ref Obj);
				Result = Obj as IWXMLTag.TIWXMLTag;
			}
			return Result;
		} // RenderAsync
		
		/// <summary>Called to change internal variable values, does NOT change the running client </summary> 
		protected internal void SetValue(string AValue)
		{
			string s;
			string w;
			int h;
			int pos;
			// Ignored unless Splitter is on, alignment is an edge, and the value is non-empty.
			// Example: "400,120" gives pos 400 and h 120. A non-numeric part makes StrToInt throw.
			if ( FSplitter )
			{
				if ( ( new TAlignSet(TAlign.alBottom, TAlign.alTop, TAlign.alLeft, TAlign.alRight)).Contains(Align) )
				{
					if ( !(AValue == "") )
					{
						s = AValue;
						w = InGlobal.Units.InGlobal.Fetch(ref s, ",", true, true);
						pos = SysUtils.StrToInt(w);
						h = SysUtils.StrToInt(s);
						// Top and left alignment keep their anchored edge and change only the
						// size. Bottom and right alignment also take the posted position, because
						// dragging moves their inner edge.
						switch ( Align )
						{
							case TAlign.alTop :
								Height = h;
								break;
							case TAlign.alBottom :
								Height = h;
								Top = pos;
								break;
							case TAlign.alLeft :
								Width = h;
								break;
							case TAlign.alRight :
								Left = pos;
								Width = h;
								break;
						} //case
						((IWVCLBaseContainer.TIWBaseContainer) (Parent)).ForceAlign();
					} // if
				} // if
			} // if
		} // SetValue
		
		//Non-widgetsets clients  would call this to 'set' the value - it is the sange as setvalue
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			// Interface entry point used by the framework; it has identical behaviour to the
			// protected SetValue.
			SetValue(AValue);
		} // "IIWInputControl.SetValue"
		
		//Called when a file is encoded - rarely used
		protected internal void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			//Stub
		} // SetFileValue
		//rare
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			SetFileValue(AFile);
		} // "IIWInputControl.SetFileValue"
		
		protected internal IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = default(IWTypes.TIWControlEncode);
			// The region reports no encoding for its posted value, and the setter ignores
			// assignments.
			Result = IWTypes.TIWControlEncode.ceNone;
			return Result;
		}
		
		protected internal void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			//Empty stub
		} // set_ControlEncode
		
		//Call when control is set Uneditable
		protected internal bool get_NonEditableAsLabel()
		{
			bool Result = false;
			Result = false;
			return Result;
		} // NonEditableAsLabel
		
		//should this control be paid as a label when it cannot be edited
		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			//Empty stub
		} // set_NonEditableAsLabel
		
		protected internal bool get_Editable()
		{
			bool Result = false;
			// Always reports editable; set_Editable ignores its argument.
			Result = true;
			return Result;
		} // get_Editable
		
		protected internal void set_Editable(bool aValue)
		{
			//Empty stub
		} // set_Editable
		
		//Rare - should not be needed unless component encodes elsewhere
		protected internal void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			// Reports the hidden field name only under the same conditions that make RenderHTML
			// emit it.
			if ( FSplitter )
			{
				if ( ( new TAlignSet(TAlign.alBottom, TAlign.alTop, TAlign.alLeft, TAlign.alRight)).Contains(Align) )
				{
					ANames.Add(HTMLName + "_data");
				} // if
			} // if
		} // GetInputControlNames
		//Rare - should not be needed unless component encodes elsewhere
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			GetInputControlNames(ANames);
		} // "IIWInputControl.GetInputControlNames"
		
		//Rarely needed
		protected internal bool IsForThisControl(string AName)
		{
			bool Result = false;
			// Matches the posted field name case-insensitively against HTMLName + "_data", whether
			// or not Splitter is on.
			Result = SysUtils.AnsiSameText(AName, HTMLName + "_data");
			return Result;
		} // IsForThisControl
		//Rarely needed
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return IsForThisControl(AName);
		} // "IIWInputControl.IsForThisControl"
		
		protected internal bool get_SubmitOnAsyncEvent()
		{
			bool Result = false;
			// Always true; set_SubmitOnAsyncEvent ignores its argument.
			Result = true;
			return Result;
		}
		
		protected internal void set_SubmitOnAsyncEvent(bool Value)
		{
			//Stub
		} // set_SubmitOnAsyncEvent
		
		/// <summary>
		/// The republished properties below read and write the inherited values. The stored_
		/// methods defer to the base decision on whether a value is saved.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[DefaultValue(TAlign.alNone)]
		public TAlign Align
		{
			get
			{
				TAlign Result = default(TAlign);
				Result = base.Align;
				return Result;
			}
			set
			{
				base.Align = (TAlign) value;
			}
		} // Align
		
		public TAnchors Anchors
		{
			get
			{
				TAnchors Result = default(TAnchors);
				Result = base.Anchors;
				return Result;
			}
			set
			{
				base.Anchors = value;
			}
		} // Anchors
		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		} // stored_Anchors
		
		[System.ComponentModel.Browsable(true)]
		public IWContainerBorderOptions.TIWContainerBorderOptions BorderOptions
		{
			get
			{
				IWContainerBorderOptions.TIWContainerBorderOptions Result = default(IWContainerBorderOptions.TIWContainerBorderOptions);
				Result = base.BorderOptions;
				return Result;
			}
			set
			{
				base.BorderOptions = (IWContainerBorderOptions.TIWContainerBorderOptions) value;
			}
		} // BorderOptions
		
		[DefaultValue((short) (-1))]
		[System.ComponentModel.Browsable(true)]
		public TTabOrder TabOrder
		{
			get
			{
				TTabOrder Result = default(TTabOrder);
				Result = base.TabOrder;
				return Result;
			}
			set
			{
				base.TabOrder = value;
			}
		} // TabOrder
		[System.ComponentModel.Browsable(true)]
		public TColor WebColor
		{
			get
			{
				TColor Result = default(TColor);
				Result = base.WebColor;
				return Result;
			}
			set
			{
				base.WebColor = value;
			}
		} // WebColor
		
		
		[System.ComponentModel.Browsable(true)]
		[DefaultValue((short) (-1))]
		public bool ParentShowHint
		{
			get
			{
				bool Result = false;
				Result = base.ParentShowHint;
				return Result;
			}
			set
			{
				base.ParentShowHint = value;
			}
		} // ParentShowHint
		public bool ShowHint
		{
			get
			{
				bool Result = false;
				Result = base.ShowHint;
				return Result;
			}
			set
			{
				base.ShowHint = value;
			}
		} // ShowHint
		public bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		} // stored_ShowHint
		
		[System.Runtime.CompilerServices.SpecialName]
		public string get_Hint()
		{
			string Result = default(string);
			Result = base.Hint;
			return Result;
		} // get_Hint
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Hint(string Value)
		{
			base.Hint = Value;
		} // set_Hint
		public bool stored_Hint()
		{
			return base.stored_Hint();
		} // stored_Hint
		[System.ComponentModel.Browsable(true)]
		public IWTypes.TIWCursor WebCursor
		{
			get
			{
				IWTypes.TIWCursor Result = default(IWTypes.TIWCursor);
				Result = base.get_WebCursor();
				return Result;
			}
			set
			{
				base.set_WebCursor(value);
			}
		} // WebCursor
		
		[DefaultValue((short) (-1))]
		[System.ComponentModel.Browsable(true)]
		public bool ClipRegion
		{
			get
			{
				bool Result = false;
				Result = base.ClipRegion;
				return Result;
			}
			set
			{
				base.ClipRegion = value;
			}
		} // ClipRegion
		[System.ComponentModel.Browsable(true)]
		public IWContainerLayout.TIWContainerLayout LayoutMgr
		{
			get
			{
				IWContainerLayout.TIWContainerLayout Result = default(IWContainerLayout.TIWContainerLayout);
				// Casting to TIWHTML40Container selects that class's LayoutMgr rather than this
				// hiding property, so the accessor does not call itself.
				Result = ((IWHTML40Container.TIWHTML40Container) this).LayoutMgr;
				return Result;
			}
			set
			{
				((IWHTML40Container.TIWHTML40Container) this).LayoutMgr = value;
			}
		} // LayoutMgr
		
		[System.ComponentModel.Browsable(true)]
		public TStringList ExtraTagParams
		{
			get
			{
				TStringList Result = default(TStringList);
				Result = base.get_ExtraTagParams();
				return Result;
			}
			set
			{
				base.set_ExtraTagParams(value);
			}
		} // ExtraTagParams
		[System.ComponentModel.Browsable(true)]
		public int ZIndex
		{
			get
			{
				int Result = 0;
				Result = base.get_ZIndex();
				return Result;
			}
			set
			{
				base.set_ZIndex(value);
			}
		} // ZIndex
		
		
		/// <summary>
		/// The handler accessors and event add/remove are synchronized on the instance and forward
		/// to the base OnHTMLTag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag()
		{
			IWBaseHTMLInterfaces.TIWOnHTMLTag Result = default(IWBaseHTMLInterfaces.TIWOnHTMLTag);
			Result = base.get_OnHTMLTag();
			return Result;
		} // get_OnHTMLTag
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnHTMLTag(IWBaseHTMLInterfaces.TIWOnHTMLTag AValue)
		{
			base.set_OnHTMLTag(AValue);
		} // set_OnHTMLTag
		public event IWBaseHTMLInterfaces.TIWOnHTMLTag OnHTMLTag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnHTMLTag += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnHTMLTag -= value;
			}
		} // event OnHTMLTag
		
		
		/// <summary>
		/// The OnCreate accessors and event add/remove are synchronized on the instance and forward
		/// to the base OnCreate handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnCreate()
		{
			Borland.Vcl.TNotifyEvent Result = default(Borland.Vcl.TNotifyEvent);
			Result = base.get_OnCreate();
			return Result;
		} // get_OnCreate
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnCreate(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnCreate(Value);
		} // set_OnCreate
		public event Borland.Vcl.TNotifyEvent OnCreate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnCreate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCreate -= value;
			}
		} // event OnCreate
		
		/// <summary>
		/// Exposes FSplitter. Set it before rendering so that the splitter markup and the postback
		/// handling take effect.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool Splitter
		{
			get
			{
				bool Result = false;
				Result = FSplitter;
				return Result;
			}
			set
			{
				FSplitter = value;
			}
		} // Splitter
		static TIWRegion()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRegion.Units.IWRegion).TypeHandle);
		}
		
		public TIWRegion(System.ComponentModel.Component AOwner): base(AOwner)
		{
		}
		/// <summary>
		/// Explicit IIWInputControl properties map onto the get_/set_ methods above, so they return
		/// the same fixed values and ignore assignments.
		/// </summary>
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
	}

}
