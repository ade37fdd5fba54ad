namespace IWWAPRenderContext
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	
	using Borland.Delphi;
	using IWMarkupLanguageTag;
	using IWWapTag;
	
	/// <summary>
	/// Page context for XHTML Mobile Profile output: body and form elements, and the page's style
	/// element, to which the layouts add one rule per control.
	/// </summary>
	[TUnitName("IWWAPRenderContext")]
	public class TIWPageContextXHTMLMP : TIWPageContextWAP, IDisposable
	{
		internal TIWWAPTag FStyleTag;
		protected internal bool Disposed_;
		
		public TIWPageContextXHTMLMP(IWApplication.TIWApplication AWebApplication) : base(AWebApplication)
		{
			FOutputTagType = IWTypes.TIWWAPOutputTagType.wotXHTMLMP;
			FBodyTag = new TIWWAPTag("body", TIWCloseTag.cbTrue, null, default(IWWapTag.TIWWAPTagCreateMarker));
			FFormTag = new TIWWAPTag("form", TIWCloseTag.cbTrue, null, default(IWWapTag.TIWWAPTagCreateMarker));
			FStyleTag = new TIWWAPTag("style", TIWCloseTag.cbTrue, null, default(IWWapTag.TIWWAPTagCreateMarker));
			FStyleTag.AddStringParam("type", "text/css");
			FStyleTag.Contents.AddText(IWUtils.Units.IWUtils.DebugEOL, false);
		}
		
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object LStyleTag = FStyleTag;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LStyleTag);
				FStyleTag = null;
				object LFormTag = FFormTag;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LFormTag);
				FFormTag = null;
				object LBodyTag = FBodyTag;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LBodyTag);
				FBodyTag = null;
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Appends style sheet text (one or more rules) to the page's style element.
		/// </summary>
		public void AddStyle(string AStyle)
		{
			FStyleTag.Contents.AddText(AStyle, false);
		}
		
		[Browsable(false)]
		public TIWWAPTag StyleTag
		{
			get
			{
				return FStyleTag;
			}
		}
		
		static TIWPageContextXHTMLMP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
		}
	}
}
