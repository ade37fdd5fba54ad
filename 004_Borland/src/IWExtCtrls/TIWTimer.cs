/*
 * A timer component that makes the browser trigger server events after an interval, without
 * rendering any HTML of its own. When an async handler is set, RenderScripts emits a client
 * IWTimer object wired to a registered callback, which reaches DoOnAsyncTimer. Otherwise it emits
 * a setTimeout that submits the page through SubmitClickConfirm, which arrives at Submit and fires
 * OnTimer. RenderAsync tells the client to start or stop its IWTimer according to Enabled.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using IWTypes;
using IWHTMLTag;
using IWXMLTag;
using IWControl;
using IWExtCtrls;
using IWRenderContext;
using IWMarkupLanguageTag;
using IWBaseRenderContext;
using IWBaseInterfaces;
using IWBaseHTML40Component;

namespace IWExtCtrls
{
    using SWSystem;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// class TIWTimer
    /// </summary>
    [Borland.Delphi.TUnitName("IWExtCtrls")]
    public partial class TIWTimer : TIWBaseHTML40Component, IIWSubmitControl
    {
        /// <summary>
        /// The setter goes through WriteEnabled, which marks the control for rendering again only
        /// when the value actually changes.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool Enabled
        {
            get
            {
                return this.FEnabled;
            }
            set
            {
                bool val_ = value;
                this.WriteEnabled(val_);
            }
        }

        /// <summary>
        /// The value is in milliseconds and is passed to setTimeout or IWTimer. In the non-async
        /// path, zero or less means no submit timer, but IWTimer receives the value unchanged.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int Interval
        {
            get
            {
                return this.FInterval;
            }
            set
            {
                int val_ = value;
                this.FInterval = val_;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnTimer()
        {
            TNotifyEvent result;
            result = this.FOnTimer;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnTimer(TNotifyEvent Value)
        {
            this.FOnTimer = Value;
        }

        /// <summary>
        /// The event holds a single handler: adding one replaces any previous handler, and removing
        /// clears it only when the same delegate is passed.
        /// </summary>
        public event TNotifyEvent OnTimer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnTimer(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (object.ReferenceEquals(this.get_OnTimer(), value))
                    this.set_OnTimer(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWAsyncEvent get_OnAsyncTimer()
        {
            TIWAsyncEvent result;
            result = this.FOnAsyncTimer;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncTimer(TIWAsyncEvent Value)
        {
            this.FOnAsyncTimer = Value;
        }

        /// <summary>
        /// The same single-handler rule as OnTimer applies here.
        /// </summary>
        public event TIWAsyncEvent OnAsyncTimer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnAsyncTimer(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (object.ReferenceEquals(this.get_OnAsyncTimer(), value))
                    this.set_OnAsyncTimer(null);
            }
        }

	internal void WriteEnabled([In] bool AValue)
	{
            if (this.FEnabled != AValue)
	        {
		        this.FEnabled = AValue;
                this.DoRefreshControl = true;
	        }
	}

protected internal void DoOnAsyncTimer(TStringList AParams)
{
    // Does nothing when no async handler is set.
    if (get_OnAsyncTimer() != null)
        get_OnAsyncTimer()(this, AParams);
}

	/// <summary>
	/// method Submit
	/// </summary>
	protected internal virtual void Submit([In] string AValue)
	{
        // The parameter is stored before the event fires, so a handler can read it through
        // GetSubmitParam.
        FSubmitParam = AValue;
        if (get_OnTimer() != null)
            get_OnTimer()(this);
	}
	/// <summary>
	/// method GetSubmitProc
	/// </summary>
	protected internal TSubmitProc GetSubmitProc()
	{
		TSubmitProc result;
        result = new TSubmitProc(this.Submit);
		return result;
	}

	/// <summary>
	/// property ControlEncode
	/// </summary>
	protected internal TIWControlEncode ControlEncode
	{
		get
		{
			// Always ceNone; the setter ignores its value.
			return TIWControlEncode.ceNone;
		}
		set
		{
			TIWControlEncode AValue = value;
            this.SetControlEncode(AValue);
		}
	}
	/// <summary>
	/// method SetControlEncode
	/// </summary>
	protected internal void SetControlEncode([In] TIWControlEncode AValue)
	{
	}
	/// <summary>
	/// method InitControl
	/// </summary>
	protected internal override void InitControl()
	{
		base.InitControl();
		// Sets the field directly, so no refresh is flagged at creation. The default interval is
		// one second.
		this.FEnabled = true;
		this.Interval = 1000;
	}

    protected internal override void RenderScripts(TIWBaseHTMLComponentContext AComponentContext)
    {
        TIWComponent40Context comp40;

        // The async handler decides the mode. For HTMLName IWTIMER1, enabled, with Interval 1000,
        // this emits window.IWTIMER1 = new IWTimer(true,1000,"IWTIMER1.DoOnAsyncTimer"); and
        // registers the same callback name.
        if (this.FOnAsyncTimer != null)
        {
            AComponentContext.WebApplication.RegisterCallBack(this.HTMLName + ".DoOnAsyncTimer", new IWApplication.TIWCallbackFunction(this.DoOnAsyncTimer));
            (AComponentContext.PageContext as TIWPageContext40).AddToInitProc("window." + this.HTMLName + " = new IWTimer(" + SWSystem.Units.SWSystem.iif(Enabled, "true,", "false,") + this.Interval + ",\"" + this.HTMLName + ".DoOnAsyncTimer\");");

        }
        else
        {
            comp40 = AComponentContext as TIWComponent40Context;
            if (this.Enabled && (this.Interval > 0))
            {
                String cmd = "IWTop()." + this.HTMLName + "_ID=setTimeout('IWTop().SubmitClickConfirm(\"" + this.HTMLName + "\",\"\", false,\"\")'," + this.Interval + ",'JavaScript');";
                // In a partial update the command goes into the update init code; on a full page
                // it is added to the init code that runs last.
                if (comp40.WebApplication.IsPartialUpdate)
                {
                    comp40.AddToUpdateInitProc(cmd);
                }
                else
                {
                    comp40.AddToInitProcDoLastCode(cmd);
                }
            }
            else if (comp40.WebApplication.IsPartialUpdate)
            {
                // A disabled timer during a partial update cancels the pending call whose id is
                // stored under the HTMLName_ID global.
                comp40.AddToUpdateInitProc("if(IWTop()." + this.HTMLName + "_ID){clearInterval(IWTop()." + this.HTMLName + "_ID)}");
            }
            else
            {
                // On a full page, a disabled timer only resets its global to null.
                comp40.AddToInitProc("IWTop()." + this.HTMLName + " = null;");
            }
        }
    }

    protected internal override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
    {
        TIWXMLTag result;
        result = new TIWXMLTag("timer", null);
        // Queues a start or stop call for the window-level IWTimer object inside a timer tag of
        // the callback response. The method returns null because the tag has already been handed
        // over.
        result.Contents.AddText("window." + this.HTMLName + SWSystem.Units.SWSystem.iif(Enabled, ".startTimer();", ".stopTimer();"), false);
        AContext.WebApplication.CallBackResponse.AddTagToExecute(result);
        result = null;
        return result;
    }

	/// <summary>
	/// method GetSubmitParam
	/// </summary>
	public string GetSubmitParam()
	{
		string result;
    	result = this.FSubmitParam;
		return result;
	}
	/// <summary>
	/// method RenderHTML
	/// </summary>
	public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
	{
		TIWHTMLTag result;
		// There is no markup; all output comes from RenderScripts.
		result = null;
		return result;
	}

    void IIWSubmitControl.Submit(string AValue)
    {
        // The explicit interface members forward to the protected methods, so interface callers
        // reach the same submit logic.
        this.Submit(AValue);
    }

    TSubmitProc IIWSubmitControl.getSubmitProc()
    {
        return this.GetSubmitProc();
    }


	/// <summary>
	/// constructor Create
	/// </summary>
    public TIWTimer(System.ComponentModel.Component AOwner)
		: base(AOwner)
	{
	}

 }
}
