/*
 * Holds the text settings of a progress indicator: the message, its alignment, and a TIWFont that
 * this object creates, owns and frees. The constructor sets the defaults: the RSPleaseWait
 * resource string, centered alignment, and a 12-point font with a Calibri, Verdana, Times New
 * Roman family list. Assigning Font copies the given font's settings into the owned instance
 * instead of replacing it, so the owned font stays the one Dispose frees. The other members follow
 * the Delphi persistence pattern by forwarding to TPersistentHelper and TObjectHelper, and the ke
 * class reference builds instances for the runtime.
 */
namespace IWProgressIndicator
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWFont;

    [Borland.Delphi.TUnitNameAttribute("IWProgressIndicator")]
    public partial class TIWProgressTextSettings : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistentVirtuals
    {
        /// <summary>
        /// Copies into the existing FFont through Assign instead of storing the reference, so the
        /// settings never hold the caller's object.
        /// </summary>
        internal void SetFont([System.Runtime.InteropServices.In] IWFont.TIWFont Value)
        {
            FFont.Assign(Value);
        }

        /// <summary>
        /// The family is a comma-separated fallback list that reaches CSS unquoted through the
        /// font's family declaration. Size 12 overrides TIWFont's default of 10, so
        /// FontToStringTag32 will emit a SIZE attribute for it.
        /// </summary>
        public TIWProgressTextSettings()
        {
            TPersistentHelper.Create(this);
            FText = IWResourceStrings.Units.IWResourceStrings.RSPleaseWait;
            FTextAlignment = Borland.Vcl.TAlignment.taCenter;
            FFont = new IWFont.TIWFont();
            FFont.Size = 12;
            FFont.FontFamily = "Calibri,Verdana,Times New Roman";
        }

        /// <summary>
        /// Frees the owned font only once: the Disposed_ flag turns later calls into no-ops. FFont
        /// is reassigned from the reference that FreeAndNil cleared, so it is null afterwards.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                System.Object __object;
                __object = FFont;
                SysUtils.FreeAndNil(ref __object);
                FFont = __object as IWFont.TIWFont;
                Disposed_ = true;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public string Text
        {
            get
            {
                System.String __result;
                __result = FText;
                return __result;
            }
            set
            {
                FText = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public IWFont.TIWFont Font
        {
            get
            {
                IWFont.TIWFont __result;
                __result = FFont;
                return __result;
            }
            [param: System.Runtime.InteropServices.In] set
            {
                SetFont(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TAlignment TextAlignment
        {
            get
            {
                Borland.Vcl.TAlignment __result;
                __result = FTextAlignment;
                return __result;
            }
            set
            {
                FTextAlignment = value;
            }
        }

        void Borland.Vcl.IPersistentVirtuals.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        /// <summary>
        /// Uses only the helper's default behavior, with no custom copy of text, alignment or font
        /// into another object.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void Borland.Vcl.IPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        System.MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual System.String GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String ClassName(ke Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(ke Self, [System.Runtime.InteropServices.In] System.String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(ke Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(ke Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(ke Self, Borland.Delphi.TClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(ke Self, [System.Runtime.InteropServices.In] System.String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String MethodName(ke Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the class constructor of IWProgressIndicator.Units.IWProgressIndicator first, so
        /// that type's statics are initialized before this class is used.
        /// </summary>
        static TIWProgressTextSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWProgressIndicator.Units.IWProgressIndicator).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class ke : Borland.Delphi.TClassReference
        {
            /// <summary>
            /// Class reference whose instance type is TIWProgressTextSettings. Its only Create
            /// builds an instance with the default settings.
            /// </summary>
            public ke()
            {
                FInstanceTypeHandle = typeof(TIWProgressTextSettings).TypeHandle;
            }

            static ke()
            {
                // Stores the shared reference in ath, then forces the settings class's own class
                // constructor to run.
                ath = new ke();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWProgressTextSettings).TypeHandle);
            }

            public virtual System.Object Create() /* Parameterless Constructor */
            {
                System.Object __result;
                __result = new TIWProgressTextSettings();
                return __result;
            }
        }
    }
}
