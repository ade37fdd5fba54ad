// Stand-in for the Delphi for .NET runtime attributes (Borland.Delphi): the markers the compiler
// puts on units, class methods, alias types, resource strings, identifiers, set types and messages.
using System;

namespace Borland.Delphi
{
    /// <summary>Names the Delphi unit a type was declared in.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class TUnitNameAttribute : Attribute
    {
        public string UnitName;
        public TUnitNameAttribute(string AUnitName) { UnitName = AUnitName; }
    }

    /// <summary>How a method was declared (class method, class function, ...).</summary>
    public enum TMethodKind
    {
        inClassMethod = 4,
        mkClassFunction = 5,
        mkAfterConstruction = 8,
    }

    /// <summary>The same markers under their short names.</summary>
    public enum MethodKind
    {
        Class = 4,
        Static = 4,
    }

    /// <summary>Marks a method with its Delphi method kind (4 = class method taking the metaclass as Self).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class TMethodAttribute : Attribute
    {
        public uint Kind;
        [CLSCompliant(false)]
        public TMethodAttribute(uint AKind) { Kind = AKind; }
        public TMethodAttribute(TMethodKind AKind) { Kind = (uint)AKind; }
        public TMethodAttribute(MethodKind AKind) { Kind = (uint)AKind; }
    }

    /// <summary>Tells which Delphi alias type (class reference, string type...) a value has.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class TAliasTypeAttribute : Attribute
    {
        public Type AliasType;
        public TAliasTypeAttribute(Type AType) { AliasType = AType; }
    }

    /// <summary>Marks a "type X = type Y" declaration and names Y.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class TAliasAttribute : Attribute
    {
        public Type AliasedType;
        public TAliasAttribute(Type AType) { AliasedType = AType; }
    }

    /// <summary>Marks a resourcestring (its value is looked up by key).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class TResourceKeyStringAttribute : Attribute
    {
        public TResourceKeyStringAttribute() { }
    }

    /// <summary>Keeps the Delphi identifier of a member that had to be renamed (e.g. an overloaded constructor).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class TIdentifierAttribute : Attribute
    {
        public string Identifier;
        public TIdentifierAttribute(string AIdentifier) { Identifier = AIdentifier; }
    }

    /// <summary>Names the element (enum) type of a Delphi set.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class TSetElementTypeAttribute : Attribute
    {
        public Type ElementType;
        public TSetElementTypeAttribute(Type AType) { ElementType = AType; }
    }

    /// <summary>Names the class a class-reference type refers to ("class of X").</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class TClassRefAttribute : Attribute
    {
        public Type ClassType;
        public TClassRefAttribute(Type AType) { ClassType = AType; }
    }

    /// <summary>Marks an object parameter or result that holds a Delphi interface reference.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class IInterfaceAttribute : Attribute
    {
        public IInterfaceAttribute() { }
    }

    /// <summary>Delphi property flags of a property (read/write/stored kinds).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class TPropertyAttribute : Attribute
    {
        public int Flags;
        public TPropertyAttribute(int AFlags) { Flags = AFlags; }
    }

    /// <summary>Marks a compiler-added hidden argument.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class THiddenArgAttribute : Attribute
    {
        public THiddenArgAttribute() { }
    }

    /// <summary>Marks a message handler method with the message number it handles (used by Dispatch).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class MessageMethodAttribute : Attribute
    {
        public int MessageID;
        public MessageMethodAttribute(int AMessageID) { MessageID = AMessageID; }
    }

    /// <summary>Base of the attributes that mark a "type X = type string" unique type (file names, directory names...).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public abstract class TUniqueTypeModifier : Attribute
    {
        protected TUniqueTypeModifier() { }
    }

    /// <summary>Marks a floating value as a Delphi Extended.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class ExtendedAttribute : Attribute
    {
        public ExtendedAttribute() { }
    }

    /// <summary>A unit's finalization procedure, registered to run when the program ends.</summary>
    public delegate void _FinalizeHandler();
}
