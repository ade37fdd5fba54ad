/*
 * Provides WAP link controls. TIWLinkBaseWAP sets a default size and republishes Enabled;
 * TIWHyperLinkWAP renders an enabled link as an a tag whose href calls back into the active form,
 * and a disabled link as plain label text. On submit, the value is stored and the click handler
 * runs, and GetSubmitParam reads that stored value back.
 */
namespace IWWAPControls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    #region TIWLinkBaseWAP class

    [Borland.Delphi.TUnitNameAttribute("IWWAPControls")]
    public class TIWLinkBaseWAP : IWControlWAP.TIWCustomControlWAP
    {
        protected
        internal override void InitControl()
        {
            base.InitControl();
            // Default design size of 65x17 for new links.
            Width = 65;
            Height = 17;
        }
        #region Property accessors

        [Browsable(true)]
        public bool Enabled { get { return base.Enabled; } set { base.Enabled = value; } }

        /// <summary>
        /// Hides the base method with new but only forwards to it.
        /// </summary>
        public new bool stored_Enabled()
        {
            bool c = base.stored_Enabled();
            return c;
        }
        #endregion


        public
        TIWLinkBaseWAP(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
    #endregion


    #region TIWHyperLinkWAP class

    [Borland.Delphi.TUnitNameAttribute("IWWAPControls")]
    public class TIWHyperLinkWAP : TIWLinkBaseWAP, IWBaseInterfaces.IIWSubmitControl
    {
        protected
        internal string FSubmitParam;
        protected
        internal override void Submit([In] string AValue)
        {
            // The value is stored before DoClick so an OnClick handler can read it through
            // GetSubmitParam.
            FSubmitParam = AValue;
            DoClick();
        }

        public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
        {
            IWBaseForm.TIWBaseForm c;
            IWWapTag.TIWWAPTag l;
            IWCompLabelWAP.TIWLabelWAP s;
            string @as;
            // The escaped ampersand separates the query parts inside the href value.
            string by = "&amp;";

            if (Enabled)
            {
                l = new IWWapTag.TIWWAPTag("a", null,
                    IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
                try
                {
                    // The href targets the active form's action, so rendering depends on an active
                    // TIWBaseForm.
                    c = AContext.WebApplication.ActiveForm as IWBaseForm.TIWBaseForm;
                    @as = c.FormAction;
                    IWServerControllerBase.TIWSessionTrackingMethod dx =
                        IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod;
                    // Hidden tracking appends track and app IDs, e.g. action "/app", component
                    // Link1, form Form1 of class TForm1, TrackID 5, AppID X gives
                    // "/app/call?Link1&amp;IW_FormName=Form1&amp;IW_FormClass=TForm1/5/X"; other
                    // methods stop after the class name.
                    if (dx == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden)
                    {
                        l.AddStringParam("href", @as + "/call?" + ComponentName + by +
                            "IW_FormName=" + c.Name + by + "IW_FormClass=" +
                            Borland.Vcl.TControl.ClassName(Borland.Delphi.TObjectHelper.ClassType(c)) + "/" +
                            Borland.Vcl.Units.SysUtils.IntToStr(AContext.WebApplication.TrackID)
                             + "/" + AContext.WebApplication.AppID);
                    }
                    else
                    {
                        l.AddStringParam("href", @as + "/call?" + ComponentName + by +
                            "IW_FormName=" + c.Name + by + "IW_FormClass=" +
                            Borland.Vcl.TControl.ClassName(Borland.Delphi.TObjectHelper.ClassType(c)));
                    }
                    // The caption is escaped for WML or for XHTML MP to match the page's output
                    // type.
                    if (AContext.PageContext.OutputTagType ==
                     IWTypes.TIWWAPOutputTagType.wotWML)
                    {
                        l.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToWML(IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance, Caption, true, false), false);
                    }
                    else
                    {
                        l.Contents.AddText(IWBaseWAPControl.TIWBaseWAPControl.TextToXHTMLMP(IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance, Caption, true, false), false);
                    }
                }
                catch (Exception)
                {
                    // On failure the partly built tag is freed before rethrowing; on success the
                    // caller owns it.
                    Object tempInObj = l;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempInObj);
                    l = tempInObj as IWWapTag.TIWWAPTag;
                    throw;
                }
            }
            else
            {
                // A disabled link renders as a temporary label owned by this control, with the
                // same name, the escaped caption and the same size. The label is freed in finally
                // whether or not rendering succeeds, so only its returned tag survives.
                s = new IWCompLabelWAP.TIWLabelWAP(this);
                try
                {
                    s.Name = Name;
                    if (AContext.PageContext.OutputTagType ==
                     IWTypes.TIWWAPOutputTagType.wotWML)
                    {
                        s.Caption = IWBaseWAPControl.TIWBaseWAPControl.TextToWML(IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance, Caption, true, false);
                    }
                    else
                    {
                        s.Caption = IWBaseWAPControl.TIWBaseWAPControl.TextToXHTMLMP(IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance, Caption, true, false);
                    }

                    s.Width = Width;
                    s.Height = Height;

                    s.Visible = true;
                    l = s.RenderWAP(AContext);


                }
                finally
                {
                    Object tempInObj = s;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempInObj);
                    s = tempInObj as IWCompLabelWAP.TIWLabelWAP;
                }
            }
            return l;
        }

        public string GetSubmitParam()
        {
            string c = FSubmitParam;
            return c;
        }

        #region Property accessors

        public Borland.Vcl.TNotifyEvent OnClick
        {
            // Synchronized makes the accessors lock on the instance while reading or setting the
            // handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnClick;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnClick = value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool c = base.stored_OnClick();
            return c;
        }

        public string Caption
        {
            [return: Borland.Vcl.TCaption]
            get { return base.Caption; }
            [param: Borland.Vcl.TCaption]
            set { base.Caption = value; }
        }

        public new bool stored_Caption()
        {
            bool c = base.stored_Caption();
            return c;
        }
        #endregion


        public
        TIWHyperLinkWAP(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        protected
        internal new IWBaseInterfaces.TSubmitProc getSubmitProc()
        {
            return base.getSubmitProc();
        }

        /// <summary>
        /// Explicit interface members forward to the class's own getSubmitProc and Submit, so
        /// interface callers get the same behaviour.
        /// </summary>
        IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
        {
            return this.getSubmitProc();
        }

        void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
    }
    #endregion
}
