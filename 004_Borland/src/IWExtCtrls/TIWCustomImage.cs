/*
 * Shows a picture on a web form as an HTML img tag and turns clicks on it into server-side events.
 * The picture is created lazily by GetPicture, and its change notification runs PictureChanged,
 * which resizes the control when AutoSize is on; CanAutoSize applies the same size rule during
 * layout. ImageHTML builds the img tag and, for an enabled image, adds click or mouse-down
 * submission, while HookEvents attaches the mouse-down script for a different set of browsers.
 * Submit receives the browser's post and routes it to the mouse-down handler or to the click.
 * Setting OnClick clears OnMouseDown, and setting OnMouseDown clears OnClick.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

namespace IWExtCtrls
{
	[TUnitName("IWExtCtrls")]
	public partial class TIWCustomImage : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl
	{
		/// <summary>
		/// Written as an img tag parameter by ImageHTML; InitControl starts it as an empty string.
		/// </summary>
		protected internal string FAltText;
		/// <summary>
		/// When set, Submit reads the posted value as coordinates instead of raising a click;
		/// SetOnClick clears it.
		/// </summary>
		protected internal TIWImageOnMouseDown FOnMouseDown;
		/// <summary>
		/// Chooses between JPEG and GIF encoding in TIWDynamicImage, where any other value makes
		/// rendering throw.
		/// </summary>
		protected internal TIWImageOutput FOutputType;
		/// <summary>
		/// Null until GetPicture or CreatePicture runs, which is why CanAutoSize and SetAutoSize
		/// check it before use.
		/// </summary>
		protected internal Borland.Vcl.TPicture FPicture;
		/// <summary>
		/// Holds the last raw value passed to Submit, returned by GetSubmitParam.
		/// </summary>
		protected internal string FSubmitParam;
		/// <summary>
		/// When true, ImageHTML emits explicit width and height, and SetUseSize turns AutoSize off.
		/// </summary>
		protected internal bool FUseSize;

		/// <summary>
		/// Each owned object is freed through a local of type object because FreeAndNil takes a ref
		/// object; assigning the local back leaves the field null, so later reads see no stale
		/// reference.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object local = this.FPicture;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref local);
			this.FPicture = (Borland.Vcl.TPicture)local;
			object local2 = this.FBorderOptions;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref local2);
			this.FBorderOptions = (IWContainerBorderOptions.TIWBorderOptions)local2;
			base.Dispose(ADispose);
		}

		/// <summary>
		/// Reports whether the picture dictates the control size and, if so, overwrites only the
		/// dimensions the alignment leaves free. For a 200 by 150 picture with Align alLeft,
		/// VNewWidth becomes 200 and VNewHeight keeps its passed-in value; with alNone both change;
		/// with an alignment outside these five, such as alClient, neither changes, yet the result
		/// is still true.
		/// </summary>
		protected internal override bool CanAutoSize(ref int VNewWidth, ref int VNewHeight)
		{
			bool expectedAutoSize = true;
			bool result = false;
			// No auto-sizing while designing, without a picture, or when the picture has zero
			// width or height, so an empty picture never shrinks the control to nothing.
			if (this.FPicture != null && !base.IsDesignMode && base.AutoSize == expectedAutoSize && this.FPicture.Width > 0 && this.FPicture.Height > 0)
			{
				result = true;
				Borland.Vcl.TAlign align = base.Align;
				if (align == Borland.Vcl.TAlign.alNone || align == Borland.Vcl.TAlign.alLeft || align == Borland.Vcl.TAlign.alRight)
				{
					VNewWidth = this.FPicture.Width;
				}
				Borland.Vcl.TAlign align2 = base.Align;
				if (align2 == Borland.Vcl.TAlign.alNone || align2 == Borland.Vcl.TAlign.alTop || align2 == Borland.Vcl.TAlign.alBottom)
				{
					VNewHeight = this.FPicture.Height;
				}
			}
			return result;
		}

		/// <summary>
		/// Hooking OnChange here is what makes later loads or assignments into the picture resize
		/// and repaint the control through PictureChanged.
		/// </summary>
		protected internal void CreatePicture()
		{
			this.FPicture = new Borland.Vcl.TPicture();
			this.FPicture.OnChange = new Borland.Vcl.TNotifyEvent(this.PictureChanged);
		}

		protected internal Borland.Vcl.TNotifyEvent GetOnClick()
		{
			Borland.Vcl.TNotifyEvent result = base.OnClick;
			return result;
		}

		/// <summary>
		/// Clearing FOnMouseDown first keeps the two handlers exclusive, so Submit does not keep
		/// routing posts to an old mouse-down handler after a click handler is assigned.
		/// </summary>
		protected internal void SetOnClick([In] Borland.Vcl.TNotifyEvent AValue)
		{
			this.FOnMouseDown = null;
			base.OnClick = AValue;
		}

		/// <summary>
		/// Builds the img tag that points at ASrc. If anything throws partway, the outer catch
		/// frees the half-built tag and rethrows, so a caller gets either a complete tag or an
		/// exception.
		/// </summary>
		protected internal IWHTMLTag.TIWHTMLTag ImageHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext, [In] string ASrc)
		{
			IWHTMLTag.TIWHTMLTag result = new IWHTMLTag.TIWHTMLTag(string.Intern("img"), null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)0);
			IWHTMLTag.TIWHTMLTag wrapper;
			try
			{
				result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1226655166)), ASrc);
				result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 847851561)), this.HTMLName);
				result.AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 585738578)), this.BorderOptions.Width);
				// The border color is written as an inline style only when its TColor differs from
				// 536870911, the value TIWDynamicImage also uses as its initial TransparentColor.
				if (IWColor.Units.IWColor.toTColor(this.BorderOptions.Color) != (Borland.Vcl.TColor)536870911)
				{
					result.Add("style={border-color: " + IWColor.Units.IWColor.ColorToRGBString(this.BorderOptions.Color) + ";}");
				}
				result.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 905275266)), this.AltText);
				// Without UseSize no width or height is emitted, so the browser shows the image at
				// its natural size.
				if (this.UseSize)
				{
					result.AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 139644507)), base.Width);
					result.AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1090740828)), base.Height);
				}
				// Event wrapping is added only for an enabled image.
				if (base.Enabled)
				{
					if (this.get_OnMouseDown() != null)
					{
						IWTypes.TIWBrowser browser = AContext.Browser;
						// Only these three browsers get the mouse-down wrapper here, while IE and
						// Opera are handled in HookEvents. The script built below embeds HTMLName,
						// a branch chosen by DoSubmitValidation, and the Confirmation text
						// converted to a JavaScript string literal by TextToJSStringLiteral.
						if (browser == IWTypes.TIWBrowser.brNetscape7 || browser == IWTypes.TIWBrowser.brSafari || browser == IWTypes.TIWBrowser.brNetscape6)
						{
							wrapper = new IWHTMLTag.TIWHTMLTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 296027082)), null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)0);
							try
							{
								wrapper.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1879295260)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 85373783)));
								wrapper.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1759897196)), this.HTMLName + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1210939045)));
								wrapper.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 447679329)), string.Concat(new string[]
								{
									string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1959004196)),
									this.HTMLName,
									string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 846306850)),
									string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1716507663)),
									SWSystem.Units.SWSystem.iif(this.DoSubmitValidation, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1074165923)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2145122842))),
									string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 166588959)),
									string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2072825487)),
									IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomImage.Meta, this.Confirmation),
									string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 328733978)),
									string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 836544020))
								}));
								wrapper.Contents.AddTagAsObject(result, true);
							}
							catch
							{
								// On failure the wrapper is freed and the exception rethrown to
								// the outer catch.
								object local = wrapper;
								Borland.Vcl.Units.SysUtils.FreeAndNil(ref local);
								wrapper = (IWHTMLTag.TIWHTMLTag)local;
								throw;
							}
						}
					}
					// A click handler nests the img tag inside the link that SubmitLink builds for
					// the current browser.
					if (this.HasOnClick())
					{
						wrapper = this.SubmitLink("", "", false, AContext.Browser);
						wrapper.Contents.AddTagAsObject(result, true);
					}
				}
			}
			catch
			{
				object local2 = result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref local2);
				result = (IWHTMLTag.TIWHTMLTag)local2;
				throw;
			}
			return result;
		}

		/// <summary>
		/// For IE and Opera, the browsers that ImageHTML's wrapper leaves out, the mouse-down
		/// script is attached as a hooked event instead. Its text combines a DoSubmitValidation
		/// branch with the Confirmation text as a JavaScript literal.
		/// </summary>
		protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			base.HookEvents(AContext, AScriptEvents);
			if (this.get_OnMouseDown() != null)
			{
				IWTypes.TIWBrowser browser = AContext.WebApplication.Browser;
				if (browser == IWTypes.TIWBrowser.brIE || browser == IWTypes.TIWBrowser.brOpera)
				{
					AScriptEvents.HookEvent(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 486291900)), string.Concat(new string[]
					{
						string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1826664)),
						SWSystem.Units.SWSystem.iif(this.DoSubmitValidation, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1349758385)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 265945665))),
						string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 160362133)),
						IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomImage.Meta, this.Confirmation),
						string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 787207121))
					}));
				}
			}
		}

		/// <summary>
		/// Runs on every picture change and from SetAutoSize. While the component is loading
		/// nothing happens; otherwise the control takes the picture's size if AutoSize is on and
		/// the picture is not empty, and it is always invalidated so it re-renders.
		/// </summary>
		protected internal void PictureChanged(object ASender)
		{
			if (!this.isLoading)
			{
				// A 320 by 240 picture moves the bounds to width 320 and height 240 while keeping
				// Left and Top.
				if (base.AutoSize && this.FPicture.Width > 0 && this.FPicture.Height > 0)
				{
					(this as IWControl.TIWCustomControl).SetBounds(base.Left, base.Top, this.FPicture.Width, this.FPicture.Height);
				}
				(this as IWControl.TIWCustomControl).Invalidate();
			}
		}

		/// <summary>
		/// Clearing base.OnClick mirrors SetOnClick, so these setters never leave both handlers
		/// assigned.
		/// </summary>
		protected internal void SetOnMouseDown([In] TIWImageOnMouseDown AValue)
		{
			base.OnClick = null;
			this.FOnMouseDown = AValue;
		}

		/// <summary>
		/// Copies the given picture into the owned one with Assign instead of taking the reference,
		/// so the control keeps ownership of FPicture; going through Picture creates it first if
		/// needed.
		/// </summary>
		protected internal void SetPicture(Borland.Vcl.TPicture AValue)
		{
			this.Picture.Assign(AValue);
		}

		/// <summary>
		/// Creates the picture on first access, so the Picture property never returns null.
		/// </summary>
		protected internal Borland.Vcl.TPicture GetPicture()
		{
			if (this.FPicture == null)
			{
				this.CreatePicture();
			}
			Borland.Vcl.TPicture result = this.FPicture;
			return result;
		}

		/// <summary>
		/// Stores the raw value for GetSubmitParam before dispatching. With a mouse-down handler
		/// the value is read as two comma-separated integers, the fetched part before the comma as
		/// x and the remainder as y, so 12,34 reports x 12 and y 34. Text that is not an integer
		/// makes StrToInt raise, and the handler is not called. Without a mouse-down handler the
		/// post is treated as a plain click through DoClick.
		/// </summary>
		protected internal override void Submit([In] string AValue)
		{
			this.FSubmitParam = AValue;
			if (this.get_OnMouseDown() != null)
			{
				string rest = AValue;
				int x = Borland.Vcl.Units.SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref rest, string.Intern(","), true, true));
				int y = Borland.Vcl.Units.SysUtils.StrToInt(rest);
				this.get_OnMouseDown()(this, x, y);
			}
			else
			{
				this.DoClick();
			}
		}

		/// <summary>
		/// RenderSize is kept equal to UseSize. Turning UseSize on forces AutoSize off, while
		/// turning it off leaves AutoSize unchanged, which lets SetAutoSize call back into this
		/// setter without looping.
		/// </summary>
		protected internal void SetUseSize([In] bool AValue)
		{
			base.RenderSize = AValue;
			this.FUseSize = AValue;
			if (this.FUseSize)
			{
				base.AutoSize = false;
			}
		}

		/// <summary>
		/// Copies settings into the owned border options, which Dispose frees, instead of replacing
		/// the object.
		/// </summary>
		protected internal void SetBorderOptions(IWContainerBorderOptions.TIWBorderOptions AValue)
		{
			this.FBorderOptions.Assign(AValue);
		}

		/// <summary>
		/// Enabling AutoSize turns UseSize off and immediately resizes to the current picture. The
		/// null check skips this while the picture has not been created, since PictureChanged reads
		/// FPicture without checking.
		/// </summary>
		protected internal override void SetAutoSize(bool AValue)
		{
			base.SetAutoSize(AValue);
			if (base.AutoSize)
			{
				this.UseSize = false;
				if (this.FPicture != null)
				{
					this.PictureChanged(null);
				}
			}
		}

		/// <summary>
		/// Creates the border options and links them back to this control through Control;
		/// ImageHTML reads BorderOptions without a null check.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			base.AutoSize = true;
			// Initial size is 89 by 112; with AutoSize on, PictureChanged replaces it with the
			// picture's size once a non-empty picture arrives.
			base.Width = 89;
			base.Height = 112;
			this.FBorderOptions = new IWContainerBorderOptions.TIWBorderOptions();
			this.FBorderOptions.Control = this;
			this.FAltText = "";
		}

		static TIWCustomImage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
		}

		/// <summary>
		/// The image takes part in tab order only when a click or async click handler is assigned;
		/// a mouse-down handler alone does not count.
		/// </summary>
		public override bool get_HasTabOrder()
		{
			int flag;
			if (this.get_OnClick() == null && this.get_OnAsyncClick() == null)
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			bool result = flag != 0;
			return result;
		}

		public string GetSubmitParam()
		{
			string result = this.FSubmitParam;
			return result;
		}

		public override string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWTypes.TIWCursor iWCursor = this.WebCursor;
			string text = base.RenderStyle(AContext);
			int showPointer;
			// The pointer cursor is added only for an async click handler with the cursor left at
			// crAuto, so an explicitly chosen cursor is not overridden; in that case the base
			// style is followed by cursor:pointer;.
			if (this.FOnAsyncClick == null || iWCursor != IWTypes.TIWCursor.crAuto)
			{
				showPointer = 0;
			}
			else
			{
				showPointer = 1;
			}
			text = text + SWSystem.Units.SWSystem.iif(showPointer != 0, " cursor:pointer;", "");
			return text;
		}

		public TIWCustomImage(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			IWBaseInterfaces.TSubmitProc result = base.getSubmitProc();
			return result;
		}

		/// <summary>
		/// The IIWSubmitControl implementation returns the same procedure as the class's own
		/// getSubmitProc.
		/// </summary>
		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}

		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TPicture Picture
		{
			get
			{
				Borland.Vcl.TPicture result = this.GetPicture();
				return result;
			}
			set
			{
				this.SetPicture(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TIWImageOutput OutputType
		{
			get
			{
				TIWImageOutput result = this.FOutputType;
				return result;
			}
			set
			{
				this.FOutputType = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string AltText
		{
			get
			{
				string result = this.FAltText;
				return result;
			}
			set
			{
				this.FAltText = value;
			}
		}

		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)-1)]
		public bool AutoSize
		{
			get
			{
				bool result = base.AutoSize;
				return result;
			}
			set
			{
				base.AutoSize = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public IWContainerBorderOptions.TIWBorderOptions BorderOptions
		{
			get
			{
				IWContainerBorderOptions.TIWBorderOptions result = this.FBorderOptions;
				return result;
			}
			set
			{
				this.SetBorderOptions(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string Confirmation
		{
			get
			{
				string result = base.Confirmation;
				return result;
			}
			set
			{
				base.Confirmation = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool DoSubmitValidation
		{
			get
			{
				bool result = base.DoSubmitValidation;
				return result;
			}
			set
			{
				base.DoSubmitValidation = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public override Borland.Vcl.TStringList ExtraTagParams
		{
			get
			{
				Borland.Vcl.TStringList result = base.ExtraTagParams;
				return result;
			}
			set
			{
				base.ExtraTagParams = value;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Enabled()
		{
			bool result = base.Enabled;
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}

		public bool stored_Enabled()
		{
			bool result = base.stored_Enabled();
			return result;
		}

		[System.ComponentModel.Browsable(true)]
		public IWScriptEvents.TIWScriptEvents ScriptEvents
		{
			get
			{
				IWScriptEvents.TIWScriptEvents result = base.ScriptEvents;
				return result;
			}
			set
			{
				base.ScriptEvents = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TTabOrder TabOrder
		{
			get
			{
				Borland.Vcl.TTabOrder result = base.TabOrder;
				return result;
			}
			set
			{
				base.TabOrder = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool UseSize
		{
			get
			{
				bool result = this.FUseSize;
				return result;
			}
			set
			{
				this.SetUseSize(value);
			}
		}

		/// <summary>
		/// These accessors are synchronized and lock on this instance; the event add and remove
		/// blocks below go through them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnClick()
		{
			Borland.Vcl.TNotifyEvent result = this.GetOnClick();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClick([In] Borland.Vcl.TNotifyEvent AValue)
		{
			this.SetOnClick(AValue);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWImageOnMouseDown get_OnMouseDown()
		{
			TIWImageOnMouseDown result = this.FOnMouseDown;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseDown([In] TIWImageOnMouseDown AValue)
		{
			this.SetOnMouseDown(AValue);
		}

		/// <summary>
		/// Unlike a multicast event, add replaces any existing handler and, through SetOnClick,
		/// also clears OnMouseDown.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnClick(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Remove clears the handler only if it is the one currently set; removing any
				// other delegate leaves it in place.
				if (this.get_OnClick() == value)
				{
					this.set_OnClick(null);
				}
			}
		}

		/// <summary>
		/// Same replacing behavior as OnClick, except that adding a handler here clears OnClick.
		/// </summary>
		public event TIWImageOnMouseDown OnMouseDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnMouseDown(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnMouseDown() == value)
				{
					this.set_OnMouseDown(null);
				}
			}
		}
	}
}
