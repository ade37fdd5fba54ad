/*
 * Holds the caption, alignment and font that a progress indicator shows, and fills them with
 * defaults in the constructor: a resource-string caption, centred alignment and a 12-point font
 * with a list of fallback families. Its persistence and object-helper members forward to
 * TPersistentHelper and TObjectHelper with the instance itself, so the framework can treat it like
 * any persistent object. The nested metaclass serves as a class reference, and its CreateInstance
 * builds a default instance. The owned font is released by Dispose, and a flag keeps that from
 * happening twice.
 */
namespace IWProgressIndicator
{
    using System;
    using Borland.Delphi;
    #region Interface Section

    using IWBaseForm;
    using IWColor;
    using IWControl;
    using IWExtCtrls;
    using IWFont;
    using IWProgressIndicator.Units;
    using IWResourceStrings.Units;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;

    #endregion Interface Section
    using Borland.Vcl;
    using System.Drawing.Text;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Web;

    public class TIWProgressTextSettings : MarshalByRefObject, IDisposable, Borland.Vcl.IVisualPersistentVirtuals
    {
        private string FText;
        private Borland.Vcl.TAlignment FTextAlignment;
        /// <summary>
        /// Owned by this instance: the Font setter copies into this object instead of replacing it,
        /// and Dispose frees it and leaves the field null.
        /// </summary>
        private IWFont.TIWFont FFont;
        /// <summary>
        /// Set once Dispose has run, so a second Dispose call leaves the already-nulled font alone.
        /// </summary>
        private bool FDisposed;

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties((MarshalByRefObject)this, Filer);
        }

        public TIWProgressTextSettings() : 
                base()
        {
            // Runs the persistent helper's construction step for this instance before any defaults
            // are assigned.
            TPersistentHelper.Create((MarshalByRefObject)this);
            FText = global::IWResourceStrings.Units.IWResourceStrings.RSPleaseWait;
            FTextAlignment = TAlignment.taCenter;
            FFont = new TIWFont();
            FFont.Size = 12;
            // The family is a comma-separated list of names in the style of a CSS font-family
            // value, rather than a single font name.
            FFont.FontFamily = "Calibri,Verdana,Times New Roman";
        }

        /// <summary>
        /// Each static class-level method takes the metaclass as Self and casts it to
        /// TClassReference, so the shared TObjectHelper answers for this class.
        /// </summary>
        public static string ClassName(TIWProgressTextSettingsMetaclass Self)
        {
            return TObjectHelper.ClassName((Borland.Delphi.TClassReference)Self);
        }

        public static bool ClassNameIs(TIWProgressTextSettingsMetaclass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference)Self, Name);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(TIWProgressTextSettingsMetaclass Self)
        {
            return TObjectHelper.ClassParent((Borland.Delphi.TClassReference)Self);
        }

        public static Type ClassInfo(TIWProgressTextSettingsMetaclass Self)
        {
            return TObjectHelper.ClassInfo((Borland.Delphi.TClassReference)Self);
        }

        public static bool InheritsFrom(TIWProgressTextSettingsMetaclass Self, Borland.Delphi.TClassReference AClass)
        {
            return TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference)Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(
                    TIWProgressTextSettings.TIWProgressTextSettingsMetaclass Self, 
                    [In] string AName)
        {
            return TObjectHelper.MethodAddress((Borland.Delphi.TClassReference)Self, AName);
        }

        public static string MethodName(TIWProgressTextSettingsMetaclass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName((Borland.Delphi.TClassReference)Self, ACode);
        }

        /// <summary>
        /// Forces the class constructor of the unit type
        /// IWProgressIndicator.Units.IWProgressIndicator to run, so that its static state exists
        /// before this type is used.
        /// </summary>
        static TIWProgressTextSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                typeof(global::IWProgressIndicator.Units.IWProgressIndicator).TypeHandle);
        }

        public virtual void Dispose()
        {
            if (!FDisposed)
            {
                // FreeAndNil needs a ref object, so the font goes through an object variable, and
                // the result is cast back. Since FreeAndNil nils its argument, FFont ends up null.
                object tmp4 = FFont;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmp4);
                FFont = tmp4 as TIWFont;
                FDisposed = true;
            }
        }

        internal void SetFont([In] IWFont.TIWFont Value)
        {
            // Copies the settings of Value into the existing font rather than storing Value. The
            // instance exposed by Font therefore stays the same object, and later changes to Value
            // do not reach it. Once Dispose has nulled FFont, this call throws.
            FFont.Assign(Value);
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public string Text
        {
            get
            {
                string Result = default(string);
                Result = FText;
                return Result;
            }
            // Stores any string, including null or empty, without checking it.
            set
            {
                FText = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public IWFont.TIWFont Font
        {
            get
            {
                IWFont.TIWFont Result = default(IWFont.TIWFont);
                Result = FFont;
                return Result;
            }
            [param: In]
            set
            {
                SetFont(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TAlignment TextAlignment
        {
            get
            {
                Borland.Vcl.TAlignment Result = default(Borland.Vcl.TAlignment);
                Result = FTextAlignment;
                return Result;
            }
            set
            {
                FTextAlignment = value;
            }
        }

        /// <summary>
        /// The explicit interface members only forward to the protected virtual methods, so a
        /// subclass changes behaviour by overriding those methods and not the interface.
        /// </summary>
        void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(
                                                           Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo((MarshalByRefObject)this, Dest);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner((MarshalByRefObject)this);
        }

        /// <summary>
        /// Copying from Source is left entirely to TPersistentHelper.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign((MarshalByRefObject)this, Source);
        }

        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath((MarshalByRefObject)this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner((MarshalByRefObject)this);
        }

        /// <summary>
        /// Frees the instance through the Delphi object helper rather than calling Dispose
        /// directly.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free((object)this);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType((object)this);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress((object)this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch((object)this, ref Message);
        }
        #region Nested type: TIWProgressTextSettingsMetaclass

        [System.Runtime.InteropServices.ComVisibleAttribute(false), System.CLSCompliantAttribute(false)]
        public class TIWProgressTextSettingsMetaclass : Borland.Delphi.TClassReference
        {
            /// <summary>
            /// Shared instance, created by the static constructor before anything in this nested
            /// type is used.
            /// </summary>
            public static TIWProgressTextSettingsMetaclass Instance;

            /// <summary>
            /// The order is Instance first, then the outer type's static constructor, which in turn
            /// forces the unit type's initialisation.
            /// </summary>
            static TIWProgressTextSettingsMetaclass()
            {
                Instance = new TIWProgressTextSettings.TIWProgressTextSettingsMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                    typeof(TIWProgressTextSettings).TypeHandle);
            }

            public TIWProgressTextSettingsMetaclass()
            {
                // Records the type this metaclass stands for, in a field inherited from
                // TClassReference.
                FInstanceTypeHandle = typeof(TIWProgressTextSettings).TypeHandle;
            }

            /// <summary>
            /// Each call returns a new object carrying the constructor defaults: the resource
            /// caption, centred alignment and the 12-point font.
            /// </summary>
            public virtual object CreateInstance()
            {
                object Result = default(object);
                Result = new TIWProgressTextSettings();
                return Result;
            }
        }

        #endregion
    }
}
