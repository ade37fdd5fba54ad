/*
 * Keeps an application's live web modules together with the factories that build them, and gives
 * an abstract view of one HTTP request. TWebModuleList creates modules in one of two ways: all at
 * once in AutoCreateModules, for factories whose create mode is crAlways, or on demand by class or
 * by name. Every creation runs between BeginModuleInit and EndModuleInit. That bracket installs
 * global component lookup hooks while it is open. When the outermost level closes, it resolves the
 * module names queued through AddPendingModuleName, reruns the global fixups and restores the
 * hooks. TWebModuleClassFactory turns a single component class into a factory. TWebRequest maps
 * each header property to one of three abstract getters by a fixed index, and builds its content
 * parser and its cookie and query field lists lazily.
 */
namespace Borland.Vcl
{
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ComponentModel = System.ComponentModel;

using Borland.Vcl.Units;
/// <summary>
/// Owns the module list and the pending-name list, but only holds the factory list it is given:
/// Dispose frees the first two and leaves FFactories alone.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.WebReq")]
public class TWebModuleList : TAbstractWebModuleList, System.IDisposable
{
    
    /// <summary>
    /// Set once by the constructor and read through the Factories property by every factory loop
    /// below.
    /// </summary>
    internal TWebModuleFactoryList FFactories;
    /// <summary>
    /// Modules in the order they were added; FindModuleClass and FindModuleName scan it from index
    /// 0, so the earliest match wins.
    /// </summary>
    internal TComponentList FModules;
    /// <summary>
    /// Nesting depth of BeginModuleInit/EndModuleInit pairs; the global hooks are installed when it
    /// goes from 0 to 1 and removed when it returns to 0.
    /// </summary>
    internal int FInitLevel;
    /// <summary>
    /// The IsUniqueGlobalComponentNameProc that was active before the outermost BeginModuleInit,
    /// put back by the matching outermost EndModuleInit.
    /// </summary>
    internal TIsUniqueGlobalComponentName FSaveIsUniqueGlobalComponentName;
    /// <summary>
    /// Queue of module names without duplicates, filled by AddPendingModuleName and drained from
    /// the front by the outermost EndModuleInit.
    /// </summary>
    internal TStrings FPendingNames;
    /// <summary>
    /// A single handler rather than a chain; AddModule calls it once for each module it appends.
    /// </summary>
    internal TModuleAddedProc FOnModuleAdded;
    /// <summary>
    /// Makes Dispose do its work only on the first call.
    /// </summary>
    protected internal bool Disposed_;
    /// <summary>
    /// Must pair with an earlier BeginModuleInit. Nested levels only count down. At the outermost
    /// level it resolves every queued name and then restores the hooks, so modules created during
    /// the bracket can be linked to each other by name.
    /// </summary>
    internal void EndModuleInit()
    {
        // The level is lowered before the try, so both the drain below and the finally block see
        // the new value.
        FInitLevel = ((int) (checked(FInitLevel - 1))) ;
        try{
            if (FInitLevel == 0)
            {
                // Each name is deleted before it is processed, so the same name can be queued
                // again while its own module is being looked up or created.
                while (FPendingNames.Count > 0)
                {
                    string ModuleName;
                    ModuleName = FPendingNames.get_Strings((int) (0));
                    FPendingNames.Delete((int) (0));
                    // An existing module is reused. Otherwise AddModuleName builds one from a
                    // factory with that name. If both return null, no factory has the name and it
                    // is dropped without a fixup.
                    if ((null != (FindModuleName(ModuleName))) || (null != (AddModuleName(ModuleName))))
                    {
                        // Keeps any caDestroy factory of that name from destroying its module,
                        // then reruns the global fixups so references to this module now resolve.
                        PreventModuleDestruction(ModuleName);
                        Borland.Vcl.Units.Classes.GlobalFixupReferences();
                    }
                    
                }
                
            }
            
        }
        finally
        {if (FInitLevel == 0)
            {
            // Runs only when the outermost level closes, even if the drain threw: it unregisters
            // cbl, restores the saved uniqueness proc and clears cbj.
            Borland.Vcl.Units.Classes.UnRegisterFindGlobalComponentProc(new TFindGlobalComponent(Borland.Vcl.Units.WebReq.cbl));
            Borland.Vcl.Units.Classes.IsUniqueGlobalComponentNameProc = FSaveIsUniqueGlobalComponentName;
            Borland.Vcl.Units.WebReq.cbj = null;
            }}
    }
    
