/*
 * Holds a border's color and width and reports changes to them. The Color and Width setters go
 * through SetColor and SetWidth, which call DoChange only when the value differs; DoChange raises
 * OnChange and then invalidates the attached Control. AssignTo copies between two TIWBorderOptions
 * through those properties. The other persistence and class-query members forward to
 * TPersistentHelper and TObjectHelper. The constructors write fields directly, so notification
 * starts only once OnChange or Control is attached.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace IWContainerBorderOptions {
  [TUnitName("IWContainerBorderOptions")]
  public partial class TIWBorderOptions : MarshalByRefObject, IVisualPersistentVirtuals {
    protected internal TColor FColor;
    protected internal int FWidth;
    protected internal TControl FControl;
    protected internal TNotifyEvent FOnChange;
    /// <summary>
    /// Default border color: the parameterless constructor passes clNone through IWColor.fromTColor
    /// into FColor.
    /// </summary>
    private const TColor ColorNone = TColor.clNone;
    
    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class MetaTIWBorderOptions : TClassReference {
      public MetaTIWBorderOptions () {
        FInstanceTypeHandle = typeof (TIWBorderOptions).TypeHandle;
      }
      
      public static MetaTIWBorderOptions Instance;
      /// <summary>
      /// Creates Instance and then forces TIWBorderOptions's class constructor, which in turn runs
      /// the IWContainerBorderOptions unit's class constructor.
      /// </summary>
      static MetaTIWBorderOptions () {
        Instance = new MetaTIWBorderOptions ();
        RuntimeHelpers.RunClassConstructor (typeof (TIWBorderOptions).TypeHandle);
      }
      
      public virtual object Create () {
        System.Object c = new TIWBorderOptions ();
        return c;
      }
      
      /// <summary>
      /// Builds through the two-argument constructor, so color and width are set without any change
      /// notification.
      /// </summary>
      public virtual object Create (TColor AColor, int AWidth) {
        System.Object c = new TIWBorderOptions (AColor, AWidth);
        return c;
      }
    }
    
    /// <summary>
    /// The equality check keeps repeated assignments of the same color from raising OnChange or
    /// invalidating the control.
    /// </summary>
    protected internal void SetColor ([In] TColor Value) {
      if (FColor != Value) {
        FColor = Value;
        DoChange ();
      }
    }
    
    /// <summary>
    /// Any int is stored, including zero or a negative value; only a change from the current width
    /// calls DoChange.
    /// </summary>
    protected internal void SetWidth ([In] int Value) {
      if (FWidth != Value) {
        FWidth = Value;
        DoChange ();
      }
    }
    
    protected internal virtual void AssignTo (MarshalByRefObject ADest) {
      // Copies through the Color and Width properties, so the destination raises its own DoChange
      // for each value that differs from what it held. Any other destination falls back to
      // TPersistentHelper.AssignTo.
      if (ADest is TIWBorderOptions) {
        TIWBorderOptions c = ADest as TIWBorderOptions;
        c.Color = Color;
        c.Width = Width;
      } else {
        TPersistentHelper.AssignTo (this, ADest);
      }
    }
    
    void IVisualPersistentVirtuals.AssignTo (MarshalByRefObject ADest) {
      AssignTo (ADest);
    }
    
    /// <summary>
    /// The handler runs before the control is invalidated; with neither one attached, the call has
    /// no effect.
    /// </summary>
    protected internal void DoChange () {
      if (FOnChange != null) {
        FOnChange (this);
      }
      
      if (FControl != null) {
        FControl.Invalidate ();
      }
    }
    
    public TIWBorderOptions () {
      TPersistentHelper.Create (this);
      // FWidth is not set here and keeps the int default of zero.
      FColor = IWColor.Units.IWColor.fromTColor (ColorNone);
    }
    
    /// <summary>
    /// Chains to the default constructor for the helper setup, then overwrites both fields
    /// directly, so DoChange never fires during construction.
    /// </summary>
    public TIWBorderOptions (TColor AColor, int AWidth) : this () {
      FColor = AColor;
      FWidth = AWidth;
    }
    
    [Browsable(false)]
    public TControl Control {
      get {
        TControl c = FControl;
        return c;
      }
      
      // Only stores the reference; attaching a control does not invalidate it.
      set {
        FControl = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnChange () {
      TNotifyEvent c = FOnChange;
      return c;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChange (TNotifyEvent Value) {
      FOnChange = Value;
    }
    
    /// <summary>
    /// Single-handler event: add replaces the stored handler, and remove clears it only when that
    /// same delegate is stored.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent OnChange {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        set_OnChange (value);
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        if (get_OnChange () == value) {
          set_OnChange (null);
        }
      }
    }
    
    [Browsable(true)]
    public TColor Color {
      get {
        TColor c = FColor;
        return c;
      }
      
      set {
        SetColor (value);
      }
    }
    
    [Browsable(true)]
    public int Width {
      get {
        int c = FWidth;
        return c;
      }
      
      set {
        SetWidth (value);
      }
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
    /// Class-level queries take the metaclass as Self and forward it to TObjectHelper, the same
    /// pattern as the following static members.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName (MetaTIWBorderOptions Self) {
      string c = TObjectHelper.ClassName (Self);
      return c;
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs (MetaTIWBorderOptions Self, [In] string Name) {
      bool c = TObjectHelper.ClassNameIs (Self, Name);
      return c;
    }
    
    [TMethod(4u)]
    [return:TAliasType(typeof(TClassReference))]
    public static TClassReference ClassParent (MetaTIWBorderOptions Self) {
      TClassReference c = TObjectHelper.ClassParent (Self);
      return c;
    }
    
    [TMethod(4u)]
    public static Type ClassInfo (MetaTIWBorderOptions Self) {
      Type c = TObjectHelper.ClassInfo (Self);
      return c;
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom (MetaTIWBorderOptions Self, TClassReference AClass) {
      bool c = TObjectHelper.InheritsFrom (Self, AClass);
      return c;
    }
    
    [TMethod(4u)]
    public static MemberInfo MethodAddress (MetaTIWBorderOptions Self, [In] string AName) {
      MemberInfo c = TObjectHelper.MethodAddress (Self, AName);
      return c;
    }
    
    [TMethod(4u)]
    public static string MethodName (MetaTIWBorderOptions Self, MemberInfo ACode) {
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
    
    static TIWBorderOptions () {
      RuntimeHelpers.RunClassConstructor (typeof (Units.IWContainerBorderOptions).TypeHandle);
    }
  }
}
