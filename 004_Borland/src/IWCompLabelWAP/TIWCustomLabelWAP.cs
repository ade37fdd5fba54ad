/*
 * Renders a text label for WAP clients. For WML output, the caption is added as text inside a tag
 * built with no element. For every other output type, it is wrapped in an element tag. Unless
 * RawText is set, the caption is first converted with TextToWML or TextToXHTMLMP to match the
 * output.
 */
namespace IWCompLabelWAP
{
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	
	

	[TUnitName("IWCompLabelWAP")]
	public partial class TIWCustomLabelWAP : IWControlWAP.TIWCustomControlWAP
	{
		/// <summary>
		/// When true, the caption is inserted without conversion, so it must already be valid
		/// markup for the client's output type.
		/// </summary>
		protected internal bool FRawText;

		/// <summary>
		/// Default size is 121 by 21.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.Height = 21;
			this.Width = 121;
		}
		
		/// <summary>
		/// As in the button, a failure while filling the tag frees the tag and rethrows the
		/// original exception.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag tag;
			if (AContext.PageContext.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
			{
				// The tag is built with a null element, so only its text contents are added for
				// WML output.
				tag = new IWWapTag.TIWWAPTag((IWMarkupLanguageTag.TIWMarkupLanguageElement) null);
				try
				{
					if (this.RawText)
					{
						tag.Contents.AddText(this.Caption, false);
					}
					else
					{
						tag.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToWML((object)Borland.Delphi.Units.System.GetMetaFromObject((object)this) as TIWCustomLabelWAP.MetaClass, this.Caption, true, false), false);
					}
				}
				catch (System.Exception e)
				{
					
					object exceptObject = (e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e);
					Borland.Delphi.Units.System.ExceptObject = exceptObject;
					{
						object tagObject = (object) tag;
						SysUtils.FreeAndNil(ref tagObject);
						tag = tagObject as IWWapTag.TIWWAPTag;
					}
					throw;
				}
			}
			else
			{
				// This branch covers every non-WML output type, not only XHTML MP.
				tag = new IWWapTag.TIWWAPTag(string.Intern(Base.__ls("IW_HTML_LABEL_LondonWall7")), IWMarkupLanguageTag.TIWCloseTag.tcOpen, null, IWWapTag.TIWWAPTagOption.None);
				try
				{
					if (this.RawText)
					{
						tag.Contents.AddText(this.Caption, false);
					}
					else
					{
						tag.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToXHTMLMP((object)Borland.Delphi.Units.System.GetMetaFromObject((object)this) as TIWCustomLabelWAP.MetaClass, this.Caption, true, false), false);
					}
				}
				catch (System.Exception e)
				{
					
					object exceptObject = (e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e);
					Borland.Delphi.Units.System.ExceptObject = exceptObject;
					{
						object tagObject = (object) tag;
						SysUtils.FreeAndNil(ref tagObject);
						tag = tagObject as IWWapTag.TIWWAPTag;
					}
					throw;
				}
			}
			return tag;
		}

		[Browsable(false)]
		public bool RawText
		{
			get
			{
				bool result = this.FRawText;
				
				return result;
			}
			set
			{
				this.FRawText = value;
			}
		}

		static TIWCustomLabelWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabelWAP.Units.IWCompLabelWAP).TypeHandle);
		}

		public TIWCustomLabelWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
