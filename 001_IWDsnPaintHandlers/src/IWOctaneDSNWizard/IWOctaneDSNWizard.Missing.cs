namespace IWOctaneDSNWizard
{
    // Wizard and creator classes of the unit that no file of the parts holds. The unit's type table
    // (IWOctaneDSNWizard.Units.IWOctaneDSNWizard.dv) names them; the IDE runs the application wizard.

    /// <summary>
    /// The new-application wizard of the unit: asks for the application's options in the
    /// application wizard dialog (IWDsnAppWizForm) and, on OK, has the IDE create the application's
    /// modules in the current project through the unit's creators - the server controller, the main
    /// form's unit, the user session when asked for, and web.config for an ASP.NET application - in
    /// the way the form and frame wizards beside it name and create theirs. No file holds the
    /// project, project group or project file creators' bodies, so the project itself is the one
    /// the IDE has open.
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

    /// <summary>Creates the project of a new application.</summary>
    public class TIWProjectCreator { }

    /// <summary>The project source file of a new application.</summary>
    public class TIWProjectFile { }

    /// <summary>Creates the deployment file of a new application.</summary>
    public class TIWDeployCreator { }
}
