/*
 * Holds a persisted reference to a resource that is either a local file name or a URL, plus three
 * classes built around it: a form background that adds a fixed flag, re-entry options that own one
 * reference for an invalid session, and a test application session. The reference's setters keep
 * the two values mutually exclusive and raise a single OnChange handler after each change.
 * Location turns the stored value into a browser address and QualifiedPath turns it into a path
 * under the server controller's files directory; both read the global server controller. Each
 * class has a nested meta class whose static singleton and Create overloads build instances, and
 * whose static constructor forces the outer class's and then its unit's static initialization.
 * TIWFileReference and TIWReEntryOptions hand persistence and object services to TPersistentHelper
 * and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWFileReference
{
    [TUnitNameAttribute("IWFileReference")]
    public partial class TIWFileReference : System.MarshalByRefObject, IPersistent
    {
        /// <summary>
        /// Local file name as stored. The Filename getter may return it with its slashes converted.
        /// It is empty when the reference holds a URL instead.
        /// </summary>
        protected internal string FFilename;
        /// <summary>
        /// Address used when no file name is set. The setters keep at most one of FFilename and
        /// FURL non-empty, while the two-argument constructor and AssignTo store both values as
        /// given.
        /// </summary>
        protected internal string FURL;
        /// <summary>
        /// A single handler. Adding through OnChange replaces it rather than chaining a second one.
        /// </summary>
        protected internal TNotifyEvent FOnChange;

        [System.CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWFileReference : TDelphiClass
        {
            /// <summary>
            /// Singleton meta instance, created by the static constructor below and used as the
            /// parent link by MetaTIWBackground.
            /// </summary>
            public static MetaTIWFileReference FileReferenceMeta;
            public MetaTIWFileReference() : base() 
            {
                // Ties this meta class to the instance type its Create overloads produce.
                FInstanceTypeHandle = typeof(TIWFileReference).TypeHandle;
            }
            
            static MetaTIWFileReference()
            {
                FileReferenceMeta = new MetaTIWFileReference();
                // Forces TIWFileReference's static constructor, which in turn initializes its
                // unit, so the unit is ready before Create hands out an instance.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TIWFileReference ).TypeHandle );
            }
            
            public virtual object Create()
            {
                return new TIWFileReference();
            }
            
            public virtual object Create( [TFileName] string AFilename, string AURL )
            {
                return new TIWFileReference( AFilename, AURL );
            }
            
        }

        static TIWFileReference()
        {
            // Runs the unit class's static initialization before any member of this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( IWFileReference.Units.IWFileReference ).TypeHandle );
        }

        /// <summary>
        /// For a TIWFileReference destination the fields are written directly, so both values are
        /// copied without the setters clearing each other and only one change is raised. The file
        /// name is read through the getter, so at run time the copy receives backslashes:
        /// "img/a.png" arrives as "img\a.png". Any other destination falls back to the helper.
        /// </summary>
        protected internal virtual void AssignTo( MarshalByRefObject ADest )
        {
            if ( ADest is TIWFileReference )
            {
                TIWFileReference fileRef;
                fileRef = ADest as TIWFileReference;
                fileRef.FFilename = this.Filename;
                fileRef.FURL = this.URL;
                // Raised on the destination only after both fields are set, so its handler sees
                // the final pair.
                fileRef.DoChange();
            }
            else
                TPersistentHelper.AssignTo( this, ADest );
        }

        void IPersistent.AssignTo( MarshalByRefObject ADest )
        {
            AssignTo( ADest );
        }

        protected internal void DoChange()
        {
            TNotifyEvent dOnChange;
            // Copying the handler to a local first means that if another thread clears FOnChange
            // between the test and the call, no null invocation happens.
            dOnChange = FOnChange;
            if ( dOnChange != null )
                dOnChange( this );
        }

        [return: TFileName]
        protected internal String GetFilename()
        {
            String Result;
            // In design mode, or when no server controller exists, the raw value is returned.
            // Otherwise every "/" becomes "\", so "img/a.png" reads as "img\a.png".
            if ( IWGlobal.Units.IWGlobal.GServerController == null || IWGlobal.Units.IWGlobal.GServerController.IsDesignMode )
                Result = FFilename;
            else
                Result = Borland.Vcl.Units.SysUtils.StringReplace( FFilename, "/", "\\", TReplaceFlags.rfReplaceAll );
            return Result;
        }

        protected internal void SetFilename( [In, TFileName] String AValue )
        {
            // A non-empty file name clears the URL. An empty or null one leaves the URL intact, so
            // clearing Filename on a URL reference changes nothing except raising the event.
            if (( AValue != null ?AValue.Length : 0 ) > 0 )
                FURL = "";
            FFilename = AValue;
            // Raised even when the new value equals the old one.
            DoChange();
        }

        public TIWFileReference() : base()
        {
            TPersistentHelper.Create( this );
            // Both fields start empty, so Empty is true for a new instance.
            FFilename = ("");
            FURL = ("");
        }

        public TIWFileReference( [TFileName] String AFilename, String AURL ) : base()
        {
            TPersistentHelper.Create( this );
            // Unlike the setters, this constructor keeps a pair in which both values are non-empty
            // and raises no change.
            FFilename = AFilename;
            FURL = AURL;
        }

        /// <summary>
        /// With a file name, vRes starts as the converted Filename and is rewritten in place by
        /// Fetch, with FilesDir as the delimiter. An empty result falls back to the bare file name
        /// of vFile; any other result has its backslashes turned into forward slashes. AURLBase is
        /// prefixed as given, with no separator added. Without a file name the stored URL is
        /// returned, which may be empty.
        /// </summary>
        public string Location( [In] String AURLBase )
        {
            String Result;
            String vFile;
            String vRes;
            vFile = Filename;
            if (( vFile != null ?vFile.Length : 0 ) > 0 )
            {
                vRes = Filename;
                // Without a server controller Fetch is skipped, so the whole Filename is kept and
                // only its backslashes are converted below.
                if ( IWGlobal.Units.IWGlobal.GServerController != null )
                    SWStrings.Units.SWStrings.Fetch( ref vRes, IWGlobal.Units.IWGlobal.GServerController.FilesDir, true, false );
                if (( vRes != null ?vRes.Length : 0 ) == 0 )
                    vRes = Borland.Vcl.Units.SysUtils.ExtractFileName( vFile );
                else
                    vRes = Borland.Vcl.Units.SysUtils.StringReplace( vRes, "\\", "/", TReplaceFlags.rfReplaceAll );
                Result = String.Concat( AURLBase, vRes );
            }
            else
                Result = URL;
            return Result;
        }

        /// <summary>
        /// Maps the file name to a path under FilesDir, after Fetch rewrites a copy using "files\"
        /// as the delimiter. An empty result gives FilesDir plus the bare file name. A result
        /// without a backslash, or any result when AllowSubFolders is set, is appended to FilesDir.
        /// A result with a sub-folder when sub-folders are not allowed gives "", as does an empty
        /// Filename. GServerController must be set before this is called.
        /// </summary>
        public String QualifiedPath()
        {
            String Result;
            if (( Filename != null ?Filename.Length : 0 ) > 0 )
            {
                String LFilename = Filename;
                SWStrings.Units.SWStrings.Fetch( ref LFilename, "files\\", true, false );
                if (( LFilename != null ?LFilename.Length : 0 ) == 0 )
                    Result = String.Concat( IWGlobal.Units.IWGlobal.GServerController.FilesDir, Borland.Vcl.Units.SysUtils.ExtractFileName( Filename ) );
                else
                {
                    // Pos returns 0 when no backslash is present, meaning the remainder is a plain
                    // file name with no sub-folder.
                    if ( Borland.Delphi.Units.System.Pos( "\\", LFilename ) == 0 ||
                      IWGlobal.Units.IWGlobal.GServerController.AllowSubFolders )
                        Result = String.Concat( IWGlobal.Units.IWGlobal.GServerController.FilesDir, LFilename );
                    else
                        Result = "";
                }
            }
            else
                Result = "";
            return Result;
        }

        /// <summary>
        /// Adding stores value as the sole handler, replacing any earlier one. Removing clears the
        /// handler only when value is the current one. Both accessors, like get_OnChange and
        /// set_OnChange, lock on this instance.
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange( value );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ( FOnChange == value )
                    set_OnChange( null );
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            TNotifyEvent Result;
            Result = FOnChange;
            return Result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange( TNotifyEvent Value )
        {
            FOnChange = Value;
        }

        /// <summary>
        /// True only when both raw fields are null or empty. It reads FFilename directly, not the
        /// converted getter.
        /// </summary>
        [Browsable(false)]
        public Boolean Empty
        {
            get
            {
                Boolean Result;
                if (( FFilename != null ?FFilename.Length : 0 ) != 0 || ( FURL != null ?FURL.Length : 0 ) != 0 ) 
                    Result = false;
                else
                    Result = true;
                return Result;
            }
        }

        /// <summary>
        /// Reads go through GetFilename's slash conversion and writes through SetFilename, which
        /// clears the URL and raises a change.
        /// </summary>
        [Browsable(true)]
        [TFileName]
        public String Filename
        {
            [return: TFileName]
            get
            {
                String Result;
                Result = GetFilename();
                return Result;
            }
            [param: In]
            [param: TFileName]
            set
            {
                SetFilename( value );
            }
        }

        /// <summary>
        /// Mirrors SetFilename: a non-empty URL clears the file name, an empty one keeps it, and a
        /// change is raised either way.
        /// </summary>
        [Browsable(true)]
        public String URL
        {
            [param: In]
            set
            {
                if (( value != null ?value.Length : 0 ) > 0 )
                    FFilename = "";
                FURL = value;
                DoChange();
            }
            get
            {
                String Result;
                Result = FURL;
                return Result;
            }
        }

        protected internal virtual void DefineProperties( TFiler Filer )
        {
            TPersistentHelper.DefineProperties( this, Filer );
        }

        void IPersistent.DefineProperties( TFiler Filer )
        {
            DefineProperties( Filer );
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner( this );
        }

        MarshalByRefObject IPersistent.GetOwner()
        {
            return GetOwner();
        }

        public virtual void Assign( MarshalByRefObject Source )
        {
            TPersistentHelper.Assign( this, Source );
        }

        public virtual String GetNamePath()
        {
            return TPersistentHelper.GetNamePath( this );
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner( this );
        }

        public void Free()
        {
            TObjectHelper.Free( this );
        }

        [return: TAliasTypeAttribute(typeof(TDelphiClass))]
        public TDelphiClass ClassType()
        {
            return TObjectHelper.ClassType( this );
        }

        /// <summary>
        /// Class-level methods take the meta class instance as Self and forward it to
        /// TObjectHelper.
        /// </summary>
        [TMethodAttribute(4u)]
        public static String ClassName( MetaTIWFileReference Self )
        {
            return TObjectHelper.ClassName( Self );
        }

        [TMethodAttribute(4u)]
        public static Boolean ClassNameIs( MetaTIWFileReference Self, [In] String Name )
        {
            return TObjectHelper.ClassNameIs( Self, Name );
        }

        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(TDelphiClass))]
        public static TDelphiClass ClassParent( MetaTIWFileReference Self )
        {
            return TObjectHelper.ClassParent( Self );
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo( MetaTIWFileReference Self )
        {
            return TObjectHelper.ClassInfo( Self );
        }

        [TMethodAttribute(4u)]
        public static Boolean InheritsFrom( MetaTIWFileReference Self, TDelphiClass AClass )
        {
            return TObjectHelper.InheritsFrom( Self, AClass );
        }

        [TMethodAttribute(4u)]
        public static MemberInfo MethodAddress( MetaTIWFileReference Self, [In] String AName )
        {
            return TObjectHelper.MethodAddress( Self, AName );
        }

        [TMethodAttribute(4u)]
        public static String MethodName( MetaTIWFileReference Self, MemberInfo ACode )
        {
            return TObjectHelper.MethodName( Self, ACode );
        }

        public object FieldAddress( [In] String AName )
        {
            return TObjectHelper.FieldAddress( this, AName );
        }

        public void Dispatch( ref object Message )
        {
            TObjectHelper.Dispatch( this, ref Message );
        }
    }
}

namespace IWForm
{
    [TUnitNameAttribute("IWForm")]
    public partial class TIWBackground : IWFileReference.TIWFileReference
    {
        /// <summary>
        /// Written by Fixed, the three-argument constructor and AssignTo. None of these raise
        /// OnChange.
        /// </summary>
        protected internal bool FFixed;

        [System.CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWBackground : IWFileReference.TIWFileReference.MetaTIWFileReference
        {
            /// <summary>
            /// Singleton meta instance, built by the static constructor below.
            /// </summary>
            public static MetaTIWBackground BackgroundMeta;
            public MetaTIWBackground() : base() 
            {
                FInstanceTypeHandle = typeof(TIWBackground).TypeHandle;
                // Reading FileReferenceMeta runs MetaTIWFileReference's static constructor first,
                // so this parent link is already assigned when read.
                FClassParent = IWFileReference.TIWFileReference.MetaTIWFileReference.FileReferenceMeta;
            }
            
            static MetaTIWBackground()
            {
                BackgroundMeta = new MetaTIWBackground();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TIWBackground ).TypeHandle );
            }
            
            public virtual object Create( [TFileName] string AFilename, bool AFixed, String AURL )
            {
                return new TIWBackground( AFilename, AFixed, AURL );
            }

            /// <summary>
            /// The new modifier hides the inherited overloads, so the same call shapes here build
            /// TIWBackground objects.
            /// </summary>
            public new virtual object Create()
            {
                return new TIWBackground();
            }
            
            public new virtual object Create( [TFileName] string AFilename, String AURL )
            {
                return new TIWBackground( AFilename, AURL );
            }
            
        }

        static TIWBackground()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( IWForm.Units.IWForm ).TypeHandle );
        }

        /// <summary>
        /// The base copy runs first and raises the destination's change before Fixed is copied. A
        /// handler therefore sees the new file name and URL together with the old Fixed value.
        /// </summary>
        protected internal override void AssignTo( MarshalByRefObject ADest )
        {
            base.AssignTo( ADest );
            if ( ADest is TIWBackground )
                (ADest as TIWBackground).Fixed = this.Fixed;
        }

        public TIWBackground () : base()
        {
        }

        public TIWBackground( [TFileName] String AFilename, String AURL ) : base(AFilename, AURL)
        {
        }
        
        public TIWBackground( [TFileName] String AFilename, bool AFixed, String AURL ) : base(AFilename, AURL)
        {
            // Set after the base has stored the file name and URL; no change is raised.
            FFixed = AFixed;
        }

        [Browsable(true)]
        public Boolean Fixed
        {
            get
            {
                Boolean Result;
                Result = FFixed;
                return Result;
            }
            set
            {
                FFixed = value;
            }
        }

    }
}

namespace IWServerControllerBase
{
    [TUnitNameAttribute("IWServerControllerBase")]
    public partial class TIWReEntryOptions : System.MarshalByRefObject, System.IDisposable, IPersistent
    {
        /// <summary>
        /// Left false by the parameterless constructor.
        /// </summary>
        protected internal bool FAutoCreateSession;
        protected internal string FCmd;
        /// <summary>
        /// Owned by this object: Dispose frees whatever this field holds at that time, whether it
        /// was created here, passed to the constructor or set through InvalidSession.
        /// </summary>
        protected internal IWFileReference.TIWFileReference FInvalidSession;
        /// <summary>
        /// Guards Dispose so the reference is freed at most once per object.
        /// </summary>
        protected internal bool Disposed_;

        [System.CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWReEntryOptions : TDelphiClass
        {
            public static MetaTIWReEntryOptions ReEntryOptionsMeta;
            public MetaTIWReEntryOptions() : base() 
            {
                FInstanceTypeHandle = typeof(TIWReEntryOptions).TypeHandle;
            }
            
            static MetaTIWReEntryOptions()
            {
                ReEntryOptionsMeta = new MetaTIWReEntryOptions();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TIWReEntryOptions ).TypeHandle );
            }
            
            public virtual object Create()
            {
                return new TIWReEntryOptions();
            }
            
            public virtual object Create( bool AAutoSession, String ACmd, IWFileReference.TIWFileReference AInvalidSession )
            {
                return new TIWReEntryOptions( AAutoSession, ACmd, AInvalidSession );
            }
            
        }

        static TIWReEntryOptions()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( IWServerControllerBase.Units.IWServerControllerBase ).TypeHandle );
        }

        /// <summary>
        /// Replaces the reference itself, without copying into the current instance. The new
        /// instance becomes the one Dispose frees.
        /// </summary>
        internal void SetInvalidSession( [In] IWFileReference.TIWFileReference Value )
        {
            FInvalidSession = Value;
        }

        public TIWReEntryOptions() : base()
        {
            TPersistentHelper.Create( this );
            FCmd = "";
            // The default object gets its own empty reference, which Assign later copies into.
            FInvalidSession = new IWFileReference.TIWFileReference();
        }

        /// <summary>
        /// Takes AInvalidSession as it is rather than copying it, so it is freed with this object.
        /// </summary>
        public TIWReEntryOptions( bool AAutoSession, String ACmd, IWFileReference.TIWFileReference AInvalidSession )
        {
            TPersistentHelper.Create( this );
            FAutoCreateSession = AAutoSession;
            FCmd = ACmd;
            FInvalidSession = AInvalidSession;
        }

        public virtual void Dispose()
        {
            if ( !Disposed_ )
            {
                object LTempRef_FInvalidSession = FInvalidSession;
                // FreeAndNil takes an object by reference, so the field goes through an
                // object-typed local and is written back. This leaves FInvalidSession null, and
                // InvalidSession returns null afterwards.
                Borland.Vcl.Units.SysUtils.FreeAndNil( ref LTempRef_FInvalidSession );
                FInvalidSession = LTempRef_FInvalidSession as IWFileReference.TIWFileReference;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// From another TIWReEntryOptions, Cmd is copied and the source's reference is assigned
        /// into this object's existing InvalidSession instance, so the two objects never share one
        /// reference. Other sources go to the helper.
        /// </summary>
        public virtual void Assign( MarshalByRefObject ASource )
        {
            if ( ASource is TIWReEntryOptions )
            {
                TIWReEntryOptions source;
                source = (TIWReEntryOptions)ASource;
                FCmd = source.FCmd;
                // Requires FInvalidSession to be non-null; once Dispose has run it is null.
                FInvalidSession.Assign( source.FInvalidSession );
            }
            else
                TPersistentHelper.Assign( this, ASource );
        }

        [Browsable(true)]
        public Boolean AutoCreateSession
        {
            get
            {
                Boolean Result;
                Result = FAutoCreateSession;
                return Result;
            }
            set
            {
                FAutoCreateSession = value;
            }
        }

        [Browsable(true)]
        public String Cmd
        {
            get
            {
                String Result;
                Result = FCmd;
                return Result;
            }
            set
            {
                FCmd = value;
            }
        }

        [Browsable(true)]
        public IWFileReference.TIWFileReference InvalidSession
        {
            get
            {
                IWFileReference.TIWFileReference Result;
                Result = FInvalidSession;
                return Result;
            }
            [param: In]
            set
            {
                SetInvalidSession( value );
            }
        }

        protected internal virtual void AssignTo( MarshalByRefObject Dest )
        {
            TPersistentHelper.AssignTo( this, Dest );
        }

        void IPersistent.AssignTo( MarshalByRefObject Dest )
        {
            AssignTo( Dest );
        }

        protected internal virtual void DefineProperties( TFiler Filer )
        {
            TPersistentHelper.DefineProperties( this, Filer );
        }

        void IPersistent.DefineProperties( TFiler Filer )
        {
            DefineProperties( Filer );
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner( this );
        }

        MarshalByRefObject IPersistent.GetOwner()
        {
            return GetOwner();
        }

        public virtual String GetNamePath()
        {
            return TPersistentHelper.GetNamePath( this );
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner( this );
        }

        public void Free()
        {
            TObjectHelper.Free( this );
        }

        [return: TAliasTypeAttribute(typeof(TDelphiClass))]
        public TDelphiClass ClassType()
        {
            return TObjectHelper.ClassType( this );
        }

        [TMethodAttribute(4u)]
        public static String ClassName( MetaTIWReEntryOptions Self )
        {
            return TObjectHelper.ClassName( Self );
        }

        [TMethodAttribute(4u)]
        public static Boolean ClassNameIs( MetaTIWReEntryOptions Self, [In] String Name )
        {
            return TObjectHelper.ClassNameIs( Self, Name );
        }

        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(TDelphiClass))]
        public static TDelphiClass ClassParent( MetaTIWReEntryOptions Self )
        {
            return TObjectHelper.ClassParent( Self );
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo( MetaTIWReEntryOptions Self )
        {
            return TObjectHelper.ClassInfo( Self );
        }

        [TMethodAttribute(4u)]
        public static Boolean InheritsFrom( MetaTIWReEntryOptions Self, TDelphiClass AClass )
        {
            return TObjectHelper.InheritsFrom( Self, AClass );
        }

        [TMethodAttribute(4u)]
        public static MemberInfo MethodAddress( MetaTIWReEntryOptions Self, [In] String AName )
        {
            return TObjectHelper.MethodAddress( Self, AName );
        }

        [TMethodAttribute(4u)]
        public static String MethodName( MetaTIWReEntryOptions Self, MemberInfo ACode )
        {
            return TObjectHelper.MethodName( Self, ACode );
        }

        public object FieldAddress( [In] String AName )
        {
            return TObjectHelper.FieldAddress( this, AName );
        }

        public void Dispatch( ref object Message )
        {
            TObjectHelper.Dispatch( this, ref Message );
        }
    }
}

namespace IWTestFramework
{
    [TUnitNameAttribute("IWTestFramework")]
    public partial class TIWTestApplication : IWApplication.TIWApplication
    {
        /// <summary>
        /// Returned as-is by MainForm().
        /// </summary>
        protected internal IWBaseForm.TIWBaseForm FMainForm;

        /// <summary>
        /// A session for tests: an HTML 4 browser (NewSession gives it the HTML 4 main form), no
        /// user agent, address or URL base of a request; AParams (one name=value a line) become
        /// its run parameters.
        /// </summary>
        public TIWTestApplication( [In][DefaultParameterValue("")] String AParams )
            : base( new IWTypes.TIWBrowserType { Browser = IWTypes.TIWBrowser.brIE }, "", "", "", "", "", null, "" )
        {
            // The base constructor has already run, so this replaces whatever run-parameter text
            // it left.
            FRunParams.Text = AParams;
        }

        [System.CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWTestApplication : IWApplication.TIWApplication.MetaTIWApplication
        {
            public static MetaTIWTestApplication TestApplicationMeta;
            public MetaTIWTestApplication() : base() 
            {
                FInstanceTypeHandle = typeof(TIWTestApplication).TypeHandle;
                // The parent meta link is taken from MetaTIWApplication.amg.
                FClassParent = IWApplication.TIWApplication.MetaTIWApplication.amg;
            }
            
            static MetaTIWTestApplication()
            {
                TestApplicationMeta = new MetaTIWTestApplication();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TIWTestApplication ).TypeHandle );
            }
            
            /// <summary>
            /// Forwards AParams to the constructor; it defaults to "", which leaves the run
            /// parameters empty.
            /// </summary>
            public virtual object Create( [In][DefaultParameterValue("")] String AParams )
            {
                return new TIWTestApplication( AParams );
            }
            
        }

        static TIWTestApplication()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( IWTestFramework.Units.IWTestFramework ).TypeHandle );
        }

        public IWBaseForm.TIWBaseForm MainForm()
        {
            IWBaseForm.TIWBaseForm Result;
            Result = FMainForm;
            return Result;
        }

        /// <summary>
        /// Read-only view of the inherited FTerminated flag.
        /// </summary>
        [Browsable(false)]
        public Boolean Terminated
        {
            get
            {
                Boolean Result;
                Result = FTerminated;
                return Result;
            }
        }

    }
}
