/*
 * Provides a multi-line text control that renders its lines inside an HTML DIV. TIWCustomText32
 * owns a TStringList that it creates in InitControl and frees in Dispose. Any change to the list
 * invalidates the control, and assigning Lines copies the given list's contents instead of keeping
 * the reference. RenderHTML either converts the text with TextToHTML and wraps it in the web
 * font's markup, or, when RawText is set, joins the lines unchanged, with CR LF after each line
 * only if WantReturns is set. TIWText32 makes the formatting switches, the font and Lines visible
 * in the designer.
 */
namespace IWCompText32
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using IWBaseControl;
	using IWBaseHTMLControl;
	using IWFont;
	using IWGlobal.Units;
	using IWHTMLTag;
	using IWRenderContext;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[TUnitName("IWCompText32")]
	public partial class TIWCustomText32 : IWControl32.TIWCustomControl32
	{
		protected internal bool FConvertSpaces;

		/// <summary>
		/// Created in InitControl and owned by the control; its OnChange handler invalidates the
		/// control.
		/// </summary>
		protected internal TStringList FLines;

		protected internal bool FRawText;

		protected internal bool FWantReturns;

		/// <summary>
		/// Hooked to FLines.OnChange, so editing the list in place, and not only through SetLines,
		/// also invalidates the control.
		/// </summary>
		protected internal void OnItemsChange(object ASender)
		{
			Invalidate();
		}

		protected internal void SetLines([In] TStringList AValue)
		{
			// Assign copies the strings, so later changes to AValue do not reach this control;
			// Text is then set to the joined lines.
			FLines.Assign(AValue);
			Text = FLines.Text;
			Invalidate();
		}

		protected internal bool ConvertSpaces
		{
			get
			{
				bool result;
				result = FConvertSpaces;
				return result;
			}
			set
			{
				FConvertSpaces = value;
			}
		}

		protected internal bool RawText
		{
			get
			{
				bool result;
				result = FRawText;
				return result;
			}
			set
			{
				FRawText = value;
			}
		}

		protected internal bool WantReturns
		{
			get
			{
				bool result;
				result = FWantReturns;
				return result;
			}
			set
			{
				FWantReturns = value;
			}
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			Height = 121;
			Width = 121;
			FLines = new TStringList();
			FLines.OnChange = new TNotifyEvent(OnItemsChange);
			// Defaults: line breaks are kept and spaces are left unconverted.
			FWantReturns = true;
			FConvertSpaces = false;
		}

		protected override void Dispose(bool ADispose)
		{
			object tempVar;
			// FreeAndNil frees the list and leaves FLines null before the base disposal runs.
			tempVar = FLines;
			SysUtils.FreeAndNil(ref tempVar);
			FLines = (TStringList)tempVar;
			base.Dispose(ADispose);
		}

		public virtual void Clear()
		{
			// Clearing goes through Lines, so OnChange fires and the control is invalidated.
			Lines.Clear();
		}

		public override IWHTMLTag.TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result;
			result = new IWHTMLTag.TIWHTMLTag("DIV", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				string ALines;
				int N;
				int i;
				int i_;
				ALines = FLines.Text;
				// In the converted path, the whole text with its line ends goes to TextToHTML
				// using WantReturns and ConvertSpaces, and the font tag wraps the result.
				if (!RawText)
				{
					ALines = TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWCustomText32.MetaTIWCustomText32, ALines, WantReturns, ConvertSpaces);
					result.Contents.AddTagAsObject(WebFont.FontToStringTag32(ALines), false);
				}
				else
				{
					if (WantReturns)
					{
						// Indexes run from 0 to Count-1; N is raised by one so the do-while stops
						// after the last index, and an empty list skips the loop, leaving an empty
						// string. Example: lines "a" and "b" give "a\r\nb\r\n", with a break after
						// the last line too.
						ALines = "";
						i = 0;
						N = FLines.Count - 1;
						i_ = i;
						if (N >= i_)
						{
							N++;
							do
							{
								ALines = ALines + FLines.get_Strings(i_) + "\r" + "\n";
								i_++;
							}
							while (i_ != N);
						}
					}
					else
					{
						// Without WantReturns the lines are joined with no separator: "a" and "b"
						// give "ab".
						ALines = "";
						i = 0;
						N = FLines.Count - 1;
						i_ = i;
						if (N >= i_)
						{
							N++;
							do
							{
								ALines = ALines + FLines.get_Strings(i_);
								i_++;
							}
							while (i_ != N);
						}
					}
					// Raw text is added as plain content, with no font markup and no TextToHTML
					// conversion.
					result.Contents.AddText(ALines, false);
				}
			}
			catch (Exception E)
			{
				// On failure the partly built DIV is freed and the exception is rethrown, the same
				// pattern as the button's RenderHTML.
				object exceptionObject;
				exceptionObject = E is RuntimeWrappedException ? ((RuntimeWrappedException)E).WrappedException : E;
				Borland.Delphi.Units.System.CurrentException = exceptionObject;
				object tempVar;
				tempVar = result;
				SysUtils.FreeAndNil(ref tempVar);
				result = tempVar as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			return result;
		}

		/// <summary>
		/// Hidden at this level; TIWText32 exposes WebFont, Lines and the switches in the designer.
		/// </summary>
		[Browsable(false)]
		public IWFont.TIWFont WebFont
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

		[Browsable(false)]
		public TStringList Lines
		{
			get
			{
				TStringList result;
				result = FLines;
				return result;
			}
			set
			{
				// Setting Lines copies through SetLines; the owned list object itself is never
				// replaced.
				SetLines(value);
			}
		}

		static TIWCustomText32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompText32.Units.IWCompText32).TypeHandle);
		}

		public TIWCustomText32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}

	[TUnitName("IWCompText32")]
	public partial class TIWText32 : TIWCustomText32
	{
		[Browsable(true)]
		public new bool ConvertSpaces
		{
			get
			{
				bool result;
				result = base.ConvertSpaces;
				return result;
			}
			set
			{
				base.ConvertSpaces = value;
			}
		}

		[Browsable(true)]
		public IWFont.TIWFont WebFont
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

		[Browsable(true)]
		public new TStringList Lines
		{
			get
			{
				TStringList result;
				result = base.Lines;
				return result;
			}
			set
			{
				base.Lines = value;
			}
		}

		[Browsable(true)]
		public new bool RawText
		{
			get
			{
				bool result;
				result = base.RawText;
				return result;
			}
			set
			{
				base.RawText = value;
			}
		}

		[Browsable(true)]
		public new bool WantReturns
		{
			get
			{
				bool result;
				result = base.WantReturns;
				return result;
			}
			set
			{
				base.WantReturns = value;
			}
		}

		static TIWText32()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompText32.Units.IWCompText32).TypeHandle);
		}

		public TIWText32(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
}
