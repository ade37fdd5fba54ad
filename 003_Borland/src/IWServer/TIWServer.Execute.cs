/*
 * Runs the server side of one request against a web application session: form resize commands,
 * asynchronous callbacks, commands whose track ID matches or lags the session's, and page-template
 * lookups. Each exec path first runs the active form with the request parameters and lets
 * CheckForTerminated act. It then builds a response that re-renders the same form or sends a
 * script telling the browser to resubmit to the new form's URL. Session tracking (URL, cookie or
 * hidden field) decides how the track ID reaches the browser: in the URL, in a cookie, or in a
 * hidden form field. When the session has ended, the in-sync and out-of-sync paths unlock it,
 * clear the caller's reference and the thread's application, and terminate it by its AppID.
 */
using System;

namespace IWServer
{
    public partial class TIWServer
    {
        /// <summary>
        /// Forwards the message to the shared TSyncLog singleton, so every server instance writes
        /// to one log.
        /// </summary>
        protected internal void Log(String AMsg)
        {
            TSyncLog.Log(TSyncLog.MetaTSyncLog.Instance, AMsg);
        }

        /// <summary>
        /// Forwards a byte count to the same TSyncLog singleton that Log uses.
        /// </summary>
        protected internal void LogBytes(Int32 ABytes)
        {
            TSyncLog.LogBytes(TSyncLog.MetaTSyncLog.Instance, ABytes);
        }

        protected internal void ServeFormResizeCommand(IWApplication.TIWApplication AWebApplication, UInt32 ATrackID,
                 Borland.Vcl.TWebRequest ARequest, Borland.Vcl.TWebResponse AResponse, Borland.Vcl.TStrings AParams,
                String AClientIP)
        {
            // Publishes the application as the current thread's web application before any other
            // step, so code reached from Initialize and the form calls can find it.
            IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(AWebApplication);

            // Files are attached only when the request's file collection is a THTTPFiles;
            // otherwise FileList is cleared so a list from an earlier request does not remain.
            if ((Object)Request.Files is IWNETFileParser.THTTPFiles)
            {
                AWebApplication.FileList = (Object)Request.Files as IWNETFileParser.THTTPFiles;
            }
            else
            {
                AWebApplication.FileList = null;
            }

            AWebApplication.Initialize(ARequest, AResponse);
            int LWidth, LHeight;
            // HTML40 is null when the active form does not expose the HTML 4.0 form interface; in
            // that case the method only initializes the application and writes no content.
            IWHTML40Interfaces.IIWHTML40Form HTML40 = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(AWebApplication.ActiveForm);

            if ((HTML40 != null))
            {
                // StrToIntDef falls back to the form's current size when a parameter is missing or
                // not an integer. For example, IW_width "800" with IW_height absent on a 640x480
                // form gives an 800x480 form.
                LWidth = Borland.Vcl.Units.SysUtils.StrToIntDef(AParams.get_Values("IW_width"), HTML40.Width);
                LHeight = Borland.Vcl.Units.SysUtils.StrToIntDef(AParams.get_Values("IW_height"), HTML40.Height);
                // Turns off the control refresh flag before SetBounds, so resizing the form does
                // not mark its controls for a refresh.
                IWHTML40Interfaces.Units.IWHTML40Interfaces.SetDoRefreshControl(HTML40.InterfaceInstance(), false);
                HTML40.SetBounds(0, 0, LWidth, LHeight);
                // The new size is also stored on the application, so the size survives on the
                // session and not only on the form instance.
                AWebApplication.FormWidth = LWidth;
                AWebApplication.FormHeight = LHeight;
                this.Log(IWResourceStrings.Units.IWResourceStrings.RSLogResizeCommand + Borland.Vcl.Units.SysUtils.IntToStr(LWidth) + "," + Borland.Vcl.Units.SysUtils.IntToStr(LHeight));

                // Content is written only for a nonzero track ID; with 0 the response is left as
                // Initialize set it up. The script places the controls for the new size and resets
                // the GSubmitting flag so the browser can submit again.
                if (ATrackID > 0)
                {
                    AResponse.Content = "<html><head><script>" + HTML40.GenerateControlPositions() + "\r\n" + IWServer.Units.IWServer.IWTop() + "IWTop().GSubmitting=false;" + "\r\n" + "</script></head></html>";
                }
            }
        }

