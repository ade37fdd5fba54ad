// Stand-in for the IDE host behind the wizard API (Borland.Studio.ToolsAPI.BorlandIDE): a service registry
// whose module services record the modules (and their sources) that wizards create, plus plain module, project
// and project-group objects to open in it, an action service that records reloads and a wizard service that
// records installed wizards. No editors, no designer: created sources are read back from the modules.
namespace Borland.Studio.ToolsAPI
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;

    /// <summary>The IDE's service provider.</summary>
    public static class BorlandIDE
    {
        private static readonly object FLock = new object();
        private static readonly Dictionary<Type, object> FServices = new Dictionary<Type, object>();
        private static OTAModuleServices FModuleServices;
        private static OTAActionService FActionService;
        private static OTAWizardService FWizardService;

        static BorlandIDE()
        {
            Reset();
        }

        /// <summary>The service registered for ServiceType, or nil.</summary>
        public static object GetService(Type ServiceType)
        {
            if (ServiceType == null) return null;
            lock (FLock)
            {
                object service;
                return FServices.TryGetValue(ServiceType, out service) ? service : null;
            }
        }

        /// <summary>Starts over with empty module, action and wizard services.</summary>
        public static void Reset()
        {
            lock (FLock)
            {
                FServices.Clear();
                FModuleServices = new OTAModuleServices();
                FActionService = new OTAActionService();
                FWizardService = new OTAWizardService();
                FServices[typeof(IOTAModuleServices)] = FModuleServices;
                FServices[typeof(IOTAActionService)] = FActionService;
                FServices[typeof(IOTAWizardService)] = FWizardService;
            }
        }

        /// <summary>The stand-in module services installed by Reset.</summary>
        public static OTAModuleServices ModuleServices { get { lock (FLock) return FModuleServices; } }

        /// <summary>The stand-in wizard service installed by Reset.</summary>
        public static OTAWizardService WizardService { get { lock (FLock) return FWizardService; } }
    }

    /// <summary>A module open in the stand-in IDE; for a created module, what its creator supplied.</summary>
    public class OTAModule : IOTAModule
    {
        private string FFileName;

        public OTAModule(string AFileName)
        {
            FFileName = AFileName ?? string.Empty;
        }

        public string FileName { get { return FFileName; } set { FFileName = value ?? string.Empty; } }

        /// <summary>True once MarkModified was called.</summary>
        public bool Modified { get; set; }

        /// <summary>The creator that made this module (nil for a module opened by the host).</summary>
        public IOTACreator Creator { get; set; }
        public IOTAModule Owner { get; set; }
        public string CreatorType { get; set; }
        public string ModuleName { get; set; }
        public string FormName { get; set; }
        public string AncestorName { get; set; }
        public string IntfFileName { get; set; }
        public string FormFileName { get; set; }

        /// <summary>The implementation source (nil when the creator gave none).</summary>
        public string ImplSource { get; set; }
        /// <summary>The interface source (nil when the creator gave none).</summary>
        public string IntfSource { get; set; }
        /// <summary>The form file's text (nil when the creator gave none).</summary>
        public string FormSource { get; set; }

        /// <summary>The stand-in opens no editors.</summary>
        public virtual int ModuleFileCount { get { return 0; } }

        public virtual IOTAEditor ModuleFileEditors(int Index)
        {
            throw new ArgumentOutOfRangeException("Index");
        }

        public void MarkModified()
        {
            Modified = true;
        }

        public override string ToString() { return FileName; }
    }

    /// <summary>A module listed in a stand-in project.</summary>
    public class OTAModuleInfo : IOTAModuleInfo
    {
        public OTAModuleInfo(string AFileName, string AName, string AClassName)
        {
            FileName = AFileName ?? string.Empty;
            Name = AName ?? string.Empty;
            ClassName = AClassName ?? string.Empty;
        }

        public string FileName { get; private set; }
        public string Name { get; private set; }
        public string ClassName { get; private set; }
    }

    /// <summary>A project open in the stand-in IDE: the list of its modules.</summary>
    public class OTAProject : OTAModule, IOTAProject, IOTADotNetProject
    {
        private readonly List<OTAModuleInfo> FModules = new List<OTAModuleInfo>();

        public OTAProject(string AFileName) : base(AFileName) { }

        public int ModuleCount { get { return FModules.Count; } }

        public IOTAModuleInfo GetModuleInfo(int Index) { return FModules[Index]; }

        /// <summary>Adds a module to the project's list.</summary>
        public void AddModuleInfo(OTAModuleInfo AInfo)
        {
            if (AInfo != null) FModules.Add(AInfo);
        }

        public bool FileInProject(string FileName)
        {
            if (string.IsNullOrEmpty(FileName)) return false;
            if (SameFile(FileName, this.FileName)) return true;
            foreach (OTAModuleInfo m in FModules)
                if (SameFile(FileName, m.FileName)) return true;
            return false;
        }

        /// <summary>This project, when it offers ServiceType (IOTAProject, IOTADotNetProject...), else nil.</summary>
        public object GetService(Type ServiceType)
        {
            return ServiceType != null && ServiceType.IsInstanceOfType(this) ? this : null;
        }

        internal static bool SameFile(string A, string B)
        {
            if (string.Equals(A, B, StringComparison.OrdinalIgnoreCase)) return true;
            try
            {
                return !string.IsNullOrEmpty(A) && !string.IsNullOrEmpty(B)
                    && string.Equals(Path.GetFullPath(A), Path.GetFullPath(B), StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>A project group open in the stand-in IDE.</summary>
    public class OTAProjectGroup : OTAModule, IOTAProjectGroup
    {
        private readonly List<IOTAProject> FProjects = new List<IOTAProject>();
        private IOTAProject FActiveProject;

        public OTAProjectGroup(string AFileName) : base(AFileName) { }

        /// <summary>The active project: the one set, else the first.</summary>
        public IOTAProject ActiveProject
        {
            get { return FActiveProject ?? (FProjects.Count > 0 ? FProjects[0] : null); }
            set { FActiveProject = value; }
        }

        public int ProjectCount { get { return FProjects.Count; } }

        public IOTAProject this[int Index] { get { return FProjects[Index]; } }

        public void AddProject(IOTAProject AProject)
        {
            if (AProject != null && !FProjects.Contains(AProject)) FProjects.Add(AProject);
        }
    }

    /// <summary>
    /// The stand-in IDE's open modules. CreateModule asks the creator for its file names and sources and keeps
    /// them in a new OTAModule (added to the owner project's list when the owner is an OTAProject).
    /// </summary>
    public class OTAModuleServices : IOTAModuleServices
    {
        private readonly List<IOTAModule> FModules = new List<IOTAModule>();
        private int FUnnamedCount;

        public int ModuleCount { get { lock (FModules) return FModules.Count; } }

        public IOTAModule GetModule(int Index) { lock (FModules) return FModules[Index]; }

        /// <summary>Opens a module (a project, a project group...) made by the host.</summary>
        public void AddModule(IOTAModule AModule)
        {
            if (AModule == null) return;
            lock (FModules) if (!FModules.Contains(AModule)) FModules.Add(AModule);
        }

        /// <summary>The modules CreateModule made, in creation order.</summary>
        public ReadOnlyCollection<OTAModule> CreatedModules
        {
            get
            {
                List<OTAModule> result = new List<OTAModule>();
                lock (FModules)
                    foreach (IOTAModule m in FModules)
                    {
                        OTAModule om = m as OTAModule;
                        if (om != null && om.Creator != null) result.Add(om);
                    }
                return result.AsReadOnly();
            }
        }

        public IOTAModule CreateModule(IOTACreator Creator)
        {
            if (Creator == null) throw new ArgumentNullException("Creator");
            OTAModule module = new OTAModule(string.Empty);
            module.Creator = Creator;
            module.CreatorType = Creator.get_CreatorType();
            module.Owner = Creator.get_Owner();
            IOTAModuleCreator mc = Creator as IOTAModuleCreator;
            if (mc != null)
            {
                string implFile = mc.get_ImplFileName();
                if (string.IsNullOrEmpty(implFile))
                {
                    FUnnamedCount++;
                    implFile = "Unit" + FUnnamedCount.ToString() + ".pas";
                }
                string moduleIdent = Path.GetFileNameWithoutExtension(implFile);
                string formIdent = mc.get_FormName() ?? string.Empty;
                string ancestor = mc.get_AncestorName() ?? string.Empty;
                module.FileName = implFile;
                module.ModuleName = moduleIdent;
                module.FormName = formIdent;
                module.AncestorName = ancestor;
                module.IntfFileName = mc.get_IntfFileName();
                module.ImplSource = SourceOf(mc.NewImplSource(moduleIdent, formIdent, ancestor));
                module.IntfSource = SourceOf(mc.NewIntfSource(moduleIdent, formIdent, ancestor));
                module.FormSource = SourceOf(mc.NewFormFile(formIdent, ancestor));
                if (module.FormSource != null) module.FormFileName = Path.ChangeExtension(implFile, ".nfm");
            }
            OTAProject project = module.Owner as OTAProject;
            if (project != null && module.FileName.Length > 0)
                project.AddModuleInfo(new OTAModuleInfo(module.FileName, module.ModuleName, module.FormName));
            AddModule(module);
            return module;
        }

        private static string SourceOf(IOTAFile AFile)
        {
            return AFile == null ? null : AFile.Source;
        }
    }

    /// <summary>The stand-in IDE's action service: records the files it was asked to reload.</summary>
    public class OTAActionService : IOTAActionService
    {
        private readonly List<string> FReloaded = new List<string>();

        public bool ReloadFile(string FileName)
        {
            lock (FReloaded) FReloaded.Add(FileName);
            return true;
        }
    }

    /// <summary>The stand-in IDE's wizard service: keeps the installed wizards.</summary>
    public class OTAWizardService : IOTAWizardService
    {
        private readonly List<IOTAWizard> FWizards = new List<IOTAWizard>();

        public int AddWizard(IOTAWizard AWizard)
        {
            if (AWizard == null) throw new ArgumentNullException("AWizard");
            lock (FWizards)
            {
                FWizards.Add(AWizard);
                return FWizards.Count - 1;
            }
        }

        /// <summary>The installed wizards, in installation order.</summary>
        public ReadOnlyCollection<IOTAWizard> Wizards
        {
            get
            {
                List<IOTAWizard> result = new List<IOTAWizard>();
                lock (FWizards) foreach (IOTAWizard w in FWizards) if (w != null) result.Add(w);
                return result.AsReadOnly();
            }
        }
    }
}
