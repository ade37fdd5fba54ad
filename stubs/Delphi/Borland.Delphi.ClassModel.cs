// Stand-in for the Delphi for .NET runtime object model: class references (metaclasses), TObjectHelper.
// How the parts use it: every class has a nested metaclass that derives (directly or through its
// parent's metaclass) from one of the class-reference names below, sets FInstanceTypeHandle (and
// FClassParent) in its constructor and keeps its single instance in a static field.
// The names TClass, _TClass, ClassReference, ClassRef, TDelphiClass, __TClassType and TClassReference are the
// same thing under several names; they form one chain so that a class reference of any of them can be
// handed to code expecting another. TObjectHelper.ClassType/ClassParent return the most derived name.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
    /// <summary>Root class reference ("class of TObject").</summary>
    [CLSCompliant(false)]
    public class TClass
    {
        public RuntimeTypeHandle FInstanceTypeHandle;
        public TClass FClassParent;

        public TClass() { }

        /// <summary>The .NET type this class reference stands for.</summary>
        public Type InstanceType
        {
            get
            {
                return FInstanceTypeHandle.Value == IntPtr.Zero ? typeof(object) : Type.GetTypeFromHandle(FInstanceTypeHandle);
            }
        }

        /// <summary>A .NET type taken as a class reference: the class reference of that type (see ForType).</summary>
        public static implicit operator TClass(Type T) { return ForType(T); }

        public override string ToString() { return InstanceType.Name; }

        // ---- registry of metaclass instances -------------------------------------------------

        private static readonly object FLock = new object();
        private static readonly Dictionary<Type, TClass> FMetas = new Dictionary<Type, TClass>();
        private static readonly Dictionary<Type, TClassReference> FPlain = new Dictionary<Type, TClassReference>();

        /// <summary>
        /// The class reference of type T: the metaclass instance that T's nested metaclass keeps,
        /// or (if T has none) a plain class reference for T. One object per type.
        /// </summary>
        public static TClass ForType(Type T)
        {
            if (T == null) return null;
            lock (FLock)
            {
                TClass Result;
                if (FMetas.TryGetValue(T, out Result)) return Result;
            }
            TClass Found = FindNestedMeta(T);
            lock (FLock)
            {
                TClass Result;
                if (FMetas.TryGetValue(T, out Result)) return Result;
                if (Found == null) Found = PlainLocked(T);
                FMetas[T] = Found;
                return Found;
            }
        }

        /// <summary>A class reference of the most derived name for T (T's own metaclass where it is one).</summary>
        public static TClassReference ForTypeDerived(Type T)
        {
            if (T == null) return null;
            TClass M = ForType(T);
            TClassReference D = M as TClassReference;
            if (D != null) return D;
            lock (FLock) return PlainLocked(T);
        }

        private static TClassReference PlainLocked(Type T)
        {
            TClassReference P;
            if (!FPlain.TryGetValue(T, out P))
            {
                P = new TClassReference();
                P.FInstanceTypeHandle = T.TypeHandle;
                FPlain[T] = P;
            }
            return P;
        }

        private static TClass FindNestedMeta(Type T)
        {
            const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (Type N in T.GetNestedTypes(Flags))
            {
                if (!typeof(TClass).IsAssignableFrom(N) || N.IsAbstract || N.IsGenericTypeDefinition) continue;
                try
                {
                    RuntimeHelpers.RunClassConstructor(N.TypeHandle);
                    foreach (FieldInfo F in N.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!typeof(TClass).IsAssignableFrom(F.FieldType)) continue;
                        TClass V = F.GetValue(null) as TClass;
                        if (V != null && V.GetType() == N && V.InstanceType == T) return V;
                    }
                    ConstructorInfo C = N.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
                    if (C != null)
                    {
                        TClass V = C.Invoke(null) as TClass;
                        if (V != null && V.InstanceType == T) return V;
                    }
                }
                catch (Exception)
                {
                    // a metaclass that cannot be built is passed over; a plain reference stands in
                }
            }
            return null;
        }
    }

    /// <summary>Another name of the class reference (see TClass).</summary>
    [CLSCompliant(false)]
    public class _TClass : TClass { }

    /// <summary>Another name of the class reference (see TClass).</summary>
    [CLSCompliant(false)]
    public class ClassReference : _TClass { }

    /// <summary>Another name of the class reference (see TClass).</summary>
    [CLSCompliant(false)]
    public class ClassRef : ClassReference { }

    /// <summary>Another name of the class reference (see TClass).</summary>
    [CLSCompliant(false)]
    public class TDelphiClass : ClassRef { }

    /// <summary>Another name of the class reference (see TClass).</summary>
    [CLSCompliant(false)]
    public class __TClassType : TDelphiClass { }

    /// <summary>The most derived of the names: the one program metaclasses derive from and ClassType returns.</summary>
    [CLSCompliant(false)]
    public class TClassReference : __TClassType { }

    /// <summary>TClassReference under its compiled name, which the licence code's metaclasses still name.</summary>
    [CLSCompliant(false)]
    public class __na21253d601aa31a4612b438b : TClassReference { }

    /// <summary>Base of the classes the compiler makes for alias types ("type TXClass = class of TX").</summary>
    public class TAliasTypeBase
    {
        public TAliasTypeBase() { }
    }

    /// <summary>The class-information methods every Delphi class forwards to.</summary>
    public static class TObjectHelper
    {
        /// <summary>Destroys the object: runs its destructor (Dispose) if it has one. Nil is ignored.</summary>
        public static void Free(this object Self)
        {
            IDisposable D = Self as IDisposable;
            if (D != null) D.Dispose();
        }

        [CLSCompliant(false)]
        public static TClassReference ClassType(object Self)
        {
            if (Self == null) throw new NullReferenceException();
            return TClass.ForTypeDerived(Self.GetType());
        }

        [CLSCompliant(false)]
        public static string ClassName(TClass Self)
        {
            return Self == null ? string.Empty : Self.InstanceType.Name;
        }

        [CLSCompliant(false)]
        public static bool ClassNameIs(TClass Self, string Name)
        {
            return string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase);
        }

        [CLSCompliant(false)]
        public static TClassReference ClassParent(TClass Self)
        {
            if (Self == null) return null;
            if (Self.FClassParent != null)
            {
                TClassReference P = Self.FClassParent as TClassReference;
                return P ?? TClass.ForTypeDerived(Self.FClassParent.InstanceType);
            }
            Type B = Self.InstanceType.BaseType;
            return B == null ? null : TClass.ForTypeDerived(B);
        }

        [CLSCompliant(false)]
        public static Type ClassInfo(TClass Self)
        {
            return Self == null ? null : Self.InstanceType;
        }

        [CLSCompliant(false)]
        public static bool InheritsFrom(TClass Self, TClass AClass)
        {
            if (Self == null || AClass == null) return false;
            return AClass.InstanceType.IsAssignableFrom(Self.InstanceType);
        }

        [CLSCompliant(false)]
        public static MemberInfo MethodAddress(TClass Self, string Name)
        {
            if (Self == null || Name == null) return null;
            foreach (MethodInfo M in Self.InstanceType.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy))
                if (string.Equals(M.Name, Name, StringComparison.OrdinalIgnoreCase)) return M;
            return null;
        }

        [CLSCompliant(false)]
        public static string MethodName(TClass Self, MemberInfo Address)
        {
            return Address == null ? string.Empty : Address.Name;
        }

        /// <summary>The object held in the published field of that name (case-insensitive), or nil.</summary>
        public static object FieldAddress(object Self, string Name)
        {
            if (Self == null || Name == null) return null;
            for (Type T = Self.GetType(); T != null; T = T.BaseType)
            {
                foreach (FieldInfo F in T.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (string.Equals(F.Name, Name, StringComparison.OrdinalIgnoreCase)) return F.GetValue(Self);
            }
            return null;
        }

        /// <summary>
        /// Message dispatch: hands the message to the object's DefaultHandler(ref object) if it has one.
        /// </summary>
        public static void Dispatch(object Self, ref object Message)
        {
            if (Self == null) return;
            MethodInfo M = Self.GetType().GetMethod("DefaultHandler", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new Type[] { typeof(object).MakeByRefType() }, null);
            if (M == null) return;
            object[] Args = new object[] { Message };
            M.Invoke(Self, Args);
            Message = Args[0];
        }
    }
}
