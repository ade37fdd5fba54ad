/*
 * Represents one category node in the IDE object repository gallery. The constructor stores a
 * display name, an identifier and a parent category. The three interface properties hand those
 * stored values back unchanged. The remaining members forward object-model queries to
 * TObjectHelper, and the static constructor runs the unit class's type initializer first.
 */
namespace IWDsnPageModeAppWizard {
  using Borland.Vcl;
  using Borland.Vcl.Design;
  using Borland.Studio.ToolsAPI;
  using Borland.Delphi;
  using System.Runtime.InteropServices;
  using IWDsnPageModeAppWizard.Units;

  [TUnitNameAttribute("IWDsnPageModeAppWizard")]
  public partial class TIWGalleryCategory : System.Object, IOTAGalleryCategory {
    /// <summary>
    /// Set by the constructor and never written again inside this class, though internal visibility
    /// lets other code in the assembly change it.
    /// </summary>
    internal string FDisplayName;
    internal string FID;
    /// <summary>
    /// Stored as given with no check, so a null parent is passed straight back through the parent
    /// property.
    /// </summary>
    internal IOTAGalleryCategory FParent;
    public TIWGalleryCategory(string ADisplayname, string AId, IOTAGalleryCategory AParent) : base() {
      FParent = AParent;
      FDisplayName = ADisplayname;
      FID = AId;
    }

    /// <summary>
    /// Explicit interface implementation, so DisplayName, IDString and parent are reachable only
    /// through an IOTAGalleryCategory reference, not through a TIWGalleryCategory variable.
    /// </summary>
    string IOTAGalleryCategory.DisplayName {
      get {
        return FDisplayName;
      }
    }

    string IOTAGalleryCategory.IDString {
      get {
        return FID;
      }
    }

    IOTAGalleryCategory IOTAGalleryCategory.parent {
      get {
        return FParent;
      }
    }

    public void Free() {
      TObjectHelper.Free(this);
    }

    [ return: TAliasTypeAttribute(typeof(TClassReference))]
    public TClassReference ClassType() {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level helpers take the metaclass as an explicit Self parameter instead of an instance,
    /// and pass it unchanged to TObjectHelper.
    /// </summary>
    [ TMethodAttribute(4)]
    public static string ClassName(MetaTIWGalleryCategory Self) {
      return TObjectHelper.ClassName(Self);
    }

    [ TMethodAttribute(4)]
    public static bool ClassNameIs(MetaTIWGalleryCategory Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [ TMethodAttribute(4)][ return: TAliasTypeAttribute(typeof(TClassReference))]
    public static TClassReference ClassParent(MetaTIWGalleryCategory Self) {
      return TObjectHelper.ClassParent(Self);
    }

    [ TMethodAttribute(4)]
    public static System.Type ClassInfo(MetaTIWGalleryCategory Self) {
      return TObjectHelper.ClassInfo(Self);
    }

    [ TMethodAttribute(4)]
    public static bool InheritsFrom(MetaTIWGalleryCategory Self, TClassReference AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [ TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTIWGalleryCategory Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [ TMethodAttribute(4)]
    public static string MethodName(MetaTIWGalleryCategory Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Forces the type initializer of the unit class to run before this class is first used, so any
    /// state that unit sets up exists beforehand.
    /// </summary>
    static TIWGalleryCategory() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWDsnPageModeAppWizard.Units.IWDsnPageModeAppWizard).TypeHandle);
    }
  }
}
