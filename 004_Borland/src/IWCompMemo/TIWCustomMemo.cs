/*
 * Server-side memo control that keeps its text in a string list and renders it in one of two ways:
 * as an HTML TEXTAREA for full page output, or as an XML "control" element for asynchronous
 * updates. Text arrives through SetValue or the Lines property. The list's change event, hooked in
 * InitControl, marks the control for refresh and invalidates it, while the colour and vertical
 * scroll setters invalidate only when the value actually changes. FEndsWithCRLF is set by SetValue
 * and SetLines and read by both renderers; it records whether the assigned text already ended with
 * a line break, so rendering can trim the break the list adds. RenderStyle adds background,
 * overflow and border CSS on top of the inherited style.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using IWBaseInterfaces;
using IWHTML40Interfaces;
using IWRenderContext;
using IWNETFileParser;
using IWControl;
using IWVCLBaseControl;
using static IWBaseInterfaces.Units.IWBaseInterfaces;


namespace IWCompMemo
{
	[TUnitName("IWCompMemo")]
	public partial class TIWCustomMemo : TIWCustomControl, IIWInputControl, IIWInputControl40
	{
		internal bool FHorizScrollBar;
		internal bool FVertScrollBar;
		protected internal TColor FBGColor;
		protected internal TStringList FLines;
		protected internal bool FRequired;
		/// <summary>
		/// True when the text last assigned ended with its own line break; when false, both
		/// renderers cut the trailing two characters so the break appended by Lines.Text does not
		/// show.
		/// </summary>
		protected internal bool FEndsWithCRLF;
		protected internal bool FInvisibleBorder;
		/// <summary>
		/// Wired as FLines.OnChange in InitControl, so every edit to the list, Clear included,
		/// flags a refresh and invalidates the control.
		/// </summary>
		protected internal void OnItemsChange(object ASender)
		{
			this.DoRefreshControl = true;
			((TIWCustomControl) this).Invalidate();
			return;
		}
		
		/// <summary>
		/// Assign copies the lines into the existing list, so the caller keeps its own list; a
		/// whole list assigned this way is treated as ending with a line break.
		/// </summary>
		protected internal void SetLines([In] TStringList AValue)
		{
			((TStrings) this.FLines).Assign(AValue);
			this.FEndsWithCRLF = true;
			((TIWCustomControl) this).Invalidate();
			return;
		}
		
		protected internal virtual void SetValue([In] string AValue)
		{
			// The parent is notified with the raw value before the text is stored.
			if ( RequiresUpdateNotification(this.Parent) )
			{
				UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
			}
			
			string s = Borland.Vcl.Units.SysUtils.StringReplace(AValue, "", "", TReplaceFlags.rfReplaceAll);
			s = Borland.Vcl.Units.SysUtils.StringReplace(s, "", "", TReplaceFlags.rfReplaceAll);
			((TStrings) this.FLines).Text = s;
			// Lines.Text ends every line with a break, so it equals s only when s already ended
			// with one: "a\r\nb\r\n" reads back unchanged and gives true, "a\r\nb" reads back as
			// "a\r\nb\r\n" and gives false, and an empty string gives true.
			this.FEndsWithCRLF = (((TStrings) this.FLines).Text ?? "") == (s ?? "");
			this.Text = s;
			((TIWCustomControl) this).Invalidate();
			return;
		}
		
		void IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}
		
		protected internal void SetBGColor(TColor AValue)
		{
			if ( this.FBGColor != AValue )
			{
				this.FBGColor = AValue;
				((TIWCustomControl) this).Invalidate();
			}
			
			return;
		}
		
		protected internal void SetVertScrollBar(bool AValue)
		{
			if ( AValue != this.FVertScrollBar )
			{
				this.FVertScrollBar = AValue;
				((TIWCustomControl) this).Invalidate();
			}
			
			return;
		}
		
		/// <summary>
		/// Builds the asynchronous update element: name, type IWMEMO, optional background,
		/// read-only flag, the encoded text in a nested text tag, then the shared position, font
		/// and visibility properties; if any step throws, the tag is freed and null is returned
		/// instead of rethrowing.
		/// </summary>
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			IWXMLTag.TIWXMLTag result = default(IWXMLTag.TIWXMLTag);
			result = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement) null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				result.AddStringParam("name", this.HTMLName);
				result.AddStringParam("type", "IWMEMO");
				// clNone means no background was chosen, so no colour style is sent.
				if ( IWColor.Units.IWColor.toTColor(this.BGColor) != TColor.clNone )
				{
					this.AddAsyncStyle(result, "background-color: " + IWColor.Units.IWColor.ColorToRGBString(this.BGColor) + "; ");
				}
				
				this.RenderAsyncProperty("ReadOnly", result, !this.Editable);
				IWMarkupLanguageTag.TIWMarkupLanguageTag scMsg = result.Contents.AddTag("text", false);
				string s = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl, ((TStrings) this.FLines).Text, false, false);
				// When the stored text had no final break, the last two characters, the length of
				// a CR LF pair, are dropped; strings shorter than two characters are left as they
				// are.
				if ( !this.FEndsWithCRLF )
				{
					if ( (s == null ? 0 : s.Length) >= 2 )
					{
						int uLen = s.Length - 2;
						s = s.Substring(0, uLen);
					}
					
				}
				
				scMsg.Contents.AddText(s, false);
				this.RenderAsyncCommonProperties(AContext, result, TIWAsyncCommonPropToRender.acpEnabled | TIWAsyncCommonPropToRender.acpCSS | TIWAsyncCommonPropToRender.acpVisible | TIWAsyncCommonPropToRender.acpLeft | TIWAsyncCommonPropToRender.acpTop | TIWAsyncCommonPropToRender.acpHeight | TIWAsyncCommonPropToRender.acpWidth | TIWAsyncCommonPropToRender.acpZIndex | TIWAsyncCommonPropToRender.acpHint | TIWAsyncCommonPropToRender.acpFont | TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch
			{
				object tag = result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
				result = tag as IWXMLTag.TIWXMLTag;
			}
			
			return result;
		}
		
		/// <summary>
		/// Creates the line list and hooks its change event before any text can be assigned, then
		/// sets defaults: 121 by 121 pixels, no background colour, vertical scroll bar on, border
		/// visible, focusable and placed inside a form tag.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FLines = new TStringList();
			((TStringList) this.FLines).OnChange = this.OnItemsChange;
			this.FNeedsFormTag = true;
			this.Height = 121;
			this.Width = 121;
			this.FEndsWithCRLF = true;
			this.FBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			this.RenderSize = true;
			this.FCanReceiveFocus = true;
			this.FVertScrollBar = true;
			this.FInvisibleBorder = false;
			return;
		}
		
		/// <summary>
		/// FreeAndNil leaves FLines null, so the list is released before the base class tears down
		/// the rest.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object lines = this.FLines;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref lines);
			this.FLines = lines as TStringList;
			base.Dispose(ADispose);
			return;
		}
		
		public virtual void Clear()
		{
			this.Lines.Clear();
			return;
		}
		
		/// <summary>
		/// Renders the TEXTAREA for full page output; unlike RenderAsync, a failure frees the
		/// partial tag and rethrows, and the required-field check is registered only after the tag
		/// is built.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result = default(IWHTMLTag.TIWHTMLTag);
			result = new IWHTMLTag.TIWHTMLTag("TEXTAREA", (IWMarkupLanguageTag.TIWMarkupLanguageElement) null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				result.AddStringParam("name", this.HTMLName);
				// Editable controls get an empty string here, so only read-only ones carry the
				// readonly attribute.
				result.Add(!this.Editable ? "readonly='readonly'" : "");
				if ( !this.Enabled )
				{
					result.AddBoolParam("disabled", true);
				}
				
				// HorizScrollBar only adds wrap="soft"; nothing else in this class reads it.
				if ( this.FHorizScrollBar )
				{
					result.AddStringParam("wrap", "soft");
				}
				
				string s = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl, ((TStrings) this.FLines).Text, false, false);
				// Same trailing-break trim as in RenderAsync.
				if ( !this.FEndsWithCRLF )
				{
					if ( (s == null ? 0 : s.Length) >= 2 )
					{
						int uLen = s.Length - 2;
						s = s.Substring(0, uLen);
					}
					
				}
				
				result.Contents.AddText(s, false);
				this.UseFrame = false;
			}
			catch
			{
				{
					object tag = result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
					result = tag as IWHTMLTag.TIWHTMLTag;
				}
				
				throw;
			}
			
			// Registers a client-side check that fails when the page element named HTMLName plus
			// IWCL exists and its value is empty, with a message built from FriendlyName; AContext
			// must be a TIWComponent40Context for the cast to succeed.
			if ( this.Required && BaseComponentInterface(this).SupportsInput() )
			{
				(AContext as TIWComponent40Context).AddValidation(this.HTMLName + "IWCL != null && " + this.HTMLName + "IWCL.value.length==0", Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSValidationRequeredField, new object[] { this.FriendlyName }));
			}
			
			return result;
		}
		
		/// <summary>
		/// With VertScrollBar false the memo gets overflow hidden, which in CSS hides both scroll
		/// bars, not only the vertical one.
		/// </summary>
		public override string RenderStyle(TIWBaseHTMLComponentContext AComponentContext)
		{
			string result = base.RenderStyle(AComponentContext);
			result += !(IWColor.Units.IWColor.toTColor(this.BGColor) == TColor.clNone) ? "background-color: " + IWColor.Units.IWColor.ColorToRGBString(this.BGColor) + ";" : "";
			result += !this.FVertScrollBar ? "overflow: hidden;" : "";
			if ( this.FInvisibleBorder )
			{
				result += "border-style: none !important;";
			}
			
			return result;
		}
		
		[Browsable(false)]
		public TStringList Lines
		{
			get
			{
				return this.FLines;
			}
			[param: In]
			set
			{
				this.SetLines(value);
			}
		}
		
		[Browsable(true)]
		public TColor BGColor
		{
			get
			{
				return this.FBGColor;
			}
			set
			{
				this.SetBGColor(value);
			}
			
		}
		
		public new bool Editable
		{
			get
			{
				return ((TIWCustomControl) this).Editable;
			}
			set
			{
				((TIWCustomControl) this).Editable = value;
			}
			
		}
		
		[Browsable(true)]
		public override TStringList ExtraTagParams
		{
			get
			{
				return base.ExtraTagParams;
			}
			[param: In]
			set
			{
				base.ExtraTagParams = value;
			}
			
		}
		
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
		/// The setter stores the flag without invalidating, so the change appears at the next full
		/// render through RenderStyle.
		/// </summary>
		[Browsable(true)]
		public bool InvisibleBorder
		{
			get
			{
				return this.FInvisibleBorder;
			}
			set
			{
				this.FInvisibleBorder = value;
			}
			
		}
		
		/// <summary>
		/// Like InvisibleBorder, this setter does not invalidate; the value is read only when
		/// RenderHTML runs.
		/// </summary>
		[Browsable(true)]
		public bool HorizScrollBar
		{
			get
			{
				return this.FHorizScrollBar;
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
				return this.FVertScrollBar;
			}
			set
			{
				this.SetVertScrollBar(value);
			}
			
		}
		
		/// <summary>
		/// Read only by RenderHTML, which adds the empty-value validation when it is true.
		/// </summary>
		[Browsable(true)]
		public bool Required
		{
			get
			{
				return this.FRequired;
			}
			set
			{
				this.FRequired = value;
			}
			
		}
		
		[Browsable(true)]
		public TTabOrder TabOrder
		{
			get
			{
				return ((TIWVCLBaseControl) this).TabOrder;
			}
			set
			{
				((TIWVCLBaseControl) this).TabOrder = value;
			}
			
		}
		
		public new bool SubmitOnAsyncEvent
		{
			get
			{
				return base.SubmitOnAsyncEvent;
			}
			set
			{
				base.SubmitOnAsyncEvent = value;
			}
			
		}
		public TIWCustomMemo(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		public new IWTypes.TIWControlEncode ControlEncode
		{
			get
			{
				return base.ControlEncode;
			}
			set
			{
				base.ControlEncode = value;
			}
			
		}
		
		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
			return;
		}
		
		protected internal new bool NonEditableAsLabel
		{
			get
			{
				return base.NonEditableAsLabel;
			}
			set
			{
				base.NonEditableAsLabel = value;
			}
		}
		
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
			return;
		}
		
		protected internal override bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
		/// <summary>
		/// Explicit IIWInputControl members forward to the protected overrides above so the
		/// framework reaches them through the interface.
		/// </summary>
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.NonEditableAsLabel; } set { this.NonEditableAsLabel = value; } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
	}
}
