/*
 * Helper routines for a project wizard that runs inside the IDE's open tools services. It finds
 * the active project or project group, works out unused project, unit and form names, and reads
 * strings and icons from an embedded resource set. ProjectNotifier relies on shared static state.
 * LProject must hold the project, and LLastProjectName the name last written into its web.config.
 * The notifier rewrites that name to match the project's current file name, either through an open
 * editor buffer or by rewriting the file on disk. It then stores the new name for the next call.
 */
#region Package/Forms/Unit directives

using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Studio.ToolsAPI;

#endregion Package/Forms/Unit directives

namespace IWOctaneDSNTestWizard.Units
{
    public sealed class IWOctaneDSNTestWizard
    {
        /// <summary>
        /// Runs the static constructors of the dependent units in the listed order before init, so
        /// they are initialized before any member here is used.
        /// </summary>
        static IWOctaneDSNTestWizard()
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
            RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWAppForm32.Units.IWAppForm32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWAppFormWAP.Units.IWAppFormWAP).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWUserSessionBase.Units.IWUserSessionBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnAppWizForm.Units.IWDsnAppWizForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnFormWizard.Units.IWDsnFormWizard).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWDsnFrameWizard.Units.IWDsnFrameWizard).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);

            init();
        }

        public static object LGallery;
        /// <summary>
        /// The project name that ProjectNotifier searches for in web.config. It is replaced with
        /// the new name after each successful rewrite.
        /// </summary>
        public static string LLastProjectName;
        public static IOTAGalleryCategory IntraWebGalleryCategory;
        /// <summary>
        /// Base name of the embedded resource set that GetResourceManager loads from the executing
        /// assembly.
        /// </summary>
        internal readonly static string lcIWWizardFile = "IWWizard8";
        internal static ResourceManager LRM;
        internal static DateTime LCreationTime;
        internal static IOTAProject LProject;
        internal static TProjectOptions ProjectOptions;

        const uint HKEY_CURRENT_USER = 0x80000001;

        /// <summary>
        /// Builds the default project folder from the current user's Personal shell folder plus a
        /// fixed subfolder with a trailing backslash. The finally block frees the registry object
        /// even though the return happens inside try.
        /// </summary>
        public static string GetIDEProjectPath()
        {
            TRegistry LRegistry = new TRegistry();
            try
            {
                LRegistry.RootKey = HKEY_CURRENT_USER;
                string LPersonalPath = "";
                if (LRegistry.OpenKey(@"\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", false))
                {
                    LPersonalPath = LRegistry.ReadString("Personal");
                    LRegistry.CloseKey();
                }
                return SysUtils.IncludeTrailingPathDelimiter(LPersonalPath) + @"Borland Studio Projects\";
            }
            finally
            {
              LRegistry.Free();
            }
        }

        /// <summary>
        /// Requires LProject to be set and LLastProjectName to hold the text currently in
        /// web.config. The new name is the project file name without its extension, so
        /// C:\p\Shop.ext gives Shop.
        /// </summary>
        internal static void ProjectNotifier(Object Sender, EventArgs Args)
        {
            int I;
            int J;
            int LPosition;
            int LLen;
            bool LFound;
            IOTAModuleServices LModuleServices;
            IOTAModule LModule;
            TStringList LFile;
            IOTAEditor LEditor;
  
            string LProject = SysUtils.ExtractFileName(IWOctaneDSNTestWizard.LProject.FileName);
            string LNewProjectName = LProject.Substring(0, LProject.Length - SysUtils.ExtractFileExt(LProject).Length);
            
            LFound = false;
            
            LModuleServices = (IOTAModuleServices)BorlandIDE.GetService(typeof(IOTAModuleServices));
            int LIterator;
            // Only modules that are named web.config (case-insensitive) and belong to LProject are
            // handled.
            for (LIterator = 0, J = LModuleServices.ModuleCount - 1; LIterator <= J; LIterator++)
            {
                if (SysUtils.AnsiSameText(SysUtils.ExtractFileName(LModuleServices.GetModule(LIterator).FileName), "web.config") 
                    && IWOctaneDSNTestWizard.LProject.FileInProject(LModuleServices.GetModule(LIterator).FileName))
                {
                    LModule = LModuleServices.GetModule(LIterator);
                    int LIterator2;
                    for (LIterator2 = 0, I = LModule.ModuleFileCount - 1; LIterator2 <= I; LIterator2++)
                    {
                        LEditor = LModule.ModuleFileEditors(LIterator2);

                        // Only source editors with at least one view are edited in place. Through
                        // view 0's buffer, the first Replace call is made, and ReplaceAgain then
                        // repeats it until it returns 0.
                        if (LEditor is IOTASourceEditor)
                        {
                            if ((LEditor as IOTASourceEditor).EditViewCount > 0)
                            {
                                LPosition = (LEditor as IOTASourceEditor).GetEditView(0).Buffer.EditPosition.Replace(
                                    LLastProjectName, LNewProjectName, false, false, true,
                                    OTASearchDirection.Forward,
                                    out LLen);
                                if (LLen == 0)
                                {
                                    if (LPosition != 0)
                                    {
                                        do
                                        {
                                            LPosition = (LEditor as IOTASourceEditor).GetEditView(0).Buffer.EditPosition.ReplaceAgain();
                                        } while (!(LPosition == 0));
                                    }
                                    // After an in-buffer replace, the module is marked modified
                                    // and the view repainted. The change stays in the editor, so
                                    // nothing is saved to disk here.
                                    LLastProjectName = LNewProjectName;
                                    LModule.MarkModified();
                                    LFound = true;

                                    (LEditor as IOTASourceEditor).GetEditView(0).Paint();
                                }
                            }
                        }
                    }
                    // If no editor handled the replace, the file on disk is rewritten with every
                    // occurrence replaced. The IDE is then asked to reload it so the open module
                    // matches the file.
                    if (!LFound)
                    {
                        LFile = new TStringList();
                        try
                        {
                            LFile.LoadFromFile(LModule.FileName);
                            LFile.Text = SysUtils.StringReplace(LFile.Text, LLastProjectName, LNewProjectName, TReplaceFlags.rfReplaceAll);
                            LFile.SaveToFile(LModule.FileName);
                            
                            (BorlandIDE.GetService(typeof(IOTAActionService)) as IOTAActionService).ReloadFile(LModule.FileName);
                        }
                        finally
                        {
                          LFile.Free();
                        }
                        // Updated here as well, so the next call searches for the name just
                        // written.
                        LLastProjectName = LNewProjectName;
                    }
                }
            }
        }

        /// <summary>
        /// Appends the platform directory separator if it is missing, so C:\a becomes C:\a\. Null
        /// and empty strings come back unchanged.
        /// </summary>
        internal static string AddBackSlash([In] string APath)
        {
            if (!string.IsNullOrEmpty(APath) && APath[APath.Length - 1] != Path.DirectorySeparatorChar)
                return APath + new string(Path.DirectorySeparatorChar, 1);
            else
                return APath;
        }

        /// <summary>
        /// Returns the folder of the first open project group with a trailing separator. It returns
        /// an empty string when the module services are unavailable or no group is open.
        /// </summary>
        internal static string GetProjectPath()
        {
            int I;
            int J;
            string LPath;
            IOTAModuleServices LModuleServices;
            
            LPath = "";
            LModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
            if (LModuleServices != null)
            {
                for (I = 0, J = LModuleServices.ModuleCount - 1; I <= J; I++)
                {
                    if (LModuleServices.GetModule(I) is IOTAProjectGroup)
                    {
                        LPath = AddBackSlash(Path.GetDirectoryName(LModuleServices.GetModule(I).FileName));
                        break;
                    }
                }
            }
            return LPath;
        }

        /// <summary>
        /// Finds the smallest suffix n, starting at 1, where no project module has file name
        /// AFileName+n, unit name AUnitName+n or class name AFormName+n, and no file AFileName+n
        /// exists in the default project folder. It then appends n to all three names. For example,
        /// if a module named Unit1 exists, n=1 collides and n=2 is used. A project with no modules
        /// always gets 1.
        /// </summary>
        internal static void GetUniqueModuleNames(IOTAProject AProject, ref string AFileName, ref string AUnitName, ref string AFormName)
        {
            int I;
            int J;
            int LIterator;
            IOTAModuleInfo LModuleInfo;
            bool LExists;
            
            LIterator = 1;
            do
            {
                LExists = false;
                for (I = 0, J = AProject.ModuleCount - 1; I <= J; I++)
                {
                    LModuleInfo = AProject.GetModuleInfo(I);
                    // Once any module collides, the !LExists guard keeps LExists true for the rest
                    // of the pass.
                    if (!LExists && (LModuleInfo.FileName != AFileName + SysUtils.IntToStr(LIterator)) && (LModuleInfo.Name != AUnitName + SysUtils.IntToStr(LIterator))
                        && (LModuleInfo.ClassName != AFormName + SysUtils.IntToStr(LIterator)) && !SysUtils.FileExists(GetIDEProjectPath() + AFileName + SysUtils.IntToStr(LIterator)))
                        LExists = false;
                    else
                        LExists = true;
                }
                LIterator++;
            } while (LExists);
            // The loop increments once more after the pass that found no collision, so this steps
            // back to the suffix that was free.
            LIterator--;
            AFileName += SysUtils.IntToStr(LIterator);
            AUnitName += SysUtils.IntToStr(LIterator);
            AFormName += SysUtils.IntToStr(LIterator);
        }

        /// <summary>
        /// Returns null for a null project; otherwise asks the project for its .NET project
        /// service.
        /// </summary>
        internal static IOTADotNetProject GetDotNetProject(IOTAProject Project)
        {
            if (Project == null) return null;

            return (IOTADotNetProject)Project.GetService(typeof(IOTADotNetProject));
        }

        /// <summary>
        /// An open project group decides the result at once, even if a project module came earlier:
        /// its ActiveProject is returned. Without a group, a single open project is returned. Two
        /// or more projects, or none at all, give null.
        /// </summary>
        internal static IOTAProject GetCurrentProject()
        {
            bool LMulti;
            int I;
            int J;
            IOTAModule LModule;
            IOTAProject LProject;
            
            LMulti = false;
            LProject = null;
            IOTAModuleServices x = (IOTAModuleServices)BorlandIDE.GetService(typeof(IOTAModuleServices));
            for (I = 0, J = x.ModuleCount - 1; I <= J; I++)
            {
                LModule = x.GetModule(I);
                if (SysUtils.Supports(LModule, typeof(IOTAProjectGroup).TypeHandle))
                {
                    LProject = (x.GetModule(I) as IOTAProjectGroup).ActiveProject;
                    return LProject;
                }
                else
                {
                    if (SysUtils.Supports(LModule, typeof(IOTAProject).TypeHandle))
                    {
                        if (LProject == null)
                            LProject = x.GetModule(I) as IOTAProject;
                        else
                            LMulti = true;
                    }
                }
            }
            if (LMulti)
                LProject = null;

            return LProject;
        }

        internal static ResourceManager GetResourceManager()
        {
            if (LRM == null)
                LRM = new ResourceManager(lcIWWizardFile, Assembly.GetExecutingAssembly());
            return LRM;
        }

        /// <summary>
        /// Looks up a string in the lazily created resource set.
        /// </summary>
        internal static string GetText(string ResourceName)
        {
            return GetResourceManager().GetString(ResourceName);
        }

        internal static IntPtr GetGlyph(string ResourceName)
        {
            // The as cast gives null for a missing or non-Icon resource, and reading Handle then
            // throws a NullReferenceException.
            return (GetResourceManager().GetObject(ResourceName) as Icon).Handle;
        }

        /// <summary>
        /// Returns the first module that supports IOTAProjectGroup, or null if there is none or the
        /// module services are unavailable.
        /// </summary>
        internal static IOTAProjectGroup GetActiveProjectGroup()
        {
            int I;
            int J;
            IOTAProjectGroup FResult = null;
            if ((IOTAModuleServices)BorlandIDE.GetService(typeof(IOTAModuleServices)) != null)
            {
                IOTAModuleServices x = (IOTAModuleServices)BorlandIDE.GetService(typeof(IOTAModuleServices));
                for (I = 0, J = x.ModuleCount - 1; I <= J; I++)
                {
                    if (SysUtils.Supports(x.GetModule(I), typeof(IOTAProjectGroup).TypeHandle))
                    {
                        FResult = (x.GetModule(I) as IOTAProjectGroup);
                        break;
                    }
                }
            }
            return FResult;
        }

        /// <summary>
        /// Compares each project's file name, without folder or extension, to AProject in upper
        /// case. So C:\p\Project1.ext matches project1. It stops at the first match.
        /// </summary>
        internal static bool ProjectExists([In] IOTAProjectGroup AProjectGroup, string AProject)
        {
            int I;
            int J;
            bool LExists;

            LExists = false;
            for (I = 0, J = AProjectGroup.ProjectCount - 1; I <= J; I++)
            {
                if (SysUtils.UpperCase(SysUtils.ChangeFileExt(SysUtils.ExtractFileName(AProjectGroup[I].FileName), "")) == SysUtils.UpperCase(AProject))
                {
                    LExists = true;
                    break;
                }
            }
            return LExists;
        }

        /// <summary>
        /// Returns Project&lt;n&gt; for the smallest n from 1 that no project in the group uses.
        /// For example, if Project1 and Project2 exist it returns Project3. A null group always
        /// gives Project1.
        /// </summary>
        internal static string FindNewProjectName([In] IOTAProjectGroup AProjectGroup)
        {
            int LIterator = 1;
            if (AProjectGroup != null)
            {
                while (ProjectExists(AProjectGroup, SysUtils.Format("Project%d", new object[] { LIterator })))
                LIterator++;
            }
            return SysUtils.Format("Project%d", new object[] { LIterator });
        }

        public static void init()
        {
        }
    }
}
