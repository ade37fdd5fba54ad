/*
 * Supports a project wizard. It finds the IDE's bin folder in the current user's registry and runs
 * a helper executable from there, which registers a web application alias for a path. It also
 * serves icons from an embedded resource set that is loaded on first use. CreateAppOnIIS gets the
 * folder from GetBDSBinDir and quotes each argument with QuoteArgument. It then waits for the
 * helper to exit and shows an error dialog if the exit code is nonzero. GetGlyph reads its icons
 * through GetResourceManager, which keeps one ResourceManager in LRM after the first call.
 */
#region Package/Forms/Unit directives

using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Studio.ToolsAPI;

#endregion Package/Forms/Unit directives

namespace IWDsnPageModeAppWizard.Units
{
    public sealed class IWDsnPageModeAppWizard
    {
        /// <summary>
        /// Forces the static constructors of the listed units to run, in this order, before init,
        /// so their state is ready before any member here is used.
        /// </summary>
        static IWDsnPageModeAppWizard()
        {
            IntraWebGalleryCategory = null;

            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignEditors).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnPageModeAppWizardForm.Units.IWDsnPageModeAppWizardForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);

            init();
        }

        public static object LGallery;
        public static IOTAGalleryCategory IntraWebGalleryCategory;
        /// <summary>
        /// Base name of the embedded resource set that GetResourceManager loads from the executing
        /// assembly.
        /// </summary>
        internal readonly static string lcIWWizardFile = "IWDsnPageModeAppWizard";
        internal static ResourceManager LRM;

        /// <summary>
        /// Win32 predefined handle value for the current user hive, assigned to TRegistry.RootKey.
        /// </summary>
        const uint HKEY_CURRENT_USER = 0x80000001;

        /// <summary>
        /// Returns RootDir from the version key with a backslash and bin\ appended, so C:\IDE
        /// becomes C:\IDE\bin\. If the key can't be opened it returns an empty string, and
        /// CreateAppOnIIS is then left with a bare file name.
        /// </summary>
        internal static string GetBDSBinDir()
        {
            string FResult = "";
            TRegistry LReg = new TRegistry();
            try
            {
                LReg.RootKey = HKEY_CURRENT_USER;
                string LSubKey = "2.0";
                if (LReg.OpenKey(@"\Software\Borland\BDS\" + LSubKey + @"\", false))
                {
                    FResult = LReg.ReadString("RootDir");
                    if (!FResult.EndsWith(@"\"))
                        FResult += @"\";
                    FResult += @"bin\";
                }
            }
            finally
            {
                // FreeAndNil takes an object by reference, so the registry passes through an
                // object local and is copied back, which leaves LReg null.
                object LObj = LReg;
                SysUtils.FreeAndNil(ref LObj);
                LReg = LObj as TRegistry;
            }
            return FResult;
        }

        /// <summary>
        /// Wraps a value in double quotes for a command line. Embedded quotes are removed, and
        /// trailing backslashes are doubled so the last one can't escape the closing quote: C:\web\
        /// becomes "C:\web\\". Null becomes an empty quoted pair.
        /// </summary>
        static string QuoteArgument(string AValue)
        {
            string LValue = AValue == null ? "" : AValue.Replace("\"", "");
            int LCount = 0;
            while (LCount < LValue.Length && LValue[LValue.Length - 1 - LCount] == '\\')
                LCount++;
            return "\"" + LValue + new string('\\', LCount) + "\"";
        }

        internal static void CreateAppOnIIS(string AAlias, string APath)
        {
            ProcessStartInfo LInfo = new ProcessStartInfo();
            LInfo.FileName = GetBDSBinDir() + "ControlIIS.exe";
            LInfo.Arguments = "ADD " + QuoteArgument(AAlias) + " " + QuoteArgument(APath);
            LInfo.CreateNoWindow = true;
            LInfo.UseShellExecute = false;
            // WaitForExit blocks the calling thread until the helper ends, and only then is
            // ExitCode read.
            Process LProcess = Process.Start(LInfo);
            LProcess.WaitForExit();
            if (LProcess.ExitCode != 0)
                Dialogs.MessageDlg("Can not create the application on ISS!", TMsgDlgType.mtError, TMsgDlgButtons.mbOK, -1);
        }

        internal static IOTADotNetProject GetDotNetProject(IOTAProject Project)
        {
            if (Project == null) return null;

            return (IOTADotNetProject)Project.GetService(typeof(IOTADotNetProject));
        }

        /// <summary>
        /// Creates the manager on the first call and returns the same instance from LRM after that.
        /// </summary>
        internal static ResourceManager GetResourceManager()
        {
            if (LRM == null)
                LRM = new ResourceManager(lcIWWizardFile, Assembly.GetExecutingAssembly());
            return LRM;
        }

        internal static IntPtr GetGlyph(string ResourceName)
        {
            // The as cast gives null when the resource is missing or isn't an Icon, and reading
            // Handle then throws a NullReferenceException.
            return (GetResourceManager().GetObject(ResourceName) as Icon).Handle;
        }

        public static void init()
        {
        }
    }
}
