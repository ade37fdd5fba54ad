/*
 * Serves page-mode web requests. DoDefaultAction splits the path into slash-separated segments and
 * serves one of four things: a cache file, a graphic or script from resources, a file under the
 * application's wwwroot folder, or a page form. For a form, it finds the class by name, either
 * through GReferenceService or by scanning the application's assemblies, and passes it to
 * GenerateForm. GenerateForm takes an application object from the global pool, builds and runs the
 * form, renders it into a string, then frees the form and returns the application to the pool.
 * PathInFolder confines served file paths to their base folder, and any exception becomes an error
 * page.
 */
namespace IWNETPageModeWebDispatcherModule {
    [Borland.Delphi.TUnitNameAttribute("IWNETPageModeWebDispatcherModule")]
    public partial class TIWPageModeWebDispatcherModule : Borland.Vcl.TCustomWebDispatcher {
        /// <summary>
        /// Every exception from the branches below, including PathInFolder's path check and
        /// GenerateForm's licence checks, ends in the catch as an error page.
        /// </summary>
        protected internal override void DoDefaultAction(object Sender, Borland.Vcl.TWebRequest Request, Borland.Vcl.TWebResponse Response, ref bool Handled) {
            System.Type wireType = default;
            int i;
            System.Reflection.Assembly LAssembly;
            System.Type[] aTypeArray;
            string FormName;
            // CopyFrom drops the leading slash and the path is upper-cased, so the keywords match
            // regardless of case; each Fetch then takes the next slash-separated segment off the
            // front of Procname. For example /cache/ab/cd/x.gif gives Token CACHE, FirstPart AB,
            // SecondPart CD, and leaves X.GIF in Procname.
            string Procname = Borland.Vcl.Units.SysUtils.UpperCase(CopyFrom(Request.PathInfo, 2));
            string Token = SWStrings.Units.SWStrings.Fetch(ref Procname, "/", true, true);
            string FirstPart = SWStrings.Units.SWStrings.Fetch(ref Procname, "/", true, true);
            string SecondPart = SWStrings.Units.SWStrings.Fetch(ref Procname, "/", true, true);
            try {
                if (Token == "CACHE") {
                    // With a second segment, SecondPart and the rest of the path become subfolders
                    // under FirstPart; otherwise FirstPart alone is looked up in the cache folder.
                    if (!string.IsNullOrEmpty(SecondPart)) {
                        IWServer.TIWServer.ServeFile(IWServer.TIWServer.MetaTIWServer.Instance, Request, Response, PathInFolder(IWGlobal.Units.IWGlobal.GServerController.CacheDir, FirstPart + "\\" + SecondPart + "\\" + Procname), true);
                    } else {
                        IWServer.TIWServer.ServeFile(IWServer.TIWServer.MetaTIWServer.Instance, Request, Response, PathInFolder(IWGlobal.Units.IWGlobal.GServerController.CacheDir, FirstPart), true);
                    }
                } else if (Token == "GFX") {
                    // The resource name is IW_GFX_ plus the segment up to its first dot. The
                    // extension only chooses the content type, which is read from the original
                    // PathInfo.
                    Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream("IW_GFX_" + Borland.Vcl.Units.SysUtils.StringReplace(SWStrings.Units.SWStrings.Fetch(ref FirstPart, ".", true, true), "/", "_", (Borland.Vcl.TReplaceFlags)1));
                    Response.ContentType = IWUtils.Units.IWUtils.GetContentType(Borland.Vcl.Units.SysUtils.ExtractFileExt(Request.PathInfo));
                } else if (Token == "JS") {
                    // Scripts always get the .js content type, whatever extension the URL has.
                    Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream("IW_JS_" + SWStrings.Units.SWStrings.Fetch(ref FirstPart, ".", true, true));
                    Response.ContentType = IWUtils.Units.IWUtils.GetContentType(".js");
                } else if (Token == "FILES" || Token == "FILESNC") {
                    // Only FirstPart, the segment after the token, names the file inside wwwroot.
                    IWServer.TIWServer.ServeFile(IWServer.TIWServer.MetaTIWServer.Instance, Request, Response, PathInFolder(SWSystem.Units.SWSystem.GAppPathname + "wwwroot" + "\\", FirstPart), false);
                } else {
                    // Any other path names a form, read from the original path rather than the
                    // upper-cased copy.
                    if (string.IsNullOrEmpty(Request.PathInfo)) {
                        // With no PathInfo, the name comes from the script path: two Fetch calls
                        // drop everything up to the second slash, and the third keeps the text
                        // before the dot, so /app/Main.aspx gives Main.
                        Procname = Request.InternalScriptName;
                        SWStrings.Units.SWStrings.Fetch(ref Procname, "/", true, true);
                        SWStrings.Units.SWStrings.Fetch(ref Procname, "/", true, true);
                        FormName = SWStrings.Units.SWStrings.Fetch(ref Procname, ".", true, true);
                    } else {
                        // Only the leading slash is removed, so /Main/x leaves Main/x as FormName,
                        // which no class name in the assembly scan can match.
                        Procname = Request.PathInfo;
                        SWStrings.Units.SWStrings.Fetch(ref Procname, "/", true, true);
                        FormName = Procname;
                    }
                    // wireType is still null here, so GenerateForm asks the reference service for
                    // the form by name instead of creating it from a type.
                    if (IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GReferenceService != null) {
                        Response.Content = this.GenerateForm(wireType, Request, Response, FormName);
                        Handled = true;
                    } else {
                        // Page forms are the application's, in its assemblies in bin/.
                        foreach (System.Reflection.Assembly LAppAssembly in System.Web.Compilation.BuildManager.GetReferencedAssemblies()) {
                        LAssembly = LAppAssembly;
                        // Once a form is generated, the remaining assemblies are skipped, because
                        // the break below leaves only the inner loop; assemblies from the global
                        // assembly cache are never searched.
                        if (Handled || LAssembly.GlobalAssemblyCache) continue;
                        aTypeArray = LAssembly.GetTypes();
                        for (i = 0; i < (aTypeArray != null ? aTypeArray.Length : 0); i++) {
                            wireType = aTypeArray[i];
                            // A class matches when its name equals FormName, or T plus FormName,
                            // ignoring case, and it descends from TIWBaseHTMLForm, so Main finds
                            // TMain. With no match, Handled stays false.
                            if (Borland.Vcl.Units.SysUtils.AnsiSameText(wireType.Name, FormName) && wireType.IsSubclassOf(typeof(IWBaseHTMLForm.TIWBaseHTMLForm)) || Borland.Vcl.Units.SysUtils.AnsiSameText(wireType.Name, "T" + FormName) && wireType.IsSubclassOf(typeof(IWBaseHTMLForm.TIWBaseHTMLForm))) {
                                Response.Content = this.GenerateForm(wireType, Request, Response, FormName);
                                Handled = true;
                                break;
                            }
                        }
                        }
                    }
                }
            } catch (System.Exception E) {
                // The error page gets only E.Message; Handled is set so the request counts as
                // answered.
                Response.Content = IWServer.TIWServer.ServeError(IWServer.TIWServer.MetaTIWServer.Instance, Request, E.Message);
                Handled = true;
            }
            // These headers are set on every response, including error pages and unhandled
            // requests.
            Response.CustomHeaders.set_Values("Expires", "0");
            Response.CustomHeaders.set_Values("Cache-Control", "no-cache");
            // The GFX and JS branches set only ContentStream, so this is where they are marked
            // handled; the stream is rewound so it is sent from its first byte.
            if (Response.ContentStream != null) {
                Response.ContentStream.Position = 0L;
                Handled = true;
            }
        }
        /// <summary>
        /// Returns ABase + ARelative unchanged, but only after checking that its fully resolved
        /// form lies inside the resolved base folder; otherwise it throws.
        /// </summary>
        private static string PathInFolder(string ABase, string ARelative) {
            // An empty base resolves as the current folder, matching how the relative ABase +
            // ARelative resolves below.
            string LBase = System.IO.Path.GetFullPath(string.IsNullOrEmpty(ABase) ? "." : ABase);
            // The trailing separator stops a sibling such as wwwroot2 from passing the prefix test
            // against wwwroot.
            if (!LBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) {
                LBase += System.IO.Path.DirectorySeparatorChar;
            }
            string LPath = System.IO.Path.GetFullPath(ABase + ARelative);
            // The comparison ignores case. For example, C:\App\wwwroot\..\x.txt resolves to
            // C:\App\x.txt, which fails the test against C:\App\wwwroot\ and throws.
            if (!LPath.StartsWith(LBase, System.StringComparison.OrdinalIgnoreCase)) {
                throw new System.Exception("Invalid file path");
            }
            return ABase + ARelative;
        }
        /// <summary>
        /// One-based copy from Index to the end: CopyFrom("/abc", 2) is "abc". A null S or an Index
        /// past the end, as with "/", gives an empty string.
        /// </summary>
        private static string CopyFrom(string S, int Index) {
            if (S == null || Index > S.Length) {
                return "";
            }
            return S.Substring(Index - 1);
        }
        /// <summary>
        /// Creates the form from AFormType, or asks GReferenceService for AFormName when the type
        /// is null, runs it on a pooled application and returns the rendered page. With no form it
        /// returns null.
        /// </summary>
        protected internal string GenerateForm(System.Type AFormType, Borland.Vcl.TWebRequest Request, Borland.Vcl.TWebResponse Response, string AFormName) {
            // These checks run before the pool is touched, so a failure here leaves the pool
            // unchanged.
            if (!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laPageMode)) {
                throw new System.Exception("PageMode is only available in Enterprise edition");
            }
            IWBaseHTMLForm.TIWBaseHTMLForm WebForm = default;
            IWApplication.TIWApplication LWebApplication;
            Borland.Vcl.TList LockedList;
            Borland.Vcl.TStrings LFields;
            string Result = default;
            IWStreams.TIWRenderStream Payload;
            object PayloadRef = default;
            object[] ConstructorArgs = default;
            IWNETPageForms.TIWPageForm PageForm;
            IWNETPageForms.TIWPageForm32 PageForm32;
            if (IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval && !Borland.Vcl.Units.SysUtils.AnsiSameText("127.0.0.1", Request.Host) && !Borland.Vcl.Units.SysUtils.AnsiSameText("localhost", Request.Host)) {
                throw new System.Exception(Borland.Vcl.Units.SysUtils.Format("To use IntraWeb evaluation mode, 127.0.0.1 must be used as the IP of the host.\r\n<P>The IP/Address you used was %s.%s", new object[] { Request.Host, IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal }));
            }
            if (IWGlobal.Units.IWGlobal.GServerController == null) {
                throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSNoServerController);
            }
            // Form parameters come from the query string for GET and from the posted body for
            // every other method.
            if (Request.MethodType == Borland.Vcl.TMethodType.mtGet) {
                LFields = Request.QueryFields;
            } else {
                LFields = Request.ContentFields;
            }
            // The list stays locked only while one application is taken out; the finally unlocks
            // it even if creating or initialising that application throws.
            LockedList = IWGlobal.Units.IWGlobal.GIWApplicationPool.LockList();
            try {
                if (LockedList.Count == 0) {
                    LWebApplication = new IWApplication.TIWApplication(IWServer.TIWServer.DetermineBrowser(IWServer.TIWServer.MetaTIWServer.Instance, Request.UserAgent), Request.UserAgent, Request.RemoteAddr, "", "", Request.Referer, LFields, Request.InternalScriptName);
                } else {
                    // The first pooled application is removed from the list, so no other request
                    // can take it, and is then reinitialised with this request's browser, address
                    // and fields.
                    LWebApplication = LockedList.get_Items(0) as IWApplication.TIWApplication;
                    LockedList.Delete(0);
                    LWebApplication.InitApplication(IWServer.TIWServer.DetermineBrowser(IWServer.TIWServer.MetaTIWServer.Instance, Request.UserAgent), Request.UserAgent, Request.RemoteAddr, "", "", Request.Referer, LFields, Request.InternalScriptName);
                }
            } finally {
                IWGlobal.Units.IWGlobal.GIWApplicationPool.UnlockList();
            }
            // The current application is set before the form is created and cleared in the finally
            // below.
            IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(LWebApplication);
            if (AFormType != null) {
                ConstructorArgs = new object[1];
                ConstructorArgs[0] = LWebApplication;
                WebForm = (IWBaseHTMLForm.TIWBaseHTMLForm)System.Activator.CreateInstance(AFormType, ConstructorArgs);
            } else if (IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GReferenceService != null) {
                WebForm = IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GReferenceService.GetReference(AFormName) as IWBaseHTMLForm.TIWBaseHTMLForm;
            }
            // Without a form, Result stays null and DoDefaultAction writes null content.
            if (WebForm != null) {
                try {
                    LWebApplication.Initialize(Request, Response);
                    Payload = new IWStreams.TIWRenderStream();
                    try {
                        if (WebForm != null) {
                            WebForm.Params.Assign(LFields);
                            if (WebForm is IWNETPageForms.TIWPageForm) {
                                PageForm = WebForm as IWNETPageForms.TIWPageForm;
                                // The request must be a TDotNETRequest; otherwise the cast gives
                                // null and reading Context throws.
                                PageForm.Context = (Request as Borland.Vcl.TDotNETRequest).Context;
                                if (PageForm.AutoProcess) {
                                    PageForm.ExecuteForm();
                                }
                                if (PageForm.ProduceResponse) {
                                    ((IWForm.TIWForm)PageForm).GenerateForm(Payload);
                                    Result = Payload.Extract();
                                } else {
                                    // Without ProduceResponse, Result is whatever the form wrote
                                    // to Response.Content, so DoDefaultAction's assignment keeps
                                    // it.
                                    Result = Response.Content;
                                }
                            }
                            // A form of neither page form class leaves Result null.
                            if (WebForm is IWNETPageForms.TIWPageForm32) {
                                PageForm32 = WebForm as IWNETPageForms.TIWPageForm32;
                                PageForm32.Context = (Request as Borland.Vcl.TDotNETRequest).Context;
                                if (PageForm32.AutoProcess) {
                                    PageForm32.ExecuteForm();
                                }
                                if (PageForm32.ProduceResponse) {
                                    ((IWForm32.TIWForm32)PageForm32).GenerateForm(Payload);
                                    Result = Payload.Extract();
                                } else {
                                    Result = Response.Content;
                                }
                            }
                        }
                    } finally {
                        // FreeAndNil takes an object by reference, hence the round trip through
                        // PayloadRef.
                        PayloadRef = Payload;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref PayloadRef);
                        Payload = PayloadRef as IWStreams.TIWRenderStream;
                    }
                } finally {
                    // The form is freed and the application goes back to the pool even when
                    // rendering throws.
                    WebForm.Free();
                    IWGlobal.Units.IWGlobal.GIWApplicationPool.Add((object)LWebApplication);
                    IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(null);
                }
            }
            return Result;
        }
        /// <summary>
        /// Records this module in the unit's global; each new module replaces the previous one.
        /// </summary>
        public TIWPageModeWebDispatcherModule(System.ComponentModel.Component AOwner) : base(AOwner) {
            IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GPageModeWebDispatcherModule = this;
        }
        /// <summary>
        /// Runs the unit's class constructor so the unit globals this class reads are initialised
        /// first.
        /// </summary>
        static TIWPageModeWebDispatcherModule() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule).TypeHandle);
        }
        /// <summary>
        /// Dummy and Selector are not used; the base constructor receives a default marker.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TIWPageModeWebDispatcherModule(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.TDataModule.TCreateNewKind Selector = default(Borland.Vcl.TDataModule.TCreateNewKind)) : base(AOwner, Dummy, default(Borland.Vcl.TDataModule.TCreateNewMarker)) {
        }
    }
} // IWNETPageModeWebDispatcherModule
