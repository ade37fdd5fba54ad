/*
 * Redirects the VCL's global data-module hooks, Classes.AddDataModule and RemoveDataModule,
 * through this object. The constructor saves whatever delegates were installed before and puts its
 * own two methods in their place, and Dispose puts wrappers of the saved ones back. While
 * installed, a module whose component state has flag 16 set is passed on to the saved delegate.
 * Any other module goes to the web application bound to the current thread, if there is one. A
 * server controller module is also initialised after it is added.
 */
namespace IWFormListManager
{
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SWStrings;
using IWGlobal;
using IWTypes;
using IWServerControllerBase;
using IWApplication;
using InGlobal;

[TUnitName("IWFormListManager")]
public partial class TIWFormListManager : IDisposable
{
/// <summary>
/// Delegate that was installed before the constructor ran. It receives modules that have flag 16
/// set, and Dispose restores it.
/// </summary>
protected internal TAddDataModuleProc FAddDataModule;
protected internal TRemoveDataModuleProc FRemoveDataModule;
/// <summary>
/// Set by the first Dispose, so that later calls do not restore the hooks a second time.
/// </summary>
protected internal bool Disposed_;

/// <summary>
/// Routes by flag 16 of the component state. If the flag is set, the module goes to the saved hook.
/// If not, it goes to the thread's web application, but only when the getter is assigned and
/// returns non-null. Otherwise the module is registered nowhere.
/// </summary>
protected internal void AddDataModule(TDataModule DataModule)
{
    if (((int)TComponentHelper.get_ComponentState(DataModule) & 16) != 0)
        ((TAddDataModuleProc) FAddDataModule).Invoke(DataModule);
    else if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null && IWApplication.Units.IWApplication.GGetWebApplicationThreadVar() != null)
    {
        IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().AddDataModule(DataModule);
    }
    // Runs after whichever branch was taken, so a server controller gets InitControl even when no
    // application accepted it.
    if (DataModule is  IWServerControllerBase.TIWServerControllerBase)
    {
        ((DataModule as  IWServerControllerBase.TIWServerControllerBase)).InitControl();
    }
}

/// <summary>
/// Same routing as AddDataModule, except that the application branch also requires a thread other
/// than the main one. A module without flag 16 that is removed on the main thread reaches neither
/// target.
/// </summary>
protected internal void RemoveDataModule(TDataModule DataModule)
{
    if (((int)TComponentHelper.get_ComponentState(DataModule) & 16) != 0)
        ((TRemoveDataModuleProc) FRemoveDataModule).Invoke(DataModule);
    else if (!InGlobal.Units.InGlobal.InMainThread() && IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null && IWApplication.Units.IWApplication.GGetWebApplicationThreadVar() != null)
    {
        IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().RemoveDataModule(DataModule);
    }
}

/// <summary>
/// The old delegates must be captured before being overwritten. If this order were reversed, the
/// saved fields would wrap this object's own methods, and a flagged module would call back into
/// itself.
/// </summary>
public TIWFormListManager() : base()
{
    FAddDataModule = Borland.Vcl.Units.Classes.AddDataModule == null ? null : new TAddDataModuleProc(Borland.Vcl.Units.Classes.AddDataModule.Invoke);
    FRemoveDataModule = Borland.Vcl.Units.Classes.RemoveDataModule == null ? null : new TRemoveDataModuleProc(Borland.Vcl.Units.Classes.RemoveDataModule.Invoke);
    Borland.Vcl.Units.Classes.AddDataModule = new __n0187e66107465ad55621b275(AddDataModule);
    Borland.Vcl.Units.Classes.RemoveDataModule = new __nedaab8fb5f5ac921313e690c(RemoveDataModule);
}

/// <summary>
/// A saved null is restored as null. Otherwise the hook is rebuilt around the saved delegate's
/// Invoke.
/// </summary>
public virtual void Dispose()
{
    if (!Disposed_)
    {
        Borland.Vcl.Units.Classes.AddDataModule = FAddDataModule == null ? null : new __n0187e66107465ad55621b275(FAddDataModule.Invoke);
        Borland.Vcl.Units.Classes.RemoveDataModule = FRemoveDataModule == null ? null : new __nedaab8fb5f5ac921313e690c(FRemoveDataModule.Invoke);
        Disposed_ = true;
    }
}

public void Free()
{
    TObjectHelper.Free (this);
}

[return: TAliasType(typeof(TClassReference))]
public TClassReference ClassType()
{
    return TObjectHelper.ClassType (this);
}

/// <summary>
/// The class-level methods cast the metaclass to TClassReference and forward to TObjectHelper.
/// </summary>
[TMethod(TMethodKind.inClassMethod)]
public static string ClassName(MetaTIWFormListManager Self) { return TObjectHelper.ClassName((TClassReference) Self); }
[TMethod(TMethodKind.inClassMethod)]
public static bool ClassNameIs(MetaTIWFormListManager Self, [In] string Name) { return TObjectHelper.ClassNameIs ((TClassReference) Self, Name); }
[TMethod(TMethodKind.inClassMethod)]
[return: TAliasType(typeof(TClassReference))]
public static TClassReference ClassParent(MetaTIWFormListManager Self) { return TObjectHelper.ClassParent ((TClassReference) Self); }
[TMethod(TMethodKind.inClassMethod)]
public static Type ClassInfo(MetaTIWFormListManager Self) { return TObjectHelper.ClassInfo ((TClassReference) Self); }
[TMethod(TMethodKind.inClassMethod)]
public static bool InheritsFrom(MetaTIWFormListManager Self, TClassReference AClass) { return TObjectHelper.InheritsFrom ((TClassReference) Self, AClass); }
[TMethod(TMethodKind.inClassMethod)]
public static MemberInfo MethodAddress(MetaTIWFormListManager Self, [In] string AName) { return TObjectHelper.MethodAddress ((TClassReference) Self, AName); }
[TMethod(TMethodKind.inClassMethod)]
public static string MethodName(MetaTIWFormListManager Self, MemberInfo ACode) { return TObjectHelper.MethodName ((TClassReference) Self, ACode); }
public object FieldAddress([In] string AName)
{
    return TObjectHelper.FieldAddress (this, AName);
}

public void Dispatch(ref object Message)
{
    TObjectHelper.Dispatch (this, ref Message);
}

/// <summary>
/// Runs the unit's class constructor before this type is first used.
/// </summary>
static TIWFormListManager() { RuntimeHelpers.RunClassConstructor(typeof(IWFormListManager.Units.IWFormListManager).TypeHandle); }
}
}// IWFormListManager
