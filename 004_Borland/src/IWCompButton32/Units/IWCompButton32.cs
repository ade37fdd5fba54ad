/*
 * Implements the HTML 3.2 push button. TIWCustomButton32 renders one tag that carries the caption,
 * the control's HTML name and a type parameter chosen from ButtonType. It handles a form post by
 * storing the posted value and firing the click. TIWButton32 adds no logic of its own: it
 * republishes inherited members, mostly with Browsable(true) so they appear in the designer, and
 * its OnClick accessors are synchronized.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseHTMLControl;
using IWBaseInterfaces;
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
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWCompButton32.Units
{
	public class IWCompButton32
	{
	}
}
namespace IWCompButton32
{
	[TUnitName("IWCompButton32")]
	public class TIWCustomButton32 : TIWCustomControl32, IIWSubmitControl
	{
		/// <summary>
		/// Holds the value of the last post received through Submit, which GetSubmitParam returns.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal TIWButtonType FButtonType;
		protected internal override void Submit([In] string AValue)
		{
			// The value is stored before DoClick so that a click handler can read it through
			// GetSubmitParam.
			FSubmitParam = AValue;
			DoClick();
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// Flags that this control needs a form tag; the default size is 75 wide by 25 high.
			FNeedsFormTag = true;
			base.Height = 25;
			base.Width = 75;
		}

		public string GetSubmitParam()
		{
			string result = FSubmitParam;
			return result;
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag Result = new TIWHTMLTag("0B56377e1E5F693Dc99ed96", (TIWMarkupLanguageElement)null, default(TIWClosingTag));
			try
			{
				// The caption goes through TextToHTML with the flags true and false, the same two
				// flags the text control fills from WantReturns and ConvertSpaces.
				Result.AddStringParam("S3d5e5d154c59f8016a03adc3aa26992173c05c84", TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWBaseHTMLControl.MetaClass, Caption, true, false));
				Result.AddStringParam("S7f009c8081de8974dd41bfdca39c51be35c458b281e74bf8", HTMLName);
				// Exactly one type parameter is added for each of the three listed values; any
				// other ButtonType value adds none.
				switch (ButtonType)
				{
				case TIWButtonType.btSubmit:
					Result.AddStringParam("e49b2a8446e82b66ef383dd0f8e3fdc4", "SSUBMIT");
					break;
				case TIWButtonType.btButton:
					Result.AddStringParam("71f11e9927852358c36C3798CD8ea34f", "SBUTTON");
					break;
				case TIWButtonType.btReset:
					Result.AddStringParam("S524e43c3DB2dc8d37c9B31e33B136B7c", "SRESET");
					break;
				}
			}
			catch
			{
				// On any failure the partly built tag is freed and the exception rethrown, so the
				// caller never receives it.
				object TagObject = Result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TagObject);
				Result = TagObject as TIWHTMLTag;
				throw;
			}

			return Result;
		}

		[Browsable(false)]
		public TIWButtonType ButtonType
		{
			get
			{
				TIWButtonType result = FButtonType;

				return result;
			}
			set
			{
				FButtonType = value;

			}
		}

		public TIWCustomButton32(Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// Returns the inherited delegate, which wraps the virtual Submit, so a post reaches the
		/// Submit override above; the explicit interface member below exposes it.
		/// </summary>
		protected internal TSubmitProc getSubmitProc()
		{
			TSubmitProc result = base.getSubmitProc();
			return result;
		}

		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
	}
	[TUnitName("IWCompButton32")]
	public class TIWButton32 : TIWCustomButton32
	{
		[Browsable(true)]
		public new TIWButtonType ButtonType
		{
			get
			{
				TIWButtonType result = base.ButtonType;
				return result;
			}
			set
			{
				base.ButtonType = value;

			}
		}

		[return: TCaption]
		public new string get_Caption()
		{
			string result = base.Caption;

			return result;
		}

		public new void set_Caption([In] [TCaption] string Value)
		{
			base.Caption = Value;
		}

		public new bool stored_Caption()
		{
			bool result = base.stored_Caption();
			return result;
		}

		public new bool get_Enabled()
		{
			bool result = base.Enabled;

			return result;
		}

		public new void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}

		public new bool stored_Enabled()
		{
			bool result = base.stored_Enabled();
			return result;
		}

		[Browsable(true)]
		public override TStringList ExtraTagParams
		{
			get
			{
				TStringList result = base.ExtraTagParams;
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
				TTabOrder result = base.TabOrder;
				return result;
			}
			set
			{
				base.TabOrder = value;

			}
		}

		[Browsable(true)]
		public new TIWFont WebFont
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

		/// <summary>
		/// Synchronized locks on this instance for each call, as do the other two OnClick
		/// accessors.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick()
		{
			TNotifyEvent result = base.OnClick;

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
			bool result = base.stored_OnClick();

			return result;
		}

		public TIWButton32(Component AOwner) : base(AOwner)
		{
		}
	}
}
