/*
 * Renders a submit button for WAP clients and handles its postback. For WML output, RenderWAP
 * builds a tag that contains a form tag. The form posts to the active form's FormAction, with the
 * track ID and app ID appended. It includes hidden fields for the event component, the form name
 * and the form class, plus the session fields. For XHTML MP output, it builds a single button tag
 * whose attributes depend on ButtonType, Caption and Enabled. When the posted data reaches the
 * button, Submit saves the value and fires DoClick.
 */
namespace IWCompButtonWAP
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	
	

	[TUnitName("IWCompButtonWAP")]
	public partial class TIWCustomButtonWAP : IWControlWAP.TIWCustomControlWAP, IWBaseInterfaces.IIWSubmitControl
	{
		/// <summary>
		/// Holds the value from the most recent Submit. GetSubmitParam reads it, so handlers
		/// running inside DoClick see the value of the current post.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal TIWXHTMLMPButtonType FButtonType;
		
		/// <summary>
		/// The value is stored before DoClick so that OnClick handlers can already read it.
		/// </summary>
		protected internal override void Submit([In] string AValue)
		{
			this.FSubmitParam = AValue;
			this.DoClick();
		}

		/// <summary>
		/// Default size is 75 by 25, the same size InitializeAndShow gives the message form's OK
		/// button.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.Height = 25;
			this.Width = 75;
		}
		
		protected internal string GEtSubmitParam()
		{
			string result = this.FSubmitParam;
			
			return result;
		}
		
		string IWBaseInterfaces.IIWSubmitControl.GetSubmitParam()
		{
			return this.GEtSubmitParam();
		}
		
		/// <summary>
		/// Builds the markup for the client's output type. If building fails, the partly built tag
		/// is freed and the exception is rethrown, so the caller never receives a half-built tag.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag fieldTag, formTag;
			IWBaseForm.TIWBaseForm form;
			IWWapTag.TIWWAPTag tag;
			if (AContext.PageContext.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
			{
				tag = new IWWapTag.TIWWAPTag(string.Intern(Base.__ls("IW_HTML_DO")), null, IWMarkupLanguageTag.TIWContentMode.cmAttribute);
				try
				{
					tag.AddStringParam(string.Intern(Base.__ls("IW_HTML_TYPE_ATTR")), string.Intern(Base.__ls("IW_HTML_ACCEPT")));
					tag.AddStringParam(string.Intern(Base.__ls("IW_HTML_LABEL_ATTR")), this.Caption);
					tag.AddStringParam(string.Intern(Base.__ls("IW_HTML_NAME_ATTR")), this.ComponentName);
					form = AContext.WebApplication.ActiveForm as IWBaseForm.TIWBaseForm;
					string formAction = form.FormAction;
					// The form tag is nested inside the outer tag, which makes posting the form
					// the button's action.
					formTag = new IWWapTag.TIWWAPTag(string.Intern(Base.__ls("IW_RESSTR_FormTagPost")), null, IWMarkupLanguageTag.TIWContentMode.cmAttribute);
					// accept-charset is added only when the server controller's CharSet is
					// non-empty.
					if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.CharSet))
					{
						formTag.AddStringParam("accept-charset", IWGlobal.Units.IWGlobal.GServerController.CharSet);
					}
					// The href is FormAction, then the track-ID separator, then the decimal
					// TrackID, then the app-ID separator, then AppID. For example, action "/x",
					// TrackID 7 and AppID "a1" give "/x", separator, "7", separator, "a1".
					formTag.AddStringParam(string.Intern(Base.__ls("IW_HTML_HREF_ATTR")), formAction + string.Intern(Base.__ls("IW_TRACKID_SEP")) + SysUtils.IntToStr((long)AContext.WebApplication.TrackID) + string.Intern(Base.__ls("IW_APPID_SEP")) + AContext.WebApplication.AppID);
					formTag.AddStringParam(string.Intern(Base.__ls("IW_HTML_METHOD_ATTR")), string.Intern(Base.__ls("IW_RESSTR_POST")));
					// The first hidden field posts ComponentName as the event source. That is the
					// same name IsForThisControl matches, case-insensitively.
					fieldTag = new IWWapTag.TIWWAPTag(string.Intern(Base.__ls("IW_HTML_POSTFIELD_LondonWall3")), IWMarkupLanguageTag.TIWCloseTag.tcNone, null, IWWapTag.TIWWAPTagOption.None);
					fieldTag.AddStringParam(string.Intern(Base.__ls("IW_HTML_NAME_ATTR")), string.Intern(Base.__ls("IW_FIELDNAME_POSTEVENT")));
					fieldTag.AddStringParam(string.Intern(Base.__ls("IW_HTML_VALUE_ATTR")), this.ComponentName);
					formTag.Contents.AddTagAsObject(fieldTag, false);
					fieldTag = new IWWapTag.TIWWAPTag(string.Intern(Base.__ls("IW_HTML_POSTFIELD_LondonWall3")), IWMarkupLanguageTag.TIWCloseTag.tcNone, null, IWWapTag.TIWWAPTagOption.None);
					fieldTag.AddStringParam(string.Intern(Base.__ls("IW_HTML_NAME_ATTR")), string.Intern(Base.__ls("IW_FIELDNAME_FORMNAME")));
					if (string.IsNullOrEmpty(this.Name))
					{
						this.Name = "noname";
					}
					// The form-name field carries the active form's Name.
					fieldTag.AddStringParam(string.Intern(Base.__ls("IW_HTML_VALUE_ATTR")), ((Borland.Vcl.TControl) form).Name);
					formTag.Contents.AddTagAsObject(fieldTag, false);
					fieldTag = new IWWapTag.TIWWAPTag(string.Intern(Base.__ls("IW_RESSTR_Postfield")), IWMarkupLanguageTag.TIWCloseTag.tcNone, null, IWWapTag.TIWWAPTagOption.None);
					fieldTag.AddStringParam(string.Intern(Base.__ls("IW_HTML_NAME_ATTR")), string.Intern(Base.__ls("IW_FIELDNAME_APPCLASS")));
					// The third field posts the active form's class name.
					fieldTag.AddStringParam(string.Intern(Base.__ls("IW_HTML_VALUE_ATTR")), Borland.Vcl.TControl.ClassName((Borland.Vcl.TControl.MetaClass)((object)Borland.Delphi.Units.System.GetMetaFromObject((object)form) as IWBaseForm.TIWBaseForm.MetaClass)));
					formTag.Contents.AddTagAsObject(fieldTag, false);
					// Adds the app-ID and track-ID fields that the server's session tracking
					// method requires.
					this.AddSessionFields(formTag, AContext);
					// Adds the literal "{$FORMTAG$}" text as the last content of the form tag.
					formTag.Contents.AddText("{$FORMTAG$}", false);
					tag.Contents.AddTagAsObject(formTag, false);
				}
				catch (System.Exception e)
				{
					
					// Unwraps non-CLS exceptions so that ExceptObject holds the object actually
					// thrown. FreeAndNil then frees the tag, and throw rethrows the original
					// exception.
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
			else if (AContext.PageContext.OutputTagType == IWTypes.TIWWAPOutputTagType.wotXHTMLMP)
			{
				// XHTML MP branch: a single tag with no nested form. Here the name attribute uses
				// Name, not ComponentName.
				tag = new IWWapTag.TIWWAPTag(string.Intern(Base.__ls("IW_HTML_BUTTON_CITYROAD3")), null, IWMarkupLanguageTag.TIWContentMode.cmAttribute);
				try
				{
					// Only btSubmit and btReset add an attribute. Any other ButtonType value
					// leaves it out.
					switch (this.ButtonType)
					{
						
						case TIWXHTMLMPButtonType.btSubmit: 
							tag.AddStringParam(string.Intern(Base.__ls("IW_HTML_TYPE_ATTR")), string.Intern(Base.__ls("IW_HTML_BUTTON_SUBMIT_VALUE")));
							break;
						
						case TIWXHTMLMPButtonType.btReset: 
							tag.AddStringParam(string.Intern(Base.__ls("IW_HTML_SERVERFORM_ENCTYPE_ATTR")), string.Intern(Base.__ls("IW_HTML_BUTTON_RESET_VALUE")));
							break;
						}
					tag.AddStringParam(string.Intern(Base.__ls("IW_HTML_NAME_ATTR")), this.Name);
					// The caption is passed through TextToXHTMLMP before it is used as the value.
					tag.AddStringParam(string.Intern(Base.__ls("IW_HTML_VALUE_ATTR_XHTML_SINGLE_QUOTE_SPACE")), IWBaseWAPControl.TIWBaseWAPControl.TextToXHTMLMP((object)Borland.Delphi.Units.System.GetMetaFromObject((object)this) as TIWCustomButtonWAP.MetaClass, this.Caption, true, false));
					// The disabled marker is added only when Enabled is false.
					if (this.Enabled == false)
					{
						tag.Add(string.Intern(Base.__ls("IW_HTML_DISABLED_XHTML_SINGLE_QUOTE_SPACE")));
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
				// For any other output type, rendering falls back to the base RenderWAP.
				tag = base.RenderWAP(AContext);
			}
			return tag;
		}

		[Browsable(false)]
		public TIWXHTMLMPButtonType ButtonType
		{
			get
			{
				TIWXHTMLMPButtonType result = this.FButtonType;
				
				return result;
			}
			set
			{
				this.FButtonType = value;
			}
		}

		static TIWCustomButtonWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompButtonWAP.Units.IWCompButtonWAP).TypeHandle);
		}

		public TIWCustomButtonWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		/// <summary>
		/// Returns the base delegate, which is bound to the virtual Submit and so reaches the
		/// override in this class.
		/// </summary>
		protected internal new IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			IWBaseInterfaces.TSubmitProc result = base.getSubmitProc();
			
			return result;
		}
		
		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
	}
}
