/*
 * Holds a reference to a resource as either a file name or a URL, and raises OnChange after each
 * property write or assignment. Setting either property to a non-empty value clears the other one.
 * At run time, reading Filename replaces "%s" with the session URL. Location turns the name into a
 * URL under a given base, and QualifiedPath turns it into a path under the server controller's
 * FilesDir. The remaining members forward Delphi-style object and persistence calls to
 * TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using SWStrings.Units;
using IWGlobal.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWFileReference // unit: IntraWeb_90_90_90net/IWFileReference/IWFileReference.pas
{
    [TUnitName("IWFileReference")]
    public partial class TIWFileReference : MarshalByRefObject, Borland.Vcl.IVisualPersistentVirtuals {
        /// <summary>
        /// Copies the fields directly rather than through the setters, so both the file name and
        /// the URL arrive even though each setter would clear the other. The destination's OnChange
        /// then fires once. Filename here is the read value, so at run time the copy receives the
        /// name with "%s" already replaced.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject ADest) {
            if (ADest is IWFileReference.TIWFileReference) {
                IWFileReference.TIWFileReference c = ADest as IWFileReference.TIWFileReference;
                c.FFilename = Filename;
                c.FURL = URL;
                c.DoChange();
            }
            else {
                TPersistentHelper.AssignTo(this, ADest);
            }
        }
        /// <summary>
        /// Routes interface calls to the virtual method, so an override such as TIWBackground's
        /// also runs when the object is reached through IVisualPersistentVirtuals.
        /// </summary>
        void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(MarshalByRefObject ADest) {
            this.AssignTo( ADest);
        }
        /// <summary>
        /// Does nothing when no handler is set.
        /// </summary>
        protected internal void DoChange() {
            if (FOnChange != null) FOnChange(this);
        }
        [return: TFileName]
        protected internal string GetFilename() {
            string Result;
            // With no server controller, or while designing, the stored name is returned
            // unchanged, so "%s" stays in it.
            if ((IWGlobal.Units.IWGlobal.GServerController == null) || IWGlobal.Units.IWGlobal.GServerController.IsDesignMode) {
                
                // In designmode return filename as is
                Result = FFilename;
            }
            else {
                // Otherwise replace the sessionkey with the actual value
                Result = SysUtils.StringReplace(FFilename, "%s", IWGlobal.Units.IWGlobal.GServerController.Session.SessionUrl, (TReplaceFlags)1);
            }
            return Result;
        }
        /// <summary>
        /// A non-empty value clears URL, so the file name takes over. An empty or null value leaves
        /// URL as it was. OnChange fires in both cases.
        /// </summary>
        protected internal void SetFilename([In][TFileName] string AValue) {
            if ((AValue == null ? 0 : AValue.Length) > 0) FURL = "";
            FFilename = AValue;
            DoChange();
        }
        
        /// <summary>
        /// Starts with both strings empty, so Empty is true.
        /// </summary>
        public TIWFileReference() {
            TPersistentHelper.Create(this);
            FFilename = "";
            FURL = "";
        }
        
        /// <summary>
        /// Stores both values as given, without clearing either and without raising OnChange, so
        /// the new object may hold both a file name and a URL.
        /// </summary>
        public TIWFileReference([TFileName] string AFilename, string AURL) {
            TPersistentHelper.Create(this);
            FFilename = AFilename;
            FURL = AURL;
        }
        /// <summary>
        /// The substituted file name is passed to SWStrings.Fetch along with the server's FilesDir.
        /// If that leaves nothing, only the bare file name is appended to AURLBase. Otherwise the
        /// remainder is appended, with backslashes turned into forward slashes. With no file name,
        /// URL is returned as is and AURLBase is ignored.
        /// </summary>
        public string Location([In] string AURLBase) {
            string Result;
            string s;
            string ss;
            if ((Filename == null ? 0 : Filename.Length) > 0) {
                s = Filename;
                ss = s;
                // With no server controller, Fetch is skipped and the whole name, with its slashes
                // converted, is appended.
                if (IWGlobal.Units.IWGlobal.GServerController != null) SWStrings.Units.SWStrings.Fetch(ref ss, IWGlobal.Units.IWGlobal.GServerController.FilesDir, true, false);
                if (ss.Length == 0) {
                    ss = SysUtils.ExtractFileName(s);
                }
                else {
                    ss = SysUtils.StringReplace(ss, "\\", "/", (TReplaceFlags)1);
                }
                Result = AURLBase + ss;
            }
            else {
                Result = URL;
            }
            return Result;
        }
        /// <summary>
        /// Maps the file name to a path under GServerController.FilesDir. Returns an empty string
        /// when there is no file name, or when the name uses a "/%s" subfolder while
        /// AllowSubFolders is off. Expects GServerController to be set whenever Filename is
        /// non-empty.
        /// </summary>
        public string QualifiedPath() {
            string Result;
            if ((Filename == null ? 0 : Filename.Length) > 0) {
                // If there is a file, return the saved location as is
                // with some safty checks to prevent access to disallowed folders
                // and include setting the IWServerController filesdir directory
                string pf = Filename;
                // pf starts as the substituted file name. If Fetch with "files\\" leaves it empty,
                // only the bare file name is joined to FilesDir.
                SWStrings.Units.SWStrings.Fetch(ref pf, "files\\", true, false);
                if (pf.Length == 0) {
                    Result = IWGlobal.Units.IWGlobal.GServerController.FilesDir + SysUtils.ExtractFileName(Filename);
                }
                else if ((Borland.Delphi.Units.System.Pos("/%s", FFilename) > 0) && !IWGlobal.Units.IWGlobal.GServerController.AllowSubFolders) {
                    Result = "";
                }
                else {
                    Result = IWGlobal.Units.IWGlobal.GServerController.FilesDir + pf;
                }
            }
            else {
                Result = "";
            }
            return Result;
        }
        /// <summary>
        /// True only when both the file name and the URL are empty or null.
        /// </summary>
        [Browsable(false)]
        public bool Empty {
            get {
                int Result;
                if ((FFilename == null ? 0 : FFilename.Length) == 0 && (FURL == null ? 0 : FURL.Length) == 0) {
                    Result = 1;
                }
                else {
                    Result = 0;
                }
                return Result != 0;
            }
        }
        /// <summary>
        /// Synchronized locks on the instance, so reads and writes of the handler do not
        /// interleave.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]public TNotifyEvent get_OnChange() {
            TNotifyEvent Result = FOnChange;
            return Result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]public void set_OnChange(TNotifyEvent Value) {
                FOnChange = Value;
        }
        [Browsable(false)]
        public event TNotifyEvent OnChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (get_OnChange() == value) set_OnChange(null);
            }
        }
        [Browsable(true)]
        public string URL {
            [param: In]
            set {
                // A non-empty URL clears the file name, and an empty one leaves it. OnChange is
                // raised on every write.
                if ((value == null ? 0 : value.Length) > 0) FFilename = "";
                FURL = value;
                DoChange();
            }
            get {
                string Result = FURL;
                return Result;
            }
        }
        [Browsable(true)]
        [TFileName]
        public string Filename {
            [return: TFileName]
            get {
                // Returns the name after GetFilename's "%s" substitution, not the raw stored
                // value.
                string Result = GetFilename();
                return Result;
            }
            [param: In]
            [param: TFileName]
            set {
                SetFilename( value);
            }
        }
        protected internal virtual void DefineProperties(TFiler Filer) {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(TFiler Filer) {
            this.DefineProperties( Filer);
        }
        protected internal virtual MarshalByRefObject GetOwner() {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner() {
            return this.GetOwner();
        }
        public virtual void Assign(MarshalByRefObject Source) {
            TPersistentHelper.Assign(this, Source);
        }
        public virtual string GetNamePath() {
            return TPersistentHelper.GetNamePath(this);
        }
        public virtual IDesignerNotify GetRootDesigner() {
            return TPersistentHelper.GetRootDesigner(this);
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(TClassReference))]
        public TClassReference ClassType() {
            return TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// These static methods take the fp class reference instead of an instance and forward it
        /// to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(fp Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(fp Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClassReference))]
        public static TClassReference ClassParent(fp Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static Type ClassInfo(fp Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(fp Self, TClassReference AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(fp Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(fp Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Forces the IWFileReference unit type's static constructor to run before this class is
        /// first used.
        /// </summary>
        static TIWFileReference() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.Units.IWFileReference).TypeHandle);
        }
        [ComVisible(false)][CLSCompliant(false)]public partial class fp : TClassReference {
            public fp() {
                FInstanceTypeHandle = typeof(IWFileReference.TIWFileReference).TypeHandle;
            }
            static fp() {
                // The shared fp instance is stored in biu first, then TIWFileReference's static
                // constructor is run.
                biu = new IWFileReference.TIWFileReference.fp();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference.TIWFileReference).TypeHandle);
            }
            public virtual object Create() {
                object auto__result = new IWFileReference.TIWFileReference();
                return auto__result;
            }
            public virtual object Create([TFileName] string AFilename, string AURL) {
                object auto__result = new IWFileReference.TIWFileReference(AFilename, AURL);
                return auto__result;
            }
        }
    }
}
