/*
 * Renders a link that calls back to the server and takes part in submission through
 * IIWSubmitControl. When the control is enabled, RenderHTML builds an A tag whose HREF targets the
 * active form's action URL with this control's HTML name and the form's name and class. When it is
 * disabled, a temporary label with the same caption, font and size is rendered instead. On the
 * return trip, Submit stores the submitted value and fires the click, and GetSubmitParam lets a
 * click handler read that value.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWGlobal.Units;
using IWHTMLTag;
using IWRenderContext;
using IWBaseInterfaces.Units;
using IWUtils.Units;
using SWSystem.Units;

namespace IWHTMLControls32 {
    [Borland.Delphi.TUnitName("IWHTMLControls32")]
    public partial class TIWHyperLink32 : TIWLinkBase32, IWBaseInterfaces.IIWSubmitControl {
        /// <summary>
        /// Submit sets this just before DoClick, so it holds the latest submitted value while
        /// OnClick runs and afterwards.
        /// </summary>
        protected internal string FSubmitParam;
        protected internal override void Submit([In] string AValue) {
            FSubmitParam = AValue;
            DoClick();
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext) {
            IWBaseForm.TIWBaseForm LForm;
            IWHTMLTag.TIWHTMLTag LTag;
            IWCompLabel32.TIWLabel32 LLabel;
            string LFormActionUrl;
            object LTagTemp, LLabelTemp;
            if (Enabled) {
                LTag = new IWHTMLTag.TIWHTMLTag("A", null, 0);
                try {
                    // The as-cast gives null when ActiveForm is not a TIWBaseForm. Reading
                    // FormAction then throws inside the try, so the tag is freed and the exception
                    // rethrown.
                    LForm = AContext.WebApplication.ActiveForm as IWBaseForm.TIWBaseForm;
                    LFormActionUrl = LForm.FormAction;
                    // With URL session tracking, the session travels in the path, so '/' + TrackID
                    // + '/' + AppID follows the class name. Otherwise, with action '/app',
                    // HTMLName 'LINK1' and form 'Main', the HREF is
                    // '/app/call?LINK1&IW_FormName=Main&IW_FormClass=' followed by the form's
                    // class name.
                    if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmURL) {
                        LTag.AddStringParam("HREF", IWUtils.Units.IWUtils.IncludeURLPathDelimiter(LFormActionUrl) + "call?" + HTMLName + "&IW_FormName=" + LForm.Name + "&IW_FormClass=" + Borland.Vcl.TControl.ClassName(Borland.Delphi.Units.System.Binary2Ordinal(LForm)) + "/" + Borland.Vcl.Units.SysUtils.IntToStr((long)AContext.WebApplication.TrackID) + "/" + AContext.WebApplication.AppID);
                    } else {
                        LTag.AddStringParam("HREF", LFormActionUrl + "/call?" + HTMLName + "&IW_FormName=" + LForm.Name + "&IW_FormClass=" + Borland.Vcl.TControl.ClassName(Borland.Delphi.Units.System.Binary2Ordinal(LForm)));
                    }

                    // When RawText is false, Caption is escaped by TextToHTML. When it is true,
                    // Caption is inserted as is. Both ways are wrapped in the WebFont's tag.
                    if (!FRawText) {
                        LTag.Contents.AddTagAsObject(WebFont.FontToStringTag32(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.Binary2Ordinal(this) as IWHTMLControls32.TIWHyperLink32.TIWHyperLink32Meta, Caption, true, false)), false);
                    } else {
                        LTag.Contents.AddTagAsObject(WebFont.FontToStringTag32(Caption), false);
                    }

                } catch (System.Exception E) {
                    // Unwraps a non-Exception throw, stores it in System.JPI, frees the partly
                    // built A tag and rethrows.
                    object LExceptObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
                    Borland.Delphi.Units.System.JPI = LExceptObject;
                    LTagTemp = LTag;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTagTemp);
                    LTag = LTagTemp as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
            } else {
                // A disabled link renders as plain text. A throwaway TIWLabel32 owned by this
                // control gets the link's name, caption, font, raw-text flag and size, is
                // rendered, and is freed in the finally block whether rendering succeeds or not.
                LLabel = new IWCompLabel32.TIWLabel32(this);
                try {
                    LLabel.Name = HTMLName;
                    LLabel.Caption = Caption;
                    LLabel.WebFont.Assign(WebFont);
                    LLabel.RawText = FRawText;
                    LLabel.Width = Width;
                    LLabel.Height = Height;
                    LLabel.Visible = true;
                    LTag = LLabel.RenderHTML(AContext);
                } finally {
                    LLabelTemp = LLabel;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref LLabelTemp);
                    LLabel = LLabelTemp as IWCompLabel32.TIWLabel32;
                }
            }
            return LTag;
        }

        public string GetSubmitParam() {
            return FSubmitParam;
        }
        /// <summary>
        /// MethodImplOptions.Synchronized makes these OnClick accessors lock on the instance while
        /// they run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnClick() {
            return base.OnClick;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClick(Borland.Vcl.TNotifyEvent Value) {
            base.OnClick = Value;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new bool stored_OnClick() {
            return base.stored_OnClick();
        }
        [return: Borland.Vcl.TCaption]
        public new string get_Caption() {
            return base.Caption;
        }
        public new void set_Caption([In] [Borland.Vcl.TCaption] string Value) {
            base.Caption = Value;
        }
        public new bool stored_Caption() {
            return base.stored_Caption();
        }
        static TIWHyperLink32() {
            // Runs the IWHTMLControls32 unit class's static constructor before this type is first
            // used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls32.Units.IWHTMLControls32).TypeHandle);
        }

        public TIWHyperLink32(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    /// <summary>
    /// Re-declared so the explicit interface member below can reach the inherited submit procedure.
    /// </summary>
    protected internal new IWBaseInterfaces.TSubmitProc getSubmitProc() {
        return base.getSubmitProc();
    }

    #region Explicit interface implementation
    /// <summary>
    /// The IIWSubmitControl members forward to the protected methods, so code holding the interface
    /// reaches getSubmitProc and Submit without either being public.
    /// </summary>
    IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc() {
        return this.getSubmitProc();
    }
    #endregion
        void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
    }
}
