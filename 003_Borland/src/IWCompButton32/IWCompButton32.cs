/*
 * Provides a button control that renders as an HTML INPUT tag and reacts to a form submission.
 * TIWCustomButton32 stores the submitted value in FSubmitParam and then fires its click, so a
 * click handler can read the value through GetSubmitParam during that call. RenderHTML builds the
 * tag from the caption, the HTML name and the button type. If any step throws, it frees the partly
 * built tag. TIWButton32 republishes inherited members such as ButtonType, Caption, Enabled, font,
 * tab order and the click event, either as browsable properties or as accessor methods that pass
 * straight to the base class.
 */
namespace IWCompButton32
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using IWBaseControl;
	using IWBaseHTMLControl;
	using IWBaseInterfaces;
	using IWControl32;
	using IWFont;
	using IWRenderContext;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[TUnitName("IWCompButton32")]
	public partial class TIWCustomButton32 : TIWCustomControl32, IIWSubmitControl
	{
		/// <summary>
		/// Holds the value from the latest Submit; each submission overwrites it, and it is kept
		/// until the next one.
		/// </summary>
		protected internal string FSubmitParam;

		/// <summary>
		/// Selects which TYPE attribute RenderHTML writes.
		/// </summary>
		protected internal TIWButtonType FButtonType;

		protected internal override void Submit([In] string AValue)
		{
			// The value is stored before DoClick, so handlers run by DoClick see this submission's
			// value and not the previous one.
			FSubmitParam = AValue;
			DoClick();
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// Marks the control as needing an enclosing form tag; the default size is 75 wide by
			// 25 high.
			FNeedsFormTag = true;
			Height = 25;
			Width = 75;
		}

		public string GetSubmitParam()
		{
			string result;
			result = FSubmitParam;
			return result;
		}

		public override IWHTMLTag.TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result;
			result = new IWHTMLTag.TIWHTMLTag("INPUT", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				// The caption goes through TextToHTML before becoming VALUE; the two flags sit in
				// the places where the text control passes WantReturns and ConvertSpaces, here
				// true and false.
				result.AddStringParam("VALUE", TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomButton32.MetaTIWCustomButton32, Caption, true, false));
				result.AddStringParam("NAME", HTMLName);
				// A ButtonType value not listed in these cases writes no TYPE attribute.
				switch (ButtonType)
				{
				case TIWButtonType.btSubmit:
					result.AddStringParam("TYPE", "submit");
					break;
				case TIWButtonType.btButton:
					result.AddStringParam("TYPE", "button");
					break;
				case TIWButtonType.btReset:
					result.AddStringParam("TYPE", "reset");
					break;
				}
			}
			catch (Exception E)
			{
				object exceptionObject;
				// An object thrown that is not an Exception arrives wrapped; it is unwrapped so
				// CurrentException holds the object that was actually thrown.
				exceptionObject = E is RuntimeWrappedException ? ((RuntimeWrappedException)E).WrappedException : E;
				Borland.Delphi.Units.System.CurrentException = exceptionObject;
				object tempVar;
				tempVar = result;
				// The unfinished tag is freed and the result set to null before rethrowing, so no
				// half-built tag escapes.
				SysUtils.FreeAndNil(ref tempVar);
				result = tempVar as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			return result;
		}

		/// <summary>
		/// Hidden from the designer at this level; TIWButton32 republishes it as browsable.
		/// </summary>
		[Browsable(false)]
		public TIWButtonType ButtonType
		{
			get
			{
				TIWButtonType result;
				result = FButtonType;
				return result;
			}
			set
			{
				FButtonType = value;
			}
		}

		static TIWCustomButton32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompButton32.Units.IWCompButton32).TypeHandle);
		}

		public TIWCustomButton32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>
		/// Hides the base getSubmitProc but returns the same delegate, which is bound to the
		/// virtual Submit, so the override above receives submissions made through
		/// IIWSubmitControl.
		/// </summary>
		protected internal new TSubmitProc getSubmitProc()
		{
			TSubmitProc result;
			result = base.getSubmitProc();
			return result;
		}

		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
		void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
	}

	[TUnitName("IWCompButton32")]
	public partial class TIWButton32 : TIWCustomButton32
	{
		/// <summary>
		/// Designer-visible form of ButtonType; it reads and writes the same FButtonType.
		/// </summary>
		[Browsable(true)]
		public new TIWButtonType ButtonType
		{
			get
			{
				TIWButtonType result;
				result = base.ButtonType;
				return result;
			}
			set
			{
				base.ButtonType = value;
			}
		}

		[SpecialName]
		[return: TCaption]
		public new string get_Caption()
		{
			string result;
			result = base.Caption;
			return result;
		}

		[SpecialName]
		public new void set_Caption([In, TCaption] string Value)
		{
			base.Caption = Value;
		}

		public bool stored_Caption()
		{
			bool result;
			result = base.stored_Caption();
			return result;
		}

		[SpecialName]
		public new bool get_Enabled()
		{
			bool result;
			result = base.Enabled;
			return result;
		}

		[SpecialName]
		public new void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}

		public bool stored_Enabled()
		{
			bool result;
			result = base.stored_Enabled();
			return result;
		}

		[Browsable(true)]
		public override TStringList ExtraTagParams
		{
			get
			{
				TStringList result;
				result = base.ExtraTagParams;
				return result;
			}
			set
			{
				base.ExtraTagParams = value;
			}
		}

		[Browsable(true)]
		public new TTabOrder TabOrder
		{
			get
			{
				TTabOrder result;
				result = base.TabOrder;
				return result;
			}
			set
			{
				base.TabOrder = value;
			}
		}

		[Browsable(true)]
		public new IWFont.TIWFont WebFont
		{
			get
			{
				IWFont.TIWFont result;
				result = base.WebFont;
				return result;
			}
			set
			{
				base.WebFont = value;
			}
		}

		/// <summary>
		/// The OnClick accessors are synchronized, so each one holds a lock on this instance while
		/// it reads or writes the handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick()
		{
			TNotifyEvent result;
			result = base.OnClick;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			bool result;
			result = base.stored_OnClick();
			return result;
		}

		static TIWButton32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompButton32.Units.IWCompButton32).TypeHandle);
		}

		public TIWButton32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
}
