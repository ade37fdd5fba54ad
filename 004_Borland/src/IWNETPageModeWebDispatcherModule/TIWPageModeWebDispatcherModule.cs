/*
 * Default action of a web dispatcher that serves files, embedded resources or page-mode forms,
 * chosen by the first path segment. The path after its leading character is uppercased and split
 * into a prefix, a name and an extension. SMILE serves from the cache directory, RESOURCES and
 * INTRAWEB serve embedded resources, DDD and DEF serve from wwwroot, and anything else is treated
 * as a form name. GenerateForm takes an application from the shared pool or creates one, binds it
 * to the thread, builds and renders the form, and then returns the application to the pool. Any
 * exception becomes an error page.
 */
namespace IWNETPageModeWebDispatcherModule
{
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWServerControllerBase;
using IWNETPageForms;
using IWGlobal;
using SWStrings;
using IWResourceStrings;
using IWKlooch;
using IWApplication;
using IWTypes;
using IWStreams;
using IWServer;
using IWUtils;
using SWSystem;
using IWBaseHTMLForm;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

[TUnitName("IWNETPageModeWebDispatcherModule")]
public class TIWPageModeWebDispatcherModule: TCustomWebDispatcher
{
protected internal override void DoDefaultAction(object Sender, TWebRequest Request, TWebResponse Response, [In, Out] ref bool Handled)
{
    bool DoCache = false;
    string sPathInfoUpper1;
    string sAssemblyPath;
    Type sftype = null;
    // Copy from position 2 drops the leading "/". The Fetch calls then take the pieces in turn.
    // For example, "/smile/a.b/c" gives prefix "SMILE", name "A", extension "B" and remainder "C".
    sPathInfoUpper1 = SysUtils.UpperCase(Borland.Delphi.Units.System.Copy(Request.PathInfo, 2, int.MaxValue));
    sAssemblyPath = SWStrings.Units.SWStrings.Fetch(ref sPathInfoUpper1, "/", true, true);
    string serverResourcePath = SWStrings.Units.SWStrings.Fetch(ref sPathInfoUpper1, ".", true, true);
    string serverResourceFileEx = SWStrings.Units.SWStrings.Fetch(ref sPathInfoUpper1, "/", true, true);
    try
    {
        if (Borland.Delphi.Units.System.CompStr(sAssemblyPath, "SMILE") == 0)
        {
            string cacheDir = IWGlobal.Units.IWGlobal.GServerController.CacheDir;
            // With an extension, the three pieces are joined with dots, so the example above
            // serves cacheDir + "A.B.C". The name is uppercase at this point.
            if (Borland.Delphi.Units.System.CompStr(serverResourceFileEx, "") != 0)
            {
                // FileInFolder throws before ServeFile is reached if the combined name resolves
                // outside the cache directory.
                IWServer.TIWServer.ServeFile(IWServer.TIWServer.MetaTIWServer.Instance,Request, Response, FileInFolder(cacheDir, cacheDir + serverResourcePath + "." + serverResourceFileEx + "." + sPathInfoUpper1), true);
            }
            else
            {
                IWServer.TIWServer.ServeFile(IWServer.TIWServer.MetaTIWServer.Instance,Request, Response, FileInFolder(cacheDir, cacheDir + serverResourcePath), true);
            }
        }
        else if (Borland.Delphi.Units.System.CompStr(sAssemblyPath, "RESOURCES") == 0)
        {
            // Only the name up to any "/" is used, with dots turned into underscores and
            // "ProjectResources." put in front.
            Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream("ProjectResources." + SWStrings.Units.SWStrings.Fetch(ref serverResourcePath, "/", true, true).Replace(".", "_"));
            Response.ContentType = IWUtils.Units.IWUtils.GetContentType("."+ Borland.Delphi.Units.System.Copy(Request.PathInfo, 6, int.MaxValue));
        }
        else if (Borland.Delphi.Units.System.CompStr(sAssemblyPath, "INTRAWEB") == 0)
        {
            Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream("Torrerix.IntraWeb.Resources."+ SWStrings.Units.SWStrings.Fetch(ref serverResourcePath, "/", true, true));
            // The content type is always that of ".js", whatever file was requested.
            Response.ContentType = IWUtils.Units.IWUtils.GetContentType(".js");
        }
        else if ((Borland.Delphi.Units.System.CompStr(sAssemblyPath, "DDD") == 0)||(Borland.Delphi.Units.System.CompStr(sAssemblyPath, "DEF") == 0))
        {
            // DDD and DEF both map onto the "wwwroot" folder under the application path. The
            // extension is re-added only when one was present.
            string wwwRoot = SWSystem.Units.SWSystem.GAppPathname + "wwwroot" + SysUtils.PathDelim;
            IWServer.TIWServer.ServeFile(IWServer.TIWServer.MetaTIWServer.Instance,Request, Response, FileInFolder(wwwRoot, wwwRoot + serverResourcePath + SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.CompStr(serverResourceFileEx, "") != 0, "." + serverResourceFileEx, "")), false);
        }
        else
        {
            string formName;
            // Without path info, the form name comes from the script name instead: one piece up to
            // "/", then one up to ".", are discarded before the name is taken.
            if (Borland.Delphi.Units.System.CompStr(Request.PathInfo, "") == 0)
            {
                string sPathInfoUpper2 = Request.InternalScriptName;
                SWStrings.Units.SWStrings.Fetch(ref sPathInfoUpper2, "/", true, true);
                SWStrings.Units.SWStrings.Fetch(ref sPathInfoUpper2, ".", true, true);
                formName = SWStrings.Units.SWStrings.Fetch(ref sPathInfoUpper2, "/", true, true);
            }
            else
            {
                // Only the part up to the first "/" is dropped. The name keeps its original case,
                // and later matching ignores case anyway.
                string sPathInfoUpper2 = Request.PathInfo;
                SWStrings.Units.SWStrings.Fetch(ref sPathInfoUpper2, "/", true, true);
                formName = sPathInfoUpper2;
            }
            // sftype is still null here, so GenerateForm resolves the form by name through the
            // reference service.
            if (IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GReferenceService != null)
            {
                Response.Content = GenerateForm(sftype, Request, Response, formName);
            }
            else
            {
                // Searches the assembly that holds the handler factory's type. It looks for a
                // TIWBaseHTMLForm subclass named formName or "C" + formName, compared without
                // case, and stops at the first match in GetTypes order.
                Assembly sha1 = Assembly.GetAssembly(Borland.Vcl.Units.NETHandlerApp.GHandlerFactory.GetType());
                foreach (Type c in sha1.GetTypes())
                {
                    if ((SysUtils.AnsiSameText(c.Name, formName))&&(c.IsSubclassOf(typeof(IWBaseHTMLForm.TIWBaseHTMLForm))))
                    {
                        Response.Content = GenerateForm(c, Request, Response, formName);
                        Handled = true;
                        break;
                    }
                    else if ((SysUtils.AnsiSameText(c.Name, "C" + formName))&&(c.IsSubclassOf(typeof(IWBaseHTMLForm.TIWBaseHTMLForm))))
                    {
                        Response.Content = GenerateForm(c, Request, Response, formName);
                        Handled = true;
                        break;
                    }
                }
            }
        }
    }
    catch (Exception e)
    {
        // Catches everything thrown above, including FileInFolder's "File not found" and the
        // license and server-controller checks in GenerateForm.
        Response.Content = IWServer.TIWServer.ServeError(IWServer.TIWServer.MetaTIWServer.Instance,Request, e.Message);
        Handled = true;
    }
    if (DoCache)
    {
        Response.CustomHeaders.set_Values("Cache-Control", "max-age=3600");
    }
    else
    {
        // All our forms must be not cached
        Response.CustomHeaders.set_Values("Expires", "0");
        Response.CustomHeaders.set_Values("Cache-Control", "must-revalidate");
    }
    // Rewinds any content stream so it is sent from its start. This is also the only place where a
    // resource branch marks the request handled.
    if (Response.ContentStream != null)
    {
        Response.ContentStream.Position = 0;
        Handled = true;
    }
}

/// <summary>
/// Both paths are resolved to absolute form, and an empty base means the current directory. The
/// trailing separator stops "/app/cache" from matching "/app/cacheX/f". The prefix test ignores
/// case. "/app/cache/../x" resolves to "/app/x" and throws. On success, the unresolved AFileName is
/// returned.
/// </summary>
private static string FileInFolder(string ABaseDir, string AFileName)
{
    string baseDir = System.IO.Path.GetFullPath(string.IsNullOrEmpty(ABaseDir) ? "." : ABaseDir);
    if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
    {
        baseDir = baseDir + System.IO.Path.DirectorySeparatorChar;
    }
    string fullName = System.IO.Path.GetFullPath(AFileName);
    if (!fullName.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
    {
        throw new Exception("File not found");
    }
    return AFileName;
}

protected internal string GenerateForm(Type AFormType, TWebRequest Request, TWebResponse Response, string AFormName)
{
    // The license check comes before anything else, so an unlicensed server throws without
    // touching the application pool.
    if (!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laPageMode))
    {
      throw new Exception ("PageMode is only available in Enterprise edition");
    }
    IWBaseHTMLForm.TIWBaseHTMLForm fm = null;
    if ((IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval)&&(!SysUtils.AnsiSameText("127.0.0.1",Request.Host))&&(!SysUtils.AnsiSameText("localhost",Request.Host)))
    {
        throw new Exception(SysUtils.Format("To use IntraWeb evaluation mode, 127.0.0.1 must be used as the IP of the host.\r\n<P>The IP/Address you used was %s.%s", new object[]{Request.Host, IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal}));
    }
    IWApplication.TIWApplication app = null;
    if (IWGlobal.Units.IWGlobal.GServerController == null)
    {
        throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSNoServerController);
    }
    // GET requests use the query fields and other methods use the content fields. The same list
    // seeds the application and later the form's Params.
    TStrings qstrings = null;
    {
        if (Request.MethodType == TMethodType.mtGet)
        {
            qstrings = Request.QueryFields;
        }
        else
        { // PUT or POST
            qstrings = Request.ContentFields;
        }

    }
    {
        // The pool stays locked while an application is taken. A reused one is the item at index
        // 0, which is removed and then reinitialised with this request's data. The finally block
        // unlocks the pool even if construction throws.
        TList tl = IWGlobal.Units.IWGlobal.GIWApplicationPool.LockList();
        try
        {
           if (tl.Count == 0)
           {
                app = new IWApplication.TIWApplication(IWServer.TIWServer.DetermineBrowser(IWServer.TIWServer.MetaTIWServer.Instance,Request.UserAgent),Request.UserAgent,Request.RemoteAddr, "", "", Request.Referer, qstrings, Request.InternalScriptName);
           }
           else
           {
                app = tl.get_Items(0) as IWApplication.TIWApplication;
                tl.Delete(0);
                app.InitApplication(IWServer.TIWServer.DetermineBrowser(IWServer.TIWServer.MetaTIWServer.Instance,Request.UserAgent),Request.UserAgent,Request.RemoteAddr, "", "", Request.Referer, qstrings, Request.InternalScriptName);
           }
        }
        finally
        {
            IWGlobal.Units.IWGlobal.GIWApplicationPool.UnlockList();
        }

    }
    // The thread variable is set before the form is created. That way, data modules created with
    // the form reach this application through the form list manager's AddDataModule hook.
    IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(app);
    // A known type is constructed with the application as its single argument. Otherwise the
    // reference service is asked for the form by name.
    if (AFormType != null)
    {
        object[] args = new object[1];
        args[0] = app;
        fm = (IWBaseHTMLForm.TIWBaseHTMLForm)Activator.CreateInstance(AFormType, args);
    }
    else if (IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GReferenceService != null)
    {
         fm = IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GReferenceService.GetReference(AFormName) as IWBaseHTMLForm.TIWBaseHTMLForm;
    }
    string result = null;
    if (fm != null)
    {
        try
        {
            app.Initialize(Request, Response);
            TIWRenderStream r = new IWStreams.TIWRenderStream();
            try
            {
                if (fm != null)
                {
                    fm.Params.Assign(qstrings);
                    // Only TIWPageForm and TIWPageForm32 produce output. Any other form type
                    // leaves result null.
                    if (fm is IWNETPageForms.TIWPageForm)
                    {
                      IWNETPageForms.TIWPageForm iwBaseForm = (fm as IWNETPageForms.TIWPageForm);
                      iwBaseForm.Context = (Request as Borland.Vcl.TDotNETRequest).Context;
                      if (iwBaseForm.AutoProcess)
                      {
                          iwBaseForm.ExecuteForm();
                      }
                      // When ProduceResponse is false, whatever the form wrote into
                      // Response.Content is returned unchanged.
                      if (iwBaseForm.ProduceResponse)
                      {
                          iwBaseForm.GenerateForm(r);
                          result = r.Extract();
                      }
                      else
                      {
                          result = Response.Content;
                      }
                    }
                    if (fm is IWNETPageForms.TIWPageForm32)
                    {
                      IWNETPageForms.TIWPageForm32 iwBaseForm = (fm as IWNETPageForms.TIWPageForm32);
                      iwBaseForm.Context = (Request as Borland.Vcl.TDotNETRequest).Context;
                      if (iwBaseForm.AutoProcess)
                      {
                          iwBaseForm.ExecuteForm();
                      }
                      if (iwBaseForm.ProduceResponse)
                      {
                          iwBaseForm.GenerateForm(r);
                          result = r.Extract();
                      }
                      else
                      {
                          result = Response.Content;
                      }
                    }

                }

            }
            finally
            {
                // FreeAndNil takes its argument by ref as object, so the stream passes through an
                // object local and is cast back.
                object FreeAndNil_Ref;
                FreeAndNil_Ref = r;
                SysUtils.FreeAndNil(ref FreeAndNil_Ref);
                r = FreeAndNil_Ref as IWStreams.TIWRenderStream;
            }

        }
        finally
        {
            // So we Free the Form before we put the App back into the Pool
            fm.Free();
            // This runs even when rendering throws, so the application goes back to the pool and
            // the thread variable is cleared before the exception reaches DoDefaultAction's catch.
            IWGlobal.Units.IWGlobal.GIWApplicationPool.Add(app);
            IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(null);
        }
    }
    return result;
}

/// <summary>
/// Publishes this instance in a unit-level global, so the most recently constructed module is the
/// one stored there.
/// </summary>
public TIWPageModeWebDispatcherModule(Component AOwner) : base (AOwner)
{
    IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GPageModeWebDispatcherModule = this;
}

static TIWPageModeWebDispatcherModule() { RuntimeHelpers.RunClassConstructor(typeof(IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule).TypeHandle); }
[TIdentifier("CreateNew")]
public TIWPageModeWebDispatcherModule(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.__nc9517ec8e1f70ab85f638fd0))] Borland.Vcl.__nc9517ec8e1f70ab85f638fd0 c) : base (AOwner, Dummy, c) {}
}
}// IWNETPageModeWebDispatcherModule
