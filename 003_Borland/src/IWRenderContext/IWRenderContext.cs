/*
 * Holds the per-page HTML state used while rendering: the body and form tags, the names of hidden
 * form inputs, extra header lines, the title, URL base and browser. The constructor creates the
 * four owned objects, Clear resets them between renders, and Dispose frees them once.
 * AppendHiddenInput ties the form tag to the hidden-name list, which must stay in step with the
 * form's contents.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;

using IWBaseRenderContext;
using IWClasses;
using IWMarkupLanguageTag;
using IWTypes;
using IWHTMLTag;

using IWApplication;

namespace IWRenderContext
{
	namespace Units
	{
		public sealed class IWRenderContext
		{
		}
	}
}

namespace IWRenderContext
{
	[TUnitName("IWRenderContext")]
	public partial class TIWBaseHTMLPageContext : TIWBasePageContext, IDisposable
	{
		internal string FURLBase;
		internal string FTitle;
		internal TIWBrowser FBrowser;
		internal TStringList FFormHiddenInput;
		internal TStringList FExtraHeader;
		protected internal bool Disposed_;
		public TIWBaseHTMLPageContext(TIWApplication AWebApplication) : base(AWebApplication)
		{
			// With no application given, FBrowser stays null and Browser returns null.
			if (AWebApplication != null)
				this.FBrowser = AWebApplication.Browser;
			this.FExtraHeader = new TStringList();
			this.FFormTag = new TIWHTMLTag("FORM", null, IWMarkupLanguageTag.TIWMarkupLanguageTag.xq.ee);
			this.FFormHiddenInput = new TStringList();
			this.FBodyTag = new TIWHTMLTag("BODY", null, IWMarkupLanguageTag.TIWMarkupLanguageTag.xq.ee);
		}

		/// <summary>
		/// The Disposed_ flag makes later calls do nothing, so the four owned objects are freed
		/// only once.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				// FreeAndNil takes a ref object, so each field goes through an object temporary
				// and is assigned back, leaving it nil after the free.
				object Temp_1 = this.FFormTag;
				SysUtils.FreeAndNil(ref Temp_1);
				this.FFormTag = (TIWHTMLTag) Temp_1;
				object Temp_2 = this.FFormHiddenInput;
				SysUtils.FreeAndNil(ref Temp_2);
				this.FFormHiddenInput = (TStringList) Temp_2;
				object Temp_3 = this.FBodyTag;
				SysUtils.FreeAndNil(ref Temp_3);
				this.FBodyTag = (TIWHTMLTag) Temp_3;
				object Temp_4 = this.FExtraHeader;
				SysUtils.FreeAndNil(ref Temp_4);
				this.FExtraHeader = (TStringList) Temp_4;
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Body parameters are always cleared, and the base is always cleared with false. Form
		/// contents, hidden names and body contents are kept when ADesignTime is true.
		/// </summary>
		public override void Clear([DefaultParameterValue(false)]bool ADesignTime)
		{
			base.Clear(false);
			this.FBodyTag.Params.Clear();
			if (!ADesignTime)
			{
				this.FFormTag.Contents.Clear();
				// Hidden names are cleared together with the form contents. If the list kept a
				// name after its INPUT tag was removed, AppendHiddenInput would not add that input
				// again.
				this.FFormHiddenInput.Clear();
				this.FBodyTag.Contents.Clear();
			}
		}

		/// <summary>
		/// Deduplicates by name: calling it twice with "X" adds one INPUT tag with TYPE=HIDDEN and
		/// NAME=X to the form contents.
		/// </summary>
		public void AppendHiddenInput(string AName)
		{
			if (this.FFormHiddenInput.IndexOf(AName) == -1)
			{
				TIWHTMLTag LHiddenTag;
				LHiddenTag = this.FormTag.Contents.AddTag("INPUT", false);
				LHiddenTag.AddStringParam("TYPE", "HIDDEN");
				LHiddenTag.AddStringParam("NAME", AName);
				this.FFormHiddenInput.Add(AName);
			}
		}

		/// <summary>
		/// Returns the owned list itself, so callers add header lines to it directly. It is freed
		/// in Dispose.
		/// </summary>
		[Browsable(false)]
		public TStringList ExtraHeader
		{
			get
			{
				TStringList Result;
				Result = this.FExtraHeader;
				return Result;
			}
		}

		[Browsable(false)]
		public TIWBrowser Browser
		{
			get
			{
				TIWBrowser Result;
				Result = this.FBrowser;
				return Result;
			}
		}

		[Browsable(false)]
		public string Title
		{
			get
			{
				string Result;
				Result = this.FTitle;
				return Result;
			}
			set
			{
				this.FTitle = value;
			}
		}

		[Browsable(false)]
		public string URLBase
		{
			get
			{
				string Result;
				Result = this.FURLBase;
				return Result;
			}
			set
			{
				this.FURLBase = value;
			}
		}

		[Browsable(false)]
		public TIWHTMLTag BodyTag
		{
			get
			{
				TIWHTMLTag Result;
				Result = this.FBodyTag;
				return Result;
			}
		}

		[Browsable(false)]
		public TIWHTMLTag FormTag
		{
			get
			{
				TIWHTMLTag Result;
				Result = this.FFormTag;
				return Result;
			}
		}

	}
}
