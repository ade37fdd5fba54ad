using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWTemplateProcessorHTML {
	[TUnitName("IWTemplateProcessorHTML")]
	public class TIWTemplateFiles : MarshalByRefObject, IPersistent {
		private string FDefault;
		private string FIE;
		private string FNetscape6;
		private string FNetscape7;
		private string FOpera;
		protected internal virtual void AssignTo(MarshalByRefObject ADest) {
			if (ADest as TIWTemplateFiles != null) {
				TIWTemplateFiles c = ADest as TIWTemplateFiles;
				c.Default = Default;
				c.IE = IE;
				c.Netscape6 = Netscape6;
				c.Netscape7 = Netscape7;
				c.Opera = Opera;
			} else TPersistentHelper.AssignTo(this, ADest);
		}
		void IPersistent.AssignTo(MarshalByRefObject ADest) {
			this.AssignTo(ADest);
		}
		public TIWTemplateFiles(string ADefault, string AIE, string ANetscape6, string ANetscape7, string AOpera) {
			TPersistentHelper.Create(this);
			FDefault = ADefault;
			FIE = AIE;
			FNetscape6 = ANetscape6;
			FNetscape7 = ANetscape7;
			FOpera = AOpera;
		}
		[Browsable(true)]
		public string Default {
			get {
				string result = FDefault;
				return result;
			}
			set {
				FDefault = value;
			}
		}
		[Browsable(true)]
		public string IE {
			get {
				string result = FIE;
				return result;
			}
			set {
				FIE = value;
			}
		}
		[Browsable(true)]
		public string Netscape6 {
			get {
				string result = FNetscape6;
				return result;
			}
			set {
				FNetscape6 = value;
			}
		}
		[Browsable(true)]
		public string Netscape7 {
			get {
				string result = FNetscape7;
				return result;
			}
			set {
				FNetscape7 = value;
			}
		}
		[Browsable(true)]
		public string Opera {
			get {
				string result = FOpera;
				return result;
			}
			set {
				FOpera = value;
			}
		}
		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void IPersistent.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}
		protected internal virtual MarshalByRefObject GetOwner() {
			return TPersistentHelper.GetOwner(this);
		}
		MarshalByRefObject IPersistent.GetOwner() {
			return this.GetOwner();
		}
		public TIWTemplateFiles() {
			TPersistentHelper.Create(this);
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
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return TObjectHelper.ClassType(this);
		}
		[CLSCompliant(false), ComVisible(false)]
		public class TIWTemplateFilesMeta : __na21253d601aa31a4612b438b {
			public static TIWTemplateFilesMeta Instance;
			public TIWTemplateFilesMeta() {
				FInstanceTypeHandle = typeof(TIWTemplateFiles).TypeHandle;
			}
			static TIWTemplateFilesMeta() {
				Instance = new TIWTemplateFilesMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateFiles).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307(string ADefault, string AIE, string ANetscape6, string ANetscape7, string AOpera) {
				object result = new TIWTemplateFiles(ADefault, AIE, ANetscape6, ANetscape7, AOpera);
				return result;
			}
			public virtual object __n44d8890f883820620ec58307() {
				object result = new TIWTemplateFiles();
				return result;
			}
		}
		[TMethod(MethodKind.Class)]
		public static string ClassName(TIWTemplateFilesMeta Self) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(MethodKind.Class)]
		public static bool ClassNameIs(TIWTemplateFilesMeta Self, [In()] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(MethodKind.Class)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TIWTemplateFilesMeta Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(MethodKind.Class)]
		public static System.Type ClassInfo(TIWTemplateFilesMeta Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(MethodKind.Class)]
		public static bool InheritsFrom(TIWTemplateFilesMeta Self, __na21253d601aa31a4612b438b AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(MethodKind.Class)]
		public static MemberInfo MethodAddress(TIWTemplateFilesMeta Self, [In()] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(MethodKind.Class)]
		public static string MethodName(TIWTemplateFilesMeta Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In()] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TIWTemplateFiles() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWTemplateProcessorHTML).TypeHandle);
		}
	}
}
