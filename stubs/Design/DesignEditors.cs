// Stand-in for the IDE's DesignEditors unit (design-time API; the IDE is a host program): the property editor base
// (TPropertyEditor) and the string/class/string-list property editors, the component editor base (TComponentEditor)
// and the default component editor (TDefaultEditor). The host hands an editor its instances and property with
// SetPropEntry; values are read and written through reflection.
namespace Borland.Vcl.Design
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using Borland.Vcl;
    using WF = System.Windows.Forms;

    /// <summary>Edits one property of the selected component(s) in the object inspector.</summary>
    public class TPropertyEditor
    {
        private readonly IDesigner FDesigner;
        private readonly MarshalByRefObject[] FInstances;
        private readonly MemberInfo[] FMembers;

        public TPropertyEditor(IDesigner ADesigner, int APropCount)
        {
            if (APropCount < 0) APropCount = 0;
            FDesigner = ADesigner;
            FInstances = new MarshalByRefObject[APropCount];
            FMembers = new MemberInfo[APropCount];
        }

        public IDesigner Designer { get { return FDesigner; } }

        /// <summary>How many selected components this editor edits the property of.</summary>
        public int PropCount { get { return FInstances.Length; } }

        // ---- set up by the host (object inspector) ----

        internal void SetPropEntry(int Index, MarshalByRefObject AInstance, MemberInfo AMember)
        {
            FInstances[Index] = AInstance;
            FMembers[Index] = AMember;
        }

        /// <summary>Called by the host once every entry is set.</summary>
        public virtual void Initialize() { }

        // ---- what the object inspector asks ----

        public virtual TPropertyAttributes GetAttributes()
        {
            return TPropertyAttributes.paRevertable;
        }

        /// <summary>The property's value as text.</summary>
        public virtual string GetValue()
        {
            return "(Unknown)";
        }

        /// <summary>Sets the property from text.</summary>
        public virtual void SetValue(string Value) { }

        /// <summary>Hands each value of the drop-down list to Proc.</summary>
        public virtual void GetValues(TGetStrProc Proc) { }

        /// <summary>
        /// The ellipsis button / double click: a property with a value list moves on to the next value.
        /// </summary>
        public virtual void Edit()
        {
            if ((GetAttributes() & TPropertyAttributes.paValueList) == 0) return;
            TStringList values = new TStringList();
            GetValues(new TGetStrProc(delegate (string S) { values.Add(S); }));
            if (values.Count == 0) return;
            int i = values.IndexOf(GetValue()) + 1;
            if (i >= values.Count) i = 0;
            SetValue(values[i]);
        }

        /// <summary>The property name shown in the inspector.</summary>
        public virtual string GetName()
        {
            return FMembers.Length > 0 && FMembers[0] != null ? FMembers[0].Name : string.Empty;
        }

        /// <summary>True when every selected component has the same value.</summary>
        public virtual bool AllEqual()
        {
            if (PropCount <= 1) return true;
            object first = GetRaw(0);
            for (int i = 1; i < PropCount; i++)
                if (!Equals(first, GetRaw(i))) return false;
            return true;
        }

        /// <summary>The value shown: GetValue when all selected components agree, else empty.</summary>
        public string GetVisualValue()
        {
            return AllEqual() ? GetValue() : string.Empty;
        }

        /// <summary>Selected component number Index.</summary>
        public MarshalByRefObject GetComponent(int Index)
        {
            return FInstances[Index];
        }

        /// <summary>Tells the designer that the form changed.</summary>
        public void Modified()
        {
            if (FDesigner != null) FDesigner.Modified();
        }

        // ---- typed value access ----

        public string GetStrValue()
        {
            object v = GetRaw(0);
            return v == null ? string.Empty : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public void SetStrValue(string Value)
        {
            for (int i = 0; i < PropCount; i++) SetRaw(i, ConvertTo(Value, MemberType(FMembers[i])));
            Modified();
        }

        public int GetOrdValue()
        {
            return ToOrd(GetRaw(0));
        }

        public void SetOrdValue(int Value)
        {
            for (int i = 0; i < PropCount; i++) SetRaw(i, FromOrd(Value, MemberType(FMembers[i])));
            Modified();
        }

        /// <summary>The object the (class-typed) property holds on the first component.</summary>
        public object GetObjValue()
        {
            return GetRaw(0);
        }

        public void SetObjValue(object Value)
        {
            for (int i = 0; i < PropCount; i++) SetRaw(i, Value);
            Modified();
        }

        /// <summary>The declared type of the property.</summary>
        public Type GetPropType()
        {
            return FMembers.Length > 0 && FMembers[0] != null ? MemberType(FMembers[0]) : null;
        }

        // ---- reflection ----

        internal static MemberInfo FindMember(Type T, string Name)
        {
            if (T == null || string.IsNullOrEmpty(Name)) return null;
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            for (Type t = T; t != null; t = t.BaseType)
            {
                foreach (PropertyInfo p in t.GetProperties(flags))
                    if (string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase) && p.GetIndexParameters().Length == 0)
                        return p;
                foreach (FieldInfo f in t.GetFields(flags))
                    if (string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase))
                        return f;
            }
            return null;
        }

        internal static Type MemberType(MemberInfo M)
        {
            PropertyInfo p = M as PropertyInfo;
            if (p != null) return p.PropertyType;
            FieldInfo f = M as FieldInfo;
            return f != null ? f.FieldType : typeof(object);
        }

        private object GetRaw(int Index)
        {
            MemberInfo m = FMembers[Index];
            object inst = FInstances[Index];
            if (m == null || inst == null) return null;
            PropertyInfo p = m as PropertyInfo;
            if (p != null) return p.CanRead ? p.GetValue(inst, null) : null;
            return ((FieldInfo)m).GetValue(inst);
        }

        private void SetRaw(int Index, object Value)
        {
            MemberInfo m = FMembers[Index];
            object inst = FInstances[Index];
            if (m == null || inst == null) return;
            PropertyInfo p = m as PropertyInfo;
            if (p != null)
            {
                if (p.CanWrite) p.SetValue(inst, Value, null);
            }
            else if (!((FieldInfo)m).IsInitOnly) ((FieldInfo)m).SetValue(inst, Value);
        }

        private static int ToOrd(object V)
        {
            if (V == null) return 0;
            if (V is bool) return (bool)V ? 1 : 0;
            if (V is char) return (char)V;
            if (V is Enum) V = Convert.ChangeType(V, Enum.GetUnderlyingType(V.GetType()), CultureInfo.InvariantCulture);
            return unchecked((int)Convert.ToInt64(V, CultureInfo.InvariantCulture));
        }

        private static object FromOrd(int Value, Type T)
        {
            if (T.IsEnum) return Enum.ToObject(T, Value);
            if (T == typeof(bool)) return Value != 0;
            if (T == typeof(char)) return (char)Value;
            if (T == typeof(object)) return Value;
            if (T == typeof(uint)) return unchecked((uint)Value);
            return Convert.ChangeType(Value, T, CultureInfo.InvariantCulture);
        }

        private static object ConvertTo(string Value, Type T)
        {
            if (T == typeof(string) || T == typeof(object)) return Value;
            if (T.IsEnum) return Enum.Parse(T, Value, true);
            return Convert.ChangeType(Value, T, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Edits a string property as text.</summary>
    public class TStringProperty : TPropertyEditor
    {
        public TStringProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

        public override TPropertyAttributes GetAttributes()
        {
            return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable;
        }

        public override string GetValue() { return GetStrValue(); }

        public override void SetValue(string Value) { SetStrValue(Value); }
    }

    /// <summary>Edits an object-typed property: shows "(ClassName)" and offers its sub-properties.</summary>
    public class TClassProperty : TPropertyEditor
    {
        public TClassProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

        public override TPropertyAttributes GetAttributes()
        {
            return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paSubProperties | TPropertyAttributes.paReadOnly;
        }

        public override string GetValue()
        {
            Type t = GetPropType();
            return "(" + (t == null ? string.Empty : t.Name) + ")";
        }
    }

    /// <summary>Edits a string-list property in a text dialog, one string a line.</summary>
    public class TStringListProperty : TClassProperty
    {
        public TStringListProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }

        public override TPropertyAttributes GetAttributes()
        {
            return (base.GetAttributes() | TPropertyAttributes.paDialog) & ~TPropertyAttributes.paSubProperties;
        }

        /// <summary>The list the property holds.</summary>
        public virtual TStrings GetStrings()
        {
            return GetObjValue() as TStrings;
        }

        /// <summary>Stores Value as the property's list.</summary>
        public virtual void SetStrings(TStrings Value)
        {
            TStrings current = GetStrings();
            if (current != null && !ReferenceEquals(current, Value)) current.Assign(Value);
            else SetObjValue(Value);
        }

        public override void Edit()
        {
            TStrings current = GetStrings();
            using (WF.Form form = new WF.Form())
            using (WF.TextBox box = new WF.TextBox())
            using (WF.Button ok = new WF.Button())
            using (WF.Button cancel = new WF.Button())
            {
                form.Text = "String List Editor";
                form.ClientSize = new System.Drawing.Size(400, 300);
                form.StartPosition = WF.FormStartPosition.CenterScreen;
                box.Multiline = true;
                box.AcceptsReturn = true;
                box.ScrollBars = WF.ScrollBars.Both;
                box.WordWrap = false;
                box.SetBounds(8, 8, 384, 248);
                box.Text = current == null ? string.Empty : current.Text;
                ok.Text = "OK";
                ok.DialogResult = WF.DialogResult.OK;
                ok.SetBounds(236, 264, 75, 25);
                cancel.Text = "Cancel";
                cancel.DialogResult = WF.DialogResult.Cancel;
                cancel.SetBounds(317, 264, 75, 25);
                form.Controls.Add(box);
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = null;
                form.CancelButton = cancel;
                if (form.ShowDialog() != WF.DialogResult.OK) return;
                TStringList edited = new TStringList();
                edited.Text = box.Text;
                SetStrings(edited);
                Modified();
            }
        }
    }

    /// <summary>The verbs (context-menu commands) and double-click action of a component in the designer.</summary>
    public class TComponentEditor
    {
        private readonly Component FComponent;
        private readonly IDesigner FDesigner;

        public TComponentEditor(Component AComponent, IDesigner ADesigner)
        {
            FComponent = AComponent;
            FDesigner = ADesigner;
        }

        public Component Component { get { return FComponent; } }

        public IDesigner Designer { get { return FDesigner; } }

        /// <summary>Double click: runs the first verb, if any.</summary>
        public virtual void Edit()
        {
            if (GetVerbCount() > 0) ExecuteVerb(0);
        }

        public virtual void ExecuteVerb(int Index) { }

        public virtual string GetVerb(int Index) { return string.Empty; }

        public virtual int GetVerbCount() { return 0; }
    }

    /// <summary>
    /// The editor a component gets when none is registered. A double click would open the code editor on an
    /// event handler; the stand-in host has no code editor, so it does nothing.
    /// </summary>
    public class TDefaultEditor : TComponentEditor
    {
        public TDefaultEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner) { }

        public override void Edit() { }
    }
}

namespace Borland.Vcl.Design.Units
{
    /// <summary>The DesignEditors unit (its classes are in Borland.Vcl.Design).</summary>
    public sealed class DesignEditors
    {
        private DesignEditors() { }
    }
}
