// Stand-in for the IDE's DesignIntf unit (design-time API; the IDE is a host program): the designer interface
// (IDesigner), the property-attribute set (TPropertyAttributes) and the editor registration routines
// (RegisterPropertyEditor, RegisterComponentEditor) with registries a host can read back and look up.
namespace Borland.Vcl.Design
{
    using System;

    /// <summary>What the object inspector may do with a property (the set of property attributes).</summary>
    [Flags]
    public enum TPropertyAttributes
    {
        paValueList = 1,
        paSubProperties = 2,
        paDialog = 4,
        paMultiSelect = 8,
        paAutoUpdate = 16,
        paSortList = 32,
        paReadOnly = 64,
        paRevertable = 128
    }

    /// <summary>The form designer as seen by property and component editors.</summary>
    public interface IDesigner : Borland.Vcl.IDesignerNotify
    {
        /// <summary>Makes Instance the designer's current selection.</summary>
        void SelectComponent(MarshalByRefObject Instance);
    }
}

namespace Borland.Vcl.Design.Units
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Reflection;
    using Borland.Vcl.Design;

    /// <summary>Routines of the DesignIntf unit: editor registration and look-up.</summary>
    public sealed class DesignIntf
    {
        private DesignIntf() { }

        /// <summary>One RegisterPropertyEditor call.</summary>
        public sealed class TPropertyEditorRegistration
        {
            public readonly Type PropertyType;
            public readonly Type ComponentClass;
            public readonly string PropertyName;
            public readonly Type EditorClass;

            public TPropertyEditorRegistration(Type APropertyType, Type AComponentClass, string APropertyName, Type AEditorClass)
            {
                PropertyType = APropertyType;
                ComponentClass = AComponentClass;
                PropertyName = APropertyName ?? string.Empty;
                EditorClass = AEditorClass;
            }
        }

        /// <summary>One RegisterComponentEditor call.</summary>
        public sealed class TComponentEditorRegistration
        {
            public readonly Type ComponentClass;
            public readonly Type EditorClass;

            public TComponentEditorRegistration(Type AComponentClass, Type AEditorClass)
            {
                ComponentClass = AComponentClass;
                EditorClass = AEditorClass;
            }
        }

        private static readonly object FLock = new object();
        private static readonly List<TPropertyEditorRegistration> FPropertyEditors = new List<TPropertyEditorRegistration>();
        private static readonly List<TComponentEditorRegistration> FComponentEditors = new List<TComponentEditorRegistration>();

        /// <summary>
        /// Registers EditorClass (a TPropertyEditor descendant) for properties of PropertyType; ComponentClass nil
        /// means any component, PropertyName empty means any property of that type.
        /// </summary>
        public static void RegisterPropertyEditor(Type PropertyType, Type ComponentClass, string PropertyName, Type EditorClass)
        {
            if (PropertyType == null) throw new ArgumentNullException("PropertyType");
            if (EditorClass != null && !typeof(TPropertyEditor).IsAssignableFrom(EditorClass))
                throw new ArgumentException(EditorClass.FullName + " is not a property editor class", "EditorClass");
            lock (FLock) FPropertyEditors.Add(new TPropertyEditorRegistration(PropertyType, ComponentClass, PropertyName, EditorClass));
        }

        /// <summary>Registers ComponentEditor (a TComponentEditor descendant) for ComponentClass and its descendants.</summary>
        public static void RegisterComponentEditor(Type ComponentClass, Type ComponentEditor)
        {
            if (ComponentClass == null) throw new ArgumentNullException("ComponentClass");
            if (ComponentEditor == null) throw new ArgumentNullException("ComponentEditor");
            if (!typeof(TComponentEditor).IsAssignableFrom(ComponentEditor))
                throw new ArgumentException(ComponentEditor.FullName + " is not a component editor class", "ComponentEditor");
            lock (FLock) FComponentEditors.Add(new TComponentEditorRegistration(ComponentClass, ComponentEditor));
        }

        /// <summary>The property editors registered so far, in registration order.</summary>
        public static ReadOnlyCollection<TPropertyEditorRegistration> RegisteredPropertyEditors
        {
            get { lock (FLock) return new List<TPropertyEditorRegistration>(FPropertyEditors).AsReadOnly(); }
        }

        /// <summary>The component editors registered so far, in registration order.</summary>
        public static ReadOnlyCollection<TComponentEditorRegistration> RegisteredComponentEditors
        {
            get { lock (FLock) return new List<TComponentEditorRegistration>(FComponentEditors).AsReadOnly(); }
        }

        /// <summary>
        /// The editor class for a property of PropertyType named PropertyName on a ComponentClass, or nil.
        /// A registration naming the property beats one naming only the component class, which beats one for
        /// the type alone; a closer type or component class beats a farther one; the later of equals wins.
        /// </summary>
        public static Type GetPropertyEditorClass(Type PropertyType, Type ComponentClass, string PropertyName)
        {
            if (PropertyType == null) return null;
            Type best = null;
            long bestScore = -1;
            lock (FLock)
            {
                foreach (TPropertyEditorRegistration r in FPropertyEditors)
                {
                    int typeDistance = Distance(PropertyType, r.PropertyType);
                    if (typeDistance < 0) continue;
                    int compDistance = 0;
                    if (r.ComponentClass != null)
                    {
                        if (ComponentClass == null) continue;
                        compDistance = Distance(ComponentClass, r.ComponentClass);
                        if (compDistance < 0) continue;
                    }
                    if (r.PropertyName.Length > 0 && !string.Equals(r.PropertyName, PropertyName, StringComparison.OrdinalIgnoreCase))
                        continue;
                    long score = (r.PropertyName.Length > 0 ? 4L : 0L) + (r.ComponentClass != null ? 2L : 0L);
                    score = score * 1000000L + (999L - Math.Min(999, typeDistance)) * 1000L + (999L - Math.Min(999, compDistance));
                    if (score >= bestScore)
                    {
                        bestScore = score;
                        best = r.EditorClass;
                    }
                }
            }
            return best;
        }

        /// <summary>The editor class registered for the closest ancestor of ComponentClass, or nil.</summary>
        public static Type GetComponentEditorClass(Type ComponentClass)
        {
            if (ComponentClass == null) return null;
            Type best = null;
            int bestDistance = int.MaxValue;
            lock (FLock)
            {
                foreach (TComponentEditorRegistration r in FComponentEditors)
                {
                    int d = Distance(ComponentClass, r.ComponentClass);
                    if (d >= 0 && d <= bestDistance)
                    {
                        bestDistance = d;
                        best = r.EditorClass;
                    }
                }
            }
            return best;
        }

        /// <summary>A component editor for Component: the registered one, else the default editor.</summary>
        public static TComponentEditor GetComponentEditor(Component Component, IDesigner Designer)
        {
            if (Component == null) return null;
            Type editor = GetComponentEditorClass(Component.GetType()) ?? typeof(TDefaultEditor);
            return (TComponentEditor)Activator.CreateInstance(editor, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { Component, Designer }, null);
        }

        /// <summary>
        /// A property editor for the property PropertyName of Instance (the registered one; else TColorProperty
        /// for colours, TStringProperty for strings, TClassProperty for other objects), set up on that property.
        /// Nil when the instance has no such property or no editor applies.
        /// </summary>
        public static TPropertyEditor GetPropertyEditor(MarshalByRefObject Instance, string PropertyName, IDesigner Designer)
        {
            if (Instance == null || string.IsNullOrEmpty(PropertyName)) return null;
            MemberInfo member = TPropertyEditor.FindMember(Instance.GetType(), PropertyName);
            if (member == null) return null;
            Type memberType = TPropertyEditor.MemberType(member);
            Type editor = GetPropertyEditorClass(memberType, Instance.GetType(), member.Name);
            if (editor == null)
            {
                if (memberType == typeof(TColor)) editor = typeof(TColorProperty);
                else if (memberType == typeof(string)) editor = typeof(TStringProperty);
                else if (typeof(TStrings).IsAssignableFrom(memberType)) editor = typeof(TStringListProperty);
                else if (memberType.IsClass) editor = typeof(TClassProperty);
                else return null;
            }
            TPropertyEditor result = (TPropertyEditor)Activator.CreateInstance(editor, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { Designer, 1 }, null);
            result.SetPropEntry(0, Instance, member);
            result.Initialize();
            return result;
        }

        // How many steps up from Actual the type Registered is (0 = same, -1 = not an ancestor or interface of it).
        private static int Distance(Type Actual, Type Registered)
        {
            if (Actual == Registered) return 0;
            if (!Registered.IsAssignableFrom(Actual)) return -1;
            int d = 0;
            for (Type t = Actual; t != null; t = t.BaseType, d++)
                if (t == Registered) return d;
            return 500; // an interface the type implements
        }
    }
}