    /// <summary>
    /// Only the first level does any work: it stores this in cbj, saves the current uniqueness
    /// proc, registers cbl as a finder and installs be1762b07283059e. Deeper calls just count. For
    /// example, Begin, Begin, End, End moves the level 1, 2, 1, 0; the hooks go in at the first
    /// call and come out at the last.
    /// </summary>
    internal void BeginModuleInit()
    {
        FInitLevel = ((int) (checked(FInitLevel + 1))) ;
        if (FInitLevel == 1)
        {
            Borland.Vcl.Units.WebReq.cbj = this;
            FSaveIsUniqueGlobalComponentName = Borland.Vcl.Units.Classes.IsUniqueGlobalComponentNameProc;
            Borland.Vcl.Units.Classes.RegisterFindGlobalComponentProc(new TFindGlobalComponent(Borland.Vcl.Units.WebReq.cbl));
            Borland.Vcl.Units.Classes.IsUniqueGlobalComponentNameProc = new TIsUniqueGlobalComponentName(Borland.Vcl.Units.WebReq.be1762b07283059e);
        }
        
    }
    
    /// <summary>
    /// A name already in the queue is ignored. The name is acted on at the next outermost
    /// EndModuleInit, not here.
    /// </summary>
    internal void AddPendingModuleName([In]string AName)
    {
        if (FPendingNames.IndexOf(AName) < 0)
        {
            FPendingNames.Add(AName);
        }
        
    }
    
    /// <summary>
    /// Calls PreventDestruction on every factory whose ModuleName equals AName under CompareText
    /// and whose cache mode is caDestroy. Factories in caCache mode, or with another name, are not
    /// touched.
    /// </summary>
    internal void PreventModuleDestruction([In]string AName)
    {
        int First;
        TAbstractWebModuleFactory Factory;
        First = ((int) (0)) ;
        // Limit starts as count - 1 and then becomes count, an exclusive bound. With 3 factories
        // the loop visits 0, 1 and 2. With none, Limit is -1 and the loop is skipped.
        int Limit = ((int) (checked(Factories.ItemCount - 1))) ;
        int Index = ((int) (First)) ;
        if (Limit >= Index)
        {
            Limit = Limit + 1;
            do
            {
                Factory = Factories[Index];
                if ((((int) (Borland.Vcl.Units.SysUtils.CompareText(AName, Factory.ModuleName)))==0) && (((TWebModuleCacheMode) (Factory.CacheMode)) == TWebModuleCacheMode.caDestroy))
                {
                    Factory.PreventDestruction();
                }
                
                Index = checked(Index + 1);
            }
            while(Index != Limit);
        }
        
    }
    
    /// <summary>
    /// Indexes FModules directly; range checking is left to the list.
    /// </summary>
    protected internal override ComponentModel.Component GetItem(int I)
    {
        ComponentModel.Component result= default(ComponentModel.Component);
        result = FModules.get_Items((int) (I));
        return result;
    }
    
    /// <summary>
    /// Reads the count through a TList cast of the component list.
    /// </summary>
    protected internal override int GetItemCount()
    {
        int result= 0;
        result = ((int) (((TList) (FModules)).Count)) ;
        return result;
    }
    
    protected internal override TModuleAddedProc GetOnModuleAdded()
    {
        TModuleAddedProc result= default(TModuleAddedProc);
        result = FOnModuleAdded;
        return result;
    }
    
    /// <summary>
    /// Together with GetFactory, serves the base class's FactoryCount and get_Factory from the same
    /// list that the factory loops use.
    /// </summary>
    protected internal override int GetFactoryCount()
    {
        int result= 0;
        result = Factories.ItemCount;
        return result;
    }
    
    protected internal override TAbstractWebModuleFactory GetFactory(int I)
    {
        TAbstractWebModuleFactory result= default(TAbstractWebModuleFactory);
        result = Factories[I];
        return result;
    }
    
    protected internal override void SetOnModuleAdded(TModuleAddedProc AProc)
    {
        FOnModuleAdded = AProc;
    }
    
    /// <summary>
    /// Read-only; the list is replaced only by constructing a new TWebModuleList.
    /// </summary>
    protected internal TWebModuleFactoryList Factories
    {
        get
        {
            TWebModuleFactoryList result= default(TWebModuleFactoryList);
            result = FFactories;
            return result;
        }
        
    }
    
    
    /// <summary>
    /// No module exists until AutoCreateModules, AddModuleClass or AddModuleName is called.
    /// </summary>
    public TWebModuleList([In]TWebModuleFactoryList AFactories) : base()
    {
        FPendingNames = new TStringList();
        FModules = new TComponentList();
        FFactories = AFactories;
    }
    
