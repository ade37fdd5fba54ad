namespace IWWAPRenderContext
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	
	using Borland.Delphi;
	using IWMarkupLanguageTag;
	using IWWapTag;
	
	/// <summary>
	/// Page context for WML output. The body is the card; the form is a go element held inside a
	/// do element (DoTag), so rendering the form renders the whole do, and closing the form closes
	/// the do. RenderFormTag tells the layouts whether the do is written at all.
	/// </summary>
	[TUnitName("IWWAPRenderContext")]
	public class TIWPageContextWML : TIWPageContextWAP, IDisposable
	{
		internal TIWWAPTag FDoTag;
		internal bool FRenderFormTag;
		protected internal bool Disposed_;
		
		public TIWPageContextWML(IWApplication.TIWApplication AWebApplication) : base(AWebApplication)
		{
			FOutputTagType = IWTypes.TIWWAPOutputTagType.wotWML;
			FBodyTag = new TIWWAPTag("card", TIWCloseTag.cbTrue, null, default(IWWapTag.TIWWAPTagCreateMarker));
			FDoTag = new TIWWAPTag("do", TIWCloseTag.cbTrue, null, default(IWWapTag.TIWWAPTagCreateMarker));
			FDoTag.AddStringParam("type", "accept");
			// The go element has the do as its parent element: Render and ClosingTag of the form
			// act on the do that holds it.
			FFormTag = new TIWWAPTag("go", TIWCloseTag.cbTrue, FDoTag, default(IWWapTag.TIWWAPTagCreateMarker));
			FDoTag.Contents.AddTagAsObject(FFormTag, false);
		}
		
		/// <summary>
		/// Frees the form's go element, which frees the do element holding it, and the card.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object LFormTag = FFormTag;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LFormTag);
				FFormTag = null;
				FDoTag = null;
				object LBodyTag = FBodyTag;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LBodyTag);
				FBodyTag = null;
				Disposed_ = true;
			}
		}
		
		[Browsable(false)]
		public TIWWAPTag DoTag
		{
			get
			{
				return FDoTag;
			}
		}
		
		[Browsable(false)]
		public bool RenderFormTag
		{
			get
			{
				return FRenderFormTag;
			}
			set
			{
				FRenderFormTag = value;
			}
		}
		
		static TIWPageContextWML()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
		}
	}
}
