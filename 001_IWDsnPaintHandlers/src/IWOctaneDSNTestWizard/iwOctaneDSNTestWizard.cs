/*
 * Adds an IDE repository wizard that creates a new test unit in the current project, and a creator
 * for a plain-text deployment file. Execute on the wizard writes default unit, class and file
 * names into the shared ProjectOptions and lets GetUniqueModuleNames adjust them against the
 * project. It then asks module services to build a module through TIWTestUnitCreator, whose
 * getters and NewImplSource read those shared options when the IDE queries them. The options must
 * therefore be set before CreateModule runs. TIWTestDeployCreator fills its file from a second
 * template with Format and takes its owner from the shared LProject field.
 */
namespace IWOctaneDSNTestWizard {
  using Borland.Vcl;
  using Borland.Vcl.Design;
  
  using Borland.Studio.ToolsAPI;
  using Borland.Delphi;
  using System.Runtime.InteropServices;
  using IWOctaneDSNTestWizard.Units;

  [TUnitNameAttribute("IWOctaneDSNTestWizard")]
  public partial class TIWTestUnitCreator : IOTACreator, IOTAModuleCreator {
    /// <summary>
    /// Project passed to the constructor and returned by get_Owner, which attaches the new unit to
    /// that project.
    /// </summary>
    internal IOTAProject FOwner;
    /// <summary>
    /// sUnit asks the IDE for a source unit, unlike the deploy creator, which asks for plain text.
    /// </summary>
    public string get_CreatorType() {
      return OTACreatorTypes.sUnit;
    }

    /// <summary>
    /// False because the module is generated from a template, not opened from an existing file.
    /// </summary>
    public bool get_Existing() {
      return false;
    }

    public string get_FileSystem() {
      return "";
    }

    public IOTAModule get_Owner() {
      return FOwner;
    }

    /// <summary>
    /// True here, while the deploy creator returns false and names its file itself.
    /// </summary>
    public bool get_Unnamed() {
      return true;
    }

    public string get_AncestorName() {
      return "";
    }

    /// <summary>
    /// Joins the project path, the shared FormFile and ".pas" with nothing inserted between them;
    /// for a path "App\" and FormFile "Unit1" the result is "App\Unit1.pas". FormFile is read at
    /// call time, so it reflects whatever Execute and GetUniqueModuleNames left there.
    /// </summary>
    public string get_ImplFileName() {
      return global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.GetProjectPath() + global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.FormFile + ".pas";
    }

    public string get_IntfFileName() {
      return "";
    }

    /// <summary>
    /// No form name, and NewFormFile returns null, so the creator supplies only implementation
    /// source.
    /// </summary>
    public string get_FormName() {
      return "";
    }

    public bool get_MainForm() {
      return false;
    }

    /// <summary>
    /// ShowForm and ShowSource both return true, so the new unit is opened for the user, unlike the
    /// deployment file.
    /// </summary>
    public bool get_ShowForm() {
      return true;
    }

    public bool get_ShowSource() {
      return true;
    }

    public IOTAFile NewFormFile(string FormIdent, string AncestorIdent) {
      return null;
    }

