using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

// Class references (metaclasses) of the test wizard's classes, which their class functions
// (ClassName, ClassParent, ...) take as Self but no file declared. Same shape as the other
// plain classes' class references (e.g. TIWTemplateFiles.li): the single instance is kept in a
// static field and records the class it stands for.
namespace IWOctaneDSNTestWizard {
  public partial class TIWTestUnitCreator {
    [CLSCompliant(false), ComVisible(false)]
    public partial class MetaTIWTestUnitCreator : TClassReference {
      public static MetaTIWTestUnitCreator Instance;
      static MetaTIWTestUnitCreator() {
        Instance = new MetaTIWTestUnitCreator();
        RuntimeHelpers.RunClassConstructor(typeof(TIWTestUnitCreator).TypeHandle);
      }
      public MetaTIWTestUnitCreator() {
        FInstanceTypeHandle = typeof(TIWTestUnitCreator).TypeHandle;
      }
    }
  }

  public partial class TIWTestDeployCreator {
    [CLSCompliant(false), ComVisible(false)]
    public partial class MetaTIWTestDeployCreator : TClassReference {
      public static MetaTIWTestDeployCreator Instance;
      static MetaTIWTestDeployCreator() {
        Instance = new MetaTIWTestDeployCreator();
        RuntimeHelpers.RunClassConstructor(typeof(TIWTestDeployCreator).TypeHandle);
      }
      public MetaTIWTestDeployCreator() {
        FInstanceTypeHandle = typeof(TIWTestDeployCreator).TypeHandle;
      }
    }
  }

  public partial class TIWTestUnitWizard {
    [CLSCompliant(false), ComVisible(false)]
    public partial class MetaTIWTestUnitWizard : TClassReference {
      public static MetaTIWTestUnitWizard Instance;
      static MetaTIWTestUnitWizard() {
        Instance = new MetaTIWTestUnitWizard();
        RuntimeHelpers.RunClassConstructor(typeof(TIWTestUnitWizard).TypeHandle);
      }
      public MetaTIWTestUnitWizard() {
        FInstanceTypeHandle = typeof(TIWTestUnitWizard).TypeHandle;
      }
    }
  }
}
