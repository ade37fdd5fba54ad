/*
 * Provides a multi-line text input for web forms. TIWCustomMemo keeps its text in an owned string
 * list and renders it as an HTML TEXTAREA for full page output, or as an IWMEMO control tag for
 * asynchronous updates. TIWMemo re-exposes inherited members and async events. Browser values
 * arrive through SetValue, which normalises line breaks, stores the text in Lines and records
 * whether the value ended with a break. Both renderers read that record and trim the trailing
 * break the string list appends when the submitted value had none. Changes to Lines, BGColor or
 * VertScrollBar invalidate the control so it is rendered again.
 */
using Borland.Delphi;

using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

using Borland.Vcl;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWCompMemo.Units;
using IWControl;
using IWCore;
using IWHTML40Interfaces;
using IWHTMLTag;
using IWInspectorTypes;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWSystem;
using IWXMLTag;
using SWSystem;
namespace IWCompMemo
{
	[TUnitName("IWCompMemo")]
	public class TIWCustomMemo: TIWCustomControl, IIWInputControl, IIWInputControl40
	{
		/// <summary>
		/// When true, RenderHTML adds WRAP=OFF to the textarea. Setting it through HorizScrollBar
		/// does not invalidate the control.
		/// </summary>
		internal bool FHorizScrollBar;
		/// <summary>
		/// When false, RenderStyle adds overflow: hidden. Defaults to true in InitControl.
		/// </summary>
		internal bool FVertScrollBar;
		protected internal Borland.Vcl.TColor FBGColor;
		/// <summary>
		/// The control owns this list. It is created in InitControl with OnChange wired to
		/// OnItemsChange, and freed in Dispose.
		/// </summary>
		protected internal Borland.Vcl.TStringList FLines;
		protected internal bool FRequired;
		/// <summary>
		/// While false, both renderers drop the last two characters of the encoded text. Only
		/// SetValue sets it false; SetLines and InitControl set it true.
		/// </summary>
		protected internal bool FEndsWithCRLF;
		protected internal bool FInvisibleBorder;

		/// <summary>
		/// Runs for every change the list reports, so edits made directly through Lines still flag
		/// the control for refresh and invalidate it.
		/// </summary>
		protected internal void OnItemsChange(Object ASender)
		{
			this.DoRefreshControl = true;

			this.Invalidate();
		}


		/// <summary>
		/// Assign copies the entries into the owned list instead of keeping AValue. The caller
		/// still owns its list, and FLines stays the object wired to OnItemsChange. Assigned text
		/// is rendered with its final break kept.
		/// </summary>
		protected internal void SetLines(Borland.Vcl.TStringList AValue)
		{

			this.FLines.Assign(AValue);
			this.FEndsWithCRLF = true;
			this.Invalidate();
		}



        /// <summary>
        /// The parent is notified first, with the raw value as received, before any line-break
        /// normalisation.
        /// </summary>
        protected internal virtual void SetValue(string AValue)
        {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent))
            {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
            }
            // Removing every CR and then turning each LF into CRLF maps both CRLF and bare LF
            // input to CRLF without doubling. For example, "a\r\nb" becomes "a\nb" and then
            // "a\r\nb". A lone CR is dropped, so "a\rb" becomes "ab".
            string S = Borland.Vcl.Units.SysUtils.StringReplace(AValue, "\r", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);

            S = Borland.Vcl.Units.SysUtils.StringReplace(S, "\n", "\r\n", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            // With S = "a\r\nb", the list reads back as "a\r\nb\r\n", so the comparison below
            // gives false. With "a\r\n" or an empty string, it reads back unchanged and gives
            // true.
            this.FLines.Text = S;
            // Detect if value sent ends in CRLF
            this.FEndsWithCRLF = this.FLines.Text == S;

      // Text holds the normalised string without the extra break the string list adds. Both
      // renderers encode Lines, whose text always ends with that break.
      this.Text = S;

            this.Invalidate();

        }
#region Global Interface ---------------------

