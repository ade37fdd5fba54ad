/*
 * Holds three grid border colors, Color, Light and Dark, as plain fields. Their setters store the
 * value with no equality check, event or repaint. The parameterless constructor sets all three to
 * ColorNone passed through IWColor.fromTColor, while the three-argument constructor stores the
 * given colors unchanged. AssignTo has no branch for its own type and sends every destination to
 * TPersistentHelper.AssignTo. The other persistence and class-query members forward to
 * TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace IWGridCommon {
  [TUnitName("IWGridCommon")]
  public partial class TIWGridBorderColors : MarshalByRefObject, IVisualPersistentVirtuals {
    /// <summary>
    /// Default for all three colors in the parameterless constructor.
    /// </summary>
    private const TColor ColorNone = (TColor) 0x1FFFFFFF;
    
    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class no : TClassReference {
      /// <summary>
      /// Metaclass for TIWGridBorderColors: it records that type, and its Create overloads build
      /// instances through the matching constructor.
      /// </summary>
      public no () {
        FInstanceTypeHandle = typeof (TIWGridBorderColors).TypeHandle;
      }
      
      /// <summary>
      /// Stores a new metaclass object, then forces TIWGridBorderColors's class constructor, which
      /// in turn runs the IWGridCommon unit's class constructor.
      /// </summary>
      static no () {
        bqq = new no ();
        RuntimeHelpers.RunClassConstructor (typeof (TIWGridBorderColors).TypeHandle);
      }
      
      public virtual object Create () {
        System.Object c = new TIWGridBorderColors ();
        return c;
      }
      
      public virtual object Create (TColor AColor, TColor ALight, TColor ADark) {
        System.Object c = new TIWGridBorderColors (AColor, ALight, ADark);
        return c;
      }
    }
    
    /// <summary>
    /// TPersistentHelper.Create runs first; the colors are then assigned through the property
    /// setters, which here only store the value.
    /// </summary>
    public TIWGridBorderColors () {
      TPersistentHelper.Create (this);
      Color = IWColor.Units.IWColor.fromTColor (ColorNone);
      Light = IWColor.Units.IWColor.fromTColor (ColorNone);
      Dark = IWColor.Units.IWColor.fromTColor (ColorNone);
    }
    
    /// <summary>
    /// This constructor does not chain to the parameterless one, so it calls
    /// TPersistentHelper.Create itself before storing the three colors.
    /// </summary>
    public TIWGridBorderColors (TColor AColor, TColor ALight, TColor ADark) {
      TPersistentHelper.Create (this);
      FColor = AColor;
      FLight = ALight;
      FDark = ADark;
    }
    
    [Browsable(true)]
    public TColor Color {
      get {
        TColor c = FColor;
        return c;
      }
      
      set {
        FColor = value;
      }
    }
    
    [Browsable(true)]
    public TColor Light {
      get {
        TColor c = FLight;
        return c;
      }
      
      set {
        FLight = value;
      }
    }
    
    [Browsable(true)]
    public TColor Dark {
      get {
        TColor c = FDark;
        return c;
      }
      
      set {
        FDark = value;
      }
    }
    
    /// <summary>
    /// Color, Light and Dark are not copied here; the whole transfer depends on
    /// TPersistentHelper.AssignTo.
    /// </summary>
    protected internal virtual void AssignTo (MarshalByRefObject Dest) {
      TPersistentHelper.AssignTo (this, Dest);
    }
    
    void IVisualPersistentVirtuals.AssignTo (MarshalByRefObject Dest) {
      AssignTo (Dest);
    }
    
    protected internal virtual void DefineProperties (TFiler Filer) {
      TPersistentHelper.DefineProperties (this, Filer);
    }
    
    void IVisualPersistentVirtuals.DefineProperties (TFiler Filer) {
      DefineProperties (Filer);
    }
    
    protected internal virtual MarshalByRefObject GetOwner () {
      MarshalByRefObject c = TPersistentHelper.GetOwner (this);
      return c;
    }
    
    MarshalByRefObject IVisualPersistentVirtuals.GetOwner () {
      MarshalByRefObject c = GetOwner ();
      return c;
    }
    
    public virtual void Assign (MarshalByRefObject Source) {
      TPersistentHelper.Assign (this, Source);
    }
    
    public virtual string GetNamePath () {
      string c = TPersistentHelper.GetNamePath (this);
      return c;
    }
    
    public virtual IDesignerNotify GetRootDesigner () {
      IDesignerNotify c = TPersistentHelper.GetRootDesigner (this);
      return c;
    }
    
    public void Free () {
      TObjectHelper.Free (this);
    }
    
    [return:TAliasType(typeof(TClassReference))]
    public TClassReference ClassType () {
      TClassReference c = TObjectHelper.ClassType (this);
      return c;
    }
    
    /// <summary>
    /// Class-level queries take the no metaclass as Self and forward it to TObjectHelper.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName (no Self) {
      string c = TObjectHelper.ClassName (Self);
      return c;
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs (no Self, [In] string Name) {
      bool c = TObjectHelper.ClassNameIs (Self, Name);
      return c;
    }
    
    [TMethod(4u)]
    [return:TAliasType(typeof(TClassReference))]
    public static TClassReference ClassParent (no Self) {
      TClassReference c = TObjectHelper.ClassParent (Self);
      return c;
    }
    
    [TMethod(4u)]
    public static Type ClassInfo (no Self) {
      Type c = TObjectHelper.ClassInfo (Self);
      return c;
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom (no Self, TClassReference AClass) {
      bool c = TObjectHelper.InheritsFrom (Self, AClass);
      return c;
    }
    
    [TMethod(4u)]
    public static MemberInfo MethodAddress (no Self, [In] string AName) {
      MemberInfo c = TObjectHelper.MethodAddress (Self, AName);
      return c;
    }
    
    [TMethod(4u)]
    public static string MethodName (no Self, MemberInfo ACode) {
      string c = TObjectHelper.MethodName (Self, ACode);
      return c;
    }
    
    public object FieldAddress ([In] string AName) {
      object c = TObjectHelper.FieldAddress (this, AName);
      return c;
    }
    
    public void Dispatch (ref object Message) {
      TObjectHelper.Dispatch (this, ref Message);
    }
    
    /// <summary>
    /// Runs the IWGridCommon unit's class constructor before this type is used.
    /// </summary>
    static TIWGridBorderColors () {
      RuntimeHelpers.RunClassConstructor (typeof (Units.IWGridCommon).TypeHandle);
    }
  }
}
