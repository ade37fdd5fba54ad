/*
 * Keeps the registry of components and their render contexts for one container, indexed by
 * insertion order and by name. AddComponent files each context under its component name and under
 * two further names taken from e11048135396a079, takes ownership of the context, and raises
 * ControlEncode to the highest encoding seen among input controls. The lookup methods first try a
 * name as a direct key. Failing that, if the name holds a separator, they split off the leading
 * container name and recurse into that container's own ContainerContext for the rest. Dispose
 * frees the owned contexts and owned objects, but only releases the lists that point at
 * components.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWApplication;
using IWBaseInterfaces;
using IWMarkupLanguageTag;
using IWTypes;

namespace IWBaseRenderContext
{
    [TUnitNameAttribute("IWBaseRenderContext")]
    public partial class TIWContainerContext : IDisposable
    {
        #region Fields
        /// <summary>
        /// Components in insertion order, one entry per successful AddComponent; backs
        /// ComponentsCount and get_ComponentsList.
        /// </summary>
        internal TStringList FComponentsList = null;
        /// <summary>
        /// Contexts this container owns and frees in Dispose; RemoveComponent takes an entry out so
        /// that context is no longer freed here.
        /// </summary>
        internal TStringList FOwnedContexts = null;
        /// <summary>
        /// Name-to-component index where each added component sits under three keys, so its Count
        /// is not the component count; being unsorted, IndexOf scans it and returns the first
        /// matching key.
        /// </summary>
        internal TStringList FComponentsByName = null;
        /// <summary>
        /// Name-to-context index filled alongside FComponentsByName under the same three keys.
        /// </summary>
        internal TStringList FContextsByName = null;
        /// <summary>
        /// Objects whose lifetime ends with this context; each one is freed in Dispose.
        /// </summary>
        internal TStringList FOwnedObjects = null;
        /// <summary>
        /// Starts at ceNone and is only ever raised, by AddComponent, never lowered.
        /// </summary>
        internal TIWControlEncode FControlEncode = TIWControlEncode.ceNone;
        internal bool FUpdateTree = false;
        protected internal bool Disposed_ = false;

        #endregion

        #region Methods

        /// <summary>
        /// The lists stay unsorted so entries keep insertion order and repeated keys are allowed;
        /// the application is only stored, for WebApplication.
        /// </summary>
        public TIWContainerContext(TIWApplication AWebApplication)
            : base()
        {
            FComponentsList = new TStringList();
            FComponentsList.Sorted = false;
            FComponentsByName = new TStringList();
            FComponentsByName.Sorted = false;
            FOwnedContexts = new TStringList();
            FOwnedContexts.Sorted = false;
            FContextsByName = new TStringList();
            FContextsByName.Sorted = false;
            FOwnedObjects = new TStringList();
            FOwnedObjects.Sorted = false;
            FControlEncode = IWTypes.TIWControlEncode.ceNone;
            alf = AWebApplication;
        }

        /// <summary>
        /// Works like a 1-based substring copy that never throws: an index below 1 counts as 1, and
        /// a count past the end is cut short. Null text, a start past the end, or a count of zero
        /// or less gives "". For example, ("abcdef", 3, 2) starts at offset 2 and returns "cd",
        /// while ("abc", 2, 10) returns "bc".
        /// </summary>
        private static string CopyText(string AText, int AIndex, int ACount)
        {
            string result = "";
            if (AText != null)
            {
                int start = System.Math.Max(AIndex, 1) - 1;
                if (start < AText.Length && ACount > 0)
                {
                    result = AText.Substring(start, System.Math.Min(ACount, AText.Length - start));
                }
            }
            return result;
        }

        /// <summary>
        /// Goes through get_ComponentContext, so nested names resolve too; the context has to
        /// exist, because its MarkupLanguageTag is read without a check.
        /// </summary>
        internal TIWMarkupLanguageTag GetMarkupLanguageTag(string AName)
        {
            TIWMarkupLanguageTag result = get_ComponentContext(AName).MarkupLanguageTag;
            return result;
        }

        /// <summary>
        /// Returns null unless IsValidComponent accepts the name, so an unknown name never reaches
        /// the list lookups below.
        /// </summary>
        internal Component FindComponent(string AName)
        {
            Component result = null;
            if (IsValidComponent(AName))
            {
                Component container = null;
                int index = 0;
                index = FComponentsByName.IndexOf(AName);
                int separatorPos = 0;
                // Position of the separator that marks a nested name, or 0 when there is none.
                separatorPos = Borland.Vcl.Units.SysUtils.AnsiPos(IWBaseRenderContext.Units.IWBaseRenderContext.string_3, AName);
                // The nested path is only taken when the full name is not a key here; ComponentAt
                // turns the -1 from a missed IndexOf into null.
                if (ComponentAt(FComponentsByName, index) == null && separatorPos > 0)
                {
                    string containerName = "";
                    // Takes the text before the separator as the container name: if the separator
                    // is at position 7, the count is 6 and the first six characters are copied.
                    containerName = CopyText(AName, 1, checked(Borland.Vcl.Units.SysUtils.AnsiPos(IWBaseRenderContext.Units.IWBaseRenderContext.string_13, AName) - 1));
                    int containerIndex = 0;
                    containerIndex = FComponentsByName.IndexOf(containerName);
                    container = FComponentsByName.get_Objects(containerIndex) as Component;
                    // Only a component that exposes the base container interface can be descended
                    // into; anything else leaves the result null.
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(container))
                    {
                        // The remainder starts one character past the container name, at 6 + 2 = 8
                        // in the example above. AName.Length is just a large enough count, and
                        // CopyText trims it to the end of the name.
                        result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(container).ContainerContext.FindComponent(CopyText(AName, checked((containerName.Length) + 2), AName.Length));
                    }
                }
                else
                {
                    // Direct hit: the full name is a key in this container.
                    result = FComponentsByName.get_Objects(index) as Component;
                }
            }
            return result;
        }

        internal int GetComponentsCount()
        {
            int result = 0;
            result = FComponentsList.Count;
            return result;
        }

        /// <summary>
        /// AIndex is a position in FComponentsList, not in the name index with its three entries
        /// per component.
        /// </summary>
        internal Component GetComponentsListItem(int AIndex)
        {
            Component result = null;
            result = FComponentsList.get_Objects(AIndex) as Component;
            return result;
        }

        /// <summary>
        /// Mirrors FindComponent but returns the context. The container itself is still looked up
        /// in FComponentsByName, because only a component can expose a ContainerContext to recurse
        /// into.
        /// </summary>
        internal TIWBaseComponentContext FindComponentContext(string AName)
        {
            TIWBaseComponentContext result = null;
            if (IsValidComponent(AName))
            {
                int index = 0;
                index = FContextsByName.IndexOf(AName);
                // The separator test runs first, but both parts must hold: the name has a
                // separator and is not already a context key here.
                if (Borland.Vcl.Units.SysUtils.AnsiPos(IWBaseRenderContext.Units.IWBaseRenderContext.string_16, AName) >= 1 && ContextAt(FContextsByName, index) == null)
                {
                    string containerName = "";
                    containerName = CopyText(AName, 1, checked(Borland.Vcl.Units.SysUtils.AnsiPos(IWBaseRenderContext.Units.IWBaseRenderContext.string_15, AName) - 1));
                    int containerIndex = 0;
                    containerIndex = FComponentsByName.IndexOf(containerName);
                    Component container = FComponentsByName.get_Objects(containerIndex) as Component;
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(container))
                    {
                        result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(container).ContainerContext.FindComponentContext(CopyText(AName, checked((containerName.Length) + 2), AName.Length));
                    }
                }
                else
                {
                    result = FContextsByName.get_Objects(index) as TIWBaseComponentContext;
                }
            }
            return result;
        }

        /// <summary>
        /// Bounds-checked fetch, so that IndexOf's -1 or any index past the end yields null instead
        /// of being passed to get_Objects.
        /// </summary>
        private static object ContextAt(TStringList AList, int AIndex)
        {
            object result = null;
            if (AIndex < AList.Count && AIndex >= 0)
            {
                result = AList.get_Objects(AIndex);
            }
            return result;
        }

        /// <summary>
        /// Same check as ContextAt, used on the component index.
        /// </summary>
        private static object ComponentAt(TStringList AList, int AIndex)
        {
            object result = null;
            if (AIndex < AList.Count && AIndex >= 0)
            {
                result = AList.get_Objects(AIndex);
            }
            return result;
        }

        /// <summary>
        /// The flag makes repeated calls do nothing. Components are not owned and are not freed;
        /// only their lists are released.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (FComponentsList != null)
                {
                    FComponentsList.Clear();
                    object componentsList = FComponentsList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref componentsList);
                    FComponentsList = (TStringList)componentsList;
                }
                if (FComponentsByName != null)
                {
                    object componentsByName = FComponentsByName;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref componentsByName);
                    FComponentsByName = (TStringList)componentsByName;
                }
                // Owned contexts are freed one by one before the list holding them is released.
                if (FOwnedContexts != null)
                {
                    int lastContext = checked(FOwnedContexts.Count - 1);
                    for (int i = 0; i <= lastContext; i++)
                    {
                        Borland.Delphi.TObjectHelper.Free(FOwnedContexts.get_Objects(i));
                    }
                    object ownedContexts = FOwnedContexts;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref ownedContexts);
                    FOwnedContexts = (TStringList)ownedContexts;
                }
                if (FContextsByName != null)
                {
                    object contextsByName = FContextsByName;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref contextsByName);
                    FContextsByName = (TStringList)contextsByName;
                }
                // Owned objects are freed the same way, before their list.
                if (FOwnedObjects != null)
                {
                    int lastObject = checked(FOwnedObjects.Count - 1);
                    for (int i = 0; i <= lastObject; i++)
                    {
                        Borland.Delphi.TObjectHelper.Free(FOwnedObjects.get_Objects(i));
                    }
                    object ownedObjects = FOwnedObjects;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref ownedObjects);
                    FOwnedObjects = (TStringList)ownedObjects;
                }
                Disposed_ = true;
            }
        }

        /// <summary>
        /// A name is valid if it is a key here. Otherwise, if it contains a separator, its
        /// container prefix must be valid here (checked by recursion, so the prefix may itself be
        /// nested), must be a base container, and must accept the remainder in its own context.
        /// </summary>
        public bool IsValidComponent(string AName)
        {
            bool result = false;
            result = FComponentsByName.IndexOf(AName) > (-1);
            int separatorPos = 0;
            separatorPos = Borland.Vcl.Units.SysUtils.AnsiPos(IWBaseRenderContext.Units.IWBaseRenderContext.string_14, AName);
            if (!result && separatorPos > 0)
            {
                Component container = null;
                string containerName = "";
                containerName = CopyText(AName, 1, checked(Borland.Vcl.Units.SysUtils.AnsiPos(IWBaseRenderContext.Units.IWBaseRenderContext.string_17, AName) - 1));
                if (IsValidComponent(containerName))
                {
                    container = get_Components(containerName);
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(container))
                    {
                        result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(container).ContainerContext.IsValidComponent(CopyText(AName, checked((containerName.Length) + 2), AName.Length));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the component was newly registered. The encoding update and the
        /// possible freeing of the context below run either way, so a caller passing AFreeContext
        /// true must not touch a rejected context afterwards.
        /// </summary>
        public bool AddComponent(TIWBaseComponentContext AComponentContext, [DefaultParameterValue(null)]TIWMarkupLanguageTag AMarkupLanguageTag, [DefaultParameterValue(true)]bool AFreeContext)
        {
            bool result = false;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(AComponentContext.Component))
            {
                IIWBaseComponent baseComponent = null;
                baseComponent = IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(AComponentContext.Component);
                bool alreadyAdded = false;
                // Compares, via object.Equals, whatever is found under ComponentName with this
                // component. Only the same component counts as already added; a different one
                // under that name does not block registration.
                alreadyAdded = object.Equals(get_Components(baseComponent.ComponentName), AComponentContext.Component);
                result = !alreadyAdded;
                if (!alreadyAdded)
                {
                    // The unsorted lists return the first entry for a key, so when names collide
                    // an earlier registration wins lookups over a later one.
                    FOwnedContexts.AddObject(baseComponent.ComponentName, AComponentContext);
                    FComponentsList.AddObject(baseComponent.ComponentName, AComponentContext.Component);
                    FContextsByName.AddObject(baseComponent.ComponentName, AComponentContext);
                    FComponentsByName.AddObject(baseComponent.ComponentName, AComponentContext.Component);
                    // Registers two more lookup keys for the same context and component, both
                    // derived from e11048135396a079, so any of the three names finds it.
                    string alternateName = IWBaseRenderContext.Units.IWBaseRenderContext.cra(AComponentContext.e11048135396a079);
                    FContextsByName.AddObject(alternateName, AComponentContext);
                    FComponentsByName.AddObject(alternateName, AComponentContext.Component);
                    FContextsByName.AddObject(Borland.Vcl.TComponentHelper.get_Name(AComponentContext.e11048135396a079), AComponentContext);
                    FComponentsByName.AddObject(Borland.Vcl.TComponentHelper.get_Name(AComponentContext.e11048135396a079), AComponentContext.Component);
                }
            }
            // Runs even for a rejected or non-base component, so any input control passed in can
            // raise ControlEncode; the comparison uses the enum's order.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.isInputControl(AComponentContext.Component) && IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AComponentContext.Component).ControlEncode > ControlEncode)
            {
                FControlEncode = IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AComponentContext.Component).ControlEncode;
            }
            // A context not kept in FOwnedContexts, for example a duplicate or a non-base
            // component, is freed here when AFreeContext is true.
            if (FOwnedContexts.IndexOfObject(AComponentContext) == (-1) & AFreeContext)
            {
                AComponentContext.Free();
            }
            return result;
        }

        /// <summary>
        /// Only drops ownership, so Dispose will not free this context; its entries in the lookup
        /// lists stay where they are.
        /// </summary>
        public void RemoveComponent(TIWBaseComponentContext AComponentContext)
        {
            int index = 0;
            index = FOwnedContexts.IndexOfObject(AComponentContext);
            if (index >= 0)
            {
                FOwnedContexts.Delete(index);
            }
        }
        #endregion

        #region Properties

        [Browsable(false)]
        public bool UpdateTree
        {
            get
            {
                bool result = false;
                result = FUpdateTree;
                return result;
            }
            set
            {
                FUpdateTree = value;
            }
        }

        /// <summary>
        /// Exposes GetMarkupLanguageTag as a string-keyed indexer named MarkupLanguageTag.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("MarkupLanguageTag")]
        [Browsable(false)]
        public TIWMarkupLanguageTag this[string AControl]
        {
            get
            {
                TIWMarkupLanguageTag result = GetMarkupLanguageTag(AControl);
                return result;
            }
        }

        /// <summary>
        /// Null when the name is unknown both here and in any container it points into.
        /// </summary>
        public TIWBaseComponentContext get_ComponentContext(string AName)
        {
            TIWBaseComponentContext result = FindComponentContext(AName);
            return result;
        }
        public Component get_Components(string AControl)
        {
            Component result = FindComponent(AControl);
            return result;
        }

        /// <summary>
        /// Counts components, not name keys: three keys per component in the name lists still count
        /// as one here.
        /// </summary>
        [Browsable(false)]
        public int ComponentsCount
        {
            get
            {
                int result = GetComponentsCount();
                return result;
            }
        }

        public Component get_ComponentsList(int AIndex)
        {
            Component result = GetComponentsListItem(AIndex);
            return result;
        }

        [Browsable(false)]
        public TIWControlEncode ControlEncode
        {
            get
            {
                TIWControlEncode result = FControlEncode;
                return result;
            }
        }

        /// <summary>
        /// The setter only stores the value in e9f0795dbf8d696a; nothing else here reacts to it.
        /// </summary>
        [Browsable(false)]
        public IWBaseLayoutComponent.TIWBaseLayoutComponent LayoutManager
        {
            get
            {
                IWBaseLayoutComponent.TIWBaseLayoutComponent result = e9f0795dbf8d696a;
                return result;
            }
            set
            {
                e9f0795dbf8d696a = value;
            }
        }

        [Browsable(false)]
        public TIWApplication WebApplication
        {
            get
            {
                TIWApplication result = alf;
                return result;
            }
        }

        #endregion
    }
}
