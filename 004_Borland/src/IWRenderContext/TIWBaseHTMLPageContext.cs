/*
 * Builds and holds the parts of an HTML page for one render: a FORM tag, a BODY tag, extra header
 * lines, and the names of the hidden inputs already written into the form. The constructor creates
 * all four and copies the browser from the application. Clear resets them between renders,
 * AppendHiddenInput adds each hidden field once, and Dispose frees all four.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWApplication;
using IWBaseRenderContext;
using IWHTMLTag;
using IWTypes;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace IWRenderContext
{
	[TUnitName("IWRenderContext")]
	public partial class TIWBaseHTMLPageContext : TIWBasePageContext, IDisposable
	{
		internal string fURLBase;
		internal string fTitle;
		internal TIWBrowser fBrowser;
		internal TStringList fHiddenInputs;
		internal TStringList fExtraHeader;
		protected internal bool Disposed_;
		internal TIWHTMLTag FFormTag;
		internal TIWHTMLTag FBodyTag;
		/// <summary>
		/// A null application is allowed and leaves Browser at its default. Both tags start with no
		/// parent.
		/// </summary>
		public TIWBaseHTMLPageContext(TIWApplication AWebApplication) : base(AWebApplication)
		{
			if (AWebApplication != null)
			{
				fBrowser = AWebApplication.Browser;
			}
			fExtraHeader = new TStringList();
			FFormTag = new TIWHTMLTag("FORM", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			fHiddenInputs = new TStringList();
			FBodyTag = new TIWHTMLTag("BODY", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
		}
		/// <summary>
		/// Frees the two tags and the two lists once; the temporaries exist because FreeAndNil
		/// takes an object reference.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object t = FFormTag;
				SysUtils.FreeAndNil(ref t);
				FFormTag = t as TIWHTMLTag;
				object s = fHiddenInputs;
				SysUtils.FreeAndNil(ref s);
				fHiddenInputs = s as TStringList;
				object q = FBodyTag;
				SysUtils.FreeAndNil(ref q);
				FBodyTag = q as TIWHTMLTag;
				object p = fExtraHeader;
				SysUtils.FreeAndNil(ref p);
				fExtraHeader = p as TStringList;
				Disposed_ = true;
			}
		}
		public override void Clear([DefaultParameterValue(false)] bool ADesignTime)
		{
			// The base is always cleared as at run time, whatever ADesignTime is.
			base.Clear(false);
			// Body attributes are cleared in both modes; form and body contents and the
			// hidden-input names are kept at design time.
			FBodyTag.Params.Clear();
			if (!ADesignTime)
			{
				FFormTag.Contents.Clear();
				// Clearing the names together with the form contents keeps them in step, so hidden
				// inputs can be added again on the next render.
				fHiddenInputs.Clear();
				FBodyTag.Contents.Clear();
			}
		}
		/// <summary>
		/// Calling this twice with "id" adds one INPUT type="hidden" name="id" tag to the form; the
		/// name list prevents the second.
		/// </summary>
		public void AppendHiddenInput(string AName)
		{
			TIWHTMLTag tag;
			if (fHiddenInputs.IndexOf(AName) == -1)
			{
				tag = FormTag.Contents.AddTag("INPUT", false);
				tag.AddStringParam("type", "hidden");
				tag.AddStringParam("name", AName);
				fHiddenInputs.Add(AName);
			}
		}
		[Browsable(false)]
		public TStringList ExtraHeader
		{
			get
			{
				TStringList result = null;
				result = fExtraHeader;
				return result;
			}
		}
		[Browsable(false)]
		public TIWBrowser Browser
		{
			get
			{
				TIWBrowser result = default(TIWBrowser);
				result = fBrowser;
				return result;
			}
		}
		[Browsable(false)]
		public string Title
		{
			get
			{
				string result = null;
				result = fTitle;
				return result;
			}
			set
			{
				fTitle = value;
			}
		}
		[Browsable(false)]
		public string URLBase
		{
			get
			{
				string result = null;
				result = fURLBase;
				return result;
			}
			set
			{
				fURLBase = value;
			}
		}
		[Browsable(false)]
		public TIWHTMLTag BodyTag
		{
			get
			{
				TIWHTMLTag result = null;
				result = FBodyTag;
				return result;
			}
		}
		[Browsable(false)]
		public TIWHTMLTag FormTag
		{
			get
			{
				TIWHTMLTag result = null;
				result = FFormTag;
				return result;
			}
		}
	}
}