        /// <summary>
        /// Handles an asynchronous callback: runs the active form, then builds the callback
        /// response in memory and sends it as the response stream. AWebApplication is passed by ref
        /// because CheckForTerminated may replace it.
        /// </summary>
        protected internal static void ExecCallback(TIWServer.MetaTIWServer Self, ref IWApplication.TIWApplication AWebApplication, UInt32 ATrackID, Borland.Vcl.TStrings AParams, Borland.Vcl.TWebResponse AResponse)
        {
            String LURLBase;
            IWStreams.TIWRenderStream LResponseStream;
            // The update mode is read before the form runs, so the resubmit script below uses the
            // mode of the page the browser currently shows.
            IWTypes.TIWFormUpdateMode LMainPageUpdateMode = ((AWebApplication.ActiveForm as IWAppForm.TIWAppForm).UpdateMode);
            Borland.Vcl.TCookie LCookie;
            String LScript;
            // The active form's name is saved before execution; comparing it afterwards shows
            // whether the event handlers switched to another form.
            String LCompName = Borland.Vcl.TComponentHelper.get_Name(AWebApplication.ActiveForm);
            // The form is not executed when the session has already ended with a nonempty redirect
            // URL, so no event handlers run for a session that is only being redirected.
            if (!(AWebApplication.Terminated && (AWebApplication.RedirectURL != null) && (AWebApplication.RedirectURL.Length > 0)))
            {
                AWebApplication.ExecuteActiveForm(AParams);
            }

            CheckForTerminated(Self, AResponse, ref AWebApplication);
            LResponseStream = new IWStreams.TIWRenderStream();
            if (!AWebApplication.Terminated)
            {
                // A different form name after execution means a callback cannot simply patch the
                // page, so a script makes the browser submit the whole page to the new form.
                if (Borland.Delphi.Units.System.StringCompare(Borland.Vcl.TComponentHelper.get_Name(AWebApplication.ActiveForm), LCompName) != 0)
                {
                    switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
                    {
                        case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
                        case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
                            // The URL and cookie cases share one branch; this test picks the URL
                            // layout and adds the cookie only for cookie tracking.
                            if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
                            {
                                // With cookie tracking the AppID and track ID are joined with no
                                // separator after "?", while the cookie carries them as AppID +
                                // "_" + track ID, e.g. AppID "X1", track 7 gives "X1_7".
                                LURLBase = AWebApplication.AppURLBase + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "?" + AWebApplication.AppID + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID);
                                LCookie = AResponse.Cookies.Add();
                                // The cookie name is a fixed prefix plus the application name with
                                // all spaces removed, e.g. "Sales Desk" becomes prefix +
                                // "SalesDesk".
                                LCookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll);
                                LCookie.Value = AWebApplication.AppID + "_" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID);
                                LCookie.Path = AWebApplication.AppURLBase;

                                // Without a positive timeout no Expires is set. Otherwise the
                                // expiry is Now plus TimeZoneBias plus the timeout in days plus 2
                                // days; a 10-minute timeout adds 600000 / MSecsPerDay, about
                                // 0.0069 day. The checked multiply throws if timeout * 60000
                                // overflows.
                                if (AWebApplication.SessionTimeOut > 0)
                                {
                                    LCookie.Expires = (Borland.Delphi.TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Self) + checked(AWebApplication.SessionTimeOut * 60000) / (Double)Borland.Vcl.Units.SysUtils.MSecsPerDay) + 2d);
                                }
                            }
                            else
                            {
                                // With URL tracking the track ID and AppID are path segments, e.g.
                                // AppURLBase "/app", ExecCmd "EXEC", track 5, AppID "X1" gives
                                // "/app/EXEC/5/X1".
                                LURLBase = AWebApplication.AppURLBase + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "/" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID) + "/" + AWebApplication.AppID;
                            }
                            // The script builds an absolute URL from the browser's own protocol
                            // and host. It then submits either the normal form or, for a
                            // partial-update page, the form prefixed "Hidden"; when
                            // IW_MainPageSubmitControl is set, it hands the pending file submit to
                            // SubmitNextFile instead. iif evaluates both branches, so both strings
                            // are always built.
                            LScript = "var p = topmost().location.protocol + \"//\" + topmost().location.host + \"" + LURLBase + "\";" + "\r\n" +
                                      "topmost().GSubmitting = false; topmost().ValidClick = true;" + "\r\n" +
                                      SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.StringCompare(AParams.get_Values("IW_MainPageSubmitControl"), "") == 0, "topmost().document." + SWSystem.Units.SWSystem.iif(LMainPageUpdateMode == IWTypes.TIWFormUpdateMode.umPartial, "Hidden", "") + "SubmitForm.action=p;" + "\r\n" + "topmost().document." + SWSystem.Units.SWSystem.iif((LMainPageUpdateMode == IWTypes.TIWFormUpdateMode.umPartial), "Hidden", "") + "SubmitForm.submit();", "topmost().getSubmitForm().action=p;\r\ntopmost().SubmitNextFile('" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AParams.get_Values("IW_MainPageSubmitControl")) + "','" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AParams.get_Values("IW_MainPageSubmitControlParam")) + "');") + "\r\n";
                            break;

                        case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
                        default:
                            // With hidden-field tracking the URL stays the same and the new track
                            // ID is written into the IW_TrackID_ field before submitting.
                            LScript = "topmost().GSubmitting = false; topmost().ValidClick = true;" + "\r\n" +
                                      "topmost().document." + SWSystem.Units.SWSystem.iif(LMainPageUpdateMode == IWTypes.TIWFormUpdateMode.umPartial, "Hidden", "") + "SubmitForm.IW_TrackID_.value = " + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID) + ";" + "\r\n" +
                                      SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.StringCompare(AParams.get_Values("IW_MainPageSubmitControl"), "") == 0, "topmost().document." + SWSystem.Units.SWSystem.iif((LMainPageUpdateMode == IWTypes.TIWFormUpdateMode.umPartial), "Hidden", "") + "SubmitForm.submit();", "topmost().SubmitNextFile('" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AParams.get_Values("IW_MainPageSubmitControl")) + "','" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AParams.get_Values("IW_MainPageSubmitControlParam")) + "');") + "\r\n";

                            break;
                    }

                    AWebApplication.CallBackResponse.AddJavaScriptToExecute(LScript);
                }
                else
                {
                    // The form did not change, so it is regenerated with a null stream, which
                    // leaves its output to the callback response. The submit URL and, for hidden
                    // tracking, the track ID field are refreshed to match the session's new state.
                    AWebApplication.GenerateActiveForm(null);
                    AWebApplication.CallBackResponse.SetSubmitURL(AWebApplication.ExecAction);

                    if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden)
                    {
                        AWebApplication.CallBackResponse.AddJavaScriptToExecute("topmost().document.SubmitForm.IW_TrackID_.value = " + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID) + ";");
                    }
                }
            }

            // The callback response is always streamed, even for a terminated session, so whatever
            // CheckForTerminated added to it is also sent.
            AWebApplication.CallBackResponse.StreamResponse(LResponseStream);
            // The position is rewound so the web response sends from the start; an empty stream is
            // not attached.
            LResponseStream.Position = 0;
            if (LResponseStream.Size > 0)
            {
                AResponse.ContentStream = LResponseStream;
                if (AResponse.ContentStream.Size == 0)
                {
                    AResponse.ContentStream = null;
                }
            }
        }

        /// <summary>
        /// Handles a command whose track ID matches the session's: runs the form, then fills the
        /// response according to ACommand, unless CheckForTerminated or an earlier step already
        /// wrote content. AWebApplication may come back null when the session ended.
        /// </summary>
        protected internal static void ExecWhenTracIDIsInSync(TIWServer.MetaTIWServer Self, ref IWApplication.TIWApplication AWebApplication, TCmdCondition ACommand, UInt32 ATrackID,
                Borland.Vcl.TStrings AParams, Borland.Vcl.TWebResponse AResponse)
        {
            String LURLBase;
            IWTypes.TIWFormUpdateMode LMainPageUpdateMode;
            // Forms that are not TIWAppForm have no update mode and are treated as full-page
            // updates (umAll).
            if (AWebApplication.ActiveForm is IWAppForm.TIWAppForm)
            {
                LMainPageUpdateMode = ((AWebApplication.ActiveForm as IWAppForm.TIWAppForm).UpdateMode);
            }
            else
            {
                LMainPageUpdateMode = IWTypes.TIWFormUpdateMode.umAll;
            }

            Borland.Vcl.TCookie LCookie;
            String LContent;
            IWStreams.TIWRenderStream LResponseStream;
            Object LStreamObject;
            String LCompName = Borland.Vcl.TComponentHelper.get_Name(AWebApplication.ActiveForm);

            if (!(AWebApplication.Terminated && (AWebApplication.RedirectURL != null) && (AWebApplication.RedirectURL.Length > 0)))
            {
                AWebApplication.ExecuteActiveForm(AParams);
            }

            CheckForTerminated(Self, AResponse, ref AWebApplication);

            // The response is built only when nothing has been written yet, so content from
            // CheckForTerminated is never overwritten.
            if ((AResponse.ContentStream == null) && (Borland.Delphi.Units.System.StringCompare(AResponse.Content, "") == 0))
            {
                // An empty RedirectURL means normal rendering; otherwise the whole response is the
                // redirect.
                if (Borland.Delphi.Units.System.StringCompare(AWebApplication.RedirectURL, "") == 0)
                {
                    switch (ACommand)
                    {
                        case TCmdCondition.cmdUnknown:
                            break;
                        // Re-entry and exec render the full page. With cookie tracking the cookie
                        // value here is AppID + "_" with no track ID after it.
                        case TCmdCondition.cmdReentry:
                        case TCmdCondition.cmdExec:
                            if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
                            {
                                LCookie = AResponse.Cookies.Add();
                                LCookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll);
                                LCookie.Value = AWebApplication.AppID + "_";
                                LCookie.Path = AWebApplication.AppURLBase;

                                if (AWebApplication.SessionTimeOut > 0)
                                {
                                    LCookie.Expires = (Borland.Delphi.TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Self) + checked(AWebApplication.SessionTimeOut * 60000) / (Double)Borland.Vcl.Units.SysUtils.MSecsPerDay) + 2d);
                                }
                            }
                            LResponseStream = new IWStreams.TIWRenderStream();
                            AWebApplication.GenerateActiveForm(LResponseStream);
                            LResponseStream.Position = 0;
                            // An empty render is freed and the response is left untouched rather
                            // than given a zero-length stream.
                            if (LResponseStream.Size > 0)
                            {
                                AResponse.ContentStream = LResponseStream;
                            }
                            else
                            {
                                LStreamObject = LResponseStream;
                                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LStreamObject);
                                LResponseStream = LStreamObject as IWStreams.TIWRenderStream;
                            }
                            break;

                        // Start renders the page like exec but never touches the cookie.
                        case TCmdCondition.cmdStart:

                            LResponseStream = new IWStreams.TIWRenderStream();
                            AWebApplication.GenerateActiveForm(LResponseStream);

                            LResponseStream.Position = 0;
                            if (LResponseStream.Size > 0)
                            {
                                AResponse.ContentStream = LResponseStream;
                            }
                            else
                            {
                                LStreamObject = LResponseStream;
                                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LStreamObject);
                                LResponseStream = LStreamObject as IWStreams.TIWRenderStream;
                            }

                            // A content stream of length zero, whatever its source, is cleared so
                            // the response is not sent with an empty stream.
                            if ((AResponse.ContentStream != null) && (AResponse.ContentStream.Size == 0))
                            {
                                AResponse.ContentStream = null;
                            }
                            break;

                        case TCmdCondition.cmdStop:
                            break;

                        case TCmdCondition.cmdFiles:
                        case TCmdCondition.cmdFilesNC:
                            break;

                        case TCmdCondition.cmdUpdate:
                        case TCmdCondition.cmdUpload:
                            // A form switch, or any upload, needs a full resubmit script; an
                            // update that stays on the same form just re-renders it below.
                            if ((Borland.Delphi.Units.System.StringCompare(LCompName, Borland.Vcl.TComponentHelper.get_Name(AWebApplication.ActiveForm)) != 0) || (ACommand == TCmdCondition.cmdUpload))
                            {
                                // Clears any stream so the script in Content becomes the response
                                // body.
                                AResponse.ContentStream = null;

                                switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
                                {
                                    case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
                                    case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
                                        // The URL and cookie layouts and the cookie itself follow
                                        // the same rules as in ExecCallback.
                                        if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
                                        {
                                            LURLBase = AWebApplication.AppURLBase + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "?" + AWebApplication.AppID + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID);
                                            LCookie = AResponse.Cookies.Add();
                                            LCookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll);
                                            LCookie.Value = AWebApplication.AppID + "_" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID);
                                            LCookie.Path = AWebApplication.AppURLBase;

                                            if (AWebApplication.SessionTimeOut > 0)
                                            {
                                                LCookie.Expires = (Borland.Delphi.TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Self) + checked(AWebApplication.SessionTimeOut * 60000) / (Double)Borland.Vcl.Units.SysUtils.MSecsPerDay) + 2d);
                                            }
                                        }
                                        else
                                        {
                                            LURLBase = AWebApplication.AppURLBase + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "/" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID) + "/" + AWebApplication.AppID;
                                        }

                                        // Unlike ExecCallback, this script is a complete HTML page
                                        // that uses IWTop(). The "Hidden" form is chosen for an
                                        // update command as well as for a partial-update page.
                                        AResponse.Content = "<html><head><script>" + IWServer.Units.IWServer.IWTop() + "var p = IWTop().location.protocol + \"//\" + IWTop().location.host + \"" + LURLBase + "\";" + "\r\n" +
                                            "IWTop().GSubmitting = false; IWTop().ValidClick = true;" + "\r\n" +
                                            SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.StringCompare(AParams.get_Values("IW_MainPageSubmitControl"), "") == 0, "IWTop().document." + SWSystem.Units.SWSystem.iif((ACommand == TCmdCondition.cmdUpdate) || (LMainPageUpdateMode == IWTypes.TIWFormUpdateMode.umPartial), "Hidden", "") + "SubmitForm.action=p;" + "\r\n" + "IWTop().document." + SWSystem.Units.SWSystem.iif((ACommand == TCmdCondition.cmdUpdate) || (LMainPageUpdateMode == IWTypes.TIWFormUpdateMode.umPartial), "Hidden", "") + "SubmitForm.submit();", "IWTop().getSubmitForm().action=p;\r\nIWTop().SubmitNextFile('" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AParams.get_Values("IW_MainPageSubmitControl")) + "','" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AParams.get_Values("IW_MainPageSubmitControlParam")) + "');") + "\r\n" +
                                            "</script></head></html>";

                                        break;

                                    case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
                                    default:
                                        // Hidden tracking keeps the URL and writes the new track
                                        // ID into IW_TrackID_ on the chosen form before
                                        // submitting.
                                        AResponse.Content = "<html><head>" + "\r\n" +
                                            "<script>" + IWServer.Units.IWServer.IWTop() + "IWTop().GSubmitting = false; IWTop().ValidClick = true;" + "\r\n" +
                                            "IWTop().document." + SWSystem.Units.SWSystem.iif((ACommand == TCmdCondition.cmdUpdate) || (LMainPageUpdateMode == IWTypes.TIWFormUpdateMode.umPartial), "Hidden", "") + "SubmitForm.IW_TrackID_.value = " + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID) + ";" + "\r\n" +
                                            SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.StringCompare(AParams.get_Values("IW_MainPageSubmitControl"), "") == 0, "IWTop().document." + SWSystem.Units.SWSystem.iif((ACommand == TCmdCondition.cmdUpdate) || (LMainPageUpdateMode == IWTypes.TIWFormUpdateMode.umPartial), "Hidden", "") + "SubmitForm.submit();", "IWTop().SubmitNextFile('" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AParams.get_Values("IW_MainPageSubmitControl")) + "','" + IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AParams.get_Values("IW_MainPageSubmitControlParam")) + "');") + "\r\n" +
                                            "</script>" + "\r\n" +
                                            "</head></html>";

                                        break;
                                }
                            }
                            else
                            {
                                LResponseStream = new IWStreams.TIWRenderStream();
                                AWebApplication.GenerateActiveForm(LResponseStream);
                                LResponseStream.Position = 0;
                                // A zero-size render leaves ContentStream unset here, and the
                                // stream is not freed on this path.
                                if (LResponseStream.Size > 0)
                                {
                                    AResponse.ContentStream = LResponseStream;
                                }

                                if ((AResponse.ContentStream != null) && (AResponse.ContentStream.Size == 0))
                                {
                                    AResponse.ContentStream = null;
                                }
                            }
                            break;

                        case TCmdCondition.cmdCache:
                            break;

                        case TCmdCondition.cmdGfx:
                        case TCmdCondition.cmdJs:
                            break;

                        case TCmdCondition.cmdFavIcon:
                            break;

                        case TCmdCondition.cmdResize:
                            break;

                        case TCmdCondition.cmdCall:
                            break;
                    }
                }
                else
                {
                    // GenerateRedirect receives the application by ref as well and may replace it.
                    GenerateRedirect(Self, ref AWebApplication, AResponse);
                }
            }

            // Cleanup for an ended session: the AppID is copied before the reference is cleared,
            // the lock is released, and the thread variable is cleared before the session is
            // terminated by that ID. The caller sees null through the ref parameter.
            if (AWebApplication.Terminated)
            {
                LContent = AWebApplication.AppID;
                AWebApplication.Unlock();
                AWebApplication = null;

                IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(null);
                IWApplication.Units.IWApplication.GSessions.Terminate(LContent);
            }
        }

        /// <summary>
        /// Handles a command whose track ID differs from the session's, such as a back-button or
        /// stale submit. Callbacks get an empty XML reply; other commands go through the
        /// back-button policy and then re-render, redirect or end the session.
        /// </summary>
        protected internal static void ExecWhenTracIDIsNotInSync(TIWServer.MetaTIWServer Self, ref IWApplication.TIWApplication AWebApplication, TCmdCondition ACommand, UInt32 ATrackID,
                 Borland.Vcl.TStrings AParams, Borland.Vcl.TWebResponse AResponse)
        {
            Borland.Vcl.TCookie LCookie;
            Boolean LResync = false;
            Boolean LDoGFXRedirect = false;
            IWStreams.TIWRenderStream LResponseStream;

            // A stale callback is answered with an empty response element and nothing else runs:
            // the form is not executed and the session is not checked for termination.
            if (ACommand == TCmdCondition.cmdCallback)
            {
                LResponseStream = new IWStreams.TIWRenderStream();
                LResponseStream.WriteString("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
                LResponseStream.WriteString("<response></response>");
                AResponse.ContentStream = LResponseStream;
            }
            else
            {
                // Re-entry skips the back-button policy and goes straight to rendering.
                if (ACommand != TCmdCondition.cmdReentry)
                {
                    // DoBackButton compares the request's track ID with the session's and sets
                    // LResync and LDoGFXRedirect through its ref arguments; both start false.
                    IWGlobal.Units.IWGlobal.GServerController.DoBackButton(ATrackID, AWebApplication.TrackID, AParams.get_Values("IW_FormName"), ref LResync, ref LDoGFXRedirect);

                    // Without a resync the form is not executed, and a warning is queued when the
                    // controller asks for one.
                    if (!LResync)
                    {
                        if (IWGlobal.Units.IWGlobal.GServerController.ShowResyncWarning)
                        {
                            AWebApplication.ShowMessage(IWResourceStrings.Units.IWResourceStrings.RSRefreshWarning, IWTypes.TIWShowMessageType.smAlert);
                        }
                    }
                    else if (LDoGFXRedirect)
                    {
                        // The form is executed only when a resync and a GFX redirect are both
                        // requested.
                        AWebApplication.ExecuteActiveForm(AParams);
                    }
                }

                if (AWebApplication.Terminated)
                {
                    // For an ended session under cookie tracking, the cookie gets an expiry of Now
                    // plus the bias minus 1000 days plus 2 days, which lies in the past whenever
                    // the bias is under 998 days, so the browser drops the cookie.
                    if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
                    {
                        LCookie = AResponse.Cookies.Add();
                        LCookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll);
                        LCookie.Value = AWebApplication.AppID + "_" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID);
                        LCookie.Path = AWebApplication.AppURLBase;
                        LCookie.Expires = (Borland.Delphi.TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Self) - 1000) + 2d);
                    }

                    TerminateApplication(Self, AWebApplication, AResponse);
                }
                else if (Borland.Delphi.Units.System.StringCompare(AWebApplication.RedirectURL, "") == 0)
                {
                    // Renders the current form as a full page; an empty render is freed and any
                    // zero-length content stream is cleared, as in the in-sync path.
                    LResponseStream = new IWStreams.TIWRenderStream();
                    AWebApplication.GenerateActiveForm(LResponseStream);
                    LResponseStream.Position = 0;
                    if (LResponseStream.Size > 0)
                    {
                        AResponse.ContentStream = LResponseStream;
                    }
                    else
                    {
                        Object LStreamObject = LResponseStream;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref LStreamObject);
                        LResponseStream = LStreamObject as IWStreams.TIWRenderStream;
                    }

                    if ((AResponse.ContentStream != null) && (AResponse.ContentStream.Size == 0))
                    {
                        AResponse.ContentStream = null;
                    }
                }
                else
                {
                    GenerateRedirect(Self, ref AWebApplication, AResponse);
                }

                // Rechecks Terminated after rendering or redirecting, since either may have ended
                // the session; cleanup matches the in-sync path.
                if (AWebApplication.Terminated)
                {
                    String LContent = AWebApplication.AppID;
                    AWebApplication.Unlock();
                    AWebApplication = null;

                    IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(null);
                    IWApplication.Units.IWApplication.GSessions.Terminate(LContent);
                }
            }
        }

        /// <summary>
        /// Decides whether a request names a page template form and, if that form allows page
        /// access, rewrites ACmd so the request is served as re-entry. GTemplateReferenceFormClass
        /// is left holding the class that was found, or null.
        /// </summary>
        protected internal void DoTemplateReference(Borland.Vcl.TWebRequest Request, ref String ACmd)
        {
            // In application-server mode the command itself is the file name; otherwise the name
            // comes from the script path, and only when ACmd is empty.
            Boolean LDirect = IWGlobal.Units.IWGlobal.GServerType == IWTypes.TIWServerType.stApplication;

            // The global is reset first so a class found for an earlier request does not stay in
            // place when this one names none.
            IWServer.Units.IWServer.GTemplateReferenceFormClass = null;
            IWBaseForm.TIWBaseForm LTemplateReference = null;

            String FileURL;
            String LTemplateName;
            String LExt;
            if (LDirect)
            {
                FileURL = ACmd;
                LTemplateName = FileURL;
                // After Fetch, LTemplateName is tested as the file suffix and the returned LExt is
                // used as the class name.
                LExt = SWStrings.Units.SWStrings.Fetch(ref LTemplateName, ".", true, true);
            }
            else
            {
                if (Borland.Delphi.Units.System.StringCompare(ACmd, "") != 0)
                {
                    return;
                }

                FileURL = Request.ScriptName;
                // Two Fetch calls on "/" remove the first two slash-separated parts of the script
                // name before the suffix is split off.
                SWStrings.Units.SWStrings.Fetch(ref FileURL, "/", true, true);
                SWStrings.Units.SWStrings.Fetch(ref FileURL, "/", true, true);

                LTemplateName = FileURL;
                LExt = SWStrings.Units.SWStrings.Fetch(ref LTemplateName, ".", true, true);
            }

            // Only the "iwp" and "html" suffixes, compared case-insensitively, are treated as
            // template references.
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(LTemplateName, "iwp") || Borland.Vcl.Units.SysUtils.AnsiSameText(LTemplateName, "html"))
            {
                // The class name is uppercased and given a leading "T" if it has none, e.g. "main"
                // becomes "TMAIN" and "tmain" stays "TMAIN".
                LExt = Borland.Vcl.Units.SysUtils.UpperCase(LExt);
                if (Borland.Delphi.Units.System.Pos("T", LExt) != 1)
                {
                    LExt = "T" + LExt;
                }

                // GetClass looks the name up among registered classes; a class that is not a
                // TIWBaseForm class becomes null through the "as" cast, and nothing more happens.
                IWServer.Units.IWServer.GTemplateReferenceFormClass = (Object)Borland.Vcl.Units.Classes.GetClass(LExt) as IWBaseForm.TIWBaseForm.MetaTIWBaseForm;

                if (IWServer.Units.IWServer.GTemplateReferenceFormClass != null)
                {
                    try
                    {
                        // A temporary instance is created with no owner only to read
                        // AllowPageAccess; the finally block frees it even if that check throws.
                        LTemplateReference = IWServer.Units.IWServer.GTemplateReferenceFormClass.Create(null) as IWBaseForm.TIWBaseForm;
                        if (LTemplateReference.AllowPageAccess)
                        {
                            // Cookie tracking turns the request into a re-entry and also sets the
                            // global controller's re-entry command and session auto-creation.
                            if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
                            {
                                IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.Cmd = "REENTRY";
                                IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.AutoCreateSession = true;
                                ACmd = "REENTRY";
                            }
                            else if (LDirect)
                            {
                                // In direct mode without cookie tracking the command is cleared
                                // instead; in other cases ACmd is left unchanged.
                                ACmd = "";
                            }
                        }
                    }
                    finally
                    {
                        if (LTemplateReference != null)
                        {
                            LTemplateReference.Free();
                        }
                    }
                }
            }
        }
    }
}
