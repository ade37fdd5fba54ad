// Stand-in for the IDE's wizard API (Borland.Studio.ToolsAPI; the IDE is a host program): the interfaces a wizard
// implements (IOTAWizard, IOTARepositoryWizard, IOTAFormWizard, IOTACreator, IOTAModuleCreator, IOTAFile,
// IOTAGalleryCategory) in the shape the parts implement them, the IDE interfaces they call (modules, projects,
// project groups, editors, module/action/wizard services), OTAFile and the OTA* constants.
// The host side (BorlandIDE and the stand-in services) is in ToolsAPI.Host.cs.
namespace Borland.Studio.ToolsAPI
{
    using System;

    // ---------------------------------------------------------------- constants

    /// <summary>Kinds of module a creator asks for.</summary>
    public static class OTACreatorTypes
    {
        public const string sUnit = "Unit";
        public const string sForm = "Form";
        public const string sText = "Text";
    }

    /// <summary>Designers a repository wizard can target.</summary>
    public static class OTADesignerTypes
    {
        public const string dDotNet = ".NET";
    }

    /// <summary>IDE personalities (languages) a repository wizard can belong to.</summary>
    public static class OTAIDEPersonalities
    {
        public const string sDelphiDotNetPersonality = "DelphiDotNet.Personality";
    }

    public enum OTASearchDirection { Forward, Backward }

    // ---------------------------------------------------------------- implemented by wizards

    /// <summary>A file's content handed to the IDE by a creator.</summary>
    public interface IOTAFile
    {
        string Source { get; }
        DateTime Age { get; }
    }

    /// <summary>An IOTAFile over a fixed text.</summary>
    public class OTAFile : IOTAFile
    {
        private readonly string FSource;
        private readonly DateTime FAge;

        public OTAFile(string ASource) : this(ASource, DateTime.Now) { }

        public OTAFile(string ASource, DateTime AAge)
        {
            FSource = ASource;
            FAge = AAge;
        }

        public string Source { get { return FSource; } }

        public DateTime Age { get { return FAge; } }
    }

    /// <summary>Makes a new module (or project) in the IDE.</summary>
    public interface IOTACreator
    {
        string get_CreatorType();
        bool get_Existing();
        string get_FileSystem();
        IOTAModule get_Owner();
        bool get_Unnamed();
    }

    /// <summary>Makes a unit/form module: names its files and supplies their sources.</summary>
    public interface IOTAModuleCreator : IOTACreator
    {
        string get_AncestorName();
        string get_ImplFileName();
        string get_IntfFileName();
        string get_FormName();
        bool get_MainForm();
        bool get_ShowForm();
        bool get_ShowSource();
        IOTAFile NewFormFile(string FormIdent, string AncestorIdent);
        IOTAFile NewImplSource(string ModuleIdent, string FormIdent, string AncestorIdent);
        IOTAFile NewIntfSource(string ModuleIdent, string FormIdent, string AncestorIdent);
    }

    /// <summary>An IDE add-in with an identity and an action.</summary>
    public interface IOTAWizard
    {
        string get_IDString();
        string get_Name();
        void Execute();
        void Destroyed();
    }

    /// <summary>A wizard shown in the object repository (New Items).</summary>
    public interface IOTARepositoryWizard : IOTAWizard
    {
        string get_Author();
        string get_Comment();
        IntPtr get_Glyph();
        string get_Designer();
        IOTAGalleryCategory get_GalleryCategory();
        string get_Personality();
    }

    /// <summary>A repository wizard that makes a form.</summary>
    public interface IOTAFormWizard : IOTARepositoryWizard
    {
    }

    /// <summary>A page of the object repository.</summary>
    public interface IOTAGalleryCategory
    {
        string DisplayName { get; }
        string IDString { get; }
        IOTAGalleryCategory parent { get; }
    }

    // ---------------------------------------------------------------- offered by the IDE

    /// <summary>An open file (unit, form, project, project group) in the IDE.</summary>
    public interface IOTAModule
    {
        string FileName { get; }
        int ModuleFileCount { get; }
        IOTAEditor ModuleFileEditors(int Index);
        void MarkModified();
    }

    /// <summary>One module listed in a project.</summary>
    public interface IOTAModuleInfo
    {
        string FileName { get; }
        string Name { get; }
        string ClassName { get; }
    }

    public interface IOTAProject : IOTAModule
    {
        int ModuleCount { get; }
        IOTAModuleInfo GetModuleInfo(int Index);
        bool FileInProject(string FileName);
        object GetService(Type ServiceType);
    }

    /// <summary>The .NET view of a project (asked for through IOTAProject.GetService).</summary>
    public interface IOTADotNetProject
    {
    }

    public interface IOTAProjectGroup : IOTAModule
    {
        IOTAProject ActiveProject { get; }
        int ProjectCount { get; }
        IOTAProject this[int Index] { get; }
    }

    /// <summary>An editor of a module file.</summary>
    public interface IOTAEditor
    {
    }

    public interface IOTASourceEditor : IOTAEditor
    {
        int EditViewCount { get; }
        IOTAEditView GetEditView(int Index);
    }

    public interface IOTAEditView
    {
        IOTAEditBuffer Buffer { get; }
        void Paint();
    }

    public interface IOTAEditBuffer
    {
        IOTAEditPosition EditPosition { get; }
    }

    public interface IOTAEditPosition
    {
        /// <summary>Replaces Pattern by ReplaceText from the cursor; returns the position found (0: none).</summary>
        int Replace(string Pattern, string ReplaceText, bool CaseSensitive, bool RegularExpression, bool WholeFile,
            OTASearchDirection Direction, out int ErrorCode);
        /// <summary>Repeats the last Replace; returns the position found (0: none).</summary>
        int ReplaceAgain();
    }

    /// <summary>The IDE's open modules, and module creation.</summary>
    public interface IOTAModuleServices
    {
        int ModuleCount { get; }
        IOTAModule GetModule(int Index);
        IOTAModule CreateModule(IOTACreator Creator);
    }

    public interface IOTAActionService
    {
        /// <summary>Reloads a file the IDE has open from disk.</summary>
        bool ReloadFile(string FileName);
    }

    /// <summary>Where wizards are installed into the IDE.</summary>
    public interface IOTAWizardService
    {
        int AddWizard(IOTAWizard AWizard);
    }
}
