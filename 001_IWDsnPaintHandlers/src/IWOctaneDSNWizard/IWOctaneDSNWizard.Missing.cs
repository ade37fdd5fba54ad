namespace IWOctaneDSNWizard
{
    // Wizard and creator classes of the unit that no file of the parts holds. The unit's type table
    // (IWOctaneDSNWizard.Units.IWOctaneDSNWizard.dv) names them; the IDE runs the application wizard.

    /// <summary>
    /// The new-application wizard of the unit: asks for the application's options in the
    /// application wizard dialog (IWDsnAppWizForm) and, on OK, has the IDE create the application's
    /// modules in the current project through the unit's creators - the server controller, the main
    /// form's unit, the user session when asked for, web.config for an ASP.NET application, and the
    /// project source that uses them - in the way the form and frame wizards beside it name and
    /// create theirs. The project (and its group) is the one the IDE has open.
    /// </summary>
    public class TIWApplicationWizard : Borland.Studio.ToolsAPI.IOTAWizard
    {
        public string get_IDString()
        {
            return "IWApplicationWizard.NET";
        }

        public string get_Name()
        {
            return "Application";
        }

        public void Execute()
        {
            Borland.Studio.ToolsAPI.IOTAProject LProject = Units.IWOctaneDSNWizard.GetCurrentProject();
            if (LProject == null)
            {
                return;
            }
            IWDsnAppWizForm.TformAppWizard LForm = new IWDsnAppWizForm.TformAppWizard(null, IWDsnControlAbout.Units.IWDsnControlAbout.GIsBCB);
            try
            {
                LForm.FProjectDir = Units.IWOctaneDSNWizard.GetIDEProjectPath();
                LForm.FProjectName = Units.IWOctaneDSNWizard.FindNewProjectName(Units.IWOctaneDSNWizard.GetActiveProjectGroup());
                LForm.Init();
                if (LForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
                {
                    Borland.Studio.ToolsAPI.IOTAModuleServices LMods = Borland.Studio.ToolsAPI.BorlandIDE.GetService(typeof(Borland.Studio.ToolsAPI.IOTAModuleServices)) as Borland.Studio.ToolsAPI.IOTAModuleServices;
                    Units.IWOctaneDSNWizard.LProject = LProject;
                    Units.IWOctaneDSNWizard.LCreationTime = System.DateTime.Now;
                    Units.IWOctaneDSNWizard.ProjectOptions.ProjectFile = LForm.FProjectName;
                    Units.IWOctaneDSNWizard.LLastProjectName = LForm.FProjectName;
                    Units.IWOctaneDSNWizard.ProjectOptions.CreateSession = LForm.FCreateSession;
                    Units.IWOctaneDSNWizard.ProjectOptions.FormUnit = "Unit";
                    Units.IWOctaneDSNWizard.ProjectOptions.FormClass = "IWForm";
                    Units.IWOctaneDSNWizard.ProjectOptions.FormFile = "Unit";
                    Units.IWOctaneDSNWizard.GetUniqueModuleNames(LProject, ref Units.IWOctaneDSNWizard.ProjectOptions.FormFile, ref Units.IWOctaneDSNWizard.ProjectOptions.FormUnit, ref Units.IWOctaneDSNWizard.ProjectOptions.FormClass);
                    LMods.CreateModule(new TIWServerControllerCreator());
                    LMods.CreateModule(new TIWUnitCreator(LProject, (TIWFormType)LForm.FMainFormType, true));
                    if (Units.IWOctaneDSNWizard.ProjectOptions.CreateSession)
                    {
                        LMods.CreateModule(new TIWUserSessionCreator());
                    }
                    if (LForm.FAppType == TIWAppType.atISAPI)
                    {
                        LMods.CreateModule(new TIWWebConfigCreator());
                    }
                    LMods.CreateModule(new TIWProjectCreator(LForm.FAppType));
                }
            }
            finally
            {
                LForm.Release();
            }
        }

        public void Destroyed()
        {
        }

        static TIWApplicationWizard()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWOctaneDSNWizard.Units.IWOctaneDSNWizard).TypeHandle);
        }
    }

    /// <summary>Creates the project group of a new application.</summary>
    public class TIWProjectGroupCreator { }

    /// <summary>
    /// Creates the project source of a new application (ProjectFile.dpr in the project folder), which
    /// uses the modules the wizard created and, for a standalone application, starts it.
    /// </summary>
    public class TIWProjectCreator : Borland.Studio.ToolsAPI.IOTACreator, Borland.Studio.ToolsAPI.IOTAModuleCreator
    {
        internal TIWAppType FAppType;

        public TIWProjectCreator(TIWAppType AAppType)
        {
            FAppType = AAppType;
        }

        public string get_CreatorType() { return Borland.Studio.ToolsAPI.OTACreatorTypes.sText; }
        public bool get_Existing() { return false; }
        public string get_FileSystem() { return ""; }
        public Borland.Studio.ToolsAPI.IOTAModule get_Owner() { return Units.IWOctaneDSNWizard.LProject; }
        public bool get_Unnamed() { return false; }
        public string get_AncestorName() { return ""; }
        public string get_ImplFileName() { return Units.IWOctaneDSNWizard.GetProjectPath() + Units.IWOctaneDSNWizard.ProjectOptions.ProjectFile + ".dpr"; }
        public string get_IntfFileName() { return ""; }
        public string get_FormName() { return ""; }
        public bool get_MainForm() { return false; }
        public bool get_ShowForm() { return false; }
        public bool get_ShowSource() { return true; }
        public Borland.Studio.ToolsAPI.IOTAFile NewFormFile(string FormIdent, string AncestorIdent) { return null; }
        public Borland.Studio.ToolsAPI.IOTAFile NewImplSource(string ModuleIdent, string FormIdent, string AncestorIdent) { return new TIWProjectFile(FAppType); }
        public Borland.Studio.ToolsAPI.IOTAFile NewIntfSource(string ModuleIdent, string FormIdent, string AncestorIdent) { return null; }
    }

    /// <summary>
    /// The project source of a new application: a standalone application is a program that opens the
    /// standalone server's main window (PROJECT), an ASP.NET application a library (PROJECT_LIBRARY).
    /// Each uses, in this order, the server controller, the main form's unit and the user session, whose
    /// initializations register the controller and the main form before the program runs.
    /// </summary>
    public class TIWProjectFile : Borland.Studio.ToolsAPI.IOTAFile
    {
        internal TIWAppType FAppType;

        public TIWProjectFile(TIWAppType AAppType)
        {
            FAppType = AAppType;
        }

        public string Source
        {
            get
            {
                string LUses = "ServerController in 'ServerController.pas',\r\n  " + Units.IWOctaneDSNWizard.ProjectOptions.FormUnit
                    + " in '" + Units.IWOctaneDSNWizard.ProjectOptions.FormFile + ".pas'";
                if (Units.IWOctaneDSNWizard.ProjectOptions.CreateSession)
                    LUses = LUses + ",\r\n  UserSessionUnit in 'UserSessionUnit.pas'";
                return Borland.Vcl.Units.SysUtils.Format(Units.IWOctaneDSNWizard.GetText(FAppType == TIWAppType.atISAPI ? "PROJECT_LIBRARY" : "PROJECT"),
                    new object[] { Units.IWOctaneDSNWizard.ProjectOptions.ProjectFile, LUses });
            }
        }

        public System.DateTime Age { get { return Units.IWOctaneDSNWizard.LCreationTime; } }
    }

    /// <summary>Creates the deployment file of a new application.</summary>
    public class TIWDeployCreator { }
}
