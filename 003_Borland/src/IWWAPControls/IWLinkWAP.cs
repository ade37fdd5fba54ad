/*
 * Renders clickable links for WAP pages. TIWLinkWAP posts back to the active form: in WML an
 * anchor holds a go element that posts the component, the form name, the form class and the
 * session fields, while in XHTML-MP an href carries the same values in its query. When the link is
 * disabled, a temporary label is rendered instead. A click arrives through Submit, which stores
 * the posted parameter for GetSubmitParam and then fires DoClick. TIWCustomURLWAP renders a plain
 * link to FURL or, with TerminateApp set, a link under /STOP/ for the application, and TIWURLWAP
 * publishes URL and Caption.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl;
using IWBaseForm;
using IWBaseInterfaces;
using IWCompLabelWAP;
using IWBaseWAPControl;
using IWGlobal;
using IWGlobal.Units;
using IWMarkupLanguageTag;
using IWServerControllerBase;
using IWTypes;
using IWTypes.Units;
using IWWapTag;
using IWWAPRenderContext;
using IWWAPControls;
using IWWAPControls.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.SessionState;

namespace IWWAPControls
{
	[TUnitName("IWWAPControls")]
	public class TIWLinkWAP: TIWLinkBaseWAP, IIWSubmitControl
	{
		// IIWSubmitControl

		protected internal string FSubmitParam;

		/// <summary>
		/// The parameter is stored before DoClick, so an OnClick handler can already read it
		/// through GetSubmitParam.
		/// </summary>
		protected internal override void Submit([In] string AValue)
		{
			FSubmitParam = AValue;
			DoClick();
		}

		public override TIWWAPTag RenderWAP(TIWBaseWAPComponentContext AContext)
		{
			TIWWAPTag ATag = null;
			// A disabled link falls through to the label branch below, so its caption still shows
			// but nothing can be posted.
			if (Enabled)
			{
				string FormAction = null;
				IWBaseForm.TIWBaseForm Form = null;
				if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.wotWML)
				{
					// WML
					ATag = new TIWWAPTag("anchor", null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
					try
					{
						// The anchor gets the raw caption as its title and the WML-encoded caption
						// as its text.
						ATag.AddStringParam("title", Caption);
            ATag.Contents.AddText(
              TextToWML(IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance, Caption, true, false), false);
						// The form is the one the application shows now; its FormAction is the
						// base of the posted URL.
						Form = AContext.WebApplication.ActiveForm as IWBaseForm.TIWBaseForm;
						FormAction = Form.FormAction;

						TIWWAPTag GoTag = new TIWWAPTag("go", null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);

						// accept-charset is added only when the server controller names a charset;
						// an empty string leaves it out.
						if (IWGlobal.Units.IWGlobal.GServerController.CharSet != "")
						{
							GoTag.AddStringParam("accept-charset", IWGlobal.Units.IWGlobal.GServerController.CharSet);
						}

						// The post goes to FormAction/TrackID/AppID; for example, FormAction "/f",
						// TrackID 5 and AppID "abc" give "/f/5/abc". TrackID is cast through ulong
						// to long for IntToStr.
						GoTag.AddStringParam("href", FormAction + "/" + SysUtils.IntToStr((long)(ulong)AContext.WebApplication.TrackID) + "/" + AContext.WebApplication.AppID);
						GoTag.AddStringParam("method", "post");

						// Each postfield is built fresh and handed to the go tag, so IW_Action
						// (this component's name), IW_FormName and IW_FormClass arrive as separate
						// form values.
						TIWWAPTag postfield = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, IWWapTag.TIWWAPTagCreateMarker.cav);
						postfield.AddStringParam("name", "IW_Action");
						postfield.AddStringParam("value", ComponentName);
						GoTag.Contents.AddTagAsObject(postfield, false);

						postfield = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, IWWapTag.TIWWAPTagCreateMarker.cav);
						postfield.AddStringParam("name", "IW_FormName");
						if (Name == "")
						{
							Name = "noname";
						}
						postfield.AddStringParam("value", Form.Name);
						GoTag.Contents.AddTagAsObject(postfield, false);

						postfield = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, IWWapTag.TIWWAPTagCreateMarker.cav);
						postfield.AddStringParam("name", "IW_FormClass");
						postfield.AddStringParam("value", TObjectHelper.ClassName(TObjectHelper.ClassType(Form)));
						GoTag.Contents.AddTagAsObject(postfield, false);

						// The session fields follow the three postfields, and after them the
						// literal {$FORMTAG$} text is placed in the go element.
						AddSessionFields(GoTag, AContext);
						GoTag.Contents.AddText("{$FORMTAG$}", false);

						ATag.Contents.AddTagAsObject(GoTag, false);
					}
					catch
					{
						// On failure the anchor is freed, the nil is copied back into ATag, and
						// the exception is rethrown.
						object TagObject = ATag;
						SysUtils.FreeAndNil(ref TagObject);
						ATag = (TIWWAPTag)TagObject;
						throw;
					}
				}
				else
				{
					// XHTMLMP
					ATag = new TIWWAPTag("a", null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
					try
					{
						Form = AContext.WebApplication.ActiveForm as IWBaseForm.TIWBaseForm;
						FormAction = Form.FormAction;

						TIWSessionTrackingMethod TrackingMethod = IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod;
						// With hidden session tracking, the href itself carries the tracking path.
						// For example, FormAction "/f", component "Link1", form "Main" of class
						// "TMainForm", TrackID 5 and AppID "abc" give
						// "/f/call?Link1&IW_FormName=Main&IW_FormClass=TMainForm/5/abc".
						if (TrackingMethod == TIWSessionTrackingMethod.tmHidden)
						{
							ATag.AddStringParam("href", FormAction +
								"/call?" + ComponentName +
								"&IW_FormName=" + Form.Name +
								"&IW_FormClass=" + TObjectHelper.ClassName(TObjectHelper.ClassType(Form)) + "/" +
								SysUtils.IntToStr((long)(ulong)AContext.WebApplication.TrackID) + "/" + AContext.WebApplication.AppID);
						}
						else
						{
							// Other tracking methods get the same URL without the trailing TrackID
							// and AppID.
							ATag.AddStringParam("href", FormAction +
								"/call?" + ComponentName +
								"&IW_FormName=" + Form.Name +
								"&IW_FormClass=" + TObjectHelper.ClassName(TObjectHelper.ClassType(Form)));
						}
						ATag.Contents.AddText(TextToXHTMLMP(IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance, Caption, true, false), false);
					}
					catch
					{
						object TagObject = ATag;
						SysUtils.FreeAndNil(ref TagObject);
						ATag = (TIWWAPTag)TagObject;
						throw;
					}
				}
			}
			else
			{
				// The label is created by this control and freed in finally, so only its rendered
				// tag leaves this method.
				IWCompLabelWAP.TIWLabelWAP ALabel = null;
				try
				{
					ALabel = new IWCompLabelWAP.TIWLabelWAP(this);
					ALabel.Name = Name;
					if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.wotWML)
					{
						ALabel.Caption = TextToWML(IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance, Caption, true, false);
					}
					else
					{
						ALabel.Caption = TextToXHTMLMP(IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance, Caption, true, false);
					}
					ALabel.Width = Width;
					ALabel.Height = Height;
					ALabel.Visible = true;
					ATag = ALabel.RenderWAP(AContext);
				}
				finally
				{
					object LabelObject = ALabel;
					SysUtils.FreeAndNil(ref LabelObject);
					ALabel = (IWCompLabelWAP.TIWLabelWAP)LabelObject;
				}
			}
			return ATag;
		}

		public string GetSubmitParam()
		{
			return FSubmitParam;
		}

    static TIWLinkWAP()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWAPControls.Units.IWWAPControls).TypeHandle);
    }

    public TIWLinkWAP(Component AOwner) : base(AOwner)
    {
    }

    // IIWSubmitControl

    protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
    {
      return base.getSubmitProc();
    }

    IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
    {
      return this.getSubmitProc();
    }

    /// <summary>
    /// Synchronized makes the OnClick accessors lock on the instance, so reads and writes of the
    /// handler do not overlap.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnClick()
    {
      return base.OnClick;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnClick(TNotifyEvent Value)
    {
      base.OnClick = Value;
    }

    /// <exclude/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      return base.stored_OnClick();
    }

    [System.Runtime.CompilerServices.SpecialName]
    [return: TCaption]
    public string get_Caption()
    {
      return base.Caption;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_Caption([In] [TCaption] string Value)
    {
      base.Caption = Value;
    }
		
    /// <exclude/>
    public bool stored_Caption()
    {
      return base.stored_Caption();
    }
      /// <summary>
      /// Interface callers reach the overridden Submit, so they too store the parameter and fire
      /// DoClick.
      /// </summary>
      void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
  }

  [TUnitName("IWWAPControls")]
	public class TIWCustomURLWAP: TIWLinkBaseWAP
	{
		/// <summary>
		/// When true, RenderWAP routes the link through /STOP/ with the application ID instead of
		/// linking to FURL directly.
		/// </summary>
		protected internal bool FTerminateApp;

		protected internal string FURL;

		protected internal string URL
		{
			get
			{
				return FURL;
			}

			set
			{
				FURL = value;
			}
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// The URL starts as an empty string, so a URL that is never set renders as an empty
			// href.
			FURL = "";
		}

		public override TIWWAPTag RenderWAP(TIWBaseWAPComponentContext AContext)
		{
			TIWWAPTag Result = null;
			// A disabled URL control returns null and so renders no tag.
			if (Enabled)
			{
				Result = new TIWWAPTag("a", null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
				try
				{
					if (TerminateApp)
					{
						string TempURL = FURL;
						if (SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(TempURL, 1, 7), "http://"))
						{
							Borland.Delphi.Units.System.Delete(ref TempURL, 1, 7);
						}
						else if (SysUtils.AnsiSameText(Borland.Delphi.Units.System.Copy(TempURL, 1, 8), "https://"))
						{
							Borland.Delphi.Units.System.Delete(ref TempURL, 1, 8);
							TempURL = "_s_." + TempURL;
						}
						Result.AddStringParam("href", "/STOP/" + AContext.WebApplication.AppID + "/" + TempURL);
					}
					else
					{
						Result.AddStringParam("href", FURL);
					}
					Result.Contents.AddText(TextToWML(IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance, Caption, true, false), false);
				}
				catch
				{
					object TagObject = Result;
					SysUtils.FreeAndNil(ref TagObject);
					Result = (TIWWAPTag)TagObject;
					throw;
				}
			}
			return Result;
		}
		
		[Browsable(true)]
		public bool TerminateApp
		{
			get
			{
				return FTerminateApp;
			}

			set
			{
				FTerminateApp = value;
			}
		}

    static TIWCustomURLWAP()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWAPControls.Units.IWWAPControls).TypeHandle);
    }

    public TIWCustomURLWAP(Component AOwner) : base(AOwner)
    {
    }
  }

  [TUnitName("IWWAPControls")]
	public class TIWURLWAP: TIWCustomURLWAP
	{
		/// <summary>
		/// Republishes the protected URL as public and browsable; both accessors reach FURL through
		/// the base property.
		/// </summary>
		[Browsable(true)]
		public string URL
		{
			get
			{
				return base.URL;
			}

			set
			{
				base.URL = value;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		[return: TCaption]
		public string get_Caption()
		{
			return base.Caption;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Caption([In] [TCaption] string Value)
		{
			base.Caption = Value;
		}
		
		public bool stored_Caption()
		{
			return base.stored_Caption();
		}

    static TIWURLWAP()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWAPControls.Units.IWWAPControls).TypeHandle);
    }

    public TIWURLWAP(Component AOwner) : base(AOwner)
    {
    }
  }
}
