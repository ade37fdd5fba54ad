/*
 * Declares the database-aware web controls of this unit together with a data link and a message
 * holder. Each nested class-reference type records the type it builds, keeps one shared instance
 * in a static field, and offers Create as a factory. All of them except TIWDBNavConfirmationsClass
 * also link to a parent metaclass. TIWDBNavConfirmations is the one type with real members: ten
 * string properties named after navigator actions, plus persistence and object members that
 * forward to TPersistentHelper or TObjectHelper. Its static constructor runs the IWDBStdCtrls unit
 * initializer before the type is used.
 */
namespace IWDBStdCtrls
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Collections.Specialized;
    using global::System.Collections.Generic;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using global::IWBaseControl;
    using global::IWBaseInterfaces;
    using global::IWBaseLayoutComponent;
    using global::IWCompEdit;
    using global::IWCompLabel;
    using global::IWCompListbox;
    using global::IWCompMemo;
    using global::IWCompRectangle;
    using global::IWCompText;
    using global::IWControl;
    using global::IWCompCheckbox;
    using global::IWExtCtrls;
    using IWRes = global::IWResourceStrings.Units.IWResourceStrings;
    using global::IWDBStdCtrls.Units;
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls")]
    public partial class TIWDBNavConfirmations :   System.MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
    {
        /// <summary>
        /// Browsable(true) keeps this and the other nine strings visible in the property grid; each
        /// getter and setter only reads or writes its backing field, with no validation, so null or
        /// empty text is stored as given.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string First
        {
            get
            {
                string @as = FFirst;
                return @as;
            }
            set
            {
                FFirst = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Prior
        {
            get
            {
                string @as = FPrior;
                return @as;
            }
            set
            {
                FPrior = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Next
        {
            get
            {
                string @as = FNext;
                return @as;
            }
            set
            {
                FNext = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Last
        {
            get
            {
                string @as = FLast;
                return @as;
            }
            set
            {
                FLast = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Edit
        {
            get
            {
                string @as = FEdit;
                return @as;
            }
            set
            {
                FEdit = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Insert
        {
            get
            {
                string @as = FInsert;
                return @as;
            }
            set
            {
                FInsert = value;
            }
        }
        /// <summary>
        /// One of three properties the design-mode constructor fills from resource strings, here
        /// RSDeleteMessage.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string Delete
        {
            get
            {
                string @as = FDelete;
                return @as;
            }
            set
            {
                FDelete = value;
            }
        }
        /// <summary>
        /// Filled with RSUpdateMessage by the design-mode constructor, so Post's default text comes
        /// from the update message resource.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string Post
        {
            get
            {
                string @as = FPost;
                return @as;
            }
            set
            {
                FPost = value;
            }
        }
        /// <summary>
        /// The third design-mode default, set from RSCancelMessage.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string Cancel
        {
            get
            {
                string @as = FCancel;
                return @as;
            }
            set
            {
                FCancel = value;
            }
        }
        /// <summary>
        /// Last of the ten; the ten-argument constructor takes its value as ARefresh, the final
        /// parameter.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string Refresh
        {
            get
            {
                string @as = FRefresh;
                return @as;
            }
            set
            {
                FRefresh = value;
            }
        }
        
        /// <summary>
        /// Design-time constructor: after the persistent helper sees the object, it fills only
        /// Delete, Post and Cancel, and only when ADesignMode is true; the other seven keep
        /// whatever their fields hold by default.
        /// </summary>
        public TIWDBNavConfirmations(   [In] bool ADesignMode )
        {
            // Every constructor calls this first, so the helper receives the object before any
            // field is set.
            Borland.Vcl.TPersistentHelper.Create((System.MarshalByRefObject)this);
            // Example: Create(true) yields Delete = RSDeleteMessage, Post = RSUpdateMessage,
            // Cancel = RSCancelMessage; Create(false) assigns nothing here.
            if (ADesignMode)
            {
                Delete = IWResourceStrings.Units.IWResourceStrings.RSDeleteMessage;
                Post = IWResourceStrings.Units.IWResourceStrings.RSUpdateMessage;
                Cancel = IWResourceStrings.Units.IWResourceStrings.RSCancelMessage;
            }
        }
        /// <summary>
        /// Sets all ten backing fields directly in the order First, Prior, Next, Last, Edit,
        /// Insert, Delete, Post, Cancel, Refresh; the property setters are bypassed, so logic added
        /// to a setter would not run for values passed here.
        /// </summary>
        public TIWDBNavConfirmations(     string AFirst,     string APrior,     string ANext,     string ALast,     string AEdit,     string AInsert,     string ADelete,     string APost,     string ACancel,     string ARefresh )
        {
            Borland.Vcl.TPersistentHelper.Create((System.MarshalByRefObject)this);
            FFirst = AFirst;
            FPrior = APrior;
            FNext = ANext;
            FLast = ALast;
            FEdit = AEdit;
            FInsert = AInsert;
            FDelete = ADelete;
            FPost = APost;
            FCancel = ACancel;
            FRefresh = ARefresh;
        }
        
        /// <summary>
        /// Protected virtual holding the default behaviour, which forwards to
        /// TPersistentHelper.AssignTo; a subclass can override it to copy into other destination
        /// types.
        /// </summary>
        protected internal virtual void AssignTo(    System.MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo((System.MarshalByRefObject)this, Dest);
        }
        /// <summary>
        /// Code that reaches this object through IPersistentVirtuals lands here, and forwarding to
        /// the virtual method means a subclass override is honored.
        /// </summary>
        void Borland.Vcl.IPersistentVirtuals.AssignTo(    System.MarshalByRefObject Dest)
        {
            this.AssignTo( Dest );
        }
        
        /// <summary>
        /// Same pattern as AssignTo: the protected virtual holds the default that calls the helper,
        /// and the explicit interface member below forwards to it.
        /// </summary>
        protected internal virtual void DefineProperties(    Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TPersistentHelper.DefineProperties((System.MarshalByRefObject)this, Filer);
        }
        void Borland.Vcl.IPersistentVirtuals.DefineProperties(    Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties( Filer );
        }
        
        /// <summary>
        /// Returns the owner the helper reports for this object; this class stores no owner of its
        /// own.
        /// </summary>
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TPersistentHelper.GetOwner((System.MarshalByRefObject)this);
        }
        System.MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
        {
            return this.GetOwner();
        }
        
        /// <summary>
        /// Only registers with the persistent helper, so all ten strings keep their field defaults,
        /// unlike Create(true).
        /// </summary>
        public TIWDBNavConfirmations(  ) : base(   )
        {
            Borland.Vcl.TPersistentHelper.Create((System.MarshalByRefObject)this);
        }


        /// <summary>
        /// Copying is delegated to the helper; no code here copies the ten string fields, so what a
        /// copy carries over depends on the helper and AssignTo.
        /// </summary>
        public virtual void Assign(     System.MarshalByRefObject Source)
        {
            Borland.Vcl.TPersistentHelper.Assign((System.MarshalByRefObject)this, Source);
        }


        /// <summary>
        /// GetNamePath, GetRootDesigner, Free, ClassType and the members below each forward
        /// unchanged to TPersistentHelper or TObjectHelper, passing this object or a class
        /// reference.
        /// </summary>
        public virtual string GetNamePath()
        {
            return Borland.Vcl.TPersistentHelper.GetNamePath((System.MarshalByRefObject)this);
        }


        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner((System.MarshalByRefObject)this);
        }


        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free((object)this);
        }


        [return: TAliasType(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType((object)this);
        }


        /// <summary>
        /// Class methods take the class reference as an explicit Self parameter and cast it to
        /// TClassReference before forwarding, so the helper works on whichever reference the caller
        /// passes, such as bw.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(     TIWDBNavConfirmations.TIWDBNavConfirmationsClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.TClassReference)Self);
        }


        [Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(     TIWDBNavConfirmations.TIWDBNavConfirmationsClass Self,   [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference)Self, Name);
        }


        [Borland.Delphi.TMethodAttribute(4)]
        [return: TAliasType(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(     TIWDBNavConfirmations.TIWDBNavConfirmationsClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.TClassReference)Self);
        }


        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(     TIWDBNavConfirmations.TIWDBNavConfirmationsClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.TClassReference)Self);
        }


        [Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(     TIWDBNavConfirmations.TIWDBNavConfirmationsClass Self,     Borland.Delphi.TClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference)Self, AClass);
        }


        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(     TIWDBNavConfirmations.TIWDBNavConfirmationsClass Self,   [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.TClassReference)Self, AName);
        }


        [Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(     TIWDBNavConfirmations.TIWDBNavConfirmationsClass Self,     System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.TClassReference)Self, ACode);
        }


        /// <summary>
        /// Instance-level lookups pass this object rather than a class reference; the search for
        /// AName is done by the helper and the result comes back as object.
        /// </summary>
        public object FieldAddress(   [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress((object)this, AName);
        }


        /// <summary>
        /// Message is passed by reference, so the helper's dispatch can replace the caller's
        /// message object.
        /// </summary>
        public void Dispatch(   ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch((object)this, ref Message);
        }
        
        /// <summary>
        /// Runs the IWDBStdCtrls unit's class constructor before any member of this type is used,
        /// so unit-level setup precedes every TIWDBNavConfirmations.
        /// </summary>
        static TIWDBNavConfirmations()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWDBNavConfirmationsClass : Borland.Delphi.TClassReference
        {
            /// <summary>
            /// Unlike the other class references in this file, the constructor records only the
            /// built type and sets no FClassParent.
            /// </summary>
            public TIWDBNavConfirmationsClass(  )
            {
                FInstanceTypeHandle = typeof(TIWDBNavConfirmations).TypeHandle;
            }
            
            /// <summary>
            /// Holds the instance built in the static constructor below; the first access to bw
            /// runs that constructor, which in turn forces TIWDBNavConfirmations' static
            /// constructor and therefore the unit initializer.
            /// </summary>
            public static TIWDBNavConfirmationsClass bw;
            static TIWDBNavConfirmationsClass()
            {
                bw = new TIWDBNavConfirmations.TIWDBNavConfirmationsClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBNavConfirmations).TypeHandle);
            }

            
            /// <summary>
            /// The three factories mirror the three instance constructors; each returns the new
            /// object typed as object, so callers cast to TIWDBNavConfirmations.
            /// </summary>
            public virtual object Create(   [In] bool ADesignMode )
            {
                object @as = new TIWDBNavConfirmations( ADesignMode);
                return @as;
            }

            /// <summary>
            /// Arguments are passed positionally in constructor order; swapping two strings
            /// silently stores a message under the wrong action.
            /// </summary>
            public virtual object Create(     string AFirst,     string APrior,     string ANext,     string ALast,     string AEdit,     string AInsert,     string ADelete,     string APost,     string ACancel,     string ARefresh)
            {
                object @as = new TIWDBNavConfirmations( AFirst, APrior, ANext, ALast, AEdit, AInsert, ADelete, APost, ACancel, ARefresh);
                return @as;
            }

            /// <summary>
            /// Yields an object with no message text set, unlike Create(true), which fills three
            /// properties.
            /// </summary>
            public virtual object Create(  )
            {
                object @as = new TIWDBNavConfirmations();
                return @as;
            }
        }
    }
    
    public partial class TIWDBNavigator : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWDBNavigatorClass : IWControl.TIWCustomControl.MetaTIWCustomControl
        {

            /// <summary>
            /// Links directly to the base control metaclass, so TIWDBNavigator's parent chain does
            /// not pass through TIWCSCustomNavigatorClass, even though both navigators implement
            /// IIWSubmitControl.
            /// </summary>
            public TIWDBNavigatorClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBNavigator).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
            }
            
            public static TIWDBNavigatorClass bu;
            static TIWDBNavigatorClass()
            {
                // Builds bu once, then forces TIWDBNavigator's static constructor so the control
                // type is initialized with its class reference.
                bu = new TIWDBNavigator.TIWDBNavigatorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBNavigator).TypeHandle);
            }

            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBNavigator( AOwner);
                return @as;
            }
        }
        
    }
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls")]
    public partial class TIWDataLink : Borland.Vcl.TDataLink
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TIWDataLinkClass : Borland.Vcl.TDataLink.MetaTDataLink
        {

            /// <summary>
            /// Parent is the TDataLink metaclass; TIWImageDataLinkClass in IWDBExtCtrls chains to
            /// the shared instance bv, so this constructor runs before that one links.
            /// </summary>
            public TIWDataLinkClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDataLink).TypeHandle;
                FClassParent = Borland.Vcl.TDataLink.MetaTDataLink.Instance;
            }
            
            public static TIWDataLinkClass bv;
            static TIWDataLinkClass()
            {
                bv = new TIWDataLink.TIWDataLinkClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDataLink).TypeHandle);
            }

            /// <summary>
            /// Takes a TIWBaseControl and passes it to the TIWDataLink constructor instead of an
            /// owning Component, and is declared virtual rather than override.
            /// </summary>
            public virtual object Create(     IWBaseControl.TIWBaseControl AControl)
            {
                object @as = new TIWDataLink( AControl );
                return @as;
            }
        }
        
    }
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls")]
    public partial class TIWDBCheckBox : IWCompCheckbox.TIWCustomCheckBox
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWDBCheckBoxClass : IWCompCheckbox.TIWCustomCheckBox.MetaTIWCustomCheckBox
        {

            public TIWDBCheckBoxClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBCheckBox).TypeHandle;
                FClassParent = IWCompCheckbox.TIWCustomCheckBox.MetaTIWCustomCheckBox.Instance;
            }
            
            public static TIWDBCheckBoxClass bx;
            static TIWDBCheckBoxClass()
            {
                bx = new TIWDBCheckBox.TIWDBCheckBoxClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBCheckBox).TypeHandle);
            }

            /// <summary>
            /// Overrides the base check-box factory, so a MetaTIWCustomCheckBox-typed reference
            /// that points at bx builds a TIWDBCheckBox.
            /// </summary>
            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBCheckBox( AOwner);
                return @as;
            }
        }
        
    }
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls")]
    public partial class TIWDBComboBox : IWCompListbox.TIWCustomComboBox
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TIWDBComboBoxClass : IWCompListbox.TIWCustomComboBox.MetaTIWCustomComboBox
        {

            public TIWDBComboBoxClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBComboBox).TypeHandle;
                // TIWDBComboBox and TIWDBLookupComboBox both chain to
                // MetaTIWCustomComboBox.Instance, so neither is a parent of the other.
                FClassParent = IWCompListbox.TIWCustomComboBox.MetaTIWCustomComboBox.Instance;
            }
            
            public static TIWDBComboBoxClass bz;
            static TIWDBComboBoxClass()
            {
                bz = new TIWDBComboBox.TIWDBComboBoxClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBComboBox).TypeHandle);
            }

            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBComboBox( AOwner);
                return @as;
            }
        }
        
    }
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls")]
    public partial class TIWDBEdit : IWCompEdit.TIWCustomEdit
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWDBEditClass : IWCompEdit.TIWCustomEdit.MetaTIWCustomEdit
        {

            public TIWDBEditClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBEdit).TypeHandle;
                FClassParent = IWCompEdit.TIWCustomEdit.MetaTIWCustomEdit.Instance;
            }
            
            public static TIWDBEditClass ca;
            static TIWDBEditClass()
            {
                ca = new TIWDBEdit.TIWDBEditClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBEdit).TypeHandle);
            }

            /// <summary>
            /// As with the other control factories here, the owning Component is passed unchanged
            /// to the control's constructor and the control is returned as object.
            /// </summary>
            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBEdit( AOwner);
                return @as;
            }
        }
        
    }
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls")]
    public partial class TIWDBFile : IWCompEdit.TIWFile
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TIWDBFileClass : IWCompEdit.TIWFile.TIWFileMeta
        {

            public TIWDBFileClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBFile).TypeHandle;
                // TIWFile's class reference is named TIWFileMeta; its Instance is the parent link
                // for the database file control.
                FClassParent = IWCompEdit.TIWFile.TIWFileMeta.Instance;
            }
            
            public static TIWDBFileClass cb;
            static TIWDBFileClass()
            {
                cb = new TIWDBFile.TIWDBFileClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBFile).TypeHandle);
            }

            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBFile( AOwner);
                return @as;
            }
        }
        
    }
    public partial class TIWDBLabel : IWCompLabel.TIWCustomLabel
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TIWDBLabelClass : IWCompLabel.TIWCustomLabel.MetaTIWCustomLabel
        {

            public TIWDBLabelClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBLabel).TypeHandle;
                // TIWDBLabel and TIWCustomCSLabel both derive from TIWCustomLabel, and both class
                // references link directly to MetaTIWCustomLabel.Instance as parent.
                FClassParent = IWCompLabel.TIWCustomLabel.MetaTIWCustomLabel.Instance;
            }
            
            public static TIWDBLabelClass cc;
            static TIWDBLabelClass()
            {
                cc = new TIWDBLabel.TIWDBLabelClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBLabel).TypeHandle);
            }

            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBLabel( AOwner);
                return @as;
            }
        }
        
    }
    public partial class TIWDBListbox : IWCompListbox.TIWCustomListbox
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWDBListboxClass : IWCompListbox.TIWCustomListbox.MetaTIWCustomListbox
        {
            
            public TIWDBListboxClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBListbox).TypeHandle;
                // TIWDBListbox and TIWDBLookupListBox share this parent, so their class references
                // differ only in the type they record and build.
                FClassParent = IWCompListbox.TIWCustomListbox.MetaTIWCustomListbox.Instance;
            }
            
            public static TIWDBListboxClass cd;
            static TIWDBListboxClass()
            {
                cd = new TIWDBListbox.TIWDBListboxClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBListbox).TypeHandle);
            }

            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBListbox( AOwner);
                return @as;
            }
        }
        
    }
    public partial class TIWDBLookupComboBox : IWCompListbox.TIWCustomComboBox
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWDBLookupComboBoxClass : IWCompListbox.TIWCustomComboBox.MetaTIWCustomComboBox
        {
            
            public TIWDBLookupComboBoxClass(  ) : base(   )
            {
                // Shares its base and parent with TIWDBComboBox; the two class references differ
                // only in FInstanceTypeHandle, their static field and the type Create builds.
                FInstanceTypeHandle = typeof(TIWDBLookupComboBox).TypeHandle;
                FClassParent = IWCompListbox.TIWCustomComboBox.MetaTIWCustomComboBox.Instance;
            }
            
            public static TIWDBLookupComboBoxClass ce;
            static TIWDBLookupComboBoxClass()
            {
                ce = new TIWDBLookupComboBox.TIWDBLookupComboBoxClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBLookupComboBox).TypeHandle);
            }

            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBLookupComboBox( AOwner);
                return @as;
            }
        }
        
    }
    public partial class TIWDBLookupListBox : IWCompListbox.TIWCustomListbox
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TIWDBLookupListBoxClass : IWCompListbox.TIWCustomListbox.MetaTIWCustomListbox
        {
            
            public TIWDBLookupListBoxClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBLookupListBox).TypeHandle;
                FClassParent = IWCompListbox.TIWCustomListbox.MetaTIWCustomListbox.Instance;
            }
            
            public static TIWDBLookupListBoxClass cf;
            static TIWDBLookupListBoxClass()
            {
                cf = new TIWDBLookupListBox.TIWDBLookupListBoxClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBLookupListBox).TypeHandle);
            }

            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBLookupListBox( AOwner);
                return @as;
            }
        }
        
    }
    public partial class TIWDBMemo : IWCompMemo.TIWCustomMemo
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TIWDBMemoClass : IWCompMemo.TIWCustomMemo.TIWCustomMemoMeta
        {
            
            public TIWDBMemoClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBMemo).TypeHandle;
                // TIWCustomMemo's class reference is named TIWCustomMemoMeta; its Instance is the
                // parent here.
                FClassParent = IWCompMemo.TIWCustomMemo.TIWCustomMemoMeta.Instance;
            }
            
            public static TIWDBMemoClass cg;
            static TIWDBMemoClass()
            {
                cg = new TIWDBMemo.TIWDBMemoClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBMemo).TypeHandle);
            }

            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBMemo( AOwner);
                return @as;
            }
        }
        
    }
    public partial class TIWDBText : IWCompText.TIWCustomText
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TIWDBTextClass : IWCompText.TIWCustomText.MetaClass
        {
            
            public TIWDBTextClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBText).TypeHandle;
                // TIWCustomText names its class reference MetaClass; its Instance is the parent
                // link for the database text control.
                FClassParent = IWCompText.TIWCustomText.MetaClass.Instance;
            }
            
            public static TIWDBTextClass ch;
            static TIWDBTextClass()
            {
                ch = new TIWDBText.TIWDBTextClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBText).TypeHandle);
            }

            /// <summary>
            /// Last factory in the unit; like the other control factories it takes the owning
            /// Component and returns the new control as object.
            /// </summary>
            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBText( AOwner);
                return @as;
            }
        }
        
    }
    
}
