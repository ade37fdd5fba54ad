using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

// Class reference (metaclass) of TIWGalleryCategory, which its class functions (ClassName,
// ClassParent, ...) take as Self but no file declared. Same shape as the other plain classes'
// class references (e.g. TIWTemplateFiles.li).
namespace IWDsnPageModeAppWizard {
  public partial class TIWGalleryCategory {
    [CLSCompliant(false), ComVisible(false)]
    public partial class MetaTIWGalleryCategory : TClassReference {
      public static MetaTIWGalleryCategory Instance;
      static MetaTIWGalleryCategory() {
        Instance = new MetaTIWGalleryCategory();
        RuntimeHelpers.RunClassConstructor(typeof(TIWGalleryCategory).TypeHandle);
      }
      public MetaTIWGalleryCategory() {
        FInstanceTypeHandle = typeof(TIWGalleryCategory).TypeHandle;
      }
    }
  }
}