    /// <summary>
    /// Fills the IW_TEST_UNIT template by replacing every occurrence of three placeholders, matched
    /// without regard to case. For example, with FormClass "IWTestCase" both "%classname%" and
    /// "%CLASSNAME%" become "TIWTestCase".
    /// </summary>
    public IOTAFile NewImplSource(string ModuleIdent, string FormIdent, string AncestorIdent) {
      IOTAFile Result;
      string S = global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.GetText("IW_TEST_UNIT");
      // Replacements run in sequence on the same string, so text inserted for %project% is itself
      // searched by the later %unit% and %classname% passes.
      S = Borland.Vcl.Units.SysUtils.StringReplace(S, "%project%", global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.ProjectFile, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
      S = Borland.Vcl.Units.SysUtils.StringReplace(S, "%unit%", global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.FormUnit, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
      S = Borland.Vcl.Units.SysUtils.StringReplace(S, "%classname%", "T" + global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.FormClass, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
      // The filled text is wrapped in an OTAFile and returned to the IDE as the unit's content.
      Result = new OTAFile(S);
      return Result;
    }

    /// <summary>
    /// Returns null, so no separate interface file is produced.
    /// </summary>
    public IOTAFile NewIntfSource(string ModuleIdent, string FormIdent, string AncestorIdent) {
      return null;
    }

    /// <summary>
    /// Keeps the target project so get_Owner can return it later.
    /// </summary>
    public TIWTestUnitCreator(IOTAProject AProject) : base() {
      FOwner = AProject;
    }

    /// <summary>
    /// Free and the members below it forward to TObjectHelper, passing this instance or the
    /// metaclass as Self.
    /// </summary>
    public void Free() {
      TObjectHelper.Free(this);
    }

    [ return: TAliasTypeAttribute(typeof(TClassReference))]
    public TClassReference ClassType() {
      return TObjectHelper.ClassType(this);
    }

    [ TMethodAttribute(4)]
    public static string ClassName(MetaTIWTestUnitCreator Self) {
      return TObjectHelper.ClassName(Self);
    }

    [ TMethodAttribute(4)]
    public static bool ClassNameIs(MetaTIWTestUnitCreator Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [ TMethodAttribute(4)][ return: TAliasTypeAttribute(typeof(TClassReference))]
    public static TClassReference ClassParent(MetaTIWTestUnitCreator Self) {
      return TObjectHelper.ClassParent(Self);
    }

    [ TMethodAttribute(4)]
    public static System.Type ClassInfo(MetaTIWTestUnitCreator Self) {
      return TObjectHelper.ClassInfo(Self);
    }

    [ TMethodAttribute(4)]
    public static bool InheritsFrom(MetaTIWTestUnitCreator Self, TClassReference AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [ TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTIWTestUnitCreator Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [ TMethodAttribute(4)]
    public static string MethodName(MetaTIWTestUnitCreator Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Runs the unit class's type initializer before this class is used, so the shared
    /// ProjectOptions and helpers it reads are set up first.
    /// </summary>
    static TIWTestUnitCreator() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard).TypeHandle);
    }

  }

  [ TUnitNameAttribute("IWOctaneDSNTestWizard")]
  public partial class TIWTestDeployCreator : IOTACreator, IOTAModuleCreator {
    /// <summary>
    /// sText creates a plain text file rather than a code unit.
    /// </summary>
    public string get_CreatorType() {
      return OTACreatorTypes.sText;
    }

    public bool get_Existing() {
      return false;
    }

    public string get_FileSystem() {
      return "";
    }

    /// <summary>
    /// Unlike the unit creator, the owner is not fixed at construction; the shared LProject field
    /// is read each time this is queried.
    /// </summary>
    public IOTAModule get_Owner() {
      return global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.LProject;
    }

    /// <summary>
    /// False because the file name is given outright by get_ImplFileName.
    /// </summary>
    public bool get_Unnamed() {
      return false;
    }

    public string get_AncestorName() {
      return "";
    }

    /// <summary>
    /// Always the project path followed by a fixed file name, with nothing inserted between them.
    /// </summary>
    public string get_ImplFileName() {
      return global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.GetProjectPath() + "IntraWeb.bdsdeploy";
    }

    public string get_IntfFileName() {
      return "";
    }

    public string get_FormName() {
      return "";
    }

    public bool get_MainForm() {
      return false;
    }

    /// <summary>
    /// ShowForm and ShowSource both return false, so the deployment file is created without
    /// requesting that it be shown.
    /// </summary>
    public bool get_ShowForm() {
      return false;
    }

    public bool get_ShowSource() {
      return false;
    }

    public IOTAFile NewFormFile(string FormIdent, string AncestorIdent) {
      return null;
    }

    /// <summary>
    /// Passes the DEPLOY template through Format with the single argument "exe"; a "%s" in the
    /// template becomes "exe". The template must therefore use no more than one argument.
    /// </summary>
    public IOTAFile NewImplSource(string ModuleIdent, string FormIdent, string AncestorIdent) {
      IOTAFile Result;
      string C = "exe";
      string S = global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.GetText("DEPLOY");
      Result = new OTAFile(Borland.Vcl.Units.SysUtils.Format(S, new object[] { C }));
      return Result;
    }

    public IOTAFile NewIntfSource(string ModuleIdent, string FormIdent, string AncestorIdent) {
      return null;
    }

    public void Free() {
      TObjectHelper.Free(this);
    }

    [ return: TAliasTypeAttribute(typeof(TClassReference))]
    public TClassReference ClassType() {
      return TObjectHelper.ClassType(this);
    }

    [ TMethodAttribute(4)]
    public static string ClassName(MetaTIWTestDeployCreator Self) {
      return TObjectHelper.ClassName(Self);
    }

    [ TMethodAttribute(4)]
    public static bool ClassNameIs(MetaTIWTestDeployCreator Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [ TMethodAttribute(4)][ return: TAliasTypeAttribute(typeof(TClassReference))]
    public static TClassReference ClassParent(MetaTIWTestDeployCreator Self) {
      return TObjectHelper.ClassParent(Self);
    }

    [ TMethodAttribute(4)]
    public static System.Type ClassInfo(MetaTIWTestDeployCreator Self) {
      return TObjectHelper.ClassInfo(Self);
    }

    [ TMethodAttribute(4)]
    public static bool InheritsFrom(MetaTIWTestDeployCreator Self, TClassReference AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [ TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTIWTestDeployCreator Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [ TMethodAttribute(4)]
    public static string MethodName(MetaTIWTestDeployCreator Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    static TIWTestDeployCreator() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard).TypeHandle);
    }

    /// <summary>
    /// Parameterless; this creator keeps no instance state.
    /// </summary>
    public TIWTestDeployCreator() {
    }

  }

  [TUnitNameAttribute("IWOctaneDSNTestWizard")]
  public partial class TIWTestUnitWizard : IOTAWizard, IOTAFormWizard, IOTARepositoryWizard {
    /// <summary>
    /// Fixed identifier for this wizard.
    /// </summary>
    public string get_IDString() {
      return "Torrerix.IWTestUnitWizard.NET";
    }

    public string get_Name() {
      return "VCL for the Web for .NET Test";
    }

    public string get_Author() {
      return "Torrerix Software";
    }

    public string get_Comment() {
      return "Add a new test to your test application.";
    }

    /// <summary>
    /// Glyph handle comes from GetGlyph with the GLYPH_FORM resource name.
    /// </summary>
    public global::System.IntPtr get_Glyph() {
      return global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.GetGlyph("GLYPH_FORM");
    }

    /// <summary>
    /// The .NET designer type and the Delphi .NET personality below tie this wizard to that IDE
    /// configuration.
    /// </summary>
    public string get_Designer() {
      return OTADesignerTypes.dDotNet;
    }

    /// <summary>
    /// Returns the category held in the shared IntraWebGalleryCategory field, so the wizard appears
    /// under that node.
    /// </summary>
    public IOTAGalleryCategory get_GalleryCategory() {
      return global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.IntraWebGalleryCategory;
    }

    public string get_Personality() {
      return OTAIDEPersonalities.sDelphiDotNetPersonality;
    }

    /// <summary>
    /// Does nothing when there is no current project, and no module is created.
    /// </summary>
    public void Execute() {
      IOTAProject Project = global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.GetCurrentProject();
      if (Project != null) {
        // Module services are looked up on each run rather than cached.
        IOTAModuleServices ModuleServices = BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices;
        // Defaults are written into the shared options before the uniqueness check so it has names
        // to start from.
        global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.FormUnit = "Unit";
        global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.FormClass = "IWTestCase";
        global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.FormFile = "Unit";
        // The three names are passed by ref, so any change GetUniqueModuleNames makes lands
        // directly in ProjectOptions, where the creator reads it.
        global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.GetUniqueModuleNames(Project, ref global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.FormFile, ref global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.FormUnit, ref global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard.ProjectOptions.FormClass);
        // The IDE then queries the new creator's getters and calls NewImplSource, both of which
        // read the options set just above.
        ModuleServices.CreateModule(new TIWTestUnitCreator(Project));
      }
    }

    /// <summary>
    /// Empty, since the wizard holds no resources to release.
    /// </summary>
    public void Destroyed() {
    }

    public void Free() {
      TObjectHelper.Free(this);
    }

    [ return: TAliasTypeAttribute(typeof(TClassReference))]
    public TClassReference ClassType() {
      return TObjectHelper.ClassType(this);
    }

    [ TMethodAttribute(4)]
    public static string ClassName(MetaTIWTestUnitWizard Self) {
      return TObjectHelper.ClassName(Self);
    }

    [ TMethodAttribute(4)]
    public static bool ClassNameIs(MetaTIWTestUnitWizard Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [ TMethodAttribute(4)][ return: TAliasTypeAttribute(typeof(TClassReference))]
    public static TClassReference ClassParent(MetaTIWTestUnitWizard Self) {
      return TObjectHelper.ClassParent(Self);
    }

    [ TMethodAttribute(4)]
    public static System.Type ClassInfo(MetaTIWTestUnitWizard Self) {
      return TObjectHelper.ClassInfo(Self);
    }

    [ TMethodAttribute(4)]
    public static bool InheritsFrom(MetaTIWTestUnitWizard Self, TClassReference AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [ TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTIWTestUnitWizard Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [ TMethodAttribute(4)]
    public static string MethodName(MetaTIWTestUnitWizard Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    static TIWTestUnitWizard() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWOctaneDSNTestWizard.Units.IWOctaneDSNTestWizard).TypeHandle);
    }

    public TIWTestUnitWizard() {
    }
  }

}
