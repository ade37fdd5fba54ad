/*
 * Holds seven flags that choose which style aspects are rendered: size, position, font, z-index,
 * visibility, status and absolute positioning. Each flag starts true in the constructor and is
 * read and written through its matching property. Assign copies all seven flags from another
 * instance and hands any other source to the VCL persistence helper. The remaining members forward
 * persistence and class-reference operations to TPersistentHelper and TObjectHelper, passing
 * either this object or a MetaClass.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace IWTypes
{
    [Borland.Delphi.TUnitNameAttribute("IWTypes")]
    public class TIWStyleRenderOptions : System.MarshalByRefObject, Borland.Vcl.IVisualPersistentVirtuals
    {
        private bool FRenderSize;
        private bool FRenderPosition;
        private bool FRenderFont;
        private bool FRenderZIndex;
        private bool FRenderVisibility;
        private bool FRenderStatus;
        private bool FRenderAbsolute;
        /// <summary>
        /// Registers the object with the persistence helper before setting the defaults, so an
        /// instance nobody has configured renders every aspect.
        /// </summary>
        public TIWStyleRenderOptions()
        {
            Borland.Vcl.TPersistentHelper.Create(this);
            FRenderSize = true;
            FRenderPosition = true;
            FRenderFont = true;
            FRenderZIndex = true;
            FRenderVisibility = true;
            FRenderStatus = true;
            FRenderAbsolute = true;
        }
        /// <summary>
        /// A source of any other type, including null, goes to TPersistentHelper.Assign instead of
        /// being copied field by field.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            if ((object)Source is TIWStyleRenderOptions)
            {
                TIWStyleRenderOptions __source = (TIWStyleRenderOptions)(object)Source;
                FRenderSize = __source.RenderSize;
                FRenderPosition = __source.RenderPosition;
                FRenderFont = __source.RenderFont;
                FRenderZIndex = __source.RenderZIndex;
                FRenderVisibility = __source.RenderVisibility;
                FRenderStatus = __source.RenderStatus;
                FRenderAbsolute = __source.RenderAbsolute;
            }
            else
            {
                Borland.Vcl.TPersistentHelper.Assign(this, Source);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool RenderSize
        {
            get
            {
                bool Result = FRenderSize;
                return Result;
            }
            set
            {
                FRenderSize = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool RenderPosition
        {
            get
            {
                bool Result = FRenderPosition;
                return Result;
            }
            set
            {
                FRenderPosition = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool RenderFont
        {
            get
            {
                bool Result = FRenderFont;
                return Result;
            }
            set
            {
                FRenderFont = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool RenderZIndex
        {
            get
            {
                bool Result = FRenderZIndex;
                return Result;
            }
            set
            {
                FRenderZIndex = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool RenderVisibility
        {
            get
            {
                bool Result = FRenderVisibility;
                return Result;
            }
            set
            {
                FRenderVisibility = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool RenderStatus
        {
            get
            {
                bool Result = FRenderStatus;
                return Result;
            }
            set
            {
                FRenderStatus = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool RenderAbsolute
        {
            get
            {
                bool Result = FRenderAbsolute;
                return Result;
            }
            set
            {
                FRenderAbsolute = value;
            }
        }
        /// <summary>
        /// Each explicit IVisualPersistentVirtuals member forwards to the matching protected
        /// virtual method. Code that calls through the interface therefore reaches any override a
        /// subclass provides.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }
        void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }
        void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TPersistentHelper.GetOwner(this);
        }
        System.MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner()
        {
            return this.GetOwner();
        }
        /// <summary>
        /// The name path and the root designer come straight from TPersistentHelper, with no local
        /// handling.
        /// </summary>
        public virtual string GetNamePath()
        {
            string Result = Borland.Vcl.TPersistentHelper.GetNamePath(this);
            return Result;
        }
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            Borland.Vcl.IDesignerNotify Result = Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
            return Result;
        }
        /// <summary>
        /// Releases the object through TObjectHelper.Free, following the Delphi object model used
        /// by the other helper calls.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
        {
            Borland.Delphi.TClassReference Result = Borland.Delphi.TObjectHelper.ClassType(this);
            return Result;
        }
        /// <summary>
        /// Class methods are static and take the MetaClass as Self in place of a Delphi class
        /// reference. Each one returns exactly what the matching TObjectHelper call returns.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TIWStyleRenderOptions.MetaClass Self)
        {
            string Result = Borland.Delphi.TObjectHelper.ClassName(Self);
            return Result;
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TIWStyleRenderOptions.MetaClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            bool Result = Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            return Result;
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(TIWStyleRenderOptions.MetaClass Self)
        {
            Borland.Delphi.TClassReference Result = Borland.Delphi.TObjectHelper.ClassParent(Self);
            return Result;
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TIWStyleRenderOptions.MetaClass Self)
        {
            System.Type Result = Borland.Delphi.TObjectHelper.ClassInfo(Self);
            return Result;
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TIWStyleRenderOptions.MetaClass Self, Borland.Delphi.TClassReference AClass)
        {
            bool Result = Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            return Result;
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TIWStyleRenderOptions.MetaClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            System.Reflection.MemberInfo Result = Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
            return Result;
        }
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TIWStyleRenderOptions.MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            string Result = Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
            return Result;
        }
        /// <summary>
        /// FieldAddress and Dispatch act on the instance rather than the class, passing this to
        /// TObjectHelper.
        /// </summary>
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            object Result = Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
            return Result;
        }
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Makes sure the unit-level class constructor has run before this type is first used.
        /// </summary>
        static TIWStyleRenderOptions()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
        }
        /// <summary>
        /// Class reference for this type. Instance is built once in the static constructor, which
        /// also makes sure the class's own static constructor has run, and Create returns a new
        /// object with all seven flags true.
        /// </summary>
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class MetaClass : Borland.Delphi.TClassReference
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TIWStyleRenderOptions).TypeHandle;
            }
            static MetaClass()
            {
                Instance = new TIWStyleRenderOptions.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWStyleRenderOptions).TypeHandle);
            }
            public virtual object Create()
            {
                object Result = new TIWStyleRenderOptions();
                return Result;
            }
        }
    }
}
