/*
 * Holds five template file names, one default and four tied to browser fields, and implements
 * IPersistent by sending each interface member to the class's own AssignTo, DefineProperties and
 * GetOwner. A nested meta class works as a class reference: its shared Instance makes objects
 * either empty or from all five names. The static class methods pass class-name, parent, type
 * info, inheritance and method-lookup queries to TObjectHelper, with the meta class as Self.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWTemplateProcessorHTML {
	[TUnitName("IWTemplateProcessorHTML")]
	public partial class TIWTemplateFiles : MarshalByRefObject, IPersistent {
		private string FDefault;
		private string FIE;
		private string FNetscape6;
		private string FNetscape7;
		private string FOpera;
		/// <summary>
		/// Each explicit IPersistent member forwards to the like-named member of this class.
		/// </summary>
		void IPersistent.AssignTo(MarshalByRefObject ADest) {
			this.AssignTo(ADest);
		}
		void IPersistent.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}
		MarshalByRefObject IPersistent.GetOwner() {
			return this.GetOwner();
		}
		[CLSCompliant(false), ComVisible(false)]
		public class TIWTemplateFilesMeta : TClassReference {
			public static TIWTemplateFilesMeta Instance;
			public TIWTemplateFilesMeta() {
				FInstanceTypeHandle = typeof(TIWTemplateFiles).TypeHandle;
			}
			static TIWTemplateFilesMeta() {
				// Instance is set before the outer class's static constructor is forced to run.
				Instance = new TIWTemplateFilesMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateFiles).TypeHandle);
			}
			public virtual object Create(string ADefault, string AIE, string ANetscape6, string ANetscape7, string AOpera) {
				return new TIWTemplateFiles(ADefault, AIE, ANetscape6, ANetscape7, AOpera);
			}
			public virtual object Create() {
				return new TIWTemplateFiles();
			}
		}
		/// <summary>
		/// Each of these class methods takes the meta class as Self and returns TObjectHelper's
		/// answer unchanged.
		/// </summary>
		[TMethod(MethodKind.Class)]
		public static string ClassName(TIWTemplateFilesMeta Self) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(MethodKind.Class)]
		public static bool ClassNameIs(TIWTemplateFilesMeta Self, [In()] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(MethodKind.Class)]
		[return: TAliasType(typeof(TClassReference))]
		public static TClassReference ClassParent(TIWTemplateFilesMeta Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(MethodKind.Class)]
		public static System.Type ClassInfo(TIWTemplateFilesMeta Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(MethodKind.Class)]
		public static bool InheritsFrom(TIWTemplateFilesMeta Self, TClassReference AClass) {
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
	}
}
