/*
 * Registers repository wizards and module creators with the IDE's Open Tools API to add new web
 * forms, frames and a data module. A wizard's Execute shows a modal dialog. On OK it writes the
 * unit, class and file names into the shared WizardState, makes them unique within the active
 * project, and hands a creator to the IDE's module services. The frame creator and frame form read
 * those WizardState names back whenever the IDE queries them, so Execute must fill the state
 * before CreateModule is called. The frame type chosen in the dialog travels through the creator's
 * constructor into the object that builds the designer text.
 */
namespace IWOctaneDSNWizard {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Studio.ToolsAPI;
    using IWDsnFormWizard;
    using IWDsnFrameWizard;
    using IWDsnPaint;



    /// <summary>
    /// Creator for a data module whose owner, file path and name are fixed values and are not taken
    /// from WizardState. It returns only implementation source, with no form or interface file, and
    /// neither the designer nor the source is shown after creation.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWOctaneDSNWizard")]
    public class TIWDataModuleCreator : IOTACreator, IOTAModuleCreator {
        #region Properties
        /// <summary>
        /// The sForm creator type tells the IDE this module has a designer form, even though
        /// NewFormFile returns null here.
        /// </summary>
        public string get_CreatorType() {
            string Result;
            Result = OTACreatorTypes.sForm;
            return Result;
        }

        public bool get_Existing() {
            bool Result;
            Result = false;
            return Result;
        }

        public string get_FileSystem() {
            string Result;
            Result = "";
            return Result;
        }

        public IOTAModule get_Owner() {
            IOTAModule Result;
            // The owner is the shared CurrentProject, not a project passed in, so the module joins
            // whichever project that value holds when the IDE asks.
            Result = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.CurrentProject;
            return Result;
        }

        public bool get_Unnamed() {
            bool Result;
            Result = true;
            return Result;
        }

        public string get_AncestorName() {
            string Result;
            Result = "DataModule";
            return Result;
        }

        public string get_ImplFileName() {
            string Result;
            // The project group directory and a fixed file name are joined by plain concatenation;
            // no separator is inserted here.
            Result = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.GetProjectGroupDirectory() + String.Intern(StringLookup.GetString("", 1392868163));
            return Result;
        }

        public string get_IntfFileName() {
            string Result;
            Result = "";
            return Result;
        }

        public string get_FormName() {
            string Result;
            // This name is fixed, and unlike the form and frame names it never goes through
            // MakeUniqueProjectName.
            Result = "DataModule1";
            return Result;
        }

        public bool get_MainForm() {
            bool Result;
            Result = false;
            return Result;
        }

        public bool get_ShowForm() {
            bool Result;
            Result = false;
            return Result;
        }

        public bool get_ShowSource() {
            bool Result;
            Result = false;
            return Result;
        }
        #endregion Properties

        #region Methods
        public IOTAFile NewFormFile(string FormIdent, string AncestorIdent) {
            IOTAFile Result;
            Result = null;
            return Result;
        }

        public IOTAFile NewImplSource(string ModuleIdent, string FormIdent, string AncestorIdent) {
            IOTAFile Result;
            // The whole unit text is the DATA_MODULE resource exactly as loaded; ModuleIdent and
            // FormIdent are not substituted into it.
            Result = new OTAFile(IWOctaneDSNWizard.Units.IWOctaneDSNWizard.GetResourceString("DATA_MODULE"));
            return Result;
        }

        public IOTAFile NewIntfSource(string ModuleIdent, string FormIdent, string AncestorIdent) {
            IOTAFile Result;
            Result = null;
            return Result;
        }
        #endregion Methods
    }

    /// <summary>
    /// Repository wizard for a new web form, listed in the shared gallery category for the .NET
    /// designer and the Delphi for .NET personality. The IDE reads these getters to show the item
    /// and calls Execute when the user picks it.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWOctaneDSNWizard")]
    public class TIWUnitWizard : IOTAWizard, IOTAFormWizard, IOTARepositoryWizard {
        #region Properties
        public string get_IDString() {
            string Result;
            Result = "Torrerix.IWUnitWizard.NET";
            return Result;
        }

        public string get_Name() {
            string Result;
            Result = "VCL for the Web for .NET Form";
            return Result;
        }

        public string get_Author() {
            string Result;
            Result = String.Intern(StringLookup.GetString("", 1224374646));
            return Result;
        }

        public string get_Comment() {
            string Result;
            Result = "Add a new VCL for the Web form to your application.";
            return Result;
        }

        public IntPtr get_Glyph() {
            IntPtr Result;
            // The gallery icon comes from the GLYPH_FORM resource.
            Result = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.GetResourceIconHandle("GLYPH_FORM");
            return Result;
        }

        public string get_Designer() {
            string Result;
            Result = OTADesignerTypes.dDotNet;
            return Result;
        }

        public IOTAGalleryCategory get_GalleryCategory() {
            IOTAGalleryCategory Result;
            Result = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.IntraWebGalleryCategory;
            return Result;
        }

