/*
 * Holds four JPEG encoding settings (compression quality, performance mode, progressive encoding
 * and smoothing) as plain properties with no validation. AssignTo copies them to another
 * TIWJpegOptions or a TJpegImage. One constructor applies defaults and the other takes all four
 * values. The nested MetaTIWJpegOptions keeps a static Instance and builds objects through
 * matching Create overloads. Other members forward Delphi-style object and persistence calls to
 * TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using IWNETJpeg;
using Borland.Delphi;
using Borland.Vcl;

namespace IWJpegOptions // unit: IntraWeb_90_90_90net/IWJpegOptions/IWJpegOptions.pas
{
    [TUnitName("IWJpegOptions")]
    public partial class TIWJpegOptions : MarshalByRefObject, Borland.Vcl.IVisualPersistentVirtuals {
        /// <summary>
        /// Backing fields that the properties read and write directly. There is no change
        /// notification for any of them.
        /// </summary>
        protected internal int FCompressionQuality;
        protected internal TJPEGPerformance FPerformance;
        protected internal bool FProgressiveEncoding;
        protected internal bool FSmoothing;

        /// <summary>
        /// Fills another TIWJpegOptions with all four settings, writes CompressionQuality into a
        /// TJpegImage, and hands any other destination to TPersistentHelper.AssignTo.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject ADest) {
            if (ADest is IWJpegOptions.TIWJpegOptions) {
                IWJpegOptions.TIWJpegOptions c = ADest as IWJpegOptions.TIWJpegOptions;
                // Writes go through the destination's properties, which simply store each value.
                c.CompressionQuality = CompressionQuality;
                c.Performance = Performance;
                c.ProgressiveEncoding = ProgressiveEncoding;
                c.Smoothing = Smoothing;
            }
            else if (ADest is TJpegImage) {
                TJpegImage s = ADest as TJpegImage;
                s.CompressionQuality = CompressionQuality;
                Performance = Performance;
                ProgressiveEncoding = ProgressiveEncoding;
                Smoothing = Smoothing;
            }
            else {
                TPersistentHelper.AssignTo(this, ADest);
            }
        }
        /// <summary>
        /// Routes interface calls to the virtual AssignTo, so an override also runs when the object
        /// is reached through IVisualPersistentVirtuals.
        /// </summary>
        void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(MarshalByRefObject ADest) {
            this.AssignTo( ADest);
        }
        
        /// <summary>
        /// Defaults are quality 90, jpBestSpeed and smoothing on. ProgressiveEncoding is not set,
        /// so it stays false.
        /// </summary>
        public TIWJpegOptions() {
            TPersistentHelper.Create(this);
            CompressionQuality = 90;
            Performance = TJPEGPerformance.jpBestSpeed;
            Smoothing = true;
        }
        
        /// <summary>
        /// Writes the fields directly, so the given values replace every default. For example, (75,
        /// jpBestSpeed, true, false) gives quality 75 with progressive encoding on and smoothing
        /// off.
        /// </summary>
        public TIWJpegOptions(int ACompressionQuality, TJPEGPerformance APerformance, bool AProgressiveEncoding, bool ASmoothing) {
            TPersistentHelper.Create(this);
            FCompressionQuality = ACompressionQuality;
            FPerformance = APerformance;
            FProgressiveEncoding = AProgressiveEncoding;
            FSmoothing = ASmoothing;
        }
        /// <summary>
        /// Any int, including zero or a negative value, is stored as given.
        /// </summary>
        [Browsable(true)]
        public int CompressionQuality {
            get {
                return FCompressionQuality;
            }
            set {
                FCompressionQuality = value;
            }
        }
        [DefaultValue((short)1)]
        [Browsable(true)]
        public TJPEGPerformance Performance {
            get {
                return FPerformance;
            }
            set {
                FPerformance = value;
            }
        }
        [Browsable(true)]
        public bool ProgressiveEncoding {
            get {
                return FProgressiveEncoding;
            }
            set {
                FProgressiveEncoding = value;
            }
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool Smoothing {
            get {
                return FSmoothing;
            }
            set {
                FSmoothing = value;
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
        /// These static methods take the MetaTIWJpegOptions class reference instead of an instance
        /// and forward it to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(MetaTIWJpegOptions Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(MetaTIWJpegOptions Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClassReference))]
        public static TClassReference ClassParent(MetaTIWJpegOptions Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static Type ClassInfo(MetaTIWJpegOptions Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(MetaTIWJpegOptions Self, TClassReference AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaTIWJpegOptions Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(MetaTIWJpegOptions Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Forces the IWJpegOptions unit type's static constructor to run before this class is
        /// first used.
        /// </summary>
        static TIWJpegOptions() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWJpegOptions.Units.IWJpegOptions).TypeHandle);
        }
        [ComVisible(false)][CLSCompliant(false)]public partial class MetaTIWJpegOptions : TClassReference {
            /// <summary>
            /// Set once by the static constructor, before TIWJpegOptions' own static constructor is
            /// run.
            /// </summary>
            public static MetaTIWJpegOptions Instance;
            public MetaTIWJpegOptions() {
                FInstanceTypeHandle = typeof(IWJpegOptions.TIWJpegOptions).TypeHandle;
            }
            static MetaTIWJpegOptions() {
                Instance = new IWJpegOptions.TIWJpegOptions.MetaTIWJpegOptions();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWJpegOptions.TIWJpegOptions).TypeHandle);
            }
            /// <summary>
            /// The Create overloads mirror the two constructors and return the new object typed as
            /// object.
            /// </summary>
            public virtual object Create() {
                return new IWJpegOptions.TIWJpegOptions();
            }
            public virtual object Create(int ACompressionQuality, TJPEGPerformance APerformance, bool AProgressiveEncoding, bool ASmoothing) {
                return new IWJpegOptions.TIWJpegOptions(ACompressionQuality, APerformance, AProgressiveEncoding, ASmoothing);
            }
        }
    }
}
