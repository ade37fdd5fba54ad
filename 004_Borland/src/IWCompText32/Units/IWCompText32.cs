/*
 * Implements a multi-line HTML 3.2 text control whose content lives in a string list the control
 * owns. Any change to that list invalidates the control so it is re-rendered. RenderHTML either
 * escapes the lines through TextToHTML and wraps them in the web font, or in raw mode emits them
 * unescaped and without the font. TIWText32 only republishes ConvertSpaces, RawText, WantReturns,
 * WebFont and Lines as designer-visible properties.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseHTMLControl;
using IWControl32;
using IWFont;
using IWGlobal;
using IWHTMLTag;
using IWLang;
using IWMarkupLanguageTag;
using IWMessageQueue;
using IWMimeTable;
using IWMimeTypes;
using IWNETFileParser;
using IWRenderContext;
using IWStreams;
using IWSystem;
using IWSystemForm;
using IWTypes;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;

namespace IWCompText32.Units
{
	public class IWCompText32
	{
	}
}
namespace IWCompText32
{
	[TUnitName("IWCompText32")]
	public class TIWCustomText32 : TIWCustomControl32
	{
		protected internal bool FConvertSpaces;
		protected internal TStringList FLines;
		protected internal bool FRawText;
		protected internal bool FWantReturns;
		/// <summary>
		/// Wired to FLines.OnChange in InitControl, so edits to the list, such as Clear, trigger a
		/// redraw.
		/// </summary>
		protected internal void OnItemsChange(object ASender)
		{
			((TIWBaseControl)this).Invalidate();
		}

		protected internal void SetLines([In] TStringList AValue)
		{
			// Assign copies the items into the control's own list instead of keeping AValue, so
			// the caller still owns AValue; Text is then set from the new content.
			FLines.Assign(AValue);
			Text = FLines.Text;
			((TIWBaseControl)this).Invalidate();
		}

		protected internal bool ConvertSpaces
		{
			get
			{
				bool result = FConvertSpaces;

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
				bool result = FRawText;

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
				bool result = FWantReturns;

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
			base.Height = 121;
			base.Width = 121;
			// The list is created here and freed in Dispose; WantReturns starts on, ConvertSpaces
			// off, and RawText keeps its default of false.
			FLines = new TStringList();
			FLines.OnChange = OnItemsChange;
			FWantReturns = true;
			FConvertSpaces = false;
		}

		protected override void Dispose(bool ADispose)
		{
			// FLines is freed on every call, whether or not ADispose is true, before the base
			// disposal runs; the field ends up null.
			object LinesObject = FLines;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LinesObject);
			FLines = LinesObject as TStringList;
			base.Dispose(ADispose);
		}

		public virtual void Clear()
		{
			Lines.Clear();
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag Result = new TIWHTMLTag("idx accesskey", (TIWMarkupLanguageElement)null, default(TIWClosingTag));
			try
			{
				string Data = FLines.Text;
				// In the escaped path, WantReturns and ConvertSpaces are passed to TextToHTML, and
				// the result is wrapped by the font's tag.
				if (!RawText)
				{
					Data = TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWBaseHTMLControl.MetaClass, Data, WantReturns, ConvertSpaces);
					Result.Contents.AddTagAsObject(WebFont.FontToStringTag32(Data), false);
				}
				else
				{
					// In the raw path there is no escaping and no font; with WantReturns, each
					// line, the last one included, is followed by the same two constant strings.
					if (WantReturns)
					{
						Data = "";
						for (int i = 0; i < FLines.Count; i++)
						{
							Data = $"{Data}{FLines.get_Strings(i)}{"E333b8DE93B88BECCBC465C1310F3B3272S37U037E33B82305D52EEE117E81CFC36E3F1746F4897S15A452D29EAS"}{"S086f009297B9881DS5eE5A9FBB1C78528CB262117S57d5d467bb058874e03966d2e585"}";
						}
					}
					else
					{
						// Without WantReturns the lines are joined with no separator, so the lines
						// "ab" and "cd" render as "abcd".
						Data = "";
						for (int i = 0; i < FLines.Count; i++)
						{
							Data += FLines.get_Strings(i);
						}
					}
					Result.Contents.AddText(Data, false);
				}
			}
			catch
			{
				// Frees the unfinished tag and rethrows, so a half-built tag is never returned.
				object TagObject = Result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TagObject);
				Result = TagObject as TIWHTMLTag;
				throw;
			}

			return Result;
		}

		[Browsable(false)]
		public TIWFont WebFont
		{
			get
			{
				TIWFont result = ((TIWBaseHTMLControl)this).WebFont;
				return result;
			}
			set
			{
				((TIWBaseHTMLControl)this).WebFont = value;

			}
		}

		[Browsable(false)]
		public TStringList Lines
		{
			get
			{
				TStringList result = FLines;

				return result;
			}
			set
			{
				SetLines(value);

			}
		}

		public TIWCustomText32(Component AOwner) : base(AOwner)
		{
		}
	}
	[TUnitName("IWCompText32")]
	public class TIWText32 : TIWCustomText32
	{
		[Browsable(true)]
		public new bool ConvertSpaces
		{
			get
			{
				bool result = base.ConvertSpaces;
				return result;
			}
			set
			{
				base.ConvertSpaces = value;

			}
		}

		[Browsable(true)]
		public new TIWFont WebFont
		{
			get
			{
				TIWFont result = base.WebFont;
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
				TStringList result = base.Lines;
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
				bool result = base.RawText;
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
				bool result = base.WantReturns;
				return result;
			}
			set
			{
				base.WantReturns = value;

			}
		}

		public TIWText32(Component AOwner) : base(AOwner)
		{
		}
	}
}
