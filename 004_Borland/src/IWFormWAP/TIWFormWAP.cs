/*
 * Handles one request cycle for a form aimed at WAP clients, producing WML or XHTML-MP depending
 * on the client's output tag type. ExecuteForm reads the posted Params and picks the submitting
 * component. It copies posted hidden-field values back, joins repeated parameter names, pushes
 * values into input controls, and then runs either the submit procedure or the default action
 * handler. GenerateForm ensures a page context exists, rebuilds the container context through
 * InitContainerContext, and renders components through the WAP layout manager. It then adds form,
 * hidden-field and session-tracking tags and writes the page. FPageContext is shared state:
 * ExecuteForm and GenerateForm create it when null, and GenerateForm frees it in its finally
 * block.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWMarkupLanguageTag;
using IWWapTag;
using Borland.Vcl.Units;
using IWApplication;
using Borland.Delphi.Units;
using IWResourceStrings;
using IWBaseRenderContext;
using IWServerControllerBase;
using IWBaseInterfaces;
using IWBaseWAPControl;
using IWGlobal;
using IWFileReference;
using IWBaseForm;
using IWWAPRenderContext;
using IWTypes;
using IWStreams;
using IWBaseWAPInterfaces;
using IWContainerLayout;
using IWWapContainerLayout;
using IWWapInterfaces;
using IWWMLFormLayout;
using IWXHTMLMPFormLayout;
using IWBaseWAPForm;

namespace IWFormWAP
{
	public class TIWFormWAP : IWBaseWAPForm.TIWBaseWAPForm, IWWapInterfaces.IIWWapForm, IWWapInterfaces.IIWWapContainer, IWBaseInterfaces.IIWBaseContainer
	{
		/// <summary>
		/// Holds a WML or XHTML-MP page context. It is created in InitDesignTime outside design
		/// mode, or lazily in ExecuteForm and GenerateForm, and it is freed at the end of
		/// GenerateForm and in Dispose.
		/// </summary>
		internal IWWAPRenderContext.TIWPageContextWAP FPageContext;
		/// <summary>
		/// Set to true in InitControl; when false, only the XHTML-MP branch of GenerateForm reacts,
		/// by adding DIR=RTL to the body tag.
		/// </summary>
		protected internal bool FLeftToRight;
		/// <summary>
		/// Single default-action handler. In WML output its presence decides whether the form tag
		/// and the form's hidden tags are rendered, and ExecuteForm invokes it when no submitting
		/// component is found.
		/// </summary>
		protected internal Borland.Vcl.TNotifyEvent FOnDefaultAction;
		/// <summary>
		/// Used for the WML do tag's name (and optiongroup in ExecuteForm) only when a handler is
		/// set and the value is not blank after trimming.
		/// </summary>
		protected internal string FDefaultActionName;
		
		/// <summary>
		/// Calls Assign on the existing FStyleSheet instead of replacing the reference, so the
		/// object created in InitControl remains the one freed in Dispose.
		/// </summary>
		internal void FSetStyleSheet([In] IWFileReference.TIWFileReference AStyleSheet)
		{
			{
				FStyleSheet.Assign(AStyleSheet);
			}
		}
		
		/// <summary>
		/// Passes this form as the sender; does nothing when no handler is set. ExecuteForm
		/// swallows an EAbort raised from the handler.
		/// </summary>
		protected internal void DoDefaultAction()
		{
			if ( get_OnDefaultAction() != null )
			{
				get_OnDefaultAction().Invoke(this);
			}
		}
		
		/// <summary>
		/// Picks the layout manager for this render. An assigned LayoutMgr is kept only if Able()
		/// returns true after it is bound to this form; otherwise a new form layout is chosen by
		/// output tag type. For example, with LayoutMgr null and a wotWML client, a
		/// TIWWMLFormLayout is created.
		/// </summary>
		protected internal override IWBaseRenderContext.TIWContainerContext InitContainerContext(IWApplication.TIWApplication AWebApplication)
		{
			IWBaseContainerLayout.TIWBaseContainerLayout
				vLayoutMgr;
			IWBaseRenderContext.TIWContainerContext
				Result = new IWBaseRenderContext.TIWContainerContext(AWebApplication);
			vLayoutMgr = LayoutMgr;
			if ( vLayoutMgr == null )
			{
				if ( AWebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML )
				{
					vLayoutMgr = new IWWMLFormLayout.TIWWMLFormLayout(this);
				}
				else
				{
					vLayoutMgr = new IWXHTMLMPFormLayout.TIWXHTMLMPFormLayout(this);
				}
			}
			else
			{
				// The manager is bound to this form before Able() is asked, so the check is made
				// against this container.
				vLayoutMgr.SetContainer(this);
				if (!vLayoutMgr.Able())
				{
					if ( AWebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML )
					{
						vLayoutMgr = new IWWMLFormLayout.TIWWMLFormLayout(this);
					}
					else
					{
						vLayoutMgr = new IWXHTMLMPFormLayout.TIWXHTMLMPFormLayout(this);
					}
				}
			}
			// Binding happens again here so a newly created fallback layout is bound the same way
			// as an assigned one.
			vLayoutMgr.SetContainer(this);
			Result.LayoutManager = vLayoutMgr;
			return Result;
		}
		
		/// <summary>
		/// Creates the style sheet object that FSetStyleSheet assigns into and Dispose frees; text
		/// direction defaults to left-to-right.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FStyleSheet = new IWFileReference.TIWFileReference();
			FLeftToRight = true;
		}
		
		/// <summary>
		/// After the base render, the layout manager is handed the form's own WAP PageContext
		/// rather than the APageContext argument.
		/// </summary>
		protected internal override void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			base.RenderComponents(AContainerContext,APageContext);
			(AContainerContext.LayoutManager as IWWapContainerLayout.TIWWapContainerLayout).ProcessControls(AContainerContext,PageContext);
		}
		
		/// <summary>
		/// At run time the page context is created early, with its kind chosen by the client's
		/// output tag type; in design mode it is left null.
		/// </summary>
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
			if ( !IsDesignMode )
			{
				if ( WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML )
				{
					FPageContext = new IWWAPRenderContext.TIWPageContextWML(WebApplication);
				}
				else
				{
					FPageContext = new IWWAPRenderContext.TIWPageContextXHTMLMP(WebApplication);
				}
			}
		}
		
		/// <summary>
		/// May be null before ExecuteForm or GenerateForm create it and after GenerateForm frees
		/// it.
		/// </summary>
		protected internal IWWAPRenderContext.TIWPageContextWAP PageContext
		{
			get
			{
				IWWAPRenderContext.TIWPageContextWAP
					Result = FPageContext;
				return Result;
			}
		}
		
		/// <summary>
		/// FreeAndNil takes an object-typed ref, so each field goes through an object local, and
		/// the nulled local is cast back to clear the field before base disposal.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object vOldPageContext = FPageContext;
			SysUtils.FreeAndNil(ref vOldPageContext);
			FPageContext = ((vOldPageContext as IWWAPRenderContext.TIWPageContextWAP));
			object vOldStyleSheet = FStyleSheet;
			SysUtils.FreeAndNil(ref vOldStyleSheet);
			FStyleSheet = ((vOldStyleSheet as IWFileReference.TIWFileReference));
			base.Dispose(ADispose);
		}
		
		public TIWFormWAP(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		
		/// <summary>
		/// Decides which control submitted the request, updates control values from Params, and
		/// then fires the submit procedure or the default action.
		/// </summary>
		public override void ExecuteForm()
		{
			base.ExecuteForm();
			// A previous GenerateForm freed the page context, so it is rebuilt here to match the
			// client's output tag type.
			if ( FPageContext == null )
			{
				if ( WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML )
				{
					FPageContext = new IWWAPRenderContext.TIWPageContextWML(WebApplication);
				}
				else
				{
					FPageContext = new IWWAPRenderContext.TIWPageContextXHTMLMP(WebApplication);
				}
			}
			// For WML with a handler and a non-blank DefaultActionName, that name becomes both the
			// do tag's name and its optiongroup.
			if ( (WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML) && (FOnDefaultAction != null) && !string.IsNullOrEmpty(SysUtils.Trim(FDefaultActionName)) )
			{
				(FPageContext as IWWAPRenderContext.TIWPageContextWML).DoTag.Params["name"] = FDefaultActionName;
				(FPageContext as IWWAPRenderContext.TIWPageContextWML).DoTag.Params["optiongroup"] = FDefaultActionName;
			}
			string
				vLPath = WebApplication.Request.PathInfo;
			int
				i;
			int
				j;
			int
				LCount, LInnerCount;
			Borland.Vcl.TStringList
				vClone;
			string
				s, o;
			System.ComponentModel.Component[]
				vCorrector = {};
			IWBaseWAPInterfaces.IIWBaseWAPComponent
				vBase;
			string
				vEV, vTail;
			
			IWBaseInterfaces.IIWSubmitControl
				vSubmitControl;
			IWBaseInterfaces.TSubmitProc
				vSubProc;
			
			// vTail holds the last four characters of PathInfo. For example "/x/call" gives
			// "call", while a path of four or fewer characters is used whole; a null path gives
			// "".
			if ( vLPath == null )
			{
				vTail = "";
			}
			else
			{
				vTail = vLPath.Length > 4 ? vLPath.Substring(vLPath.Length - 4, 4) : vLPath;
			}
			// For a path ending in "call" that has a query string, the first query field is the
			// event source; otherwise it comes from the event-object parameter.
			if ( (vTail == "call") && !string.IsNullOrEmpty(WebApplication.Request.Query) )
			{
				s = WebApplication.Request.QueryFields.get_Strings(0);
			}
			else
			{
				s = Params.get_Values(string.Intern(IWConst.Units.IWConst.RIWEventObjectName));
			}
			// The event-object value is already in s, so that entry is emptied. The event value is
			// kept in o for the submit procedure, and the event data entry is emptied as well.
			Params.set_Values(string.Intern(IWConst.Units.IWConst.RIWEventObjectName), "");
			o = Params.get_Values(string.Intern(IWConst.Units.IWConst.RIWEventValue));
			Params.set_Values(string.Intern(IWConst.Units.IWConst.RIWEventData), "");
			try
			{
				// For every non-empty parameter, the components located by its name are searched
				// for the first one that supports submit, and its name overwrites s. The break
				// leaves only the inner loop, so the last matching parameter wins: with "A=1" and
				// "B=2" both submit-capable, s ends as B's component name.
				for ( j = 0, LCount = Params.Count - 1; j <= LCount; j++ )
				{
					if ( !string.IsNullOrEmpty(Params.get_Values(Params.get_Names(j))) )
					{
						vCorrector = IWBaseForm.Units.IWBaseForm.LocateComponent(Params.get_Names(j), this, 0);
						for ( i = 0, LInnerCount = (vCorrector != null ? vCorrector.Length : 0) - 1; i <= LInnerCount; i++ )
						{
							vBase = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(vCorrector[i]);
							if ( (vBase != null) && (vBase.SupportsSubmit()) )
							{
								s = vBase.ComponentName;
								break;
							}
						}
					}
				}
			}
			finally
			{
				vBase = null;
			}
			// A posted value for a hidden field updates HiddenFields and is emptied in Params, so
			// it is not pushed into an input control below.
			for ( i = 0, LCount = HiddenFields.Count - 1; i <= LCount; i++ )
			{
				if ( !string.IsNullOrEmpty(Params.get_Values(HiddenFields.get_Names(i))) )
				{
					HiddenFields.set_Values(HiddenFields.get_Names(i), Params.get_Values(HiddenFields.get_Names(i)));
					Params.set_Values(HiddenFields.get_Names(i), "");
				}
			}
			// Rebuilds Params from a clone so that repeated names are joined with "&". For
			// example, entries "x=1" and "x=2" become the single value "1&2" under x.
			vClone = new Borland.Vcl.TStringList();
			try
			{
				vClone.Assign(Params);
				Params.Clear();
				while ( vClone.Count > 0 )
				{
					if ( !string.IsNullOrEmpty(Params.get_Values(vClone.get_Names(0))) )
					{
						Params.set_Values(vClone.get_Names(0), (Params.get_Values(vClone.get_Names(0)) + "&" + vClone.get_Values(vClone.get_Names(0))));
					}
					else
					{
						Params.set_Values(vClone.get_Names(0), vClone.get_Values(vClone.get_Names(0)));
					}
					vClone.Delete(0);
				}
			}
			finally
			{
				vClone.Free();
			}
			try
			{
				// Each parameter value is given to every component located by that name that
				// supports input, including an empty value.
				for ( i = 0, LCount = Params.Count - 1; i <= LCount; i++ )
				{
					vCorrector = IWBaseForm.Units.IWBaseForm.LocateComponent(Params.get_Names(i), this, 0);
					for ( j = 0, LInnerCount = (vCorrector != null ? vCorrector.Length : 0) - 1; j <= LInnerCount; j++ )
					{
						vBase = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(vCorrector[j]);
						vEV = Params.get_Values(Params.get_Names(i));
						if ( (vBase != null) && (vBase.SupportsInput()) )
						{
							((IWBaseInterfaces.IIWInputControl)vBase).SetValue(vEV);
						}
					}
				}
			}
			finally
			{
				vBase = null;
			}
			// With no submitting component, the default action runs only when a container context
			// exists and has at least one component; an EAbort from it is swallowed.
			if ( string.IsNullOrEmpty(s) )
			{
				try
				{
					if ( (base.ContainerContext != null) && (base.ContainerContext.ComponentsCount > 0) )
					{
						DoDefaultAction();
					}
				}
				catch (Borland.Vcl.EAbort)
				{
				}
			}
			else
			{
				// Looks the name up in the container context first, then falls back to
				// LocateComponent and takes its first match.
				vBase = IWWapInterfaces.Units.IWWapInterfaces.WAPControlInterface(base.ContainerContext.get_Components(s));
				if ( vBase == null )
				{
					vCorrector = IWBaseForm.Units.IWBaseForm.LocateComponent(s, this, 0);
					if ( (vCorrector != null ? vCorrector.Length : 0) > 0 )
					{
						vBase = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(vCorrector[0]);
					}
				}
				// A missing component and one that cannot submit raise different resource-string
				// errors, the latter naming the component.
				if ( vBase == null )
				{
					throw new System.Exception((IWResourceStrings.Units.IWResourceStrings.RSNoSubmitComponent));
				}
				if ( !vBase.SupportsSubmit() )
				{
					throw new System.Exception(SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSNoSubmitHandler, new System.Object[]{vBase.ComponentName}));
				}
				try
				{
					// Both interface references are cleared before the submit procedure runs; the
					// procedure receives the event value o, and an EAbort from it is swallowed.
					vSubmitControl = IWBaseInterfaces.Units.IWBaseInterfaces.SubmitInterface(vBase.InterfaceInstance());
					vBase = null;
					vSubProc = vSubmitControl.getSubmitProc();
					vSubmitControl = null;
					vSubProc(o);
				}
				catch (Borland.Vcl.EAbort)
				{
				}
			}
		}
		
		/// <summary>
		/// Renders the page into AStream. The finally block always runs DoAfterRender and frees the
		/// page context, so every render starts with a fresh context.
		/// </summary>
		public override void GenerateForm(IWStreams.TIWRenderStream AStream)
		{
			base.GenerateForm(AStream);
			int
				i;
			IWMarkupLanguageTag.TIWMarkupLanguageTag
				vCTag;
			IWWapTag.TIWWAPTag
				vWAPTag;
			int
				LCount;
			string
				s = null, l, j;
			IWWapTag.TIWWAPTag
				vFTag;
			IWWapTag.TIWWAPTag
				vTSB, vTag;
			IWMarkupLanguageTag.TIWMarkupLanguageTag
				vCTag3, vCTag2;
			IWWapTag.TIWWAPTag
				vTSBE;
			IWMarkupLanguageTag.TIWMarkupLanguageTag
				vCTag1, vCTag0;
			IWWapContainerLayout.TIWWapContainerLayout
				vWAPLayout;
			object
				vOldPageContext;
			try
			{
				DoRender();
				// Rebuilt here too, because GenerateForm may run without a preceding ExecuteForm
				// that created it.
				if ( FPageContext == null )
				{
					if ( WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML )
					{
						FPageContext = new IWWAPRenderContext.TIWPageContextWML(WebApplication);
					}
					else
					{
						FPageContext = new IWWAPRenderContext.TIWPageContextXHTMLMP(WebApplication);
					}
				}
				// For WML the form tag is rendered only when a default-action handler exists, and
				// the do tag is named only when DefaultActionName is also non-blank.
				if ( WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML )
				{
					(FPageContext as IWWAPRenderContext.TIWPageContextWML).RenderFormTag = FOnDefaultAction != null;
					if ( (get_OnDefaultAction() != null) && !string.IsNullOrEmpty(SysUtils.Trim(FDefaultActionName)) )
					{
						(FPageContext as IWWAPRenderContext.TIWPageContextWML).DoTag.Params["name"] = FDefaultActionName;
					}
				}
				PageContext.Title = Title;
				PageContext.URLBase = WebApplication.AppURLBase;
				// The container context is rebuilt on each render through the container interface,
				// so the layout choice in InitContainerContext is made again each time.
				base.ContainerContext = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this).InitContainerContext(PageContext.WebApplication);
				RenderComponents(base.ContainerContext, ((IWBaseRenderContext.TIWBasePageContext)PageContext));
				if ( PageContext.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML )
				{
					// The WML form gets a post action, a hidden input carrying the form's Name, a
					// marker div with the class name, and one div per hidden field with its value
					// escaped for WML attributes.
					if ( FOnDefaultAction != null )
					{
						vFTag = ((this.PageContext as IWWAPRenderContext.TIWPageContextWML).FormTag);
						vFTag.AddStringParam("action", FormAction);
						vFTag.AddStringParam("method", "post");
						vTag = new IWWapTag.TIWWAPTag("input", IWMarkupLanguageTag.TIWCloseTag.ctSelfClose, null, IWWapTag.TIWWAPTagFlag.wtfNone);
						vTag.AddStringParam("type", "hidden");
						// An empty Name is replaced with "noname" on the form itself, so the
						// change persists after this render.
						if ( string.IsNullOrEmpty(Name) )
						{
							Name = "noname";
						}
						vTag.AddStringParam("id", Name);
						vFTag.Contents.AddTagAsObject(vTag, false);
						vTag = new IWWapTag.TIWWAPTag("div", IWMarkupLanguageTag.TIWCloseTag.ctSelfClose, null, IWWapTag.TIWWAPTagFlag.wtfNone);
						vTag.AddStringParam("id", "_TIWFormWAP_");
						vTag.AddStringParam("class", GetType().Name);
						vFTag.Contents.AddTagAsObject(vTag, false);
						for ( i = 0, LCount = HiddenFields.Count - 1; i <= LCount; i++ )
						{
							vTag = new IWWapTag.TIWWAPTag("div", IWMarkupLanguageTag.TIWCloseTag.ctSelfClose, null, IWWapTag.TIWWAPTagFlag.wtfNone);
							vTag.AddStringParam("id", HiddenFields.get_Names(i));
							vTag.AddStringParam("value", IWBaseWAPControl.TIWBaseWAPControl.TextToWML(IWBaseWAPControl.TIWBaseWAPControl.TTextToWMLMode.ttmAttribute, HiddenFields.get_Values(HiddenFields.get_Names(i)), true, false));
							vFTag.Contents.AddTagAsObject(vTag, false);
						}
					}
				}
				else //  xhtml
				{
					// XHTML-MP output gets a post form with a hidden input per hidden field, a
					// hidden input with the form's Name as id, and a 1x1 input carrying the class
					// name.
					vTSB = PageContext.BodyTag;
					if ( !FLeftToRight )
					{
						vTSB.AddStringParam("DIR", "RTL");
					}
					vTSBE = PageContext.FormTag;
					vTSBE.AddStringParam("action", FormAction);
					vTSBE.AddStringParam("method", "post");
					for ( i = 0, LCount = HiddenFields.Count - 1; i <= LCount; i++ )
					{
						vCTag = vTSBE.Contents.AddTag("input", false);
						vCTag.AddStringParam("type", "hidden");
						vCTag.AddStringParam("name", HiddenFields.get_Names(i));
						vCTag.AddStringParam("value", IWBaseWAPControl.TIWBaseWAPControl.TextToWML(IWBaseWAPControl.TIWBaseWAPControl.TTextToWMLMode.ttmAttribute, HiddenFields.get_Values(HiddenFields.get_Names(i)), true, false));
					}
					vCTag2 = vTSBE.Contents.AddTag("input", false);
					vCTag2.AddStringParam("style", "visibility:hidden;display:none;");
					vCTag2.AddStringParam("hidden", "1");
					vCTag2.AddStringParam("id", Name);
					vCTag3 = vTSBE.Contents.AddTag("input", false);
					vCTag3.AddStringParam("width", "1");
					vCTag3.AddStringParam("height", "1");
					vCTag3.AddStringParam("class", GetType().Name);
				}
				// For XHTML-MP, ApplicationID is added only under hidden-field session tracking,
				// while TrackID is added under either hidden-field or cookie tracking.
				if ( PageContext.OutputTagType == IWTypes.TIWWAPOutputTagType.wotXHTMLMP )
				{
					vWAPTag = ((FPageContext as IWWAPRenderContext.TIWPageContextWML).FormTag);
					if ( IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden )
					{
						vCTag1 = vWAPTag.Contents.AddTag("input", false);
						vCTag1.AddStringParam("type", "hidden");
						vCTag1.AddStringParam("name", "ApplicationID");
						vCTag1.AddStringParam("value", WebApplication.AppID);
					}
					if ( (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden) || (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie) )
					{
						vCTag0 = vWAPTag.Contents.AddTag("input", false);
						vCTag0.AddStringParam("type", "hidden");
						vCTag0.AddStringParam("name", "TrackID");
						vCTag0.AddIntegerParam("value", checked((int)WebApplication.TrackID));
					}
				}	
				else if ( (FOnDefaultAction != null) && !string.IsNullOrEmpty(SysUtils.Trim(FDefaultActionName)) )
				{
					// For WML these fields are added only when the default action is configured;
					// ApplicationID goes in as an input and TrackID as a postfield, under the same
					// tracking rules as XHTML-MP.
					if ( IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden )
					{
						vTag = new IWWapTag.TIWWAPTag("input", IWMarkupLanguageTag.TIWCloseTag.ctSelfClose, null, IWWapTag.TIWWAPTagFlag.wtfNone);
						vTag.AddStringParam("name", "ApplicationID");
						vTag.AddStringParam("value", WebApplication.AppID);
						(PageContext as IWWAPRenderContext.TIWPageContextWML).FormTag.Contents.AddTagAsObject(vTag, false);
					}
					if ( (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden) || (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie) )
					{
						vTag = new IWWapTag.TIWWAPTag("postfield", IWMarkupLanguageTag.TIWCloseTag.ctSelfClose, null, IWWapTag.TIWWAPTagFlag.wtfNone);
						vTag.AddStringParam("name", "TrackID");
						vTag.AddIntegerParam("value", checked((int)WebApplication.TrackID));
						(PageContext as IWWAPRenderContext.TIWPageContextWML).FormTag.Contents.AddTagAsObject(vTag, false);
					}
				}
				// For XHTML-MP, s becomes the quoted style sheet location followed by a space,
				// e.g. "\"css/a.css\" "; it stays null when the location is empty. l is the extra
				// header text plus a closing quote, and WML gets empty strings for both.
				if ( WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotXHTMLMP )
				{
					j = StyleSheet.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
					if ( !string.IsNullOrEmpty(j) )
					{
						s = "\"" + j + "\" ";
					}
					l = ExtraHeader.Text + "\"";
				}
				else
				{
					s = "";
					l = "";
				}
				// The layout receives the head strings and writes the whole page to the stream.
				vWAPLayout = base.ContainerContext.LayoutManager as IWWapContainerLayout.TIWWapContainerLayout;
				vWAPLayout.PreHeadContent = s;
				vWAPLayout.HeadContent = l;
				vWAPLayout.Process(AStream, base.ContainerContext, PageContext);
			}
			finally
			{
				// Freeing here means the next ExecuteForm or GenerateForm has to create the page
				// context again.
				DoAfterRender();
				vOldPageContext = FPageContext;
				SysUtils.FreeAndNil(ref vOldPageContext);
				FPageContext = ((vOldPageContext as IWWAPRenderContext.TIWPageContextWAP));
			}
		}
		
		/// <summary>
		/// Unbinds the old manager and drops its free notification before binding the new one, so a
		/// manager is never left pointing at this form after it is replaced.
		/// </summary>
		public void set_LayoutMgr([In] IWWapContainerLayout.TIWWapContainerLayout Value)
		{
			if ( FLayoutMgr != null )
			{
				FLayoutMgr.SetContainer(null);
				FLayoutMgr.RemoveFreeNotification(this);
			}
			FLayoutMgr = Value;
			if ( FLayoutMgr != null )
			{
				FLayoutMgr.FreeNotification(this);
				FLayoutMgr.SetContainer(this);
			}
		}

		/// <summary>
		/// Returns null when the stored manager is not a WAP container layout.
		/// </summary>
		public IWWapContainerLayout.TIWWapContainerLayout get_LayoutMgr()
		{
			IWWapContainerLayout.TIWWapContainerLayout
				Result = (FLayoutMgr as IWWapContainerLayout.TIWWapContainerLayout);
			return Result;
		}
		
		/// <summary>
		/// Synchronized locks on this instance, so reads and writes of the handler do not
		/// interleave.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnDefaultAction()
		{
			Borland.Vcl.TNotifyEvent
				Result = FOnDefaultAction;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDefaultAction(Borland.Vcl.TNotifyEvent Value)
		{
			FOnDefaultAction = Value;
		}
		
		/// <summary>
		/// Only one handler is held: add replaces the current one, and remove clears it only if it
		/// is the same delegate. Adding two handlers therefore keeps only the second.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnDefaultAction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnDefaultAction(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ( (object)get_OnDefaultAction() == (object)value )
				{
					set_OnDefaultAction(null);
				}
			}
		}
		
		/// <summary>
		/// Affects only XHTML-MP output, where false adds DIR=RTL to the body.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool LeftToRight
		{
			get
			{
				bool
					Result = FLeftToRight;
				return Result;
			}
			set
			{
				FLeftToRight = value;
			}
		}
		
		/// <summary>
		/// Setting goes through FSetStyleSheet, so the form keeps its own object and only its
		/// contents change.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference StyleSheet
		{
			get
			{
				IWFileReference.TIWFileReference
					Result = FStyleSheet;
				return Result;
			}
			[param: In]
			set
			{
				FSetStyleSheet(value);
			}
		}
		
		/// <summary>
		/// A blank or whitespace-only value leaves the WML do tag unnamed even when a handler is
		/// set.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string DefaultActionName
		{
			get
			{
				string
					Result = FDefaultActionName;
				return Result;
			}
			set
			{
				FDefaultActionName = value;
			}
		}
		
		/// <summary>
		/// Creates the form without resources, passing the dummy argument and intended state
		/// straight to the base constructor.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TIWFormWAP(System.ComponentModel.Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(default(IWBaseForm.TFormState))] IWBaseForm.TFormState AIntendedState)
			: base(AOwner, ADummy, AIntendedState)
		{
		}
		
		/// <summary>
		/// The container interface members below forward to the base form, with explicit interface
		/// implementations routing through these protected wrappers.
		/// </summary>
		protected internal string ContainerName()
		{
			string
				Result = base.ContainerName();
			return Result;
		}
		string IWBaseInterfaces.IIWBaseContainer.ContainerName()
		{
			return this.ContainerName();
		}
		
		protected internal override string ContainerPrefix()
		{
			string
				Result = base.ContainerPrefix();
			return Result;
		}
		
		protected internal string ContainerClassname()
		{
			string
				Result = base.ContainerClassname();
			return Result;
		}
		string IWBaseInterfaces.IIWBaseContainer.ContainerClassname()
		{
			return this.ContainerClassname();
		}
		
		protected internal override void DoRender()
		{
			base.DoRender();
		}
		
		protected internal System.ComponentModel.Component InterfaceInstance()
		{
			System.ComponentModel.Component
				Result = base.InterfaceInstance();
			return Result;
		}
		System.ComponentModel.Component IWBaseInterfaces.IIWBaseContainer.InterfaceInstance()
		{
			return this.InterfaceInstance();
		}
		
		protected internal void IWAddComponent(System.ComponentModel.Component AComponent)
		{
			base.IWAddComponent(AComponent);
		}
		void IWBaseInterfaces.IIWBaseContainer.IWAddComponent(System.ComponentModel.Component AComponent)
		{
			this.IWAddComponent(AComponent);
		}
		
		protected internal void IWRemoveComponent(System.ComponentModel.Component AComponent)
		{
			base.IWRemoveComponent(AComponent);
		}
		void IWBaseInterfaces.IIWBaseContainer.IWRemoveComponent(System.ComponentModel.Component AComponent)
		{
			this.IWRemoveComponent(AComponent);
		}
		
		protected internal int IWFindComponent(System.ComponentModel.Component AComponent)
		{
			int
				Result = base.IWFindComponent(AComponent);
			return Result;
		}
		int IWBaseInterfaces.IIWBaseContainer.IWFindComponent(System.ComponentModel.Component AComponent)
		{
			return this.IWFindComponent(AComponent);
		}
		
		protected internal System.ComponentModel.Component FindComponentByName(string AControl)
		{
			System.ComponentModel.Component
				Result = base.FindComponentByName(AControl);
			return Result;
		}
		System.ComponentModel.Component IWBaseInterfaces.IIWBaseContainer.FindComponentByName(string AControl)
		{
			return this.FindComponentByName(AControl);
		}
		
		public System.ComponentModel.Component get_Component(int AIndex)
		{
			System.ComponentModel.Component
				Result = base.get_Component(AIndex);
			return Result;
		}
		
		public int get_IWComponentsCount()
		{
			int
				Result = base.IWComponentsCount;
			return Result;
		}
		
		/// <summary>
		/// This is the same context GenerateForm rebuilds on each render; ExecuteForm reads it for
		/// the default-action check and for the component lookup by name.
		/// </summary>
		public IWBaseRenderContext.TIWContainerContext get_ContainerContext()
		{
			IWBaseRenderContext.TIWContainerContext
				Result = base.ContainerContext;
			return Result;
		}
		
		public void set_ContainerContext([In] IWBaseRenderContext.TIWContainerContext AContainerContext)
		{
			base.ContainerContext = AContainerContext;
		}
		
		protected internal override bool CheckComponentForRender(System.ComponentModel.Component AComponent)
		{
			bool
				Result = base.CheckComponentForRender(AComponent);
			return Result;
		}
	}
}
