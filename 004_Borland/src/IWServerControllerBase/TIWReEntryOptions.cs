/*
 * Groups re-entry settings for the server controller: an AutoCreateSession flag, a Cmd string and
 * a TIWFileReference held in InvalidSession. This object owns the TIWFileReference and frees it in
 * Dispose. The default constructor creates that reference itself, while the three-argument
 * constructor takes over the one passed in. Assign copies the command and fills the existing
 * reference from the source's. Other members forward Delphi-style calls to TPersistentHelper and
 * TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWServerControllerBase // unit: IntraWeb_90_90_90net/IWServerControllerBase/IWServerControllerBase.pas
{
    [TUnitName("IWServerControllerBase")]
    public partial class TIWReEntryOptions : MarshalByRefObject, IDisposable, Borland.Vcl.IVisualPersistentVirtuals {
        /// <summary>
        /// Stores the given reference itself, not a copy, so this is the object that Dispose will
        /// later free.
        /// </summary>
        internal void SetInvalidSession([In] IWFileReference.TIWFileReference AValue) {
            FInvalidSession = AValue;
        }
        
        public TIWReEntryOptions()
        {
            // AutoCreateSession stays false, and the owned file reference starts empty.
            TPersistentHelper.Create(this);
            FCmd = "";
            FInvalidSession = new IWFileReference.TIWFileReference();
        }
        
        /// <summary>
        /// Takes ownership of AInvalidSession. Dispose frees it, so the caller should neither free
        /// it nor hand it to another owner.
        /// </summary>
        public TIWReEntryOptions(bool AAutoSession, string ACmd, IWFileReference.TIWFileReference AInvalidSession) {
            TPersistentHelper.Create(this);
            FAutoCreateSession = AAutoSession;
            FCmd = ACmd;
            FInvalidSession = AInvalidSession;
        }
        /// <summary>
        /// The Disposed_ flag makes repeated calls do nothing. After the first call FInvalidSession
        /// is null, so InvalidSession then returns null.
        /// </summary>
        public virtual void Dispose() {
            if (!Disposed_) {
                // FreeAndNil takes an object by ref, so the field is copied into a local and
                // written back after the call.
                object c = FInvalidSession;
                SysUtils.FreeAndNil(ref c);
                FInvalidSession = c as IWFileReference.TIWFileReference;
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Copies Cmd and fills the existing InvalidSession object from the source's, so the
        /// reference held here stays the same object, still owned by this instance. FInvalidSession
        /// must not be null, as it is after Dispose.
        /// </summary>
        public virtual void Assign(MarshalByRefObject ASource) {
			if (ASource is IWServerControllerBase.TIWReEntryOptions) {
                IWServerControllerBase.TIWReEntryOptions s = (IWServerControllerBase.TIWReEntryOptions) ASource;
                FCmd = s.FCmd;
                FInvalidSession.Assign(s.FInvalidSession);
            }
            else {
                TPersistentHelper.Assign(this, ASource);
            }
        }
        [Browsable(true)]
        public bool AutoCreateSession {
            get {
                bool Result = FAutoCreateSession;
                return Result;
            }
            set {
                FAutoCreateSession = value;
            }
        }
        [Browsable(true)]
        public string Cmd {
            get {
                string Result = FCmd;
                return Result;
            }
            set {
                FCmd = value;
            }
        }
        /// <summary>
        /// The getter returns the owned object itself, so changes made through it affect this
        /// instance directly.
        /// </summary>
        [Browsable(true)]
        public IWFileReference.TIWFileReference InvalidSession {
            get {
                IWFileReference.TIWFileReference Result = FInvalidSession;
                return Result;
            }
            [param: In]
            set {
                SetInvalidSession( value);
            }
        }
        /// <summary>
        /// Routes interface calls to the virtual AssignTo, so an override also runs when the object
        /// is reached through IVisualPersistentVirtuals.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest) {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(MarshalByRefObject Dest) {
            this.AssignTo( Dest);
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
        /// These static methods take the fy class reference instead of an instance and forward it
        /// to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(fy Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(fy Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClassReference))]
        public static TClassReference ClassParent(fy Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static Type ClassInfo(fy Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(fy Self, TClassReference AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(fy Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(fy Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Forces the IWServerControllerBase unit type's static constructor to run before this
        /// class is first used.
        /// </summary>
        static TIWReEntryOptions() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
        }
        [ComVisible(false)][CLSCompliant(false)]public partial class fy : TClassReference {
            public fy() {
                FInstanceTypeHandle = typeof(IWServerControllerBase.TIWReEntryOptions).TypeHandle;
            }
            static fy() {
                // The shared fy instance is stored in bjd first, then TIWReEntryOptions' static
                // constructor is run.
                bjd = new IWServerControllerBase.TIWReEntryOptions.fy();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.TIWReEntryOptions).TypeHandle);
            }
            public virtual object Create() {
                object auto__result = new IWServerControllerBase.TIWReEntryOptions();
                return auto__result;
            }
            /// <summary>
            /// Passes the reference straight to the constructor, so the new object takes ownership
            /// of it.
            /// </summary>
            public virtual object Create(bool AAutoSession, string ACmd, IWFileReference.TIWFileReference AInvalidSession) {
                object auto__result = new IWServerControllerBase.TIWReEntryOptions(AAutoSession, ACmd, AInvalidSession);
                return auto__result;
            }
        }
    }
}
