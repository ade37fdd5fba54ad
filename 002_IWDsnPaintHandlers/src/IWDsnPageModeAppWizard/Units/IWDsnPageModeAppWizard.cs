/*
 * Static helpers for a page-mode application wizard. GetBorlandBinPath reads the IDE install root
 * from the current user's registry, and CreateApplicationOnIis runs ControlIIS.exe from that bin
 * folder with an ADD command for a path and a name. A single ResourceManager is created on first
 * use and shared, and GetResourceIconHandle reads icon handles through it. GetDotNetProject maps a
 * tools-API project to its .NET project service.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using IWDsnPageModeAppWizardForm.Units;
using IWResourceStrings.Units;
using SWSystem.Units;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Resources;
using Debug = System.Diagnostics.Debug;
using DebuggerAttribute = System.Diagnostics.DebuggerNonUserCodeAttribute;

namespace IWDsnPageModeAppWizard.Units {
public sealed class IWDsnPageModeAppWizard {
    /// <summary>
    /// Predefined registry root handle for the current user's hive, assigned to TRegistry.RootKey
    /// before any key is opened.
    /// </summary>
    private const uint HKEY_CURRENT_USER = 0x80000001u;

    private class WizardComponents {
        private TIWGalleryCategory galleryCategory;
        private TIWPageModeAppWizard pageModeAppWizard;
    }
    public static object LGallery;
    public static IOTAGalleryCategory IntraWebGalleryCategory = null;

    internal static readonly string ResourceBaseName = "IWDsnPageModeAppWizard";
    /// <summary>
    /// Null until GetResourceManager first creates it, then reused by every later call.
    /// </summary>
    internal static ResourceManager Resources;

    /// <summary>
    /// Returns RootDir with a trailing backslash added if missing, then bin\. For example, RootDir
    /// C:\IDE gives C:\IDE\bin\. Returns an empty string when the key cannot be opened.
    /// </summary>
    internal static string GetBorlandBinPath() {
        string result = "";
        TRegistry _registry = new TRegistry();
        try
        {
            _registry.RootKey = HKEY_CURRENT_USER;
            string iverdata = "3.0";
                // Passing false to OpenKey only opens an existing key and never creates one.
                if (_registry.OpenKey("\\Software\\Borland\\BDS\\" + iverdata + "\\", false)) {
                result = _registry.ReadString("RootDir");
                if (!result.EndsWith("\\")) 
                        result = result + "\\";

                result = result + "bin\\";
                }
            
        }
        finally
        {
            // FreeAndNil takes a ref object parameter, so the registry passes through an object
            // temporary and is read back, which leaves _registry null.
            object tmp_iiserver = _registry;
            SysUtils.FreeAndNil(ref tmp_iiserver);
            _registry = tmp_iiserver as TRegistry;
        }

        return result;
    }

    internal static void CreateApplicationOnIis(string _path, string _name) {
        ProcessStartInfo psi = new ProcessStartInfo();
        // With an empty bin path this is just the bare file name ControlIIS.exe.
        psi.FileName = GetBorlandBinPath() + "ControlIIS.exe";
        // Null inputs become empty strings, and any double quotes inside them are removed so
        // neither value can close its quoted argument early.
        psi.Arguments = "ADD \"" + (_path ?? "").Replace("\"", "") + "\" \"" + (_name ?? "").Replace("\"", "") + "\"";
        psi.CreateNoWindow = true;
        psi.UseShellExecute = false;
        Process p = Process.Start(psi);
        // Blocks until the tool exits; only a non-zero exit code raises the error dialog.
        p.WaitForExit();
        if (p.ExitCode != 0) 
            Dialogs.MessageDlg("Can not create the application on ISS!", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, -1);
    }

    /// <summary>
    /// A null project gives null. Otherwise the service result is cast directly, so a null service
    /// result stays null.
    /// </summary>
    internal static IOTADotNetProject GetDotNetProject(IOTAProject p) {
        IOTADotNetProject result;
        if (p == null) {
            result = null;
        } else {
            result = (IOTADotNetProject)p.GetService(typeof(IOTADotNetProject));
        }

        return result;
    }

    internal static ResourceManager GetResourceManager() {
        if (Resources == null) {
            Resources = new ResourceManager(ResourceBaseName, Assembly.GetExecutingAssembly());
        }

        var result = Resources;
        return result;
    }

    /// <summary>
    /// The named resource must exist and be an Icon; otherwise the as-cast yields null and reading
    /// Handle throws.
    /// </summary>
    internal static IntPtr GetResourceIconHandle(string _id) {
        var result = (GetResourceManager().GetObject(_id.ToString()) as Icon).Handle;
        return result;
    }

    public static void Initialize() {}
}
}
