/*
 * Hooks the web dispatcher's before and after stages, serves form resize requests, and answers
 * callback requests for an application session. Each dispatch runs the server controller's
 * optional before and after hooks when licensing allows, and the after stage also logs the
 * response size. ExecCallback runs the active form with the request parameters and then calls
 * SendCookies, which may end the session. It then fills the callback response with either a script
 * that resubmits the whole page, when the active form changed, or with the regenerated form.
 * SendRedirectPage builds the page sent after logout, and JSStringLiteral and JSArgument escape
 * values placed into generated JavaScript.
 */
namespace IWServer {
    using System.Runtime.InteropServices;
    using System.Threading;
    using Borland.Delphi;
    using Borland.Vcl;
    using IWFormTemplate;
    using IWHTML40Interfaces;
    using IWNETFileParser;
    using IWResourceStrings;
    using IWStreams;
    using IWTypes;

    public partial class TIWServer : TCustomWebDispatcher {
        public void IWServerBeforeDispatch(object Sender, TWebRequest Request, TWebResponse Response, ref bool VHandled) {
            // The apartment state is set before the hook runs, so the hook and the rest of the
            // dispatch run on a thread with the controller's setting.
            Thread.CurrentThread.ApartmentState = IWGlobal.Units.IWGlobal.GServerController.ApartmentState;
            // The hook runs only when one is assigned and the license grants laProcessDispatch;
            // VHandled is passed by reference so the hook can mark the request as handled.
            if (IWGlobal.Units.IWGlobal.GServerController.get_OnBeforeDispatch() != null && IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laProcessDispatch)) {
                IWGlobal.Units.IWGlobal.GServerController.get_OnBeforeDispatch()(Sender, Request, Response, ref VHandled);
            }
        }
        