        public string get_Personality() {
            string Result;
            Result = OTAIDEPersonalities.sDelphiDotNetPersonality;
            return Result;
        }
        #endregion Properties

        #region Methods
        public void Execute() {
            TformFormWizard frmForm;
            IOTAProject AProject;
            AProject = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.GetActiveProject();
            // With no active project, no dialog is shown and nothing is created.
            if (AProject != null) {
                frmForm = new TformFormWizard(null);
                try {
                    // 1 is the VCL modal result for OK; any other result, such as cancel, skips
                    // creation and goes straight to Release.
                    if (frmForm.ShowModal() == 1) {
                        IOTAModuleServices ModuleServices;
                        ModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
                        // The seed names go into the shared WizardState, which the creator reads
                        // later; each run overwrites them, so only the latest run's names apply.
                        IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormUnit = String.Intern(StringLookup.GetString("", 1021499209));
                        IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass = "IWForm";
                        IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormFile = String.Intern(StringLookup.GetString("", 1751433727));
                        // The three fields are passed by reference so MakeUniqueProjectName can
                        // change them in place for the active project before any creator reads
                        // them.
                        IWOctaneDSNWizard.Units.IWOctaneDSNWizard.MakeUniqueProjectName(AProject, ref IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormFile, ref IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormUnit, ref IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass);
                        // The form type chosen in the dialog is read here, before the finally
                        // block releases the dialog.
                        ModuleServices.CreateModule(new TIWUnitCreator(AProject, frmForm.FFormType, false));
                    }
                }
                finally {
                    // Release runs on every path, including cancel and an exception thrown by
                    // CreateModule, so the dialog is always freed.
                    frmForm.Release();
                }
            }
        }

        public void Destroyed() {
        }
        #endregion Methods
    }

    /// <summary>
    /// Same flow as the form wizard, but for frames: it uses its own dialog, the GLYPH_FRAME icon
    /// and the class seed IWFrame, and builds a TIWFrameCreator that receives the dialog's frame
    /// type.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWOctaneDSNWizard")]
    public class TIWFrameWizard : IOTAWizard, IOTAFormWizard, IOTARepositoryWizard {
        #region Properties
        public string get_IDString() {
            string Result;
            Result = "Torrerix.IWFrameWizard.NET";
            return Result;
        }

        public string get_Name() {
            string Result;
            Result = "VCL for the Web for .NET Frame";
            return Result;
        }

        public string get_Author() {
            string Result;
            Result = String.Intern(StringLookup.GetString("", 578690222));
            return Result;
        }

        public string get_Comment() {
            string Result;
            Result = "Add a new VCL for the Web frame to your application.";
            return Result;
        }

        public IntPtr get_Glyph() {
            IntPtr Result;
            Result = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.GetResourceIconHandle("GLYPH_FRAME");
            return Result;
        }

        public string get_Designer() {
            string Result;
            Result = OTADesignerTypes.dDotNet;
            return Result;
        }

        public IOTAGalleryCategory get_GalleryCategory() {
            IOTAGalleryCategory Result;
            Result = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.IntraWebGalleryCategory;
            return Result;
        }

        public string get_Personality() {
            string Result;
            Result = OTAIDEPersonalities.sDelphiDotNetPersonality;
            return Result;
        }
        #endregion Properties

        #region Methods
        public void Execute() {
            TformFrameWizard frmForm;
            IOTAProject AProject;
            AProject = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.GetActiveProject();
            // With no active project this does nothing.
            if (AProject != null) {
                frmForm = new TformFrameWizard(null);
                try {
                    // Only an OK result (1) seeds WizardState and creates the frame module.
                    if (frmForm.ShowModal() == 1) {
                        IOTAModuleServices ModuleServices;
                        ModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
                        IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormUnit = String.Intern(StringLookup.GetString("", 1593275390));
                        IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass = "IWFrame";
                        IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormFile = String.Intern(StringLookup.GetString("", 788876450));
                        IWOctaneDSNWizard.Units.IWOctaneDSNWizard.MakeUniqueProjectName(AProject, ref IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormFile, ref IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormUnit, ref IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass);
                        // The active project becomes the creator's owner, and FFrameType is read
                        // while the dialog still exists.
                        ModuleServices.CreateModule(new TIWFrameCreator(AProject, frmForm.FFrameType));
                    }
                }
                finally {
                    // The dialog is released whether creation succeeds, is cancelled or throws.
                    frmForm.Release();
                }
            }
        }

        public void Destroyed() {
        }
        #endregion Methods
    }

    /// <summary>
    /// Creator for a frame module. Its owner and frame type are fixed when it is constructed, while
    /// the file path and form name are read from WizardState each time the IDE asks, so they
    /// reflect the uniqued names set in Execute.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWOctaneDSNWizard")]
    public class TIWFrameCreator : IOTACreator, IOTAModuleCreator {
        #region Fields
        /// <summary>
        /// The frame type from the dialog, passed on to both the form file and the implementation
        /// source.
        /// </summary>
        internal TIWFormType frameType;
        internal IOTAModule owner;
        #endregion Fields
        #region Properties
        public string get_CreatorType() {
            string Result;
            Result = OTACreatorTypes.sForm;
            return Result;
        }