    /// <summary>
    /// Forwards to the virtual method, so overrides in descendants also apply when the framework
    /// sets the value through the interface.
    /// </summary>
    void IIWInputControl.SetValue(string AValue)
    {
      this.SetValue(AValue);
    }

#endregion


      /// <summary>
      /// Invalidates only on an actual change, so assigning the same colour does not trigger a
      /// re-render.
      /// </summary>
      protected internal void SetBGColor(Borland.Vcl.TColor AValue)
		{
			if (this.FBGColor != AValue)
			{
				this.FBGColor = AValue;
				this.Invalidate();
			}
		}


		/// <summary>
		/// Same pattern as SetBGColor: the control is invalidated only when the flag actually
		/// flips.
		/// </summary>
		protected internal void SetVertScrollBar(bool AValue)
		{
			if (AValue != this.FVertScrollBar)
			{
				this.FVertScrollBar = AValue;

				this.Invalidate();
			}
		}



			/// <summary>
			/// Builds the XML update for asynchronous responses: id, type IWMEMO, optional
			/// background style, read-only state, a text child and the common properties. On any
			/// exception the partial tag is freed and null is returned, without rethrowing.
			/// </summary>
			protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
				{
					 TIWXMLTag  Result = new TIWXMLTag("control", null, TAG_TYPE.tpOpenOnly);
						try
						{	
							Result.AddStringParam("id", this.HTMLName);
							Result.AddStringParam("type", "IWMEMO");

							// clNone means no background-color style is sent.
							if (IWColor.Units.IWColor.toTColor(this.BGColor) != Borland.Vcl.TColor.clNone)
							{
								this.AddAsyncStyle(Result, "background-color:" + IWColor.Units.IWColor.ColorToRGBString(this.BGColor) + ";");
							}

							// ReadOnly is sent as the inverse of Editable.
							this.RenderAsyncProperty("ReadOnly", Result, !this.Editable);
							TIWMarkupLanguageTag TextTag;
								TextTag = Result.Contents.AddTag("text", false);
								{
							/**
							* variable to store the string transformation() */
								string ConvertedString;
								// The list's text ends with a line break whenever it has lines. If
								// the submitted value had no final break, the last two characters
								// of the encoded text are cut. The length check prevents a
								// Substring failure on shorter text.
								ConvertedString = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(this as IWBaseHTMLControl.TIWBaseHTMLControl.TIWTextObject, this.FLines.Text, false, false);
	
								if (!(this.FEndsWithCRLF))
								{
									if ((ConvertedString != null && ConvertedString.Length >= 2))
									{
										ConvertedString = ConvertedString.Substring(0, ((ConvertedString != null ? ConvertedString.Length : 0)-2));
									}
								}
								TextTag.Contents.AddText(ConvertedString, false);
							}
			// Sends enabled state, CSS, visibility, position, size, z-order, hint, font and
			// alignment with the memo-specific data.
			this.RenderAsyncCommonProperties(AContext, Result, (TIWAsyncCommonPropToRender.acpEnabled | (((TIWAsyncCommonPropToRender.acpCSS | TIWAsyncCommonPropToRender.acpVisible) | (TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop)) | (((TIWAsyncCommonPropToRender.acpHeight | TIWAsyncCommonPropToRender.acpWidth) | (TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint)) | (TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment)))));
					}
					catch(Exception E)
					{
						{
						// A non-CLS exception is unwrapped so ExceptionObject holds the original
						// object while the tag is freed. FreeAndNil leaves LTemp null, so Result
						// becomes null.
						System.Runtime.CompilerServices.RuntimeWrappedException ErrorE = (E as System.Runtime.CompilerServices.RuntimeWrappedException);
						Borland.Delphi.Units.System.ExceptionObject = ErrorE != null ? ErrorE.WrappedException : E;
						object LTemp = Result;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
						Result = LTemp as TIWXMLTag;
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
						}
					return Result;
				}

		/// <summary>
		/// base.InitControl runs first, then the list is created and hooked up. The defaults are a
		/// 121 by 121 size, a required form tag, focusability, a vertical scroll bar, a visible
		/// border and no background colour. FEndsWithCRLF starts true so Lines text renders whole.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FLines = new Borland.Vcl.TStringList();
			this.FLines.OnChange = this.OnItemsChange;
			this.FNeedsFormTag = true;
			this.Height = 121;
			this.Width = 121;
			this.FEndsWithCRLF = true;
			this.FBGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone);