    /// <summary>
    /// Frees the two lists this object created; the factory list came from the caller and is not
    /// freed here.
    /// </summary>
    public virtual void Dispose()
    {
        if ( !Disposed_ )
        {
            Borland.Delphi.TObjectHelper.Free(FModules);
            Borland.Delphi.TObjectHelper.Free(FPendingNames);
            Disposed_ = true;
        }
        
    }
    
    /// <summary>
    /// Uses exact class equality through ClassType, so a module whose class only derives from
    /// AClass does not match. Returns the first match, or null when nothing matches or the list is
    /// empty.
    /// </summary>
    public override ComponentModel.Component FindModuleClass([Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClassReference))]Borland.Delphi.TClassReference AClass)
    {
        ComponentModel.Component result= default(ComponentModel.Component);
        int First;
        ComponentModel.Component Module;
        First = ((int) (0)) ;
        int Limit = ((int) (checked(ItemCount - 1))) ;
        int Index = ((int) (First)) ;
        if (Limit >= Index)
        {
            Limit = Limit + 1;
            do
            {
                Module = this[Index];
                if (System.Object.Equals(Borland.Delphi.TObjectHelper.ClassType(Module),AClass))
                {
                    result = Module;
                    return result;
                }
                Index = checked(Index + 1);
            }
            while(Index != Limit);
        }
        
      return result;
    }
    
    /// <summary>
    /// Compares names with CompareText, so the match ignores case: a module named "MyModule" is
    /// found by "mymodule". Returns the first match, or null.
    /// </summary>
    public override ComponentModel.Component FindModuleName([In]string AName)
    {
        ComponentModel.Component result= default(ComponentModel.Component);
        int First;
        ComponentModel.Component Module;
        First = ((int) (0)) ;
        int Limit = ((int) (checked(ItemCount - 1))) ;
        int Index = ((int) (First)) ;
        if (Limit >= Index)
        {
            Limit = Limit + 1;
            do
            {
                Module = this[Index];
                if ((((int) (Borland.Vcl.Units.SysUtils.CompareText(TComponentHelper.get_Name(Module), AName)))==0))
                {
                    result = Module;
                    return result;
                }
                Index = checked(Index + 1);
            }
            while(Index != Limit);
        }
        
      return result;
    }
    
    /// <summary>
    /// Asserts that no module of AClass exists yet. Then every factory whose ComponentClass equals
    /// AClass builds a module inside its own init bracket. Module ends up holding the one from the
    /// last matching factory, or null if no factory matched.
    /// </summary>
    public override ComponentModel.Component AddModuleClass([Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClassReference))]Borland.Delphi.TClassReference AClass)
    {
        TAbstractWebModuleFactory Factory;
        int Limit;
        int Index;
        ComponentModel.Component Module= default(ComponentModel.Component);
        if (null != (FindModuleClass(AClass)))
        {
            Borland.Delphi.Units.System._Assert(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1155988391)),"W:\\Build\\LibD2005\\WebBroker\\Borland.Vcl.WebReq.pas",(int) (481));
        }
        
        int First = ((int) (0)) ;
        Limit = ((int) (checked(Factories.ItemCount - 1))) ;
        Index = ((int) (First)) ;
        if (Limit >= Index)
        {
            Limit = Limit + 1;
            do
            {
                Factory = Factories[Index];
                if (object.Equals(AClass,Factory.ComponentClass))
                {
                    // AddModule asserts that an init bracket is open, so creation must happen
                    // inside one. EndModuleInit runs even if GetModule or AddModule throws.
                    BeginModuleInit();
                    try{
                        Module = Factory.GetModule();
                        AddModule(Module);
                    }
                    finally
                    {EndModuleInit();}
                }
                
                Index = checked(Index + 1);
            }
            while(Index != Limit);
        }
        
      return Module;
    }
    
    /// <summary>
    /// Asserts that no module with AName exists. Then it takes the first factory whose ModuleName
    /// matches under CompareText, builds that module inside an init bracket and stops. It returns
    /// null if no factory has the name.
    /// </summary>
    public override ComponentModel.Component AddModuleName([In]string AName)
    {
        TAbstractWebModuleFactory Factory;
        int Limit;
        int Index;
        ComponentModel.Component Module= default(ComponentModel.Component);
        if (null != (FindModuleName(AName)))
        {
            Borland.Delphi.Units.System._Assert(string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1354985978)),"W:\\Build\\LibD2005\\WebBroker\\Borland.Vcl.WebReq.pas",(int) (504));
        }
        
        int First = ((int) (0)) ;
        Limit = ((int) (checked(Factories.ItemCount - 1))) ;
        Index = ((int) (First)) ;
        if (Limit >= Index)
        {
            Limit = Limit + 1;
            do
            {
                Factory = Factories[Index];
                if ((((int) (Borland.Vcl.Units.SysUtils.CompareText(AName, Factory.ModuleName)))==0))
                {
                    BeginModuleInit();
                    try{
                        Module = Factory.GetModule();
                        AddModule(Module);
                        Borland.Delphi.Units.System.ExceptObject = null;
                    }
                    finally
                    {EndModuleInit();}
                    // Stops at the first factory with the name, so at most one module is created
                    // for each call.
                    break;
                }
                
                Index = checked(Index + 1);
            }
            while(Index != Limit);
        }
        
      return Module;
    }
    
    /// <summary>
    /// Precondition: FInitLevel is at least 1, which the assert checks. The module is appended
    /// before the handler runs, so the handler already finds it through the Items indexer.
    /// </summary>
    public void AddModule(ComponentModel.Component AComponent)
    {
        if (FInitLevel < 1)
        {
            Borland.Delphi.Units.System._Assert("Module created outside of fixup block", "W:\\Build\\LibD2005\\WebBroker\\Borland.Vcl.WebReq.pas", (int) (551));
        }
        
        FModules.Add(AComponent);
        if (((TModuleAddedProc) (FOnModuleAdded)) != null)
        {
            FOnModuleAdded (AComponent);
        }
        
    }
    
    /// <summary>
    /// A single bracket surrounds the whole loop, so queued names are resolved once, after every
    /// crAlways module exists.
    /// </summary>
    public void AutoCreateModules()
    {
        BeginModuleInit();
        try{
            int First;
            TAbstractWebModuleFactory Factory;
            First = ((int) (0)) ;
            int Limit = ((int) (checked(Factories.ItemCount - 1))) ;
            int Index = ((int) (First)) ;
            if (Limit >= Index)
            {
                Limit = Limit + 1;
                do
                {
                    Factory = Factories[Index];
                    // A factory is skipped when a module of its exact class is already listed, so
                    // calling this twice does not duplicate modules.
                    if ((((TWebModuleCreateMode) (Factory.CreateMode)) == TWebModuleCreateMode.crAlways) && (null == (FindModuleClass(Factory.ComponentClass))))
                    {
                        AddModule(Factory.GetModule());
                    }
                    
                    Index = checked(Index + 1);
                }
                while(Index != Limit);
            }
            
        }
        finally
        {EndModuleInit();}
    }
    
    /// <summary>
    /// For each caDestroy factory, frees the first listed module of its class; modules of caCache
    /// factories stay alive. No init bracket is opened here.
    /// </summary>
    public void AutoDestroyModules()
    {
        int First;
        TAbstractWebModuleFactory Factory;
        First = ((int) (0)) ;
        int Limit = ((int) (checked(Factories.ItemCount - 1))) ;
        int Index = ((int) (First)) ;
        if (Limit >= Index)
        {
            Limit = Limit + 1;
            do
            {
                Factory = Factories[Index];
                if ((((TWebModuleCacheMode) (Factory.CacheMode)) == TWebModuleCacheMode.caDestroy))
                {
                    ComponentModel.Component Module;
                    Module = FindModuleClass(Factory.ComponentClass);
                    if (Module != null)
                    {
                        // The module is freed through TObjectHelper.Free; this method does not
                        // remove it from FModules itself.
                        Borland.Delphi.TObjectHelper.Free(Module);
                    }
                    
                }
                
                Index = checked(Index + 1);
            }
            while(Index != Limit);
        }
        
    }
    
    static TWebModuleList()
    {
        // Forces the class initializer of Borland.Vcl.Units.WebReq to run before this type is
        // first used, since the methods above read and write that unit's members.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebReq).TypeHandle);
    }
}

[Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
public abstract partial class TAbstractWebModuleList
{
    
    /// <summary>
    /// The public Items indexer, ItemCount, FactoryCount, get_Factory and OnModuleAdded members all
    /// route through these abstract accessors.
    /// </summary>
    protected internal abstract ComponentModel.Component GetItem(int I);
    
    protected internal abstract int GetItemCount();
    
    protected internal abstract TModuleAddedProc GetOnModuleAdded();
    
    protected internal abstract void SetOnModuleAdded(TModuleAddedProc AProc);
    
    protected internal abstract int GetFactoryCount();
    
    protected internal abstract TAbstractWebModuleFactory GetFactory(int I);
    
    /// <summary>
    /// Read-only indexer backed by GetItem; the IndexerName attribute exposes it as Items.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Items")]
    [ComponentModel.Browsable(false)]
    public ComponentModel.Component this[int I]
    {
        get
        {
            ComponentModel.Component result= default(ComponentModel.Component);
            result = GetItem(I);
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public int ItemCount
    {
        get
        {
            int result= 0;
            result = GetItemCount();
            return result;
        }
        
    }
    
    
    public abstract ComponentModel.Component FindModuleName([In]string AClass);
    
    public abstract ComponentModel.Component AddModuleName([In]string AClass);
    
    [ComponentModel.Browsable(false)]
    public int FactoryCount
    {
        get
        {
            int result= 0;
            result = GetFactoryCount();
            return result;
        }
        
    }
    
    
    /// <summary>
    /// Plain accessor method with the SpecialName attribute, forwarding to GetFactory.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public TAbstractWebModuleFactory get_Factory(int I)
    {
        TAbstractWebModuleFactory result= default(TAbstractWebModuleFactory);
        result = GetFactory(I);
        return result;
    }
    
    /// <summary>
    /// Synchronized instance methods lock on this object, so reading and writing the handler do not
    /// interleave across threads.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
    public TModuleAddedProc get_OnModuleAdded()
    {
        TModuleAddedProc result= default(TModuleAddedProc);
        result = GetOnModuleAdded();
        return result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnModuleAdded(TModuleAddedProc AProc)
    {
        SetOnModuleAdded(AProc);
    }
    
    /// <summary>
    /// Holds one handler only. add replaces whatever was set instead of combining. For example,
    /// after adding A and then B, only B is called.
    /// </summary>
    [ComponentModel.Browsable(false)]
    public event TModuleAddedProc OnModuleAdded
    { [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnModuleAdded(value);
        }
         [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            // Compares delegate references, not targets, so removing a different delegate instance
            // leaves the current handler in place.
            if ((object) (get_OnModuleAdded()) == (object) value)
            {
                set_OnModuleAdded(null);
            }
            
        }
        
    }
    
    
    /// <summary>
    /// Forwards to TObjectHelper.Free for this instance.
    /// </summary>
    public void Free()
    {
        Borland.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClassReference))]
    public Borland.Delphi.TClassReference ClassType()
    {
        return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// This and the static helpers that follow cast Self to TClassReference and pass it to the
    /// TObjectHelper member of the same name.
    /// </summary>
    [Borland.Delphi.TMethod((byte)4U)]
    public static string ClassName(aw Self)
    {
        return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.TClassReference)Self);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static bool ClassNameIs(aw Self, [In]string Name)
    {
        return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference)Self, Name);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClassReference))]
    public static Borland.Delphi.TClassReference ClassParent(aw Self)
    {
        return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.TClassReference)Self);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static System.Type ClassInfo(aw Self)
    {
        return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.TClassReference)Self);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static bool InheritsFrom(aw Self, Borland.Delphi.TClassReference AClass)
    {
        return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference)Self, AClass);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static System.Reflection.MemberInfo MethodAddress(aw Self, [In]string AName)
    {
        return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.TClassReference)Self, AName);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static string MethodName(aw Self, System.Reflection.MemberInfo ACode)
    {
        return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.TClassReference)Self, ACode);
    }
    
    /// <summary>
    /// Looks up a field by name through TObjectHelper on this instance.
    /// </summary>
    public object FieldAddress([In]string AName)
    {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    /// <summary>
    /// Hands Message to TObjectHelper.Dispatch by reference, so the handler's changes reach the
    /// caller.
    /// </summary>
    public void Dispatch(ref object Message)
    {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TAbstractWebModuleList()
    {
        // Forces the class initializer of Borland.Vcl.Units.HTTPApp to run before this type is
        // first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
    }
    
    public TAbstractWebModuleList()
    {
    }
}

internal partial class TWebModuleClassFactory : TAbstractWebModuleFactory
{
    
    /// <summary>
    /// Copy counts from 1, so starting at 2 with a maximal length drops only the first character of
    /// the class name. For example, "TWebModule1" gives "WebModule1", and that is the name
    /// AddModuleName and PreventModuleDestruction match against.
    /// </summary>
    protected internal override string GetModuleName()
    {
        string result= default(string);
        result = Borland.Delphi.Units.System.Copy(Borland.Delphi.TObjectHelper.ClassName(ahy), (int) (2), (int) (2147483647));
        return result;
    }
    
    /// <summary>
    /// Every class factory reports itself as an application module.
    /// </summary>
    protected internal override bool GetIsAppModule()
    {
        bool result= false;
        result = (bool) (true);
        return result;
    }
    
    /// <summary>
    /// crAlways makes AutoCreateModules build this module.
    /// </summary>
    protected internal override TWebModuleCreateMode GetCreateMode()
    {
        TWebModuleCreateMode result= default(TWebModuleCreateMode);
        result = TWebModuleCreateMode.crAlways;
        return result;
    }
    
    /// <summary>
    /// caCache keeps AutoDestroyModules from freeing the module, and PreventModuleDestruction
    /// passes over this factory.
    /// </summary>
    protected internal override TWebModuleCacheMode GetCacheMode()
    {
        TWebModuleCacheMode result= default(TWebModuleCacheMode);
        result = TWebModuleCacheMode.caCache;
        return result;
    }
    
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClassReference))]
    protected internal override Borland.Delphi.TClassReference GetComponentClass()
    {
        Borland.Delphi.TClassReference result= default(Borland.Delphi.TClassReference);
        result = ahy;
        return result;
    }
    
    
    /// <summary>
    /// ahy is the class every module from this factory is created from.
    /// </summary>
    public TWebModuleClassFactory([Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClassReference))]Borland.Delphi.TClassReference AComponentClass) : base()
    {
        ahy = AComponentClass;
    }
    
    /// <summary>
    /// Creates a new instance on each call, with a null owner; it keeps no reference to it.
    /// </summary>
    public override ComponentModel.Component GetModule()
    {
        ComponentModel.Component result= default(ComponentModel.Component);
        result = TComponentHelper.Create(ahy, (ComponentModel.Component) (null));
        return result;
    }
    
    /// <summary>
    /// Nothing to prevent, since modules from this factory are cached rather than destroyed.
    /// </summary>
    public override void PreventDestruction()
    {
    }
    
    static TWebModuleClassFactory()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebReq).TypeHandle);
    }
}

[Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
public abstract partial class TWebRequest : System.IDisposable
{
    
    /// <summary>
    /// Built on first use by GetContentParser, then reused; freed by Dispose.
    /// </summary>
    internal TAbstractContentParser FContentParser;
    /// <summary>
    /// Set by UpdateMethodType from the Method string.
    /// </summary>
    internal TMethodType FMethodType;
    internal TStrings FContentFields;
    /// <summary>
    /// Null until CookieFields is first read.
    /// </summary>
    internal TStrings FCookieFields;
    /// <summary>
    /// Null until QueryFields is first read.
    /// </summary>
    internal TStrings FQueryFields;
    protected internal bool Disposed_;
    /// <summary>
    /// Each header property passes a fixed index to one of these three getters. Method is 0, URL is
    /// 2, Authorization is 28; Date, IfModifiedSince and Expires are dates at 7, 11 and 19;
    /// ContentLength and ServerPort are integers at 16 and 24. Subclasses must answer every index
    /// in use.
    /// </summary>
    protected internal abstract string GetStringVariable(int Index);
    protected internal abstract Borland.Delphi.TDateTime GetDateVariable(int Index);
    protected internal abstract int GetIntegerVariable(int Index);
    public abstract int ReadClient(ref byte[] Buffer, int Count);
    
    public abstract string ReadString(int Count);
    
    public abstract string TranslateURI([In]string URI);
    
    public abstract int WriteClient(ref object Buffer, int Count);
    
    public abstract bool WriteString([In]string AString);
    
    public abstract bool WriteHeaders(int StatusCode, [In]string ReasonString, [In]string Headers);
    
    public abstract string GetFieldByName([In]string Name);
    
    [ComponentModel.Browsable(false)]
    public TMethodType MethodType
    {
        get
        {
            TMethodType result= TMethodType.mtAny;
            result = FMethodType;
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public TAbstractContentParser ContentParser
    {
        get
        {
            TAbstractContentParser result= default(TAbstractContentParser);
            result = GetContentParser();
            return result;
        }
        
    }
    
    /// <summary>
    /// Returns the cached parser once one exists. Otherwise it scans the registered parser list and
    /// keeps the first parser that accepts this request. If none does, it falls back to a plain
    /// TContentParser, so the result is never null.
    /// </summary>
    internal TAbstractContentParser GetContentParser()
    {
        TAbstractContentParser result= default(TAbstractContentParser);
        int Index;
        TAbstractContentParser.az ParserClass;
        if (FContentParser == null)
        {
            // The scan runs from the last registered entry down to index 0. For example, with 3
            // entries, index 2 is asked first. An empty list gives -1 and skips straight to the
            // fallback.
            Index = ((int) (checked(((TList) (Borland.Vcl.Units.HTTPApp.d7e623f7c00683a7())).Count - 1))) ;
            if (Index >= 0)
            {
                do
                {
                    ParserClass = Borland.Vcl.Units.HTTPApp.d7e623f7c00683a7().get_Items((int) (Index)) as TAbstractContentParser.az;
                    if (ParserClass.CanParse(this))
                    {
                        FContentParser = ParserClass.Create(this) as TAbstractContentParser;
                        break;
                    }
                    
                    Index = checked(Index - 1);
                }
                while(Index != -1);
            }
            
        }
        
        // Also reached when no registered entry accepted the request.
        if (FContentParser == null)
        {
            FContentParser = new TContentParser(this);
        }
        
        result = FContentParser;
        return result;
    }
    
    /// <summary>
    /// UpdateMethodType reads Method through the abstract GetStringVariable(0), so subclasses must
    /// be able to answer it before their own constructor body has run.
    /// </summary>
    public TWebRequest() : base()
    {
        UpdateMethodType();
    }
    
    /// <summary>
    /// Frees the three field lists and the parser; freeing unbuilt lists goes through
    /// TObjectHelper.Free with null values.
    /// </summary>
    public virtual void Dispose()
    {
        if ( !Disposed_ )
        {
            Borland.Delphi.TObjectHelper.Free(FContentFields);
            Borland.Delphi.TObjectHelper.Free(FCookieFields);
            Borland.Delphi.TObjectHelper.Free(FQueryFields);
            Borland.Delphi.TObjectHelper.Free(FContentParser);
            Disposed_ = true;
        }
        
    }
    
    [ComponentModel.Browsable(false)]
    public TStrings ContentFields
    {
        get
        {
            TStrings result= default(TStrings);
            result = GetContentFields();
            return result;
        }
        
    }
    
    /// <summary>
    /// Comes from the content parser each time, so it builds the parser if needed; FContentFields
    /// is not filled here.
    /// </summary>
    internal TStrings GetContentFields()
    {
        TStrings result= default(TStrings);
        result = ContentParser.GetContentFields();
        return result;
    }
    
    
    [ComponentModel.Browsable(false)]
    public TStrings CookieFields
    {
        get
        {
            TStrings result= default(TStrings);
            result = GetCookieFields();
            return result;
        }
        
    }
    
    /// <summary>
    /// Built once per request by ExtractCookieFields, then the same list is returned on every later
    /// read.
    /// </summary>
    internal TStrings GetCookieFields()
    {
        TStrings result= default(TStrings);
        if (FCookieFields == null)
        {
            FCookieFields = new TStringList();
            ExtractCookieFields(FCookieFields);
        }
        
        result = FCookieFields;
        return result;
    }
    
    [ComponentModel.Browsable(false)]
    public TStrings QueryFields
    {
        get
        {
            TStrings result= default(TStrings);
            result = GetQueryFields();
            return result;
        }
        
    }
    
    /// <summary>
    /// Built once per request by ExtractQueryFields, then reused.
    /// </summary>
    internal TStrings GetQueryFields()
    {
        TStrings result= default(TStrings);
        if (FQueryFields == null)
        {
            FQueryFields = new TStringList();
            ExtractQueryFields(FQueryFields);
        }
        
        result = FQueryFields;
        return result;
    }
    
    /// <summary>
    /// Forwards to ExtractHTTPFields with false as its last argument.
    /// </summary>
    public void ExtractFields(byte[] Separators, byte[] WhiteSpace, string Content, TStrings Strings)
    {
        Borland.Vcl.Units.HTTPApp.ExtractHTTPFields(Separators, WhiteSpace, Content, Strings, (bool) (false));
    }
    
    [ComponentModel.Browsable(false)]
    public string Method
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (0));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string ProtocolVersion
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (1));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string URL
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (2));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string Query
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (3));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string PathInfo
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (4));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string PathTranslated
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (5));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string Authorization
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (28));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string CacheControl
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (6));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string Cookie
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (27));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public Borland.Delphi.TDateTime Date
    {
        get
        {
            Borland.Delphi.TDateTime result= new Borland.Delphi.TDateTime();
            result = GetDateVariable((int) (7));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string Accept
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (8));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string From
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (9));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string Host
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (10));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public Borland.Delphi.TDateTime IfModifiedSince
    {
        get
        {
            Borland.Delphi.TDateTime result= new Borland.Delphi.TDateTime();
            result = GetDateVariable((int) (11));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string Referer
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (12));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string UserAgent
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (13));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string ContentEncoding
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (14));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string ContentType
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (15));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public int ContentLength
    {
        get
        {
            int result= 0;
            result = GetIntegerVariable((int) (16));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string ContentVersion
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (17));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string Content
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (25));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string Connection
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (26));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string DerivedFrom
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (18));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public Borland.Delphi.TDateTime Expires
    {
        get
        {
            Borland.Delphi.TDateTime result= new Borland.Delphi.TDateTime();
            result = GetDateVariable((int) (19));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string Title
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (20));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string RemoteAddr
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (21));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string RemoteHost
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (22));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string ScriptName
    {
        get
        {
            string result= default(string);
            result = GetStringVariable((int) (23));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public int ServerPort
    {
        get
        {
            int result= 0;
            result = GetIntegerVariable((int) (24));
            return result;
        }
        
    }
    
    
    [ComponentModel.Browsable(false)]
    public string InternalPathInfo
    {
        get
        {
            string result= default(string);
            result = GetInternalPathInfo();
            return result;
        }
        
    }
    
    /// <summary>
    /// Virtual hook; by default it returns PathInfo unchanged.
    /// </summary>
    protected internal virtual string GetInternalPathInfo()
    {
        string result= default(string);
        result = PathInfo;
        return result;
    }
    
    [ComponentModel.Browsable(false)]
    public string InternalScriptName
    {
        get
        {
            string result= default(string);
            result = GetInternalScriptName();
            return result;
        }
        
    }
    
    /// <summary>
    /// Virtual hook; by default it returns ScriptName unchanged.
    /// </summary>
    protected internal virtual string GetInternalScriptName()
    {
        string result= default(string);
        result = ScriptName;
        return result;
    }
    
    [ComponentModel.Browsable(false)]
    public TAbstractWebRequestFiles Files
    {
        get
        {
            TAbstractWebRequestFiles result= default(TAbstractWebRequestFiles);
            result = GetFiles();
            return result;
        }
        
    }
    
    /// <summary>
    /// Served by the content parser, so the parser is built first if needed.
    /// </summary>
    internal TAbstractWebRequestFiles GetFiles()
    {
        TAbstractWebRequestFiles result= default(TAbstractWebRequestFiles);
        result = ContentParser.GetFiles();
        return result;
    }
    
    
    /// <summary>
    /// Compares Method with CompareText, ignoring case, against four interned strings in turn,
    /// mapping them to mtGet, mtPut, mtPost and mtHead. If none matches, FMethodType keeps its
    /// current value.
    /// </summary>
    protected internal void UpdateMethodType()
    {
        if ((((int) (Borland.Vcl.Units.SysUtils.CompareText(Method, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 2066720853)))))==0))
        {
            FMethodType = TMethodType.mtGet;
        }
        else
        {
            if ((((int) (Borland.Vcl.Units.SysUtils.CompareText(Method, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1377875525)))))==0))
            {
                FMethodType = TMethodType.mtPut;
            }
            else
            {
                if ((((int) (Borland.Vcl.Units.SysUtils.CompareText(Method, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 1349390272)))))==0))
                {
                    FMethodType = TMethodType.mtPost;
                }
                else
                {
                    if ((((int) (Borland.Vcl.Units.SysUtils.CompareText(Method, string.Intern(fa42545ec325a54d.e23215fe1cb1024a("", 235081717)))))==0))
                    {
                        FMethodType = TMethodType.mtHead;
                    }
                    
                }
                
            }
            
        }
        
    }
    
    /// <summary>
    /// Forwards to TObjectHelper.Free, as in TAbstractWebModuleList.
    /// </summary>
    public void Free()
    {
        Borland.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClassReference))]
    public Borland.Delphi.TClassReference ClassType()
    {
        return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// Like the helpers of TAbstractWebModuleList, each static helper here casts Self to
    /// TClassReference and forwards to TObjectHelper.
    /// </summary>
    [Borland.Delphi.TMethod((byte)4U)]
    public static string ClassName(ay Self)
    {
        return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.TClassReference)Self);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static bool ClassNameIs(ay Self, [In]string Name)
    {
        return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference)Self, Name);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClassReference))]
    public static Borland.Delphi.TClassReference ClassParent(ay Self)
    {
        return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.TClassReference)Self);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static System.Type ClassInfo(ay Self)
    {
        return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.TClassReference)Self);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static bool InheritsFrom(ay Self, Borland.Delphi.TClassReference AClass)
    {
        return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference)Self, AClass);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static System.Reflection.MemberInfo MethodAddress(ay Self, [In]string AName)
    {
        return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.TClassReference)Self, AName);
    }
    
    [Borland.Delphi.TMethod((byte)4U)]
    public static string MethodName(ay Self, System.Reflection.MemberInfo ACode)
    {
        return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.TClassReference)Self, ACode);
    }
    
    public object FieldAddress([In]string AName)
    {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TWebRequest()
    {
        // Forces the class initializer of Borland.Vcl.Units.HTTPApp to run before this type is
        // used; GetContentParser reads that unit's parser list.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
    }
}

}
