/*
 * Implements a page timer control that renders no markup and works only through script. When an
 * OnAsyncTimer handler is set, RenderScripts registers DoOnAsyncTimer as a callback and creates a
 * client-side IWTimer object that calls it. Otherwise it schedules a setTimeout that submits the
 * control, and that submit arrives at Submit, which raises OnTimer. During callback responses
 * RenderAsync starts or stops the client timer according to Enabled. InitControl sets Enabled to
 * true and Interval to 1000 by default.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseHTML40Component;
using IWBaseInterfaces;
using IWControl;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWTypes;
using IWXMLTag;
using SWSystem.Units;

namespace IWExtCtrls
{
    /// <summary>
    /// Class: IWExtCtrls.TIWTimer
    /// Base Class: IWBaseHTML40Component.TIWBaseHTML40Component
    /// Interfaces: IWBaseInterfaces.IIWSubmitControl
    /// </summary>
    [TUnitName("IWExtCtrls")]
    public partial class TIWTimer : TIWBaseHTML40Component, IIWSubmitControl
    {
        internal void SetEnabled([In] bool AValue)
        {
            // Only a real change sets DoRefreshControl. Interval's setter writes its field without
            // any such flag.
            if (FEnabled != AValue)
            {
                FEnabled = AValue;
                DoRefreshControl = true;
            }
        }

        protected internal void DoOnAsyncTimer(TStringList AParams)
        {
            // Target of the callback registered in RenderScripts; with no handler assigned the
            // call does nothing.
            if (get_OnAsyncTimer() != null)
                get_OnAsyncTimer()(this, AParams);
        }

        protected internal virtual void Submit([In] string AValue)
        {
            // The parameter is stored before OnTimer fires, so a handler can read it through
            // GetSubmitParam.
            FSubmitParam = AValue;
            if (get_OnTimer() != null)
                get_OnTimer()((object)this);
        }

        void IIWSubmitControl.Submit(string AValue)
        {
            this.Submit(AValue);
        }

        protected internal TSubmitProc GetSubmitProc()
        {
            // The delegate binds to the virtual Submit, so an override in a subclass is the method
            // that gets called.
            TSubmitProc Result = new TSubmitProc(this.Submit);
            return Result;
        }

        TSubmitProc IIWSubmitControl.getSubmitProc()
        {
            return this.GetSubmitProc();
        }

        protected internal TIWControlEncode ControlEncode
        {
            get
            {
                // Always returns ceNone, and SetControlEncode is empty, so assigning ControlEncode
                // has no effect.
                TIWControlEncode Result = TIWControlEncode.ceNone;
                return Result;
            }
            [param: In]
            set
            {
                SetControlEncode(value);
            }
        }

        protected internal void SetControlEncode([In] TIWControlEncode AValue)
        { }

        protected internal override void InitControl()
        {
            base.InitControl();
            FEnabled = true;
            // In the non-async path Interval is handed to setTimeout, which counts milliseconds,
            // so 1000 fires after one second.
            Interval = 1000;
        }

        protected internal override void RenderScripts(TIWBaseHTMLComponentContext AComponentContext)
        {
            TIWComponent40Context LContext;
            // Starts as null, and string.Concat treats null as empty, so the first concatenation
            // below yields only the new text.
            string LScript = default;

            // An assigned OnAsyncTimer handler takes priority, and in that case this method
            // schedules no submit for OnTimer.
            if (FOnAsyncTimer != null)
            {
                // The callback is registered as HTMLName plus ".DoOnAsyncTimer", and the same name
                // is passed to the client IWTimer constructor, so the two must match.
                AComponentContext.WebApplication.RegisterCallBack(string.Concat(HTMLName, ".DoOnAsyncTimer"), new IWApplication.TIWCallbackFunction(DoOnAsyncTimer));
                (AComponentContext.PageContext as IWRenderContext.TIWPageContext40).AddToInitProc(string.Concat(new string[] { "window.", HTMLName, " = new IWTimer(", SWSystem.Units.SWSystem.iif(Enabled, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1980682874)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1382344540))), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 564242574)), Borland.Vcl.Units.SysUtils.IntToStr(Interval), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 451384064)), HTMLName, ".DoOnAsyncTimer\");" }));
            }
            else
            {
                LContext = (AComponentContext as IWRenderContext.TIWComponent40Context);
                // An Interval of 0 or less counts as disabled. A partial update then emits code
                // that clears the id stored under HTMLName_ID if one exists, and a full render
                // adds a different init statement instead.
                if (Enabled && Interval > 0)
                {
                    // For HTMLName "IWTIMER1" and Interval 1000, this stores in
                    // IWTop().IWTIMER1_ID the id of a setTimeout that calls SubmitClickConfirm
                    // with "IWTIMER1" after 1000. A later disabled partial render uses that id to
                    // clear it.
                    LScript = string.Concat(new string[] { LScript, "IWTop().", HTMLName, "_ID=setTimeout('IWTop().SubmitClickConfirm(\"", HTMLName, "\",\"\", false,\"\")',", Borland.Vcl.Units.SysUtils.IntToStr(Interval), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 341456535)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1512988040)) });
                    // During a partial update the script goes into the update init procedure; a
                    // full page render adds it as last-run init code instead.
                    if (LContext.WebApplication.IsPartialUpdate)
                        LContext.AddToUpdateInitProc(LScript);
                    else
                        LContext.AddToInitProcDoLastCode(LScript);
                }
                else if (LContext.WebApplication.IsPartialUpdate)
                    LContext.AddToUpdateInitProc(string.Concat(new string[] { "if(IWTop().", HTMLName, "_ID){clearInterval(IWTop().", HTMLName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1395391313)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1495923123)) }));
                else
                    LContext.AddToInitProc(string.Concat("IWTop().", HTMLName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1046465305)), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 799105074))));
            }
        }

        protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
        {
            // No tag is returned. Instead a "timer" tag is queued on the callback response, and
            // its text calls startTimer or stopTimer on window.HTMLName, the object created by the
            // async branch of RenderScripts.
            TIWXMLTag LTag = new TIWXMLTag("timer", (TIWMarkupLanguageElement)null, default(TIWXMLTag.xu));
            LTag.Contents.AddText(string.Concat("window.", HTMLName, SWSystem.Units.SWSystem.iif(Enabled, ".startTimer();", ".stopTimer();")), false);
            AContext.WebApplication.CallBackResponse.AddTagToExecute(LTag);

            TIWXMLTag Result = null;
            return Result;
        }

        public string GetSubmitParam()
        {
            string Result = FSubmitParam;
            return Result;
        }

        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            // Returns no markup, because the timer exists only as script.
            TIWHTMLTag Result = null;
            return Result;
        }

        [Browsable(true)]
        public bool Enabled
        {
            get
            {
                bool Result = FEnabled;
                return Result;
            }
            [param: In]
            set
            {
                SetEnabled(value);
            }
        }

        [Browsable(true)]
        public int Interval
        {
            get
            {
                int Result = FInterval;
                return Result;
            }
            set
            {
                FInterval = value;
            }
        }

        /// <summary>
        /// Synchronized locks on the instance, so the getter, the setter and the event accessors of
        /// OnTimer all share one lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnTimer()
        {
            TNotifyEvent Result = FOnTimer;
            return Result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnTimer(TNotifyEvent Value)
        {
            FOnTimer = Value;
        }

        public event TNotifyEvent OnTimer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Adding replaces any stored handler instead of combining, so only the last added
                // OnTimer handler runs.
                set_OnTimer(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removal clears the handler only when it is the delegate currently stored;
                // removing any other delegate does nothing.
                if (get_OnTimer() == value)
                    set_OnTimer(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncTimer()
        {
            TIWAsyncEvent Result = FOnAsyncTimer;
            return Result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncTimer(TIWAsyncEvent Value)
        {
            FOnAsyncTimer = Value;
        }

        public event TIWAsyncEvent OnAsyncTimer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Follows the same single-handler replace rule as OnTimer.
                set_OnAsyncTimer(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnAsyncTimer() == value)
                    set_OnAsyncTimer(null);
            }
        }

        static TIWTimer()
        {
            // Forces the unit's static initialization before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
        }

        public TIWTimer(Component AOwner) : base(AOwner)
        { }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWTimerMeta : qp
        {
            public TIWTimerMeta()
            {
                FInstanceTypeHandle = typeof(TIWTimer).TypeHandle;
                FClassParent = qp.btp;
            }

            static TIWTimerMeta()
            {
                // bux holds the single metaclass instance; the timer's static initialization is
                // then forced.
                bux = new IWExtCtrls.TIWTimer.TIWTimerMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWTimer).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                object Result = new TIWTimer(AOwner);
                return Result;
            }
        }
    }
}
