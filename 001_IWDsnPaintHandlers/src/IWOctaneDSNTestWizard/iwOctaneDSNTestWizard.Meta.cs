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
    public partial class cm : __na21253d601aa31a4612b438b {
      public static cm Instance;
      static cm() {
        Instance = new cm();
        RuntimeHelpers.RunClassConstructor(typeof(TIWTestUnitCreator).TypeHandle);
      }
      public cm() {
        FInstanceTypeHandle = typeof(TIWTestUnitCreator).TypeHandle;
      }
    }
  }

  public partial class TIWTestDeployCreator {
    [CLSCompliant(false), ComVisible(false)]
    public partial class cn : __na21253d601aa31a4612b438b {
      public static cn Instance;
      static cn() {
        Instance = new cn();
        RuntimeHelpers.RunClassConstructor(typeof(TIWTestDeployCreator).TypeHandle);
      }
      public cn() {
        FInstanceTypeHandle = typeof(TIWTestDeployCreator).TypeHandle;
      }
    }
  }

  public partial class TIWTestUnitWizard {
    [CLSCompliant(false), ComVisible(false)]
    public partial class co : __na21253d601aa31a4612b438b {
      public static co Instance;
      static co() {
        Instance = new co();
        RuntimeHelpers.RunClassConstructor(typeof(TIWTestUnitWizard).TypeHandle);
      }
      public co() {
        FInstanceTypeHandle = typeof(TIWTestUnitWizard).TypeHandle;
      }
    }
  }
}
