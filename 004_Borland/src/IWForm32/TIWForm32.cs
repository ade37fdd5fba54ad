/*
 * Runs a server-side HTML form through its request cycle. ExecuteForm takes the posted parameters,
 * stores them in hidden fields and input controls, then calls the submit handler of the control
 * that caused the post, or the default action. GenerateForm builds the head content, body and form
 * tags and hidden inputs, then hands the page to a TIWContainer32Layout to write the output. The
 * page context in FPageContext32 is shared by both paths and is freed after every render, so each
 * path creates it again when it is null. InitContainerContext chooses the layout manager, and most
 * remaining members forward to the base form to satisfy IIWBaseContainer.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWApplication;
using IWBaseContainerLayout;
using IWBaseForm;
using IWBaseHTMLForm;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWContainer32Layout;
using IWHTML32Interfaces;
using IWHTMLTag;
using IWKlooch;
using IWRenderContext;
using IWServerControllerBase;
using IWStreams;
using IWTypes;
using IWVertFlowLayoutMgr;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWForm32
{
    /// <summary>
    /// A form container that adds request handling and page rendering on top of TIWBaseHTMLForm and
    /// implements the container interfaces by forwarding to it.
    /// </summary>
    [TUnitName("IWForm32")]
    public class TIWForm32 : TIWBaseHTMLForm, IIWHTML32Container, IIWHTML32Form, IIWBaseContainer
    {
        /// <summary>
        /// Page context shared by ExecuteForm, RenderComponents and GenerateForm. It is created in
        /// InitControl and freed at the end of every GenerateForm and in Dispose, so it can be null
        /// between renders.
        /// </summary>
        internal TIWPageContext32 FPageContext32;

        /// <summary>
        /// Passes every argument straight to the base constructor. Field defaults are set in
        /// InitControl, not here.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TIWForm32(Component AOwner, [In][DefaultParameterValue(0)] int ADummy, [In][DefaultParameterValue(default(TIWBaseFormCreateMarker))] TIWBaseFormCreateMarker axn)
            : base(AOwner, ADummy, axn)
        {
        }

        /// <summary>
        /// When false, GenerateForm adds DIR=RTL to the body tag. InitControl sets it to true.
        /// </summary>
        protected internal bool FLeftToRight;

        /// <summary>
        /// InitControl sets it to true and it is exposed through get_/set_BrowserSecurityCheck. No
        /// other code in this class reads it.
        /// </summary>
        protected internal bool FBrowserSecurityCheck;

        /// <summary>
        /// Holds a single handler, not a multicast list. The OnDefaultAction event's add accessor
        /// replaces whatever is stored here.
        /// </summary>
        protected internal TNotifyEvent FOnDefaultAction;

        /// <summary>
        /// Reads the handler once per check through the synchronized getter. Does nothing when no
        /// handler is assigned.
        /// </summary>
        protected internal void DoDefaultAction()
        {
            if (get_OnDefaultAction() != null)
            {
                get_OnDefaultAction()(this);
            }
        }

        /// <summary>
        /// Base initialization runs first so WebApplication is available when the page context is
        /// built from it. Then both flags get their true defaults.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FPageContext32 = new TIWPageContext32(WebApplication);
            FBrowserSecurityCheck = true;
            FLeftToRight = true;
        }

        /// <summary>
        /// Uses the assigned LayoutMgr only if, once bound to this form, its Able() returns true.
        /// Otherwise, or when none is assigned, a new vertical-flow manager is used. Either way the
        /// chosen manager is bound to this form and stored in a fresh container context.
        /// </summary>
        protected internal override TIWContainerContext InitContainerContext(TIWApplication AWebApplication)
        {
            TIWBaseContainerLayout LMgr;
            TIWContainerContext LResult;
            LResult = new TIWContainerContext(AWebApplication);
            LMgr = LayoutMgr;
            if (LMgr == null)
            {
                LMgr = new TIWVertFlowLayoutMgr(this);
            }
            else
            {
                LMgr.SetContainer(this);
                if (false == LMgr.Able())
                {
                    LMgr = new TIWVertFlowLayoutMgr(this);
                }
            }

            LMgr.SetContainer(this);
            LResult.LayoutManager = LMgr;
            return LResult;
        }

        /// <summary>
        /// Requires the layout manager to be a TIWContainer32Layout. If it is not, the as-cast
        /// gives null and the call throws. ProcessControls receives this form's stored PageContext
        /// after the base pass has run.
        /// </summary>
        protected internal override void RenderComponents(TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
        {
            base.RenderComponents(AContainerContext, APageContext);
            (AContainerContext.LayoutManager as TIWContainer32Layout).ProcessControls(AContainerContext, PageContext);
            return;
        }

        /// <summary>
        /// Returns the field as it is, so it is null after a GenerateForm until ExecuteForm or
        /// GenerateForm recreates it.
        /// </summary>
        protected internal TIWPageContext32 PageContext
        {
            get
            {
                TIWPageContext32 get_PageContext;
                get_PageContext = FPageContext32;
                return get_PageContext;
            }
        }

        /// <summary>
        /// Frees the page context before the base class is disposed, leaving the field null.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            {
                // FreeAndNil takes a ref object, so the typed field is copied into a temporary and
                // the nulled result is cast back.
                object TempObj = FPageContext32;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj);
                FPageContext32 = TempObj as TIWPageContext32;
            }

            base.Dispose(ADispose);
            return;
        }

        /// <summary>
        /// Plain owner constructor. Initialization is left to the base class and InitControl.
        /// </summary>
        public TIWForm32(Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// Takes one posted request in six steps: work out the submitting control's name, pull out
        /// SubmitValue, move values that belong to hidden fields, merge repeated parameter names,
        /// push values into input controls, and finally run either that control's submit procedure
        /// or the default action.
        /// </summary>
        public override void ExecuteForm()
        {
            string LSubmitName, LSubmitValue;
            string LFieldValue;
            Component[] LComponents;
            IIWBaseHTMLComponent LIntf;
            IIWSubmitControl LInc;
            TSubmitProc LSubmitProc;
            string LParamName;
            bool LUseName;
            int i, j;
            int LLastParam, LLastComponent;
            base.ExecuteForm();
            // A previous GenerateForm may have freed the context, so it is rebuilt before
            // PageContext is used in the input step.
            if (FPageContext32 == null)
            {
                FPageContext32 = new TIWPageContext32(WebApplication);
            }

            // A null PathInfo is treated as empty. The last four characters are compared with a
            // fixed string, or the whole path if it has four or fewer. For example, a 9-character
            // path contributes its characters 6 to 9.
            string LPathInfo = WebApplication.Request.PathInfo ?? "";
            string LExtension = LPathInfo.Length > 4 ? LPathInfo.Substring(LPathInfo.Length - 4) : LPathInfo;
            if (LExtension == fa42545ec325a54d.e23215fe1cb1024a("", 503656702) && !string.IsNullOrEmpty(WebApplication.Request.Query))
            {
                // The submit name is taken from the first entry of the query string fields rather
                // than from the posted parameters.
                LSubmitName = WebApplication.Request.QueryFields.get_Strings(0);
            }
            else
            {
                LSubmitName = "";
                // Parameters with empty values are skipped. For the rest, the name locates
                // components, and the first one that supports submit gives LSubmitName. The break
                // only leaves the inner loop, so a later matching parameter overwrites an earlier
                // one and the last match wins.
                for (i = 0, LLastParam = Params.Count - 1; i <= LLastParam; ++i)
                {
                    if (!string.IsNullOrEmpty(Params.get_Values(((Borland.Vcl.TStrings)Params).get_Names(i))))
                    {
                        LComponents = new Component[0];
                        LParamName = ((Borland.Vcl.TStrings)Params).get_Names(i);
                        if (Borland.Delphi.Units.System.Pos(fa42545ec325a54d.e23215fe1cb1024a("", 1627319030), LParamName) > 0)
                        {
                            // A name containing the fixed delimiter is cut down by Fetch before
                            // the lookup, so the component is found by the shortened name.
                            LParamName = SWStrings.Units.SWStrings.Fetch(ref LParamName, fa42545ec325a54d.e23215fe1cb1024a("", 1441396485), false, true);
                        }

                        LComponents = IWBaseForm.Units.IWBaseForm.LocateComponent(LParamName, this, 0);
                        // When LocateComponent returns null, the upper bound becomes -1 and the
                        // loop body never runs.
                        for (j = 0, LLastComponent = ((LComponents == null) ? 0 : LComponents.Length) - 1; j <= LLastComponent; ++j)
                        {
                            LIntf = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(LComponents[j]);
                            if (LIntf != null)
                            {
                                if (LIntf.SupportsSubmit())
                                {
                                    LSubmitName = LIntf.HTMLName;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // SubmitValue is captured for the submit procedure and then cleared. Setting a
            // TStrings value to an empty string removes the entry, so it is never treated as a
            // control value later.
            LSubmitValue = Params.get_Values("SubmitValue");
            Params.set_Values("SubmitValue", "");
            // Each hidden field with a non-empty posted value takes that value and is removed from
            // Params. Hidden fields without a posted value keep their old value.
            for (i = 0, LLastParam = HiddenFields.Count - 1; i <= LLastParam; ++i)
            {
                if (!string.IsNullOrEmpty(Params.get_Values(((Borland.Vcl.TStrings)HiddenFields).get_Names(i))))
                {
                    HiddenFields.set_Values(((Borland.Vcl.TStrings)HiddenFields).get_Names(i), Params.get_Values(((Borland.Vcl.TStrings)HiddenFields).get_Names(i)));
                    Params.set_Values(((Borland.Vcl.TStrings)HiddenFields).get_Names(i), "");
                }
            }

            // Params is rebuilt from a copy so that repeated names become one entry. For example,
            // a=1 followed by a=2 becomes a single entry whose value is 1, then a fixed separator,
            // then 2.
            TStringList LTempParams;
            LTempParams = new TStringList();
            try
            {
                LTempParams.Assign(Params);
                Params.Clear();
                while (LTempParams.Count > 0)
                {
                    // Params holds only the entries moved so far, so a non-empty value here means
                    // this name has already been added once.
                    if (!string.IsNullOrEmpty(Params.get_Values(((Borland.Vcl.TStrings)LTempParams).get_Names(0))))
                    {
                        Params.set_Values(((Borland.Vcl.TStrings)LTempParams).get_Names(0), Params.get_Values(((Borland.Vcl.TStrings)LTempParams).get_Names(0)) + fa42545ec325a54d.e23215fe1cb1024a("", 198266620) + LTempParams.get_Values(((Borland.Vcl.TStrings)LTempParams).get_Names(0)));
                    }
                    else
                    {
                        // The first occurrence is copied as its whole line, keeping its original
                        // name=value text.
                        Params.Add(((Borland.Vcl.TStrings)LTempParams).get_Strings(0));
                    }

                    // Always removes the front entry, so the loop ends once the copy is empty.
                    LTempParams.Delete(0);
                }
            }
            finally
            {
                ((Borland.Vcl.TStrings)LTempParams).Free();
                LTempParams = null;
            }

            // Every remaining parameter is matched to components by name. A name containing the
            // delimiter is shortened by Fetch and sets LUseName.
            for (i = 0, LLastParam = Params.Count - 1; i <= LLastParam; ++i)
            {
                LComponents = new Component[0];
                LParamName = ((Borland.Vcl.TStrings)Params).get_Names(i);
                if (Borland.Delphi.Units.System.Pos(fa42545ec325a54d.e23215fe1cb1024a("", 861733816), LParamName) > 0)
                {
                    LParamName = SWStrings.Units.SWStrings.Fetch(ref LParamName, fa42545ec325a54d.e23215fe1cb1024a("", 1491064659), false, true);
                    LUseName = true;
                }
                else
                {
                    LUseName = false;
                }

                LComponents = IWBaseForm.Units.IWBaseForm.LocateComponent(LParamName, this, 0);
                for (j = 0, LLastComponent = ((LComponents == null) ? 0 : LComponents.Length) - 1; j <= LLastComponent; ++j)
                {
                    LIntf = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(LComponents[j]);
                    // With LUseName set, the control is given the shortened name itself as its
                    // value instead of the posted value.
                    if (LUseName)
                    {
                        LFieldValue = LParamName;
                    }
                    else
                    {
                        LFieldValue = Params.get_Values(((Borland.Vcl.TStrings)Params).get_Names(i));
                    }

                    if (LIntf != null)
                    {
                        if (LIntf.SupportsInput())
                        {
                            IIWInputControl LII = (IIWInputControl)LIntf;
                            LII.SetValue(LFieldValue);
                            // Controls that use multipart encoding also receive the uploaded file,
                            // looked up by the full, unshortened parameter name.
                            if (LII.ControlEncode == TIWControlEncode.ceMPFormData)
                            {
                                LII.SetFileValue(PageContext.WebApplication.FindFile(((Borland.Vcl.TStrings)Params).get_Names(i)));
                            }
                        }
                    }
                }
            }

            // With no submitting control, the default action runs only if the container context
            // exists and holds components. An EAbort raised by the handler is swallowed, which
            // ends processing quietly.
            if (string.IsNullOrEmpty(LSubmitName))
            {
                try
                {
                    if (ContainerContext != null && ContainerContext.ComponentsCount > 0)
                    {
                        DoDefaultAction();
                    }
                }
                catch (EAbort)
                {
                }
            }
            else
            {
                IIWBaseHTMLComponent LSIIC;
                // The submit name is looked up first among the container context's components. If
                // that fails, the form-wide lookup is used and its first match is taken.
                LSIIC = IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ControlInterface(ContainerContext.get_Components(LSubmitName));
                if (LSIIC == null)
                {
                    LComponents = new Component[0];
                    LComponents = IWBaseForm.Units.IWBaseForm.LocateComponent(LSubmitName, this, 0);
                    if (LComponents != null && LComponents.Length > 0)
                    {
                        LSIIC = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(LComponents[0]);
                    }
                }

                // Failing to find the control, or finding one that cannot submit, raises an
                // exception with a resource message. This stops processing after the control
                // values have already been set.
                if (LSIIC == null)
                {
                    throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSNoSubmitComponent);
                }

                if (LSIIC.SupportsSubmit() == false)
                {
                    object[] tmp = new object[1];
                    tmp[0] = LSIIC.HTMLName;
                    throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSNoSubmitHandler, tmp));
                }

                try
                {
                    Component Liic;
                    Liic = LSIIC.InterfaceInstance();
                    TControl LControl = (Liic as TControl);
                    // A TControl that is disabled is skipped without error. Any component that is
                    // not a TControl is always allowed to submit.
                    if ((Liic is TControl && LControl.Enabled == true) || Liic is TControl == false)
                    {
                        LInc = IWBaseInterfaces.Units.IWBaseInterfaces.SubmitInterface(LSIIC.InterfaceInstance());
                        LSIIC = null;
                        LSubmitProc = LInc.getSubmitProc();
                        LInc = null;
                        // The handler receives the SubmitValue captured earlier, before that entry
                        // was removed from Params. An EAbort from the handler is swallowed.
                        LSubmitProc(LSubmitValue);
                    }

                    Liic = null;
                }
                catch (EAbort)
                {
                }
            }

            return;
        }

        /// <summary>
        /// Builds the page in order: render hooks, page context, container context, head content,
        /// body and form attributes, hidden inputs, then layout output. The finally block runs the
        /// after-render hook and frees the page context even if rendering throws.
        /// </summary>
        public override void GenerateForm(TIWRenderStream AStream)
        {
            string LMeta = null;
            int i;
            TIWHTMLTag LT;
            int LLastField;
            string LReg = "";
            TIWHTMLTag LTSessionName;
            TIWHTMLTag LTSessionID;
            TIWContainer32Layout LContainer32LayoutMgr;
            base.GenerateForm(AStream);
            try
            {
                DoRender();
                if (FPageContext32 == null)
                {
                    FPageContext32 = new TIWPageContext32(WebApplication);
                }

                PageContext.Title = Title;
                PageContext.URLBase = WebApplication.AppURLBase;
                // The container context is rebuilt on every render through the container
                // interface, which reaches InitContainerContext above and so chooses a layout
                // manager again.
                ContainerContext = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this).InitContainerContext(PageContext.WebApplication);
                RenderComponents(ContainerContext, PageContext);
                // The serial part of the generator meta tag is a fixed string for one license type
                // and the serial number for every other.
                if (IWKlooch.Units.IWKlooch.GLicense.LicenseVal == TLicenseType.ltEval)
                {
                    LReg = fa42545ec325a54d.e23215fe1cb1024a("", 243471382);
                }
                else
                {
                    LReg = IWKlooch.Units.IWKlooch.GLicense.SerialNoVal.ToString();
                }

                // LMeta starts as null, and C# concatenation treats null as empty, so the appends
                // below work even when this meta tag is not added.
                if (IWGlobal.Units.IWGlobal.GServerController.LicenseTracking)
                {
                    LMeta = "<meta name=\"GENERATOR\" content=\"IW9.0.42 Serial " + LReg + fa42545ec325a54d.e23215fe1cb1024a("", 565490189);
                }

                // Head lines configured on the server controller are appended as one block of
                // text.
                if (IWGlobal.Units.IWGlobal.GServerController.HTMLHeaders.Count > 0)
                {
                    LMeta = LMeta + IWGlobal.Units.IWGlobal.GServerController.HTMLHeaders.Text;
                }

                if (!IWGlobal.Units.IWGlobal.GServerController.EnableImageToolbar)
                {
                    LMeta = LMeta + fa42545ec325a54d.e23215fe1cb1024a("", 1096023388);
                    LMeta = LMeta + fa42545ec325a54d.e23215fe1cb1024a("", 1666417068);
                }

                // Two extra head entries are added for every session tracking method except URL
                // tracking.
                if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod != TIWSessionTrackingMethod.tmURL)
                {
                    LMeta = LMeta + fa42545ec325a54d.e23215fe1cb1024a("", 1085325392);
                    LMeta = LMeta + fa42545ec325a54d.e23215fe1cb1024a("", 305273930);
                }

                TIWHTMLTag LBodyTag;
                TIWHTMLTag LFormTag;
                LBodyTag = PageContext.BodyTag;
                // The body's direction is changed only when right-to-left is requested. The color
                // attributes are always written.
                if (FLeftToRight == false)
                {
                    LBodyTag.AddStringParam("DIR", "RTL");
                }

                LBodyTag.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1250367172), IWColor.Units.IWColor.ColorToRGBString(BGColor));
                LBodyTag.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1786550352), IWColor.Units.IWColor.ColorToRGBString(TextColor));
                LBodyTag.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1133785451), IWColor.Units.IWColor.ColorToRGBString(LinkColor));
                LBodyTag.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1688300910), IWColor.Units.IWColor.ColorToRGBString(VLinkColor));
                LFormTag = PageContext.FormTag;
                LFormTag.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 22181995), FormAction);
                LFormTag.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 387496166), fa42545ec325a54d.e23215fe1cb1024a("", 637188024));
                // Writes one hidden input per HiddenFields entry, with the value escaped by
                // TextToHTMLStringLiteral. ExecuteForm reads these values back into HiddenFields
                // on the next post.
                for (i = 0, LLastField = HiddenFields.Count - 1; i <= LLastField; ++i)
                {
                    LT = LFormTag.Contents.AddTag(fa42545ec325a54d.e23215fe1cb1024a("", 443796971), false);
                    LT.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1369063439), fa42545ec325a54d.e23215fe1cb1024a("", 469068929));
                    LT.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1135627670), ((Borland.Vcl.TStrings)HiddenFields).get_Names(i));
                    LT.AddIntegerParam(fa42545ec325a54d.e23215fe1cb1024a("", 295131124), -1);
                    LT.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1774930921), TIWBaseForm.TextToHTMLStringLiteral(Borland.Delphi.TObjectHelper.ClassType(this), HiddenFields.get_Values(((Borland.Vcl.TStrings)HiddenFields).get_Names(i))));
                }

                TIWHTMLTag LRender;
                // Adds an input carrying the form's Name. The next tag carries the runtime class
                // name from GetType().Name.
                LRender = LFormTag.Contents.AddTag(fa42545ec325a54d.e23215fe1cb1024a("", 1101121609), false);
                LRender.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 946907838), fa42545ec325a54d.e23215fe1cb1024a("", 1857335175));
                LRender.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1889480345), fa42545ec325a54d.e23215fe1cb1024a("", 1653523088));
                LRender.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 847383650), Name);
                TIWHTMLTag LRenderSess;
                LRenderSess = LFormTag.Contents.AddTag(fa42545ec325a54d.e23215fe1cb1024a("", 226880604), false);
                LRenderSess.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1797663324), fa42545ec325a54d.e23215fe1cb1024a("", 920731537));
                LRenderSess.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1793050150), fa42545ec325a54d.e23215fe1cb1024a("", 496752615));
                LRenderSess.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 803026473), GetType().Name);
                // The application ID is written as an input only when session tracking uses hidden
                // fields.
                if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == TIWSessionTrackingMethod.tmHidden)
                {
                    LTSessionName = LFormTag.Contents.AddTag(fa42545ec325a54d.e23215fe1cb1024a("", 1363016992), false);
                    LTSessionName.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 827966636), fa42545ec325a54d.e23215fe1cb1024a("", 1782118353));
                    LTSessionName.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 910801788), fa42545ec325a54d.e23215fe1cb1024a("", 1325604465));
                    LTSessionName.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 505943418), WebApplication.AppID);
                }

                TIWSessionTrackingMethod LTrackingMethod = IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod;
                // The track ID is written for both hidden-field and cookie tracking.
                if (LTrackingMethod == TIWSessionTrackingMethod.tmHidden || LTrackingMethod == TIWSessionTrackingMethod.tmCookie)
                {
                    LTSessionID = LFormTag.Contents.AddTag(fa42545ec325a54d.e23215fe1cb1024a("", 364002961), false);
                    LTSessionID.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1226603999), fa42545ec325a54d.e23215fe1cb1024a("", 922143298));
                    LTSessionID.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 262740989), fa42545ec325a54d.e23215fe1cb1024a("", 1474123590));
                    uint LTrackID;
                    LTrackID = WebApplication.TrackID;
                    // The checked cast throws OverflowException when TrackID is above
                    // int.MaxValue. For example, 2147483648 fails and the finally block still
                    // runs.
                    LTSessionID.AddIntegerParam(fa42545ec325a54d.e23215fe1cb1024a("", 1775555415), checked((int)LTrackID));
                }

                // Like RenderComponents, this requires the layout manager to be a
                // TIWContainer32Layout.
                LContainer32LayoutMgr = ContainerContext.LayoutManager as TIWContainer32Layout;
                // The head content joins the meta text, the form's ExtraHeader and the page
                // context's ExtraHeader, with fixed separator strings between them.
                LContainer32LayoutMgr.HeadContent = LMeta + fa42545ec325a54d.e23215fe1cb1024a("", 1239363850) + ExtraHeader.Text + fa42545ec325a54d.e23215fe1cb1024a("", 290438239) + PageContext.ExtraHeader.Text;
                LContainer32LayoutMgr.Process(AStream, ContainerContext, PageContext);
                // The layout manager is unbound from this form after writing, and the next render
                // binds it again.
                LContainer32LayoutMgr.SetContainer(null);
            }
            finally
            {
                // Runs even on failure. After this the page context is null until ExecuteForm or
                // GenerateForm creates a new one.
                DoAfterRender();
                {
                    object TempObj = FPageContext32;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj);
                    FPageContext32 = TempObj as TIWPageContext32;
                }
            }

            return;
        }

        /// <summary>
        /// Unbinds the old manager and drops its free notification before binding the new one, so a
        /// manager is never left pointing at this form. Passing null just clears the slot.
        /// </summary>
        public void set_LayoutMgr(TIWContainer32Layout Value)
        {
            if (FLayoutMgr != null)
            {
                FLayoutMgr.SetContainer(null);
                FLayoutMgr.RemoveFreeNotification(this);
            }

            FLayoutMgr = Value;
            if (FLayoutMgr != null)
            {
                FLayoutMgr.FreeNotification(this);
                FLayoutMgr.SetContainer(this);
            }
        }

        /// <summary>
        /// Returns null when the stored manager is not a TIWContainer32Layout.
        /// </summary>
        public TIWContainer32Layout get_LayoutMgr()
        {
            TIWContainer32Layout get_LayoutMgr;
            get_LayoutMgr = FLayoutMgr as TIWContainer32Layout;
            return get_LayoutMgr;
        }

        public bool get_BrowserSecurityCheck()
        {
            bool get_BrowserSecurityCheck;
            get_BrowserSecurityCheck = FBrowserSecurityCheck;
            return get_BrowserSecurityCheck;
        }

        public void set_BrowserSecurityCheck(bool AValue)
        {
            FBrowserSecurityCheck = AValue;
        }

        /// <summary>
        /// Published wrapper over FLeftToRight, which GenerateForm reads when building the body
        /// tag.
        /// </summary>
        [Browsable(true)]
        public bool LeftToRight
        {
            get
            {
                bool get_LeftToRight;
                get_LeftToRight = FLeftToRight;
                return get_LeftToRight;
            }

            set
            {
                FLeftToRight = value;
            }
        }

        /// <summary>
        /// Synchronized locks on the form instance, so reads and writes of the handler slot are
        /// serialized per form.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDefaultAction()
        {
            TNotifyEvent get_OnDefaultAction;
            get_OnDefaultAction = FOnDefaultAction;
            return get_OnDefaultAction;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDefaultAction(TNotifyEvent Value)
        {
            FOnDefaultAction = Value;
        }

        /// <summary>
        /// Adding a handler replaces the one already stored. Removing clears the slot only when the
        /// given delegate is the stored one, and otherwise does nothing.
        /// </summary>
        public event TNotifyEvent OnDefaultAction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDefaultAction(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnDefaultAction() == value)
                {
                    set_OnDefaultAction(null);
                }
            }
        }

        /// <summary>
        /// Runs the unit's class constructor so that unit-level initialization happens before this
        /// class is first used.
        /// </summary>
        static TIWForm32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWForm32.Units.IWForm32).TypeHandle);
        }

        /// <summary>
        /// This member and those following it expose the base form's behaviour under this class,
        /// and the explicit IIWBaseContainer implementations forward to them.
        /// </summary>
        protected internal new string ContainerName()
        {
            string get_ContainerName;
            get_ContainerName = base.ContainerName();
            return get_ContainerName;
        }

        string IIWBaseContainer.ContainerName()
        {
            return ContainerName();
        }

        protected internal override string ContainerPrefix()
        {
            string get_ContainerPrefix;
            get_ContainerPrefix = base.ContainerPrefix();
            return get_ContainerPrefix;
        }

        protected internal new string ContainerClassname()
        {
            string get_ContainerClassname;
            get_ContainerClassname = base.ContainerClassname();
            return get_ContainerClassname;
        }

        string IIWBaseContainer.ContainerClassname()
        {
            return ContainerClassname();
        }

        protected internal override void DoRender()
        {
            base.DoRender();
        }

        protected internal new Component InterfaceInstance()
        {
            Component get_InterfaceInstance;
            get_InterfaceInstance = base.InterfaceInstance();
            return get_InterfaceInstance;
        }

        Component IIWBaseContainer.InterfaceInstance()
        {
            return InterfaceInstance();
        }

        protected internal new void IWAddComponent(Component AComponent)
        {
            base.IWAddComponent(AComponent);
        }

        void IIWBaseContainer.IWAddComponent(Component AComponent)
        {
            IWAddComponent(AComponent);
        }

        protected internal new void IWRemoveComponent(Component AComponent)
        {
            base.IWRemoveComponent(AComponent);
        }

        void IIWBaseContainer.IWRemoveComponent(Component AComponent)
        {
            IWRemoveComponent(AComponent);
        }

        protected internal new int IWFindComponent(Component AComponent)
        {
            int get_IWFindComponent;
            get_IWFindComponent = base.IWFindComponent(AComponent);
            return get_IWFindComponent;
        }

        int IIWBaseContainer.IWFindComponent(Component AComponent)
        {
            return IWFindComponent(AComponent);
        }

        protected internal new Component FindComponentByName(string AControl)
        {
            Component get_FindComponentByName;
            get_FindComponentByName = base.FindComponentByName(AControl);
            return get_FindComponentByName;
        }

        Component IIWBaseContainer.FindComponentByName(string AControl)
        {
            return FindComponentByName(AControl);
        }

        /// <summary>
        /// Public accessors over the base class's component list and container context, with no
        /// extra checks of their own.
        /// </summary>
        public Component get_Component(int AIndex)
        {
            Component get_Component;
            get_Component = base.get_Component(AIndex);
            return get_Component;
        }

        public int get_IWComponentsCount()
        {
            int get_IWComponentsCount;
            get_IWComponentsCount = base.IWComponentsCount;
            return get_IWComponentsCount;
        }

        public TIWContainerContext get_ContainerContext()
        {
            TIWContainerContext get_ContainerContext;
            get_ContainerContext = base.ContainerContext;
            return get_ContainerContext;
        }

        public void set_ContainerContext([In] TIWContainerContext AContainerContext)
        {
            base.ContainerContext = AContainerContext;
        }

        /// <summary>
        /// Leaves the choice of which components render entirely to the base class.
        /// </summary>
        protected internal override bool CheckComponentForRender(Component AComponent)
        {
            bool get_CheckComponentForRender;
            get_CheckComponentForRender = base.CheckComponentForRender(AComponent);
            return get_CheckComponentForRender;
        }
    }
}
