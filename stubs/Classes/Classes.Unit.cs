// Stand-in for the VCL Classes unit's routines and globals (Borland.Vcl.Units.Classes): class registration
// (RegisterClass/GetClass/RegisterComponents), global component lookup hooks, data module add/remove hooks,
// the application exception hook, ident maps (IdentToInt/IntToIdent), LineStart, FindRootDesigner,
// plus the Borland.Vcl delegate and record types these use.
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;

    /// <summary>One entry of an identifier map (value and name).</summary>
    public struct TIdentMapEntry
    {
        public int Value;
        public string Name;
    }

    public delegate Component TFindGlobalComponent(string Name);
    public delegate bool TIsUniqueGlobalComponentName(string Name);

    // data module hooks: the types of AddDataModule / RemoveDataModule (Hook) and of the copies the parts keep of them (Proc)
    public delegate void TAddDataModuleHook(TDataModule DataModule);
    public delegate void TRemoveDataModuleHook(TDataModule DataModule);
    public delegate void TAddDataModuleProc(TDataModule DataModule);
    public delegate void TRemoveDataModuleProc(TDataModule DataModule);

    // the application exception hook: ApplicationHandleException
    public delegate void TApplicationExceptionHandler(object Sender);
}

namespace Borland.Vcl.Units
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Borland.Vcl;

    public static class Classes
    {
        public static TAddDataModuleHook AddDataModule;
        public static TRemoveDataModuleHook RemoveDataModule;
        public static TApplicationExceptionHandler ApplicationHandleException;
        public static TIsUniqueGlobalComponentName IsUniqueGlobalComponentNameProc;

        private static readonly object FLock = new object();
        private static readonly List<TFindGlobalComponent> FFindGlobalComponentProcs = new List<TFindGlobalComponent>();
        private static readonly Dictionary<string, Borland.Delphi.TClass> FClasses =
            new Dictionary<string, Borland.Delphi.TClass>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, List<object>> FPalette =
            new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);

        internal static void FreeObject(object AObject)
        {
            IDisposable d = AObject as IDisposable;
            if (d != null) d.Dispose();
        }

        // ---- global component lookup ----

        public static void RegisterFindGlobalComponentProc(TFindGlobalComponent AFindGlobalComponent)
        {
            lock (FLock)
            {
                if (AFindGlobalComponent != null && !FFindGlobalComponentProcs.Contains(AFindGlobalComponent))
                    FFindGlobalComponentProcs.Add(AFindGlobalComponent);
            }
        }

        public static void UnRegisterFindGlobalComponentProc(TFindGlobalComponent AFindGlobalComponent)
        {
            lock (FLock) FFindGlobalComponentProcs.Remove(AFindGlobalComponent);
        }

        /// <summary>Asks each registered lookup, last registered first, for the component of that name.</summary>
        public static Component FindGlobalComponent(string Name)
        {
            TFindGlobalComponent[] procs;
            lock (FLock) procs = FFindGlobalComponentProcs.ToArray();
            for (int i = procs.Length - 1; i >= 0; i--)
            {
                Component result = procs[i](Name);
                if (result != null) return result;
            }
            return null;
        }

        public static bool IsUniqueGlobalComponentName(string Name)
        {
            TIsUniqueGlobalComponentName proc = IsUniqueGlobalComponentNameProc;
            if (proc != null) return proc(Name);
            return FindGlobalComponent(Name) == null;
        }

        /// <summary>
        /// Empty in this stub. In the VCL, GlobalFixupReferences resolves the pending references to
        /// components in other forms or data modules that were recorded while components were read
        /// from streams.
        /// </summary>
        public static void GlobalFixupReferences() { }

        /// <summary>The designer of the root component that owns Component (nil at run time).</summary>
        public static IDesignerNotify FindRootDesigner(object Obj)
        {
            int guard = 0;
            object o = Obj;
            while (o != null && guard++ < 1000)
            {
                if (o is IDesignerNotify) return (IDesignerNotify)o;
                Component c = o as Component;
                if (c != null)
                {
                    Component owner = TComponentHelper.get_Owner(c);
                    if (owner == null)
                    {
                        ISite site = c.Site;
                        if (site != null && site.DesignMode)
                        {
                            IDesignerNotify d = site.GetService(typeof(IDesignerNotify)) as IDesignerNotify;
                            if (d != null) return d;
                        }
                        return null;
                    }
                    o = owner;
                }
                else
                {
                    o = TPersistentHelper.OwnerOf(o);
                }
            }
            return null;
        }

        // ---- class registration ----

        public static void RegisterClass(Borland.Delphi.TClass AClass)
        {
            if (AClass == null) return;
            // A class whose name is already registered replaces the earlier entry here without
            // error. The VCL raises EFilerError when a different class is registered under a name
            // already taken.
            lock (FLock) FClasses[AClass.InstanceType.Name] = AClass;
        }

        /// <summary>The class registered under that name, or nil.</summary>
        public static Borland.Delphi.TClass GetClass(string AClassName)
        {
            if (string.IsNullOrEmpty(AClassName)) return null;
            lock (FLock)
            {
                Borland.Delphi.TClass result;
                if (FClasses.TryGetValue(AClassName, out result)) return result;
            }
            return null;
        }

        /// <summary>Puts component classes on a palette page (and registers them by name).</summary>
        public static void RegisterComponents(string Page, object[] ComponentClasses)
        {
            // Here the classes are only listed under the page and registered by name. The VCL
            // passes them to RegisterComponentsProc, and raises EComponentError when no such
            // procedure is set.
            if (ComponentClasses == null) return;
            lock (FLock)
            {
                List<object> list;
                if (!FPalette.TryGetValue(Page ?? string.Empty, out list))
                {
                    list = new List<object>();
                    FPalette[Page ?? string.Empty] = list;
                }
                list.AddRange(ComponentClasses);
            }
            foreach (object o in ComponentClasses)
            {
                Borland.Delphi.TClass c = o as Borland.Delphi.TClass;
                if (c != null) RegisterClass(c);
            }
        }

        // ---- identifier maps ----

        public static bool IdentToInt(string Ident, ref int Int, TIdentMapEntry[] Map)
        {
            if (Map != null)
            {
                foreach (TIdentMapEntry e in Map)
                {
                    if (string.Equals(e.Name, Ident, StringComparison.OrdinalIgnoreCase))
                    {
                        Int = e.Value;
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool IntToIdent(int Int, ref string Ident, TIdentMapEntry[] Map)
        {
            if (Map != null)
            {
                foreach (TIdentMapEntry e in Map)
                {
                    if (e.Value == Int)
                    {
                        Ident = e.Name;
                        return true;
                    }
                }
            }
            return false;
        }

        // ---- text helpers ----

        /// <summary>The index of the first byte of the line that holds Buffer[BufPos].</summary>
        public static int LineStart(byte[] Buffer, int BufPos)
        {
            int i = BufPos - 1;
            while (i >= 0 && Buffer[i] != 10) i--;
            return i + 1;
        }

    }
}
