/*
 * Static helpers for IDE wizards that build test projects. They find the user's project folder
 * through the registry, locate the project group and active project among the IDE's open modules,
 * and choose unused project and module names. ReplaceProjectNameInFiles needs CurrentProject set
 * beforehand and uses LLastProjectName as the text to search for; each completed rename stores the
 * new name there. Resource strings and icons come from one lazily created ResourceManager.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using SWSystem.Units;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using Debug = System.Diagnostics.Debug;
using DebuggerAttribute = System.Diagnostics.DebuggerNonUserCodeAttribute;

namespace IWOctaneDSNTestWizard.Units {
public sealed class IWOctaneDSNTestWizard {
    private const uint HKEY_CURRENT_USER = 0x80000001u;

    public static object LGallery;
    public static string LLastProjectName;
    public static IOTAGalleryCategory IntraWebGalleryCategory = null;
    private class TestWizards {
        private TIWTestApplicationWizard applicationWizard;
        private TIWTestProjectGroupCreator projectGroupCreator;
        private TIWTestUnitWizard unitWizard;
        private TIWTestProjectCreator projectCreator;
        private TIWTestProjectFile projectFile;
        private TIWTestDeployCreator deployCreator;
        private TIWTestUnitCreator unitCreator;
    }
    internal static readonly string WizardResourceName = "IWWizard8";
    /// <summary>
    /// Null until GetResourceManager first creates it.
    /// </summary>
    internal static ResourceManager Resources;
    internal static DateTime Timestamp;
    internal static IOTAProject CurrentProject;
    internal static IFileNotifier ProjectHelper;

    /// <summary>
    /// Reads the Personal value under Explorer's Shell Folders key and appends Borland Studio
    /// Projects\ after a trailing delimiter. The registry object is freed in finally even if
    /// reading throws.
    /// </summary>
    public static string GetIDEProjectPath() {
        TRegistry _r = new TRegistry();
        string result, l = null;

        try {
            _r.RootKey = HKEY_CURRENT_USER;
            if (_r.OpenKey("\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", false)) {
                l = _r.ReadString("Personal");
                _r.CloseKey();;
            }

            result = SysUtils.IncludeTrailingPathDelimiter(l) + "Borland Studio Projects\\";
        }
        finally
        {
            _r.Free();
        }
        return result;
    }

    /// <summary>
    /// Derives the new name from CurrentProject's file name without directory or extension
    /// (C:\p\Proj3.proj gives Proj3). It then replaces LLastProjectName with that name in the
    /// matching module, in an open editor if possible and otherwise on disk.
    /// </summary>
    internal static void ReplaceProjectNameInFiles(object @as, EventArgs by) {
        int _i, dx, dy, update, endUpdate;
        IOTAEditor _moduleFileEditors;
        bool renamed = false;
        string name = SysUtils.ExtractFileName(CurrentProject.FileName);
        name = name.Substring(0, name.Length - SysUtils.ExtractFileExt(name).Length);

        var moduleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;

        for (dy = 0; dy <= moduleServices.ModuleCount - 1; ++dy) {
            // Only modules whose file name equals the looked-up name, ignoring case, and that
            // belong to CurrentProject are processed.
            if (SysUtils.AnsiSameText(SysUtils.ExtractFileName(moduleServices.GetModule(dy).FileName), IWDsnPaint.StringLookup.e23215fe1cb1024a("", 402371932)) && CurrentProject.FileInProject(moduleServices.GetModule(dy).FileName)) {
                var module = moduleServices.GetModule(dy);
                for (dx = 0; dx <= module.ModuleFileCount - 1; ++dx)
                {
                    _moduleFileEditors = module.ModuleFileEditors(dx);
                    // Editing goes through the first edit view, so only source editors with at
                    // least one view are tried.
                    if (_moduleFileEditors is IOTASourceEditor && (_moduleFileEditors as IOTASourceEditor).EditViewCount > 0) {
                        update = (_moduleFileEditors as IOTASourceEditor).GetEditView(0).Buffer.EditPosition.Replace(LLastProjectName, name, false, false, true, OTASearchDirection.Forward, out endUpdate);
                        // The edit counts as done only when the out value is zero. If the first
                        // Replace returned non-zero, ReplaceAgain is repeated until it returns
                        // zero.
                        if (endUpdate == 0) {
                            if (update != 0) {
                                do {
                                    update = (_moduleFileEditors as IOTASourceEditor).GetEditView(0).Buffer.EditPosition.ReplaceAgain();
                                } while (!(update == 0));
                            }
                            // Storing the new name makes the next rename search for the text now
                            // in the buffer.
                            LLastProjectName = name;
                            module.MarkModified();

                            renamed = true;
                            (_moduleFileEditors as IOTASourceEditor).GetEditView(0).Paint();
                        }
                    }
                }

                // Fallback when no editor edit was done: the file on disk is rewritten with every
                // occurrence replaced, and the IDE then reloads it so its buffer matches.
                if (!renamed) {
                    var _content = new TStringList();
                    try {
                        _content.LoadFromFile(module.FileName);
                        _content.Text = SysUtils.StringReplace(_content.Text, LLastProjectName, name,
                            Borland.Vcl.TReplaceFlags.rfReplaceAll);
                        _content.SaveToFile(module.FileName);
                        (BorlandIDE.GetService(typeof(IOTAActionService)) as IOTAActionService).ReloadFile(module.FileName);
                    }
                    finally
                    {
                        _content.Free();
                    }

                    LLastProjectName = name;
                }
            }
        }
    }

    internal static string EnsureTrailingSeparator(in string _path) {
        string result = _path;
        // Null or empty paths come back unchanged. C:\a gives C:\a\, and a path already ending in
        // the separator is kept.
        if (!string.IsNullOrEmpty(_path) && _path[_path.Length - 1] != Path.DirectorySeparatorChar) {
            result = _path + Path.DirectorySeparatorChar;
        }

        return result;
    }

    /// <summary>
    /// Returns the directory of the first open project group, with a trailing separator. It returns
    /// an empty string when the module service is missing or no group is open.
    /// </summary>
    internal static string GetProjectGroupDirectory() {
        int _i, _j;
        string result = "";
        var moduleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
        if (moduleServices != null) {
            for (_j = 0; _j <= moduleServices.ModuleCount - 1; ++_j)
            {
                if (moduleServices.GetModule(_j) is IOTAProjectGroup) {
                    result = EnsureTrailingSeparator(Path.GetDirectoryName(moduleServices.GetModule(_j).FileName));
                    break;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Finds the smallest suffix i from 1 that no module of _p uses with the file, component or
    /// class name, and for which no such file exists in the IDE project folder. That suffix is
    /// appended to all three names.
    /// </summary>
    internal static void MakeUniqueProjectName(IOTAProject _p, ref string _projectFileName, ref string componentName, ref string widgetClassName) {
        int i = 1;
        bool conflict;

        do {
            conflict = false;
            for (int j = 0; j <= _p.ModuleCount - 1; ++j)
            {
                var moduleInfo = _p.GetModuleInfo(j);
                // The leading conflict test keeps a pass marked as clashing once any module
                // clashes. The file check sits inside this loop, so if _p has no modules nothing
                // is checked and suffix 1 is used.
                if (conflict || (moduleInfo.FileName == _projectFileName + SysUtils.IntToStr(i) || moduleInfo.Name == componentName + SysUtils.IntToStr(i) || moduleInfo.ClassName == widgetClassName + SysUtils.IntToStr(i) || SysUtils.FileExists(GetIDEProjectPath() + _projectFileName + SysUtils.IntToStr(i)))) {
                conflict = true;
                } else {
                conflict = false;
                }
            }

            ++i;
        }
        while (conflict);

        // i was incremented past the free suffix, so it is stepped back. If 1 clashes and 2 is
        // free, the loop exits with i at 3 and the names get 2.
        --i;
        _projectFileName += SysUtils.IntToStr(i);
        componentName += SysUtils.IntToStr(i);
        widgetClassName += SysUtils.IntToStr(i);
    }

    internal static IOTADotNetProject GetDotNetProject(IOTAProject p) {
        IOTADotNetProject result;
        if (p == null) {
            result = null;
        } else {
            result = (IOTADotNetProject)p.GetService(typeof(IOTADotNetProject));
        }

        return result;
    }

    /// <summary>
    /// A project group returns its active project at once. Otherwise the single open project is
    /// returned, or null when none or several are open, such as two standalone projects without a
    /// group.
    /// </summary>
    internal static IOTAProject GetActiveProject() {
        int _i, _j;
        bool _multipleProjects;
        IOTAModule item;
        IOTAProject result = null;
        _multipleProjects = false;
        var _service = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
        for (_j = 0; _j <= _service.ModuleCount - 1; ++_j) {
            item = _service.GetModule(_j);
            if (SysUtils.Supports(item, typeof(IOTAProjectGroup).TypeHandle)) {
                result = (item as IOTAProjectGroup).ActiveProject;
                return result;
            }
            if (SysUtils.Supports(item, typeof(IOTAProject).TypeHandle)) {
                if (result == null) {
                result = item as IOTAProject;
                } else {
                _multipleProjects = true;
                }
            }
        }

        if (_multipleProjects) {
            result = null;
        }

        return result;
    }

    internal static ResourceManager GetResourceManager() {
        if (Resources == null) {
            Resources = new ResourceManager(WizardResourceName, Assembly.GetExecutingAssembly());
        }

        var result = Resources;
        return result;
    }

    /// <summary>
    /// Returns null when the name is not among the resources.
    /// </summary>
    internal static string GetResourceString(string _id) {
        string result = GetResourceManager().GetString(_id.ToString());
        return result;
    }

    /// <summary>
    /// The resource must exist and be an Icon, or reading Handle on the null cast result throws.
    /// </summary>
    internal static IntPtr GetResourceIconHandle(string _id) {
        var result = (GetResourceManager().GetObject(_id.ToString()) as Icon).Handle;
        return result;
    }

    /// <summary>
    /// Returns the first open module that supports IOTAProjectGroup, or null if none does.
    /// </summary>
    internal static IOTAProjectGroup GetProjectGroup() {
        int i, j;
        IOTAProjectGroup result = null;
        if (typeof(BorlandIDE).TypeHandle != null) {
            var _service = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
            for (j = 0; j <= _service.ModuleCount - 1; ++j)
            {
                if (SysUtils.Supports(_service.GetModule(j), typeof(IOTAProjectGroup).TypeHandle)) {
                    result = _service.GetModule(j) as IOTAProjectGroup;
                    break;
                }
            }
        }

        return result;
    }

    internal static bool ProjectExists(in IOTAProjectGroup _pg, string _name) {
        int j;
        bool result = false;
        for (j = 0; j <= _pg.ProjectCount - 1; ++j) {
            // Compares without directory, extension or case, so C:\g\Project2.proj matches
            // project2.
            if (SysUtils.UpperCase(SysUtils.ChangeFileExt(SysUtils.ExtractFileName(_pg[j].FileName), "")) == SysUtils.UpperCase(_name)) {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns Project1 for a null group, otherwise the first ProjectN not already in the group;
    /// Project2 when Project1 exists.
    /// </summary>
    internal static string NextProjectName(in IOTAProjectGroup _pg) {
        int i = 1;
        string result;
        if (!(_pg == null)) {
            while (ProjectExists(_pg, SysUtils.Format("Project%d", new object[] {i}))) {
                i = checked(i + 1);
            }
        }

        result = SysUtils.Format("Project%d", new object[] {i});
        return result;
    }

    public static void Initialize() {}
}
}
