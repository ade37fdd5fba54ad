/*
 * Two IDE repository wizards are registered here, one for web forms and one for web frames. Each
 * one shows a modal options dialog and, on OK, asks the IDE's module services to create a new
 * module. Both wizards reset the shared ProjectOptions names to base values, let
 * GetUniqueModuleNames adjust them against the current project, and then pass a creator object to
 * CreateModule. For frames, TIWFrameCreator answers the IDE's questions about the new module and
 * hands out TIWFrameForm and TIWFrameFile, which fill resource templates with those names and a
 * suffix picked by frame type. The creator and file objects read ProjectOptions whenever they are
 * queried, so the names must be in place before CreateModule runs.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IWOctaneDSNWizard
{
    /// <summary>
    /// Gallery wizard for a new web form: the IDE reads its getters to list it in the repository
    /// and calls Execute when the user picks it.
    /// </summary>
    [TUnitName("IWOctaneDSNWizard")]
    public class TIWUnitWizard : Borland.Studio.ToolsAPI.IOTAWizard, Borland.Studio.ToolsAPI.IOTAFormWizard, Borland.Studio.ToolsAPI.IOTARepositoryWizard
    {
        /// <summary>
        /// The IDE tells wizards apart by this string, so it differs from the frame wizard's
        /// identifier.
        /// </summary>
        public string get_IDString()
        { 
          {
              string result = "Torrerix.IWUnitWizard.NET";
              return result;
          }
        }
        public string get_Name()
        { 
          {
              string result = "VCL for the Web for .NET Form";
              return result;
          }
        }
        public string get_Author()
        { 
          {
              string result = "Torrerix Software";
              return result;
          }
        }
        public string get_Comment()
        { 
          {
              string result = "Add a new VCL for the Web form to your application.";
              return result;
          }
        }
        /// <summary>
        /// The icon is loaded by resource name through GetGlyph; the frame wizard asks for a
        /// different name.
        /// </summary>
        public IntPtr get_Glyph()
        { 
          {
              IntPtr result = Units.IWOctaneDSNWizard.GetGlyph("GLYPH_FORM");
              return result;
          }
        }
        public string get_Designer()
        { 
          {
              // Designer, gallery category and personality together limit the entry to .NET
              // designer projects of the Delphi .NET personality, in the category shared with the
              // frame wizard.
              string result = Borland.Studio.ToolsAPI.OTADesignerTypes.dDotNet;
              return result;
          }
        }
        public Borland.Studio.ToolsAPI.IOTAGalleryCategory get_GalleryCategory()
        { 
          {
              Borland.Studio.ToolsAPI.IOTAGalleryCategory result = Units.IWOctaneDSNWizard.IntraWebGalleryCategory;
              return result;
          }
        }
        public string get_Personality()
        { 
          {
              string result = Borland.Studio.ToolsAPI.OTAIDEPersonalities.sDelphiDotNetPersonality;
              return result;
          }
        }
        /// <summary>
        /// With no current project nothing happens, because the new module needs a project as its
        /// owner.
        /// </summary>
        public void Execute()
        {
            IWDsnFormWizard.TformFormWizard lForm;
            Borland.Studio.ToolsAPI.IOTAProject LProject;
            int LResult = 0;
            LProject = Units.IWOctaneDSNWizard.GetCurrentProject();
            if ((LProject != null))
            {
                lForm = new IWDsnFormWizard.TformFormWizard(null);
                try
                {
                    // Any modal result other than mrOk, such as Cancel, skips module creation; the
                    // finally block still releases the dialog.
                    LResult = lForm.ShowModal();
                    if ((LResult == Controls.mrOk))
                    {
                        {
                            Borland.Studio.ToolsAPI.IOTAModuleServices LMods = Borland.Studio.ToolsAPI.BorlandIDE.GetService(typeof(Borland.Studio.ToolsAPI.IOTAModuleServices)) as Borland.Studio.ToolsAPI.IOTAModuleServices;
                            // The three names start from fixed bases and are passed by ref, so
                            // GetUniqueModuleNames can write back adjusted values before any
                            // creator reads them.
                            Units.IWOctaneDSNWizard.ProjectOptions.FormUnit = "Unit";
                            Units.IWOctaneDSNWizard.ProjectOptions.FormClass = "IWForm";
                            Units.IWOctaneDSNWizard.ProjectOptions.FormFile = "Unit";
                            Units.IWOctaneDSNWizard.GetUniqueModuleNames(LProject, ref Units.IWOctaneDSNWizard.ProjectOptions.FormFile, ref Units.IWOctaneDSNWizard.ProjectOptions.FormUnit, ref Units.IWOctaneDSNWizard.ProjectOptions.FormClass);
                            // The form type chosen in the dialog is read here, while the dialog
                            // still exists, and is handed to the creator with the current project
                            // as owner.
                            LMods.CreateModule(new TIWUnitCreator(LProject, lForm.FFormType, false));
                        }
                    }
                }
                finally
                {
                    // Runs whether creation succeeds or throws, so the dialog is always released
                    // once it has been created.
                    lForm.Release();
                }
            }
        }
        public void Destroyed()
        {
        }
        public TIWUnitWizard() : 
                base()
        {
        }
        /// <summary>
        /// Forces the unit's class constructor to run first, so shared state such as
        /// ProjectOptions, the gallery category and the creation time is set up before this class
        /// touches it.
        /// </summary>
        static TIWUnitWizard()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWOctaneDSNWizard.Units.IWOctaneDSNWizard).TypeHandle);
        }
    }

    /// <summary>
    /// Frame counterpart of TIWUnitWizard with the same flow, but it uses the frame dialog, the
    /// base class name "IWFrame" and TIWFrameCreator.
    /// </summary>
    [TUnitName("IWOctaneDSNWizard")]
    public class TIWFrameWizard : Borland.Studio.ToolsAPI.IOTAWizard, Borland.Studio.ToolsAPI.IOTAFormWizard, Borland.Studio.ToolsAPI.IOTARepositoryWizard
    {
        public string get_IDString()
        { 
          {
              string result = "Torrerix.IWFrameWizard.NET";
              return result;
          }
        }
        public string get_Name()
        { 
          {
              string result = "VCL for the Web for .NET Frame";
              return result;
          }
        }
        public string get_Author()
        { 
          {
              string result = "Torrerix Software";
              return result;
          }
        }
        public string get_Comment()
        { 
          {
              string result = "Add a new VCL for the Web frame to your application.";
              return result;
          }
        }
        public IntPtr get_Glyph()
        { 
          {
              IntPtr result = Units.IWOctaneDSNWizard.GetGlyph("GLYPH_FRAME");
              return result;
          }
        }
        public string get_Designer()
        { 
          {
              string result = Borland.Studio.ToolsAPI.OTADesignerTypes.dDotNet;
              return result;
          }
        }
        public Borland.Studio.ToolsAPI.IOTAGalleryCategory get_GalleryCategory()
        { 
          {
              Borland.Studio.ToolsAPI.IOTAGalleryCategory result = Units.IWOctaneDSNWizard.IntraWebGalleryCategory;
              return result;
          }
        }
        public string get_Personality()
        { 
          {
              string result = Borland.Studio.ToolsAPI.OTAIDEPersonalities.sDelphiDotNetPersonality;
              return result;
          }
        }
        public void Execute()
        {
            IWDsnFrameWizard.TformFrameWizard lForm;
            Borland.Studio.ToolsAPI.IOTAProject LProject;
            int LResult = 0;
            LProject = Units.IWOctaneDSNWizard.GetCurrentProject();
            if ((LProject != null))
            {
                lForm = new IWDsnFrameWizard.TformFrameWizard(null);
                try
                {
                    LResult = lForm.ShowModal();
                    if ((LResult == Controls.mrOk))
                    {
                        {
                            Borland.Studio.ToolsAPI.IOTAModuleServices LMods = Borland.Studio.ToolsAPI.BorlandIDE.GetService(typeof(Borland.Studio.ToolsAPI.IOTAModuleServices)) as Borland.Studio.ToolsAPI.IOTAModuleServices;
                            Units.IWOctaneDSNWizard.ProjectOptions.FormUnit = "Unit";
                            Units.IWOctaneDSNWizard.ProjectOptions.FormClass = "IWFrame";
                            Units.IWOctaneDSNWizard.ProjectOptions.FormFile = "Unit";
                            Units.IWOctaneDSNWizard.GetUniqueModuleNames(LProject, ref Units.IWOctaneDSNWizard.ProjectOptions.FormFile, ref Units.IWOctaneDSNWizard.ProjectOptions.FormUnit, ref Units.IWOctaneDSNWizard.ProjectOptions.FormClass);
                            // FFrameType is copied into the creator before the finally block
                            // releases the dialog that holds it.
                            LMods.CreateModule(new TIWFrameCreator(LProject, lForm.FFrameType));
                        }
                    }
                }
                finally
                {
                    lForm.Release();
                }
            }
        }
        public void Destroyed()
        {
        }
        public TIWFrameWizard() : 
                base()
        {
        }
        static TIWFrameWizard()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWOctaneDSNWizard.Units.IWOctaneDSNWizard).TypeHandle);
        }
    }

    /// <summary>
    /// Creator the IDE queries while building a new frame module; it keeps the owning project and
    /// the frame type for the files it produces.
    /// </summary>
    [TUnitName("IWOctaneDSNWizard")]
    public class TIWFrameCreator : Borland.Studio.ToolsAPI.IOTACreator, Borland.Studio.ToolsAPI.IOTAModuleCreator
    {
        internal TIWFormType FFrameType;
        internal Borland.Studio.ToolsAPI.IOTAModule FOwner;
        /// <summary>
        /// A form creator type makes the IDE expect both a form file and a source unit from
        /// NewFormFile and NewImplSource.
        /// </summary>
        public string get_CreatorType()
        { 
          {
              string result = Borland.Studio.ToolsAPI.OTACreatorTypes.sForm;
              return result;
          }
        }
        /// <summary>
        /// Existing false together with Unnamed true describes a brand-new module that has not been
        /// saved yet.
        /// </summary>
        public bool get_Existing()
        { 
          {
              bool result = false;
              return result;
          }
        }
        public string get_FileSystem()
        { 
          {
              string result = "";
              return result;
          }
        }
        public Borland.Studio.ToolsAPI.IOTAModule get_Owner()
        { 
          {
              Borland.Studio.ToolsAPI.IOTAModule result = FOwner;
              return result;
          }
        }
        public bool get_Unnamed()
        { 
          {
              bool result = true;
              return result;
          }
        }
        /// <summary>
        /// The new module descends from the IDE's frame ancestor, not from a form.
        /// </summary>
        public string get_AncestorName()
        { 
          {
              string result = "Frame";
              return result;
          }
        }
        /// <summary>
        /// The path is plain concatenation: with FormUnit "Unit2" the result is the project path
        /// followed by "Unit2.pas". No separator is added here, so this relies on GetProjectPath
        /// returning a path that ends in one.
        /// </summary>
        public string get_ImplFileName()
        { 
          {
              string result = Units.IWOctaneDSNWizard.GetProjectPath() + Units.IWOctaneDSNWizard.ProjectOptions.FormUnit + ".pas";
              return result;
          }
        }
        /// <summary>
        /// The empty interface file name matches NewIntfSource returning null, because a .pas unit
        /// holds interface and implementation in one file.
        /// </summary>
        public string get_IntfFileName()
        { 
          {
              string result = "";
              return result;
          }
        }
        public string get_FormName()
        { 
          {
              string result = Units.IWOctaneDSNWizard.ProjectOptions.FormClass;
              return result;
          }
        }
        /// <summary>
        /// The frame never becomes the project's main form, but both its designer and its source
        /// are opened once it is created.
        /// </summary>
        public bool get_MainForm()
        { 
          {
              bool result = false;
              return result;
          }
        }
        public bool get_ShowForm()
        { 
          {
              bool result = true;
              return result;
          }
        }
        public bool get_ShowSource()
        { 
          {
              bool result = true;
              return result;
          }
        }
        /// <summary>
        /// The form-file text is built from ProjectOptions and the frame type kept by this creator.
        /// </summary>
        public Borland.Studio.ToolsAPI.IOTAFile NewFormFile(string FormIdent, string AncestorIdent)
        {
            return new TIWFrameForm(FormIdent, FFrameType);
        }
        public Borland.Studio.ToolsAPI.IOTAFile NewImplSource(string ModuleIdent, string FormIdent, string AncestorIdent)
        {
            return new TIWFrameFile(ModuleIdent, FFrameType);
        }
        public Borland.Studio.ToolsAPI.IOTAFile NewIntfSource(string ModuleIdent, string FormIdent, string AncestorIdent)
        {
            return null;
        }
        /// <summary>
        /// The owner is usually the current project passed in by TIWFrameWizard.Execute.
        /// </summary>
        public TIWFrameCreator(Borland.Studio.ToolsAPI.IOTAModule AOwner, TIWFormType AFrameType) : 
                base()
        {
            this.FOwner = AOwner;
            this.FFrameType = AFrameType;
        }
        static TIWFrameCreator()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWOctaneDSNWizard.Units.IWOctaneDSNWizard).TypeHandle);
        }
    }

    /// <summary>
    /// Supplies the text of the new frame's form file from the NEW_FRAMEFORM template.
    /// </summary>
    [TUnitName("IWOctaneDSNWizard")]
    public class TIWFrameForm : Borland.Studio.ToolsAPI.IOTAFile
    {
        internal TIWFormType FFrameType;
        public string Source
        { 
          get
          {
              string result = default(string);
              // The template is filled with four arguments: the class name twice, a suffix, and an
              // extra property line. For example, ftApp32 with FormClass "IWFrame1" gives
              // "IWFrame1", "IWFrame1", "32", "".
              string LSrc = Units.IWOctaneDSNWizard.GetText("NEW_FRAMEFORM");
              switch (this.FFrameType)
              {
                  // Only the ftApp case adds the "Align = alClient" line; the other two cases add
                  // a suffix instead.
                  case TIWFormType.ftApp:
                      result = Borland.Vcl.Units.SysUtils.Format(LSrc, new object[] {
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormClass, 
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormClass, 
                                  "", 
                                  "Align = alClient"});
                      break;
                  case TIWFormType.ftApp32:
                      result = Borland.Vcl.Units.SysUtils.Format(LSrc, new object[] {
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormClass, 
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormClass, 
                                  "32", 
                                  ""});
                      break;
                  case TIWFormType.ftAppWap:
                      result = Borland.Vcl.Units.SysUtils.Format(LSrc, new object[] {
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormClass, 
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormClass, 
                                  "WAP", 
                                  ""});
                      break;
              }
              // A frame type outside the three cases leaves the result null.
              return result;
          }
        }
        /// <summary>
        /// Both generated files report the same shared creation time as their age.
        /// </summary>
        public DateTime Age
        { 
          get
          {
              return Units.IWOctaneDSNWizard.LCreationTime;
          }
        }
        public TIWFrameForm([In] string AFilename, TIWFormType AFrameType)
        {
            this.FFrameType = AFrameType;
        }
        static TIWFrameForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWOctaneDSNWizard.Units.IWOctaneDSNWizard).TypeHandle);
        }
    }

    /// <summary>
    /// Supplies the text of the new frame's source unit from the NEW_FRAME template.
    /// </summary>
    [TUnitName("IWOctaneDSNWizard")]
    public class TIWFrameFile : Borland.Studio.ToolsAPI.IOTAFile
    {
        internal TIWFormType FFrameType;
        public string Source
        { 
          get
          {
              string result = default(string);
              // The argument order here is unit name, suffix, class name, suffix, which differs
              // from the form template's order. For example, ftAppWap with FormUnit "Unit2" and
              // FormClass "IWFrame2" gives "Unit2", "WAP", "IWFrame2", "WAP".
              string LSrc = Units.IWOctaneDSNWizard.GetText("NEW_FRAME");
              switch (this.FFrameType)
              {
                  // ftApp puts empty strings in both suffix slots, so its text carries no suffix.
                  case TIWFormType.ftApp:
                      result = Borland.Vcl.Units.SysUtils.Format(LSrc, new object[] {
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormUnit, 
                                  "", 
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormClass, 
                                  ""});
                      break;
                  case TIWFormType.ftApp32:
                      result = Borland.Vcl.Units.SysUtils.Format(LSrc, new object[] {
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormUnit, 
                                  "32", 
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormClass, 
                                  "32"});
                      break;
                  case TIWFormType.ftAppWap:
                      result = Borland.Vcl.Units.SysUtils.Format(LSrc, new object[] {
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormUnit, 
                                  "WAP", 
                                  Units.IWOctaneDSNWizard.ProjectOptions.FormClass, 
                                  "WAP"});
                      break;
              }
              return result;
          }
        }
        public DateTime Age
        { 
          get
          {
              return Units.IWOctaneDSNWizard.LCreationTime;
          }
        }
        public TIWFrameFile([In] string AFileName, TIWFormType AFrameType)
        {
            this.FFrameType = AFrameType;
        }
        /// <summary>
        /// As in the other classes, this makes sure the shared unit state exists before Source or
        /// Age read ProjectOptions or LCreationTime.
        /// </summary>
        static TIWFrameFile()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWOctaneDSNWizard.Units.IWOctaneDSNWizard).TypeHandle);
        }
    }
}
