/*
 * Holds seven on/off flags, named for style aspects such as size, position, font and z-index, and
 * all set to true when an object is created. Assign copies every flag from another instance, or
 * hands any other source to TPersistentHelper. The nested metaclass has one shared Instance that
 * builds new objects through CreateInstance. The static class-level methods take that metaclass as
 * Self and pass it on to TObjectHelper.
 */
namespace IWTypes
{
  using System;
  using System.Web;
  using System.ComponentModel;
  using System.IO;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using Borland.Vcl;

  [Borland.Delphi.TUnitNameAttribute("IWTypes")]
  public class TIWStyleRenderOptions: System.MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
  {
    /// <summary>
    /// Class reference for TIWStyleRenderOptions. The class-level methods below take it as Self,
    /// and CreateInstance returns a fresh object with default flags.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class MetaTIWStyleRenderOptions: Borland.Delphi.TClassReference
    {
      /// <summary>
      /// Set once by the static constructor below, so readers see it after any first use of this
      /// metaclass.
      /// </summary>
      public static TIWStyleRenderOptions.MetaTIWStyleRenderOptions Instance;

      public MetaTIWStyleRenderOptions()
      {
        // Links this class reference to the TIWStyleRenderOptions type that it describes and
        // creates.
        FInstanceTypeHandle = typeof(TIWStyleRenderOptions).TypeHandle;
      }

      static MetaTIWStyleRenderOptions()
      {
        Instance = new TIWStyleRenderOptions.MetaTIWStyleRenderOptions();
        // Forces the outer class's static constructor to run, which in turn runs the
        // IWTypes.Units.IWTypes class constructor before the shared instance is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWStyleRenderOptions).TypeHandle);
      }

      public virtual object CreateInstance()
      {
        // Goes through the public constructor, so every flag starts as true.
        return new TIWStyleRenderOptions();
      }
    }

    private bool FRenderSize;
    private bool FRenderPosition;
    private bool FRenderFont;
    private bool FRenderZIndex;
    private bool FRenderVisibility;
    private bool FRenderStatus;
    private bool FRenderAbsolute;

    public TIWStyleRenderOptions()
    {
      // The persistence helper is set up first; the flag defaults follow and do not depend on it.
      TPersistentHelper.Create(this);
      FRenderSize = true;
      FRenderPosition = true;
      FRenderFont = true;
      FRenderZIndex = true;
      FRenderVisibility = true;
      FRenderStatus = true;
      FRenderAbsolute = true;
    }

    /// <summary>
    /// A source of this exact class, or a subclass, has all seven flags copied through its
    /// properties. Any other source, including null because it fails the is test, goes to
    /// TPersistentHelper.Assign instead.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source)
    {
      if (Source is TIWStyleRenderOptions)
      {
        TIWStyleRenderOptions Src = (TIWStyleRenderOptions)Source;
        FRenderSize = Src.RenderSize;
        FRenderPosition = Src.RenderPosition;
        FRenderFont = Src.RenderFont;
        FRenderZIndex = Src.RenderZIndex;
        FRenderVisibility = Src.RenderVisibility;
        FRenderStatus = Src.RenderStatus;
        FRenderAbsolute = Src.RenderAbsolute;
      }
      else
        TPersistentHelper.Assign(this, Source);
    }

    /// <summary>
    /// Each flag property reads and writes its field directly, with no validation and no change
    /// notification.
    /// </summary>
    [Browsable(true)]
    public bool RenderSize
    {
      get
      {
        return FRenderSize;
      }
      set
      {
        FRenderSize = value;
      }
    }

    [Browsable(true)]
    public bool RenderPosition
    {
      get
      {
        return FRenderPosition;
      }
      set
      {
        FRenderPosition = value;
      }
    }

    [Browsable(true)]
    public bool RenderFont
    {
      get
      {
        return FRenderFont;
      }
      set
      {
        FRenderFont = value;
      }
    }

    [Browsable(true)]
    public bool RenderZIndex
    {
      get
      {
        return FRenderZIndex;
      }
      set
      {
        FRenderZIndex = value;
      }
    }

    [Browsable(true)]
    public bool RenderVisibility
    {
      get
      {
        return FRenderVisibility;
      }
      set
      {
        FRenderVisibility = value;
      }
    }

    [Browsable(true)]
    public bool RenderStatus
    {
      get
      {
        return FRenderStatus;
      }
      set
      {
        FRenderStatus = value;
      }
    }

    [Browsable(true)]
    public bool RenderAbsolute
    {
      get
      {
        return FRenderAbsolute;
      }
      set
      {
        FRenderAbsolute = value;
      }
    }

    /// <summary>
    /// Overridable hook; the explicit interface member below forwards here, so a subclass override
    /// is also reached through IPersistentVirtuals.
    /// </summary>
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    void Borland.Vcl.IPersistentVirtuals.AssignTo(System.MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    /// <summary>
    /// Adds no properties of its own; the helper supplies the default streaming behaviour.
    /// </summary>
    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    void Borland.Vcl.IPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      this.DefineProperties(Filer);
    }

    /// <summary>
    /// Result comes from TPersistentHelper; this class keeps no owner field.
    /// </summary>
    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner(this);
    }

    System.MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
    {
      return this.GetOwner();
    }

    public virtual string GetNamePath()
    {
      return TPersistentHelper.GetNamePath(this);
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner(this);
    }

    /// <summary>
    /// Releases the object through TObjectHelper.Free.
    /// </summary>
    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
    public Borland.Delphi.TClassReference ClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level method: Self is the metaclass, not an instance, and the helper answers from it.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(0x4)]
    public static string ClassName(MetaTIWStyleRenderOptions Self)
    {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    public static bool ClassNameIs(MetaTIWStyleRenderOptions Self, [In] string Name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
    public static Borland.Delphi.TClassReference ClassParent(MetaTIWStyleRenderOptions Self)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    public static Type ClassInfo(MetaTIWStyleRenderOptions Self)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    /// <summary>
    /// True when the class referred to by Self descends from AClass, as decided by TObjectHelper.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(0x4)]
    public static bool InheritsFrom(MetaTIWStyleRenderOptions Self, Borland.Delphi.TClassReference AClass)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    public static MemberInfo MethodAddress(MetaTIWStyleRenderOptions Self, [In] string AName)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethodAttribute(0x4)]
    public static string MethodName(MetaTIWStyleRenderOptions Self, MemberInfo ACode)
    {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    /// <summary>
    /// Looks up a member of this instance by name through TObjectHelper.
    /// </summary>
    public object FieldAddress([In] string AName)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    /// <summary>
    /// Message is passed by reference, so a handler reached through the helper can replace it.
    /// </summary>
    public void Dispatch(ref object Message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Runs the IWTypes.Units.IWTypes class constructor before any member of this class is first
    /// used.
    /// </summary>
    static TIWStyleRenderOptions()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
    }
  }
}