        public void IWServerAfterDispatch(object Sender, TWebRequest Request, TWebResponse Response, ref bool VHandled) {
            if (IWGlobal.Units.IWGlobal.GServerController.get_OnAfterDispatch() != null && IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laProcessDispatch)) {
                IWGlobal.Units.IWGlobal.GServerController.get_OnAfterDispatch()(Sender, Request, Response, ref VHandled);
            }
            // The byte count comes from the content stream when there is one, otherwise from the
            // declared ContentLength.
            int bytes;
            if (Response.ContentStream != null) {
                long size = Response.ContentStream.Size;
                // Adding 2^31 maps the valid int range onto 0..2^32-1, so this one unsigned
                // compare rejects any size outside int. For example, a size of 3,000,000,000
                // becomes 5,147,483,648, which is above 4,294,967,295, so it throws; a size of
                // 1,000 becomes 2,147,484,648 and passes.
                if (unchecked((ulong)(size + 2147483648L)) > 4294967295UL) 
                    throw new ERangeError(Borland.Vcl.Units.SysConst.SRangeError);
                else
                    bytes = (int)size;
            }
            else {
                bytes = Response.ContentLength;
            }
            this.LogBytes(bytes);
        }
        
        /// <summary>
        /// Forwards the message to the global synchronized logger.
        /// </summary>
        protected internal void Log([In] string AMsg) {
            IWGlobal.Units.IWGlobal.GSyncLog(AMsg);
        }
        
        /// <summary>
        /// Forwards the byte count to the global synchronized byte log.
        /// </summary>
        protected internal void LogBytes([In] int ABytes) {
            IWGlobal.Units.IWGlobal.GSyncLogBytes(ABytes);
        }

        [TMethod(0x4)]
        internal static void SendCookies(ca Self, TWebResponse AResponse, ref IWApplication.TIWApplication AWebApplication) {
            // A terminated session gets a cookie with an expiry in the past before the application
            // is torn down; a live session gets a cookie refreshed to its timeout.
            if (AWebApplication.Terminated) {
                if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie) {
                    TCookie cookie = AResponse.Cookies.Add();
                    // The cookie name is "IntraWeb_" plus the application name with every space
                    // removed, so "My App" gives "IntraWeb_MyApp".
                    cookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", TReplaceFlags.rfReplaceAll);
                    cookie.Value = AWebApplication.AppID + "/" + Borland.Vcl.Units.SysUtils.IntToStr((long)((ulong)AWebApplication.TrackID));
                    cookie.Path = AWebApplication.AppURLBase;
                    // TDateTime counts days, so -1000 + 2 moves the expiry 998 days before Now
                    // plus the bias.
                    cookie.Expires = (TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Self) - 1000) + 2); // Makes sure is expired!
                }
                //Session is finished
                TerminateApplication(Self, AWebApplication, AResponse);
            }
            else {
                if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie) {
                    TCookie cookie = AResponse.Cookies.Add();
                    cookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", TReplaceFlags.rfReplaceAll);
                    // The value joins AppID and TrackID with "_" here, whereas the terminated
                    // branch and ExecCallback join them with "/".
                    cookie.Value = AWebApplication.AppID + "_" + Borland.Vcl.Units.SysUtils.IntToStr((long)((ulong)AWebApplication.TrackID));
                    cookie.Path = AWebApplication.AppURLBase;
                    // With a timeout of zero or less no Expires is set. The timeout in minutes is
                    // turned into days: 20 minutes gives 1,200,000 / 86,400,000, about 0.0139
                    // days. The checked multiply throws OverflowException when SessionTimeOut
                    // exceeds about 35,791 minutes.
                    if (AWebApplication.SessionTimeOut > 0) {
                        cookie.Expires = (TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Self) + (checked(AWebApplication.SessionTimeOut * 60000) / 86400000.0)) + 2);
                    }
                }
            }
        }
        
        [TMethod(0x4)]
        internal static void SendRedirectPage(ca Self, ref IWApplication.TIWApplication AWebApplication, TWebResponse AResponse) {
            // no-cache is sent both as an HTTP header and as meta tags in the page head.
            AResponse.CustomHeaders.Add("Cache-Control: no-cache");
            string head = "<head>" + @"
    <meta http-equiv=""Refresh"" content=""1; URL=" + AWebApplication.RedirectURL + @""">
     <meta http-equiv=""cache-control"" content=""no-cache"">
     <meta http-equiv=""pragma"" content=""no-cache"">";
            // A partial update gets a script that moves the top window to RedirectURL. Otherwise
            // the head with a one-second Refresh meta tag is used. In the script case the meta
            // tags are not sent.
            string body = SWSystem.Units.SWSystem.iif(AWebApplication.IsPartialUpdate, "<script>" + IWServer.Units.IWServer.cpf() + " IWTop().window.location.href = \"" + 
                AWebApplication.RedirectURL + "\";</script>", head);
            string html = "<HTML>" + body + "<BODY>You were logged out of the application. " + "</BODY></HTML>";
            AResponse.Content = html;
        }
        
        protected internal void ServeFormResizeCommand(IWApplication.TIWApplication AWebApplication, [In] uint ATrackID, TWebRequest ARequest, TWebResponse AResponse, TStrings AParams, string AClientIP) {
            int width;
            int height;
            IIWHTML40Form form;

            // The application is stored in the thread variable before anything else uses it on
            // this thread.
            IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(AWebApplication);
            // Uploaded files are taken from this dispatcher's Request, not from ARequest, and the
            // list is cleared when they are not THTTPFiles.
            if ((object)this.Request.Files is THTTPFiles) {
                AWebApplication.FileList = (object)this.Request.Files as THTTPFiles;
            }
            else {
                AWebApplication.FileList = null;
            }
            AWebApplication.Initialize(ARequest, AResponse);
            // When the active form does not expose the HTML 4.0 form interface, nothing is resized
            // and no content is written.
            form = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(AWebApplication.ActiveForm);
            if (form != null) {
                // A missing or non-numeric IW_Width or IW_Height keeps the form's current size;
                // for example, "abc" for IW_Width leaves the width at form.Width.
                width = Borland.Vcl.Units.SysUtils.StrToIntDef(AParams.get_Values("IW_Width"), form.Width);
                height = Borland.Vcl.Units.SysUtils.StrToIntDef(AParams.get_Values("IW_Height"), form.Height);
                // Control refresh is switched off before SetBounds, so the bounds change runs with
                // it off.
                IWHTML40Interfaces.Units.IWHTML40Interfaces.SetDoRefreshControl(form.InterfaceInstance(), false);
                form.SetBounds(0, 0, width, height);
                AWebApplication.FormWidth = width;
                AWebApplication.FormHeight = height;
                this.Log(IWResourceStrings.Units.IWResourceStrings.RSLogResizeCommand + Borland.Vcl.Units.SysUtils.IntToStr(width) + " x " + Borland.Vcl.Units.SysUtils.IntToStr(height));
                // Content is written only when ATrackID is nonzero. It is a page whose script
                // carries the new control positions and clears GSubmitting; the split literals
                // join to "</script></head></html>".
                if (ATrackID > 0) {
                    AResponse.Content = "<html><head><script>" + form.GenerateControlPositions() + IWServer.Units.IWServer.cpf() + "IWTop().GSubmitting=false;" + "</" +
                        "script></h" + "ead></" + "html>";
                }
            }
        }
        
        private static string JSStringLiteral(string AValue) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("'");
            if (AValue != null) {
                foreach (char c in AValue) {
                    if (c == '\\' || c == '\'' || c == '"') {
                        sb.Append('\\').Append(c);
                    }
                    else if (c < ' ' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029') {
                        sb.Append("\\u").Append(((int)c).ToString("x4"));
                    }
                    else {
                        sb.Append(c);
                    }
                }
            }
            return sb.Append('\'').ToString();
        }

        /// <summary>
        /// Passes a value through unquoted only when it is an optional leading minus followed by at
        /// least one digit, so "-12" stays -12. A lone "-" fails because nothing follows the minus
        /// and is quoted, as are "", null and "1.5".
        /// </summary>
        private static string JSArgument(string AValue) {
            if (AValue != null && AValue.Length > 0) {
                int start = AValue[0] == '-' ? 1 : 0;
                bool numeric = AValue.Length > start;
                for (int i = start; i < AValue.Length && numeric; i++) {
                    numeric = AValue[i] >= '0' && AValue[i] <= '9';
                }
                if (numeric) {
                    return AValue;
                }
            }
            return JSStringLiteral(AValue);
        }

        [TMethod(0x4)]
        protected internal static void ExecCallback(ca Self, ref IWApplication.TIWApplication AWebApplication, [In] uint ATrackID, TStrings AParams, TWebResponse AResponse) {
            string url;
            TIWRenderStream stream;
            // The update mode and form name are read before the form runs, so a change of the
            // active form can be detected afterwards. The cast assumes the active form is a
            // TIWAppForm.
            TIWFormUpdateMode updateMode = ((object)AWebApplication.ActiveForm as IWAppForm.TIWAppForm).UpdateMode;
            TCookie cookie;
            string script;
            string formName = Borland.Vcl.TComponentHelper.get_Name(AWebApplication.ActiveForm);
            // A terminated session that already has a RedirectURL skips running the form.
            if (AWebApplication.Terminated && !string.IsNullOrEmpty(AWebApplication.RedirectURL)) {
                //Don't have to generate a form - just need to redirect or logout since we already know what
                //we need to do.
            }
            else {
                AWebApplication.ExecuteActiveForm(AParams);
            }
            // SendCookies runs before the Terminated check below because it may terminate the
            // application itself.
            SendCookies(Self, AResponse, ref AWebApplication);
            stream = new TIWRenderStream();
            if (!AWebApplication.Terminated) {
                // A different active form name means a new form was shown, so the client is told
                // to resubmit the whole page instead of receiving a partial update.
                if ((Borland.Vcl.TComponentHelper.get_Name(AWebApplication.ActiveForm) ?? "") != (formName ?? "")) {
                    switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod) {
                        case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
                        default: {
                            // Hidden tracking writes the new TrackID into the submit form's
                            // IW_TrackID_ field. In partial mode the target is HiddenSubmitForm.
                            // When IW_MainPageSubmitControl is set, SubmitNextFile is called with
                            // that control and its parameter instead of a plain submit.
                            script = "topmost().GSubmitting = false; topmost().ValidClick = true;\r\ntopmost().document." + 
                                SWSystem.Units.SWSystem.iif(updateMode == TIWFormUpdateMode.umPartial, "Hidden", "") + "SubmitForm.IW_TrackID_.value = " + 
                                Borland.Vcl.Units.SysUtils.IntToStr((long)AWebApplication.TrackID) + ";" + "\r\n" +
                                SWSystem.Units.SWSystem.iif(string.IsNullOrEmpty(AParams.get_Values("IW_MainPageSubmitControl")), "topmost().document." + SWSystem.Units.SWSystem.iif(updateMode == TIWFormUpdateMode.umPartial, "Hidden", "") + "SubmitForm.submit();", "topmost().SubmitNextFile(" + JSStringLiteral(AParams.get_Values("IW_MainPageSubmitControl")) + "," + JSArgument(AParams.get_Values("IW_MainPageSubmitControlParam")) + ");") + "\r\n";
                            break;
                        }
                        case IWServerControllerBase.TIWSessionTrackingMethod.tmURL: 
                        case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie: {
                            if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie) {
                                // With cookie tracking, AppID and TrackID are joined directly
                                // after "?" with no separator. A cookie holding the same values is
                                // also added to the response here.
                                url = AWebApplication.AppURLBase + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "?" + AWebApplication.AppID + 
                                    Borland.Vcl.Units.SysUtils.IntToStr((long)AWebApplication.TrackID);
                                cookie = AResponse.Cookies.Add();
                                cookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", TReplaceFlags.rfReplaceAll);
                                cookie.Value = AWebApplication.AppID + "/" + Borland.Vcl.Units.SysUtils.IntToStr((long)AWebApplication.TrackID);
                                cookie.Path = AWebApplication.AppURLBase;
                                if (AWebApplication.SessionTimeOut > 0) {
                                    cookie.Expires = (TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Self) + (checked(AWebApplication.SessionTimeOut * 60000) / 86400000.0)) + 2);
                                }
                            }
                            else {
                                // With URL tracking the session travels in the path as
                                // ExecCmd/TrackID/AppID.
                                url = AWebApplication.AppURLBase + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "/" + Borland.Vcl.Units.SysUtils.IntToStr((long)AWebApplication.TrackID) + "/" + AWebApplication.AppID;
                            }
                            // The action URL is made absolute from the top window's current
                            // protocol and host before the form is submitted.
                            script = "var p = topmost().location.protocol + \"//\" + topmost().location.host + \"" + url + "\";" + "\r\n" + "topmost().GSubmitting = false; topmost().ValidClick = true;" + "\r\n" +
                                        SWSystem.Units.SWSystem.iif(string.IsNullOrEmpty(AParams.get_Values("IW_MainPageSubmitControl")), "topmost().document." + SWSystem.Units.SWSystem.iif((updateMode == TIWFormUpdateMode.umPartial), "Hidden", "") + "SubmitForm.action=p;" + "\r\n" + "topmost().document." + SWSystem.Units.SWSystem.iif((updateMode == TIWFormUpdateMode.umPartial), "Hidden", "") + "SubmitForm.submit();", "topmost().getSubmitForm().action=p;\r\ntopmost().SubmitNextFile(" + JSStringLiteral(AParams.get_Values("IW_MainPageSubmitControl")) + "," + JSArgument(AParams.get_Values("IW_MainPageSubmitControlParam")) + ");") + "\r\n";
                            break;
                        }
                    }
                    AWebApplication.CallBackResponse.AddJavaScriptToExecute(script);
                }
                else {
                    // The form is unchanged, so it is regenerated into the callback response along
                    // with the URL for the next submit; hidden tracking also needs the new TrackID
                    // pushed to the client.
                    AWebApplication.GenerateActiveForm(null);
                    AWebApplication.CallBackResponse.SetSubmitURL(AWebApplication.ExecAction);
                    if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden) {
                        AWebApplication.CallBackResponse.AddJavaScriptToExecute(("topmost().document.SubmitForm.IW_TrackID_.value = " + Borland.Vcl.Units.SysUtils.IntToStr((long)AWebApplication.TrackID)) + ";");
                    }
                }
            }
            // The callback response is rendered into the stream, rewound, and attached to the HTTP
            // response only when it holds data.
            AWebApplication.CallBackResponse.StreamResponse(stream);
            stream.Position = 0;
            if (stream.Size > 0) {
                AResponse.ContentStream = stream;
                if (AResponse.ContentStream.Size == 0) {
                    AResponse.ContentStream = null;
                }
            }
        }
    }
}