			this.RenderSize = true;
			this.FCanReceiveFocus = true;
			this.FVertScrollBar = true;
			this.FInvisibleBorder = false;
		}
		/// <summary>
		/// Frees the owned list whatever the value of ADispose, then continues with base disposal.
		/// FreeAndNil leaves FLines null.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			{
			object LTemp = FLines;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
			FLines = LTemp as TStringList;
		}
			base.Dispose(ADispose);
		}

			
			
			/// <summary>
			/// Clears through Lines, so OnItemsChange fires and the control is refreshed.
			/// FEndsWithCRLF is left as it was.
			/// </summary>
			public virtual void Clear()
			{

				this.Lines.Clear();
			}
			
			
       	/// <summary>
       	/// Renders the TEXTAREA for full page output. If building the tag throws, the tag is freed
       	/// and the exception is rethrown. The required-field validation is added only after the tag
       	/// is built successfully.
       	/// </summary>
       	public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
				{
					TIWHTMLTag Result = new TIWHTMLTag("TEXTAREA", null, TAG_TYPE.tpOpenOnly);
						try
						{

							Result.AddStringParam("NAME", this.HTMLName);
							// iif yields an empty string when the control is editable, so READONLY
							// appears only for read-only memos.
							Result.Add(SWSystem.Units.SWSystem.iif(!this.Editable, "READONLY", ""));


							if (!this.Enabled)
							{
								Result.AddBoolParam("DISABLED", true);
							}

							// WRAP=OFF stops soft wrapping, so long lines scroll horizontally
							// instead.
							if (this.FHorizScrollBar)
							{
								Result.AddStringParam("WRAP", "OFF");
							}
							string ConvertedString;
							// The same trailing-break trimming as in RenderAsync. Both paths must
							// stay in step so that full and async renders show identical text.
							ConvertedString = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(this as IWBaseHTMLControl.TIWBaseHTMLControl.TIWTextObject, this.FLines.Text, false, false);
							if (!(this.FEndsWithCRLF))
							{
								if ((ConvertedString != null && ConvertedString.Length >= 2))
								{
									ConvertedString = ConvertedString.Substring(0, ((ConvertedString != null ? ConvertedString.Length : 0)-2));
								}
							}

							Result.Contents.AddText(ConvertedString, false);

                    // Clears UseFrame after the content is in place.
                    this.UseFrame = false;
					}
					catch(Exception E)
					{
					
						
						{
						System.Runtime.CompilerServices.RuntimeWrappedException ErrorE = (E as System.Runtime.CompilerServices.RuntimeWrappedException);
						Borland.Delphi.Units.System.ExceptionObject = ErrorE != null ? ErrorE.WrappedException : E;
						object LTemp = Result;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
						Result = LTemp as TIWHTMLTag;
						throw;
					}
					}
				
					// Runs only when Required is set and the component supports input. The client
					// script fails when the element named HTMLName plus "IWCL" exists with an
					// empty value. The message is the resource string formatted with FriendlyName.
					if (this.Required && IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(this).SupportsInput())
					{
							(AContext as TIWComponent40Context).AddValidation(this.HTMLName + "IWCL != null && " + this.HTMLName + "IWCL.value.length==0", Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSValidationRequeredField, new object[]{this.FriendlyName}));
					}

					return Result;
				}


			/// <summary>
			/// Extends the base style with a background colour unless it is clNone, overflow hidden
			/// when the vertical scroll bar is off, and border removal when InvisibleBorder is set.
			/// </summary>
			public override string RenderStyle(TIWBaseHTMLComponentContext AComponentContext)
				{
					 string Result;
						Result = base.RenderStyle(AComponentContext);

						Result = Result + SWSystem.Units.SWSystem.iif(!(IWColor.Units.IWColor.toTColor(this.BGColor) == Borland.Vcl.TColor.clNone), "background-color: " + IWColor.Units.IWColor.ColorToRGBString(this.BGColor) + "; ", "");

						Result = Result + SWSystem.Units.SWSystem.iif((bool)(!(this.FVertScrollBar)), "overflow: hidden;", "");

						if (this.FInvisibleBorder)
                {
                        Result = Result + "border-style: none;border-color: #000000";
                }

						return Result;
				}

				
				
				#region published properties
				
				
				/// <summary>
				/// Lines is hidden from the designer here; TIWMemo republishes it as browsable.
				/// Assigning it copies entries through SetLines.
				/// </summary>
				[Browsable(false)]
				public Borland.Vcl.TStringList Lines
				{
					get 
					{
						return FLines;
					}
					set 
					{
						this.SetLines(value);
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
						this.SetBGColor(value);
					}
				}
				
				
	
				
				/// 
				/// /// Editable: Overridden for Inspector
				/// /// 
				public new bool  get_Editable()
				{
					// Editable is re-exposed for the inspector. Both renderers read it to decide
					// the read-only state.
					return base.Editable;
				}
				public override void set_Editable(bool aValue)
				{
					 base.Editable = aValue;
				}

				
				/// 
				/// /// ExtraTagParams: Overridden for Inspector
				/// /// 
				[Browsable(true)]
				public override Borland.Vcl.TStringList ExtraTagParams
				{
					// Pass-through property, made browsable for the inspector.
					get 
					{
						return base.ExtraTagParams;
					}
					set 
					{
                        base.ExtraTagParams = value;
					}
				}
				
				
				
				/// 
				/// /// WebFont: Overridden for Inspector
				/// /// 
				[Browsable(true)]
				public new IWFont.TIWFont WebFont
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
				/// 
				/// /// ScriptEvents: Overridden for Inspector
				/// /// 
				[Browsable(true)]
				public new IWScriptEvents.TIWScriptEvents ScriptEvents
				{
					get 
					{
						return base.ScriptEvents;
					}
					set 
					{
						base.ScriptEvents = value;
					}
				}
				
				
				
				
				/// <summary>
				/// Stored without invalidating. RenderStyle applies it on the next render.
				/// </summary>
				[Browsable(true)]
				public bool InvisibleBorder
				{
					get 
					{
						return FInvisibleBorder;
					}
					set 
					{
						this.FInvisibleBorder = value;
					}
				}
				[Browsable(true)]
				public bool HorizScrollBar
				{
					get 
					{
						// HorizScrollBar sets its field directly, unlike VertScrollBar, which goes
						// through SetVertScrollBar.
						return FHorizScrollBar;
					}
					set 
					{
						this.FHorizScrollBar = value;
					}
				}
				[Browsable(true)]
				public bool VertScrollBar
				{
					get 
					{
						return FVertScrollBar;
					}
					set 
					{
						this.SetVertScrollBar(value);
					}
				}
				/// <summary>
				/// Read only by RenderHTML, which adds client-side validation; async rendering
				/// ignores it.
				/// </summary>
				[Browsable(true)]
				public bool Required
				{
					get 
					{
						return FRequired;
					}
					set 
					{
						this.FRequired = value;
					}
				}
				
				
				
				/// 
				/// /// TabOrder: Overridden for Inspector
				/// /// 
				[Browsable(true)]
				public new Borland.Vcl.TTabOrder TabOrder
				{
					get 
					{
						// TabOrder is re-exposed with new for the inspector and simply forwards to
						// the base value.
						return base.TabOrder;
					}
					set 
					{
						base.TabOrder = value;
					}
				}
				
				
				
	public override  bool  get_SubmitOnAsyncEvent()
	{
		
		// Forwards to the inherited SubmitOnAsyncEvent value.
		return base.SubmitOnAsyncEvent;
}
	public override  void  set_SubmitOnAsyncEvent(bool aValue)
	{
		
		 base.SubmitOnAsyncEvent = aValue;
}
				
				#endregion

		static TIWCustomMemo()
		{
			// Forces the class constructor of the IWCompMemo.Units.IWCompMemo type to run before
			// this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo.Units.IWCompMemo).TypeHandle);
		}

		/// <summary>
		/// The constructor body is empty; field setup is done in the InitControl override.
		/// </summary>
		public TIWCustomMemo(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public new IWTypes.TIWControlEncode get_ControlEncode()
		{
			// This accessor and the overrides below add no logic. They forward to the base
			// implementation and only re-declare the members at this level.
			return base.ControlEncode;
		}

		public new void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		protected internal new bool get_NonEditableAsLabel()
		{
			return base.NonEditableAsLabel;
		}

		protected internal new void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}

		protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		protected internal override bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
}
	
	
	

	// ********************************************
	// TIWMemo is the public Memo component. TIWCustomMemo is
	// used so that you can choose what events you would like
	// to handle.
	//
	// ********************************************

	[TUnitName("IWCompMemo")]
	public class TIWMemo: TIWCustomMemo
	{
		#region Published properties
		
		
		
	/// <summary>
	///  Enabled: Enables or disables the control.
	/// </summary>
	
	public new bool  get_Enabled()
	{
		
		// The Enabled accessors and stored_Enabled forward to the base control. RenderHTML reads
		// Enabled to emit DISABLED.
		return base.Enabled;
}
	public new void  set_Enabled(bool Value)
	{
		
		 base.Enabled = Value;
}
	public bool  stored_Enabled()
	{
		
		return base.stored_Enabled();
}
		
		
		
		
		
		[Browsable(true)]
				public new string FriendlyName
				{
					get 
					{
						// FriendlyName is the name inserted into the required-field validation
						// message.
						return base.FriendlyName;
					}
					set 
					{
                        base.FriendlyName = value;
					}
				}
				
				
				
				/// 
				/// /// Lines: Overridden for Inspector
				/// /// 
				[Browsable(true)]
				public new Borland.Vcl.TStringList Lines
				{
					get 
					{
						// Republishes Lines as browsable. Setting it still goes through SetLines,
						// which copies entries into the owned list.
						return base.Lines;
					}
					set 
					{
					    base.Lines = value;
					}
				}
				
				#region Control Async Events ********************
				
			public new TIWAsyncEvent get_OnAsyncClick()
			{
				// Each async event is exposed as a getter and setter pair plus an event whose add
				// and remove forward to the inherited event. Handlers are therefore stored only on
				// the base control.
				return base.get_OnAsyncClick();
			}

			public new void set_OnAsyncClick(TIWAsyncEvent Value)
			{
				base.set_OnAsyncClick(Value);
			}
    
			/// <summary>
			/// Adding or removing a handler here changes the base OnAsyncClick directly.
			/// </summary>
			public new event TIWAsyncEvent OnAsyncClick { add { base.OnAsyncClick += value; } remove { base.OnAsyncClick -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncDoubleClick()
			{
				return base.get_OnAsyncDoubleClick();
			}

			public new void set_OnAsyncDoubleClick(TIWAsyncEvent Value)
			{
				base.set_OnAsyncDoubleClick(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncDoubleClick { add { base.OnAsyncDoubleClick += value; } remove { base.OnAsyncDoubleClick -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncChange()
			{
				return base.get_OnAsyncChange();
			}

			public new void set_OnAsyncChange(TIWAsyncEvent Value)
			{
				base.set_OnAsyncChange(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncChange { add { base.OnAsyncChange += value; } remove { base.OnAsyncChange -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncEnter()
			{
				return base.get_OnAsyncEnter();
			}

			public new void set_OnAsyncEnter(TIWAsyncEvent Value)
			{
				base.set_OnAsyncEnter(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncEnter { add { base.OnAsyncEnter += value; } remove { base.OnAsyncEnter -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncExit()
			{
				return base.get_OnAsyncExit();
			}

			public new void set_OnAsyncExit(TIWAsyncEvent Value)
			{
				base.set_OnAsyncExit(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncExit { add { base.OnAsyncExit += value; } remove { base.OnAsyncExit -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncKeyDown()
			{
				return base.get_OnAsyncKeyDown();
			}

			public new void set_OnAsyncKeyDown(TIWAsyncEvent Value)
			{
				base.set_OnAsyncKeyDown(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncKeyDown { add { base.OnAsyncKeyDown += value; } remove { base.OnAsyncKeyDown -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncKeyUp()
			{
				return base.get_OnAsyncKeyUp();
			}

			public new void set_OnAsyncKeyUp(TIWAsyncEvent Value)
			{
				base.set_OnAsyncKeyUp(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncKeyUp { add { base.OnAsyncKeyUp += value; } remove { base.OnAsyncKeyUp -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncKeyPress()
			{
				return base.get_OnAsyncKeyPress();
			}

			public new void set_OnAsyncKeyPress(TIWAsyncEvent Value)
			{
				base.set_OnAsyncKeyPress(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncKeyPress { add { base.OnAsyncKeyPress += value; } remove { base.OnAsyncKeyPress -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncMouseDown()
			{
				return base.get_OnAsyncMouseDown();
			}

			public new void set_OnAsyncMouseDown(TIWAsyncEvent Value)
			{
				base.set_OnAsyncMouseDown(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncMouseDown { add { base.OnAsyncMouseDown += value; } remove { base.OnAsyncMouseDown -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncMouseMove()
			{
				return base.get_OnAsyncMouseMove();
			}

			public new void set_OnAsyncMouseMove(TIWAsyncEvent Value)
			{
				base.set_OnAsyncMouseMove(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncMouseMove { add { base.OnAsyncMouseMove += value; } remove { base.OnAsyncMouseMove -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncMouseOver()
			{
				return base.get_OnAsyncMouseOver();
			}

			public new void set_OnAsyncMouseOver(TIWAsyncEvent Value)
			{
				base.set_OnAsyncMouseOver(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncMouseOver { add { base.OnAsyncMouseOver += value; } remove { base.OnAsyncMouseOver -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncMouseOut()
			{
				return base.get_OnAsyncMouseOut();
			}

			public new void set_OnAsyncMouseOut(TIWAsyncEvent Value)
			{
				base.set_OnAsyncMouseOut(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncMouseOut { add { base.OnAsyncMouseOut += value; } remove { base.OnAsyncMouseOut -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncMouseUp()
			{
				return base.get_OnAsyncMouseUp();
			}

			public new void set_OnAsyncMouseUp(TIWAsyncEvent Value)
			{
				base.set_OnAsyncMouseUp(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncMouseUp { add { base.OnAsyncMouseUp += value; } remove { base.OnAsyncMouseUp -= value; } }

			

			public new TIWAsyncEvent get_OnAsyncSelect()
			{
				return base.get_OnAsyncSelect();
			}

			public new void set_OnAsyncSelect(TIWAsyncEvent Value)
			{
				base.set_OnAsyncSelect(Value);
			}
    
			public new event TIWAsyncEvent OnAsyncSelect { add { base.OnAsyncSelect += value; } remove { base.OnAsyncSelect -= value; } }


			#endregion
		
		#endregion

		static TIWMemo()
		{
			// The same forced class constructor run as in TIWCustomMemo, done before TIWMemo is
			// first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo.Units.IWCompMemo).TypeHandle);
		}

		/// <summary>
		/// Adds no setup of its own; construction is done entirely by TIWCustomMemo.
		/// </summary>
		public TIWMemo(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}

}