        public bool get_Existing() {
            bool Result;
            Result = false;
            return Result;
        }

        public string get_FileSystem() {
            string Result;
            Result = "";
            return Result;
        }

        public IOTAModule get_Owner() {
            IOTAModule Result;
            Result = owner;
            return Result;
        }

        public bool get_Unnamed() {
            bool Result;
            Result = true;
            return Result;
        }

        public string get_AncestorName() {
            string Result;
            Result = "Frame";
            return Result;
        }

        public string get_ImplFileName() {
            string Result;
            // The path is the project group directory, then the uniqued FormUnit, then a fixed
            // suffix, joined by concatenation with no separators added.
            Result = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.GetProjectGroupDirectory() + IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormUnit + String.Intern(StringLookup.GetString("", 579362039));
            return Result;
        }

        public string get_IntfFileName() {
            string Result;
            Result = "";
            return Result;
        }

        public string get_FormName() {
            string Result;
            // The form name is the uniqued class name from WizardState, the same value
            // TIWFrameForm writes into the form text.
            Result = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass;
            return Result;
        }

        public bool get_MainForm() {
            bool Result;
            Result = false;
            return Result;
        }

        public bool get_ShowForm() {
            bool Result;
            // Unlike the data module, a new frame opens in both the designer and the source
            // editor.
            Result = true;
            return Result;
        }

        public bool get_ShowSource() {
            bool Result;
            Result = true;
            return Result;
        }
        #endregion Properties

        #region Methods
        public IOTAFile NewFormFile(string FormIdent, string AncestorIdent) {
            IOTAFile Result;
            // The form text depends on frameType and WizardState.FormClass.
            Result = new TIWFrameForm(FormIdent, frameType);
            return Result;
        }

        public IOTAFile NewImplSource(string ModuleIdent, string FormIdent, string AncestorIdent) {
            IOTAFile Result;
            // The unit source is built from ModuleIdent and the same frame type the form file
            // uses.
            Result = new TIWFrameFile(ModuleIdent, frameType);
            return Result;
        }

        public IOTAFile NewIntfSource(string ModuleIdent, string FormIdent, string AncestorIdent) {
            IOTAFile Result;
            Result = null;
            return Result;
        }
        /// <summary>
        /// Execute passes the active project as owner and the dialog's frame type.
        /// </summary>
        public TIWFrameCreator(IOTAModule AOwner, TIWFormType AFrameType) {
            owner = AOwner;
            frameType = AFrameType;
        }
        #endregion Methods
    }

    /// <summary>
    /// Supplies the designer form text for a new frame by filling in the NEW_FRAMEFORM resource
    /// template when the IDE reads Source.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWOctaneDSNWizard")]
    public class TIWFrameForm : IOTAFile {
        #region Fields
        internal TIWFormType frameType;
        #endregion Fields
        #region Properties
        /// <summary>
        /// Formats the template with four arguments: the class name twice, then two strings chosen
        /// by frame type. ftApp leaves the third empty and fills the fourth, while ftApp32 and
        /// ftAppWap each fill the third with their own string and leave the fourth empty.
        /// </summary>
        public string get_Source() {
            string Result;
            // The result stays null for any frame type not listed in the switch, so the IDE gets
            // no form text in that case.
            Result = null;
            string FRAMEFORM;
            // The template is loaded on every call, and its format specifiers must match the four
            // arguments supplied below.
            FRAMEFORM = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.GetResourceString("NEW_FRAMEFORM");
            TIWFormType _ = frameType;
            switch (_) {
                case TIWFormType.ftApp :
                    Result = Borland.Vcl.Units.SysUtils.Format(FRAMEFORM, new object[]{IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass, IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass, "", String.Intern(StringLookup.GetString("", 648444413))});
                    break;
                case TIWFormType.ftApp32 :
                    Result = Borland.Vcl.Units.SysUtils.Format(FRAMEFORM, new object[]{IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass, IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass, String.Intern(StringLookup.GetString("", 1021589959)), ""});
                    break;
                case TIWFormType.ftAppWap :
                    Result = Borland.Vcl.Units.SysUtils.Format(FRAMEFORM, new object[]{IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass, IWOctaneDSNWizard.Units.IWOctaneDSNWizard.WizardState.FormClass, String.Intern(StringLookup.GetString("", 116617382)), ""});
                    break;
            }
            return Result;
        }

        public DateTime get_Age() {
            DateTime Result;
            // Age is the shared LoadedAt value, so every frame form reports whatever time that
            // field holds.
            Result = IWOctaneDSNWizard.Units.IWOctaneDSNWizard.LoadedAt;
            return Result;
        }
        #endregion Properties

        /// <summary>
        /// Only the frame type is stored; the text is produced later, when Source is read.
        /// </summary>
        public TIWFrameForm([In()] string AFilename, TIWFormType AFrameType) {
            frameType = AFrameType;
        }
    }
}
