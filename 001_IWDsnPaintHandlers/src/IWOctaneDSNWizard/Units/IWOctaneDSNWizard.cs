/*
 * Gathers static helpers for IDE wizards built on the Open Tools API. They find the current
 * project or project group by scanning the modules open in the IDE, pick unused project, unit and
 * form names by appending a number, and read localized text and icon handles from an embedded
 * resource set. They also work out a default projects folder from the registry. ProjectNotifier
 * keeps a web.config in the project in step with the project's name through the static LProject
 * and LLastProjectName fields, so both must be set before it runs.
 */
namespace IWOctaneDSNWizard.Units
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

    using Borland.Delphi;
    using Borland.Studio.ToolsAPI;

    using Borland.Vcl;

    using Borland.Vcl.Design;

    public sealed class IWOctaneDSNWizard
    {
        public static object LGallery;
        /// <summary>
        /// Name text last written into the project's web.config; ProjectNotifier searches for it
        /// and then overwrites it with the new project name.
        /// </summary>
        public static string LLastProjectName;
        private class dv
        {
            private TIWAppType TIWAppType;
            private TIWFormType TIWFormType;
            private TIWApplicationWizard TIWApplicationWizard;
            private TIWProjectGroupCreator TIWProjectGroupCreator;
            private TIWUnitWizard TIWUnitWizard;
            private TIWFrameWizard TIWFrameWizard;
            private TIWProjectCreator TIWProjectCreator;
            private TIWProjectFile TIWProjectFile;
            private TIWWebConfigCreator TIWWebConfigCreator;
            private TIWDeployCreator TIWDeployCreator;
            private TIWServerControllerCreator TIWServerControllerCreator;
            private TIWUnitCreator TIWUnitCreator;
            private TIWUserSessionCreator TIWUserSessionCreator;
            private TIWDataModuleCreator TIWDataModuleCreator;
            private TIWFrameCreator TIWFrameCreator;
            private TIWFrameFile TIWFrameFile;
            private TIWFrameForm TIWFrameForm;
        }
        public static IOTAGalleryCategory IntraWebGalleryCategory = null;
        /// <summary>
        /// Base name of the embedded resource set that GetResourceManager opens in the executing
        /// assembly.
        /// </summary>
        internal static readonly string lcIWWizardFile = "IWWizard8";
        internal static ResourceManager LRM;
        internal static DateTime LCreationTime;
        /// <summary>
        /// Project whose FileName ProjectNotifier reads; it must be assigned before that handler
        /// fires, or the handler dereferences null.
        /// </summary>
        internal static IOTAProject LProject;
        internal static TProjectOptions ProjectOptions;

        /// <summary>
        /// Forces the class constructors of every unit listed below to run, in this order, so their
        /// static state is ready before any member of this class is used.
        /// </summary>
        static IWOctaneDSNWizard()
        {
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            iw();
        }

        /// <summary>
        /// Returns a folder path from the current user's registry, trying one key first and a
        /// fallback key second; the result is null when neither key can be opened.
        /// </summary>
        public static string GetIDEProjectPath()
        {
            TRegistry vLocalReg;
            string vResultValue = "";
            vLocalReg = new TRegistry();
            string vDefaultProjectDir = null;
            try
            {
                // Root key must be set before OpenKey, since the paths below are relative to it.
                vLocalReg.RootKey = 0x80000001;
                string av = "" + '5' + '.' + '0';
                if (vLocalReg.OpenKey("\\Software\\" + 'B' + 'o' + 'r' + 'l' + 'a' + 'n' + 'd' + '\\' + "B" + "DS" + "\\" + av + '\\' + 'G' + 'l' + 'o' + 'b' + 'a' + 'l' + 's', false))
                {
                    vDefaultProjectDir = vLocalReg.ReadString("DefaultProjectsDirectory");
                    vLocalReg.CloseKey();
                }
                // Null or empty both mean the first key gave nothing, so the fallback key is
                // tried.
                if (string.IsNullOrEmpty(vDefaultProjectDir))
                {
                    if (vLocalReg.OpenKey("\\" + 'S' + 'o' + 'f' + 't' + 'w' + 'a' + 'r' + 'e' + '\\' + 'M' + 'i' + 'c' + 'r' + 'o' + 's' + 'o' + 'f' + 't' + '\\' + 'W' + 'i' + 'n' + 'd' + 'o' + 'w' + 's' + '\\' + 'C' + 'u' + 'r' + 'r' + 'e' + 'n' + 't' + 'V' + 'e' + 'r' + 's' + 'i' + 'o' + 'n' + '\\' + 'E' + 'x' + 'p' + 'l' + 'o' + 'r' + 'e' + 'r' + '\\' + 'S' + 'h' + 'e' + 'l' + 'l' + ' ' + 'F' + 'o' + 'l' + 'd' + 'e' + 'r' + 's', false))
                    {
                        vDefaultProjectDir = vLocalReg.ReadString("Personal");
                        // Appends a fixed subfolder name and a backslash to the "Personal" value;
                        // IncludeTrailingPathDelim first makes sure the joint has exactly one
                        // separator.
                        vDefaultProjectDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(vDefaultProjectDir) + 'C' + 'o' + 'd' + 'e' + 'G' + 'e' + 'a' + 'r' + ' ' + 'S' + 't' + 'u' + 'd' + 'i' + 'o' + ' ' + 'P' + 'r' + 'o' + 'j' + 'e' + 'c' + 't' + 's' + "\\";
                        vLocalReg.CloseKey();
                    }
                }
                else
                {
                    // A value from the first key is used as is, only given a trailing delimiter.
                    vDefaultProjectDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(vDefaultProjectDir);
                }
                vResultValue = vDefaultProjectDir;
            }
            finally
            {
                // Runs even if a registry call throws, so the registry object is always released.
                vLocalReg.Free();
            }
            return vResultValue;
        }

        /// <summary>
        /// Reacts to a project being renamed or saved: for each open module named web.config that
        /// belongs to LProject, it replaces LLastProjectName with the project's new base name,
        /// first through an open source editor and otherwise by rewriting the file on disk.
        /// </summary>
        internal static void ProjectNotifier(object Sender, EventArgs Args)
        {
            int LIdx, LIdxEditor, LNumModules, LEditResult, LEditCount;

            // Base name without extension: a file name Demo.abc gives extension .abc and name
            // Demo.
            string vNewProjectName = Borland.Vcl.Units.SysUtils.ExtractFileName(LProject.FileName) ?? "";
            string vExtension = Borland.Vcl.Units.SysUtils.ExtractFileExt(vNewProjectName) ?? "";
            vNewProjectName = vNewProjectName.Substring(0, vNewProjectName.Length - vExtension.Length);
            var LWasModified = false;
            IOTAModuleServices LModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
            // Index loop over 0..ModuleCount-1: the end is raised by one and the do-while stops on
            // equality; the guard skips the body when there are no modules.
            int LFinalIndex = LModuleServices.ModuleCount - 1;
            LIdx = 0;
            if (LFinalIndex >= LIdx)
            {
                LFinalIndex++;
                do
                {
                    // Matches the file name case-insensitively and requires the file to be part of
                    // LProject, so a web.config from another project is left alone.
                    if (Borland.Vcl.Units.SysUtils.AnsiSameText(Borland.Vcl.Units.SysUtils.ExtractFileName(LModuleServices.GetModule(LIdx).FileName), "web.config") &&
                        LProject.FileInProject(LModuleServices.GetModule(LIdx).FileName))
                    {
                        IOTAModule LModule;
                        LModule = LModuleServices.GetModule(LIdx);
                        IOTAEditor LCurrEditor;
                        LNumModules = LModule.ModuleFileCount - 1;
                        LIdxEditor = 0;
                        if (LNumModules >= LIdxEditor)
                        {
                            LNumModules++;
                            do
                            {
                                LCurrEditor = LModule.ModuleFileEditors(LIdxEditor);
                                // Only a source editor with at least one view has a buffer to
                                // edit; other editors of the module are skipped.
                                if (LCurrEditor is IOTASourceEditor && (LCurrEditor as IOTASourceEditor).EditViewCount > 0)
                                {
                                    // Starts a replace of the old name with the new one in the
                                    // first view's buffer; the flag and count arguments are passed
                                    // through to the IDE unchanged.
                                    LEditResult = (LCurrEditor as IOTASourceEditor).GetEditView(0).Buffer.EditPosition
                                       .Replace(LLastProjectName, vNewProjectName, false, false, true, 0, out LEditCount);
                                    // The remaining steps run only when the out count is 0.
                                    if (LEditCount == 0)
                                    {
                                        // ReplaceAgain is called repeatedly until it returns 0.
                                        if (LEditResult != 0)
                                            do
                                                LEditResult = (LCurrEditor as IOTASourceEditor).GetEditView(0).Buffer.EditPosition
                                                   .ReplaceAgain();
                                            while (LEditResult != 0);
                                        // Recording the new name means the next rename searches
                                        // for this one.
                                        LLastProjectName = vNewProjectName;
                                        LModule.MarkModified();
                                        LWasModified = true;
                                        (LCurrEditor as IOTASourceEditor).GetEditView(0).Paint();
                                    }
                                }
                                LIdxEditor++;
                            } while (LIdxEditor != LNumModules);
                        }
                        // Fallback when no editor path set the flag: the file is loaded, every
                        // occurrence replaced with StringReplace, saved, and the IDE told to
                        // reload it so its buffer matches the disk.
                        if (!LWasModified)
                        {
                            var vStringList = new TStringList();
                            try
                            {
                                vStringList.LoadFromFile(LModule.FileName);
                                vStringList.Text = Borland.Vcl.Units.SysUtils.StringReplace(vStringList.Text, LLastProjectName,
                                  vNewProjectName, TReplaceFlags.rfReplaceAll);
                                vStringList.SaveToFile(LModule.FileName);
                                (BorlandIDE.GetService(typeof(IOTAActionService)) as IOTAActionService).ReloadFile(LModule.FileName);
                            }
                            finally
                            {
                                vStringList.Free();
                            }
                            LLastProjectName = vNewProjectName;
                        }
                    }
                    LIdx++;
                } while (LIdx != LFinalIndex);
            }
        }

        /// <summary>
        /// Adds one directory separator unless the path already ends in one; null or empty input is
        /// returned unchanged, e.g. C:\a becomes C:\a\ and C:\a\ stays as is.
        /// </summary>
        internal static string AddBackSlash([System.Runtime.InteropServices.In] string APath)
        {
            string vResult;
            if (!string.IsNullOrEmpty(APath) && APath[APath.Length - 1] != System.IO.Path.DirectorySeparatorChar)
            {
                vResult = APath + System.IO.Path.DirectorySeparatorChar;
            }
            else
            {
                vResult = APath;
            }
            return vResult;
        }

        /// <summary>
        /// Returns the folder of the first project group among the open modules, with a trailing
        /// separator, or an empty string when there is no group or no module service.
        /// </summary>
        internal static string GetProjectPath()
        {
            int LIdx, LFinalIndex;
            string vResult = "";
            IOTAModuleServices LModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
            if (LModuleServices != null)
            {
                LFinalIndex = LModuleServices.ModuleCount - 1;
                LIdx = 0;
                if (LFinalIndex >= LIdx)
                {
                    LFinalIndex++;
                    do
                    {
                        if (LModuleServices.GetModule(LIdx) is IOTAProjectGroup)
                        {
                            vResult = AddBackSlash(System.IO.Path.GetDirectoryName(LModuleServices.GetModule(LIdx).FileName));
                            break;
                        }
                        LIdx++;
                    } while (LIdx != LFinalIndex);
                }
            }
            return vResult;
        }

        /// <summary>
        /// Appends the smallest number n from 1 upward such that no module of AProject has that
        /// suffixed file name, unit name or class name, and no such file exists in the IDE projects
        /// folder; all three names get the same n.
        /// </summary>
        internal static void GetUniqueModuleNames(IOTAProject AProject, ref string AFileName, ref string AUnitName, ref string AFormName)
        {
            int LIdx = 1;
            bool LConflictFound;
            do
            {
                LConflictFound = false;
                int LFinalIndex = AProject.ModuleCount - 1;
                int LModIdx = 0;
                if (LFinalIndex >= LModIdx)
                {
                    LFinalIndex++;
                    do
                    {
                        IOTAModuleInfo LModelInfo = AProject.GetModuleInfo(LModIdx);
                        // Once a conflict is seen it stays set for the rest of the scan, because
                        // the leading !LConflictFound makes the test fail and the else branch
                        // runs.
                        if (!LConflictFound && LModelInfo.FileName != AFileName + Borland.Vcl.Units.SysUtils.IntToStr(LIdx) &&
                          LModelInfo.Name != AUnitName + Borland.Vcl.Units.SysUtils.IntToStr(LIdx) &&
                          LModelInfo.ClassName != AFormName + Borland.Vcl.Units.SysUtils.IntToStr(LIdx) &&
                          !Borland.Vcl.Units.SysUtils.FileExists(GetIDEProjectPath() + AFileName + Borland.Vcl.Units.SysUtils.IntToStr(LIdx)))
                        {
                            LConflictFound = false;
                        }
                        else
                        {
                            LConflictFound = true;
                        }
                        LModIdx++;
                    } while (LModIdx != LFinalIndex);
                }
                // Incremented on every pass, so after the loop it is one past the number that
                // passed the check.
                LIdx = checked(LIdx + 1);
            } while (LConflictFound);
            // Trace: 1 conflicts, so 2 is tried; 2 is free and LIdx ends at 3, which this step
            // turns back into 2. A project with no modules ends with no conflict, so the suffix is
            // 1.
            LIdx = checked(LIdx - 1);
            AFileName = AFileName + Borland.Vcl.Units.SysUtils.IntToStr(LIdx);
            AUnitName = AUnitName + Borland.Vcl.Units.SysUtils.IntToStr(LIdx);
            AFormName = AFormName + Borland.Vcl.Units.SysUtils.IntToStr(LIdx);
        }

        /// <summary>
        /// Asks the project for its .NET project service; a null project gives null without
        /// querying anything.
        /// </summary>
        internal static IOTADotNetProject GetDotNetProject(IOTAProject Project)
        {
            IOTADotNetProject vResult;
            if (Project == null)
            {
                vResult = null;
            }
            else
            {
                vResult = (IOTADotNetProject)Project.GetService(typeof(IOTADotNetProject));
            }
            return vResult;
        }

        /// <summary>
        /// Picks the project a wizard should act on: the active project of the first project group
        /// seen, else the only open project; if several projects are open without a group, or none
        /// are, it returns null.
        /// </summary>
        internal static IOTAProject GetCurrentProject()
        {
            int LFinalIndex, LIdx;
            bool LFoundMoreThanOne;
            IOTAModule LModule;

            IOTAProject vResult = null;
            LFoundMoreThanOne = false;
            IOTAModuleServices LModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
            LFinalIndex = LModuleServices.ModuleCount - 1;
            LIdx = 0;
            if (LFinalIndex >= LIdx)
            {
                LFinalIndex++;
                do
                {
                    LModule = LModuleServices.GetModule(LIdx);
                    if (Borland.Vcl.Units.SysUtils.Supports(LModule, typeof(IOTAProjectGroup).TypeHandle))
                    {
                        // A group wins even when a standalone project was seen earlier in the
                        // scan.
                        return (LModule as IOTAProjectGroup).ActiveProject;
                    }
                    if (Borland.Vcl.Units.SysUtils.Supports(LModule, typeof(IOTAProject).TypeHandle))
                    {
                        if (vResult == null)
                        {
                            vResult = LModule as IOTAProject;
                        }
                        else
                        {
                            LFoundMoreThanOne = true;
                        }
                    }
                    LIdx++;
                } while (LIdx != LFinalIndex);
            }
            // Several ungrouped projects give no single current one, so the result is cleared.
            if (LFoundMoreThanOne)
            {
                vResult = null;
            }
            return vResult;
        }

        /// <summary>
        /// Creates the resource manager on first use and caches it in LRM for later calls.
        /// </summary>
        internal static ResourceManager GetResourceManager()
        {
            if (LRM == null)
            {
                LRM = new ResourceManager(lcIWWizardFile, Assembly.GetExecutingAssembly());
            }
            ResourceManager vResult = LRM;
            return vResult;
        }

        internal static string GetText(string ResourceName)
        {
            string vResult = GetResourceManager().GetString(ResourceName);
            return vResult;
        }

        /// <summary>
        /// Returns the native handle of an icon resource; the resource must exist and be an Icon,
        /// since the cast result is dereferenced directly.
        /// </summary>
        internal static IntPtr GetGlyph(string ResourceName)
        {
            IntPtr vResult = (GetResourceManager().GetObject(ResourceName) as Icon).Handle;
            return vResult;
        }

        /// <summary>
        /// Returns the first open module that supports the project group interface, or null.
        /// </summary>
        internal static IOTAProjectGroup GetActiveProjectGroup()
        {
            int LFinalIndex, LIdx;

            IOTAProjectGroup vResult = null;
            // Only queries the module services when GetMetaFromHandle yields metadata for
            // BorlandIDE; otherwise the result stays null.
            if (Borland.Delphi.Units.System.GetMetaFromHandle(typeof(BorlandIDE).TypeHandle) != null)
            {
                IOTAModuleServices LModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
                LFinalIndex = LModuleServices.ModuleCount - 1;
                LIdx = 0;
                if (LFinalIndex >= LIdx)
                {
                    LFinalIndex++;
                    do
                    {
                        IOTAModule LModule = LModuleServices.GetModule(LIdx);
                        if (Borland.Vcl.Units.SysUtils.Supports(LModule, typeof(IOTAProjectGroup).TypeHandle))
                        {
                            vResult = LModuleServices.GetModule(LIdx) as IOTAProjectGroup;
                            break;
                        }
                        LIdx++;
                    } while (LIdx != LFinalIndex);
                }
            }
            return vResult;
        }

        /// <summary>
        /// Tells whether a project in the group has the given base name, comparing file names
        /// without extension after upper-casing both sides, so Project1 matches project1.abc.
        /// </summary>
        internal static bool ProjectExists([System.Runtime.InteropServices.In] IOTAProjectGroup AProjectGroup, string AProject)
        {
            int LFinalIndex, LIdx;
            bool vResult = false;
            LFinalIndex = AProjectGroup.ProjectCount - 1;
            LIdx = 0;
            if (LFinalIndex >= LIdx)
            {
                LFinalIndex++;
                do
                {
                    // AProjectGroup must not be null; it is dereferenced without a check.
                    if (Borland.Vcl.Units.SysUtils
                             .UpperCase(Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Vcl.Units.SysUtils
                                   .ExtractFileName(AProjectGroup[LIdx].FileName), "")) == Borland.Vcl.Units.SysUtils
                            .UpperCase(AProject))
                    {
                        vResult = true;
                        break;
                    }
                    LIdx++;
                } while (LIdx != LFinalIndex);
            }
            return vResult;
        }

        /// <summary>
        /// Proposes the first ProjectN name not yet in the group, counting from 1, e.g. a group
        /// holding Project1 and Project2 gives Project3; a null group always gives Project1.
        /// </summary>
        internal static string FindNewProjectName([System.Runtime.InteropServices.In] IOTAProjectGroup AProjectGroup)
        {
            int LProjectIdx = 1;
            string vResult;
            if (AProjectGroup != null)
            {
                while (ProjectExists(AProjectGroup, Borland.Vcl.Units.SysUtils.Format("Project%d", new object[] { LProjectIdx })))
                {
                    LProjectIdx = checked(LProjectIdx + 1);
                }
            }
            vResult = Borland.Vcl.Units.SysUtils.Format("Project%d", new object[] { LProjectIdx });
            return vResult;
        }

        public static void iw()
        {
        }
    }
}
