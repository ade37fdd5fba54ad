namespace IWTreeview
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Reflection;
    using Borland.Delphi;
    using Borland.Vcl;
    using Microsoft.Win32;

    /// <summary>Horizontal and vertical spacing between the items of a tree view.</summary>
    [TUnitName ("IWTreeview")]
    public class TIWTreeViewItemSpace : MarshalByRefObject, IAssignable
    {
        // static constructor
        static TIWTreeViewItemSpace ()
        {
            // make sure the unit IWTreeview.Units.IWTreeview is initialized
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTreeview.Units.IWTreeview).TypeHandle);
        }
    
        #region 'class' compatiblity members

        /// <summary>Metaclass of 'TIWTreeViewItemSpace'</summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class MetaTIWTreeViewItemSpace : TClass
        {
            public static MetaTIWTreeViewItemSpace bdr;
            /// <summary>Constructor</summary>
            public MetaTIWTreeViewItemSpace()
            {
                // Binds this metaclass to the instance type, so the TObjectHelper class queries
                // that take this metaclass resolve to TIWTreeViewItemSpace.
                this.FInstanceTypeHandle = typeof(TIWTreeViewItemSpace).TypeHandle;
            }

            /// <summary>Static constructor</summary>
            static MetaTIWTreeViewItemSpace ()
            {
                // The metaclass singleton is built before the class constructor of
                // TIWTreeViewItemSpace is forced to run, so it exists by the time that constructor
                // first touches the unit's initialization.
                bdr = new MetaTIWTreeViewItemSpace();
                // make sure the class TIWTreeViewItemSpace is initialized
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTreeViewItemSpace).TypeHandle);
            }

            /// <summary>Instantiate a new 'TIWTreeViewItemSpace'</summary>
            public virtual object CreateInstance()
            {
                // Creates instances through the parameterless constructor, so an object made from
                // the metaclass starts with both spacings at zero, like one made directly.
                return new IWTreeview.TIWTreeViewItemSpace();
            }
        }

        #endregion

        /// <summary>Private backing field for property 'HorizontalSpace'</summary>
        private int FHorizontalSpace = 0;

        /// <summary>Set the value for property 'HorizontalSpace'</summary>
        internal void SetHorizontalSpace(int Value) { FHorizontalSpace = Value; }

        /// <summary>Private backing field for property 'VerticalSpace'</summary>
        private int FVerticalSpace = 0;

        /// <summary>Set the value for property 'VerticalSpace'</summary>
        internal void SetVerticalSpace(int Value) { FVerticalSpace = Value; }

        /// <summary>The property 'HorizontalSpace'</summary>
        [Browsable(true)]
        public int HorizontalSpace
        {
            // Reads the backing field, which stays zero until a value is set or copied in.
            get { return FHorizontalSpace; }
            // The setter stores the value as given, with no range check, so negative or very large
            // spacings are kept unchanged.
            set { SetHorizontalSpace( value); }
        }

        /// <summary>The property 'VerticalSpace'</summary>
        [Browsable(true)]
        public int VerticalSpace
        {
            get { return FVerticalSpace; }
            // Like the horizontal setter, any int is kept as given, including negative values.
            set { SetVerticalSpace( value); }
        }

        /// <summary>Instantiate a new 'TIWTreeViewItemSpace'</summary>
        public TIWTreeViewItemSpace()
        {
            // Registers the new instance with the persistent helper before any property is set, so
            // later Assign, GetOwner and GetNamePath calls can work on it.
            TPersistentHelper.Create( this);
        }

        #region TPersistent compatibility
        /// <summary>Copy the state of another object into this object</summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            // Copying is left to the persistent helper, and Source is passed on unchecked, so how
            // a null or unrelated source is handled is decided there.
            TPersistentHelper.Assign( this, Source);
        }

        /// <summary>Get the Namepath for the object</summary>
        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath( this);
        }

        /// <summary>Get the root designer for this object</summary>
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner( this);
        }

        /// <summary>Gets the component owning this instance</summary>
        MarshalByRefObject IAssignable.GetOwner()
        {
            // Forwards to the virtual GetOwner so that callers going through IAssignable see the
            // same owner as subclasses report.
            return GetOwner();
        }

        /// <summary>Gets the component owning this instance</summary>
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner( this);
        }

        /// <summary>Copy the state of this object into another object</summary>
        void IAssignable.AssignTo(MarshalByRefObject Dest)
        {
            // The explicit interface member forwards to the protected virtual method, so a
            // subclass override also applies to calls made through IAssignable.
            AssignTo(Dest);
        }

        /// <summary>Copy the state of this object into another object</summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        /// <summary>designitime Support entry</summary>
        void IAssignable.DefineProperties(TFiler Filer)
        {
            // Routes design-time filing through the virtual method, so a subclass can add
            // properties to what is streamed.
            DefineProperties(Filer);
        }

        /// <summary>designitime Support entry</summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        /// <summary>Dispose of the instance and all dependant information</summary>
        public void Free()
        {
            // Disposal goes through the object helper rather than any cleanup of its own, since
            // this class holds only two integers.
            TObjectHelper.Free( this);
        }
        #endregion
        // static methods emulation
    
        /// <summary>Get class type</summary>
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType( this);
        }
        /// <summary>Get class name</summary>
        [TMethod(MethodKind.Static)]
        public static string ClassName (TIWTreeViewItemSpace.MetaTIWTreeViewItemSpace Self)
        {
            // Class-level queries take the metaclass as Self in place of a class reference, which
            // is how this model stands in for class methods.
            return TObjectHelper.ClassName( Self);
        }
        /// <summary>Check class name</summary>
        [TMethod(MethodKind.Static)]
        public static bool ClassNameIs (TIWTreeViewItemSpace.MetaTIWTreeViewItemSpace Self, string Name)
        {
            return TObjectHelper.ClassNameIs( Self, Name);
        }
        /// <summary>Get class parent</summary>
        [TMethod(MethodKind.Static)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent (TIWTreeViewItemSpace.MetaTIWTreeViewItemSpace Self)
        {
            return TObjectHelper.ClassParent( Self);
        }
        /// <summary>Get class type info</summary>
        [TMethod(MethodKind.Static)]
        public static Type ClassInfo (TIWTreeViewItemSpace.MetaTIWTreeViewItemSpace Self)
        {
            return TObjectHelper.ClassInfo( Self);
        }
        /// <summary>check class heritage</summary>
        [TMethod(MethodKind.Static)]
        public static bool InheritsFrom (TIWTreeViewItemSpace.MetaTIWTreeViewItemSpace Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom( Self, AClass);
        }
        /// <summary>get method address by name</summary>
        [TMethod(MethodKind.Static)]
        public static MemberInfo MethodAddress (TIWTreeViewItemSpace.MetaTIWTreeViewItemSpace Self, string AName)
        {
            return TObjectHelper.MethodAddress( Self, AName);
        }
        /// <summary>get method address name</summary>
        [TMethod(MethodKind.Static)]
        public static string MethodName (TIWTreeViewItemSpace.MetaTIWTreeViewItemSpace Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName( Self, ACode);
        }
        // members
    
        /// <summary>Get field by name</summary>
        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress( this, AName);
        }

        /// <summary>Dispatch message using VMT</summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch( this, ref Message);
        }
    }
}
