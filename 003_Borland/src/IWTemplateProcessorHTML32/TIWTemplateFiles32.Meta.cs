/*
 * TIWTemplateFiles32 derives from MarshalByRefObject and supplies persistence and object-identity
 * members by forwarding each call to TPersistentHelper or TObjectHelper. Instance members pass
 * this, while the class-level members are static and take an rl class reference as Self, so they
 * answer for the class without needing an object. The nested rl class reference holds a single
 * instance in bul, which its static constructor creates. Its two Create overloads build new
 * objects with or without a default string.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;


namespace IWTemplateProcessorHTML32  {
	public partial class TIWTemplateFiles32 : MarshalByRefObject, IPersistentVirtuals {

		/// <summary>
		/// Owner lookup, like the two members after it, comes from TPersistentHelper acting on this
		/// object; being virtual, a subclass can replace the helper's answer.
		/// </summary>
		protected internal virtual MarshalByRefObject GetOwner() {
			{
			MarshalByRefObject  result = TPersistentHelper.GetOwner(this);
			return result;
			}
		}

		public virtual string GetNamePath() {
			{
			string  result = TPersistentHelper.GetNamePath(this);
			return result;
			}
		}

		public virtual IDesignerNotify GetRootDesigner() {
			{
			IDesignerNotify  result = TPersistentHelper.GetRootDesigner(this);
			return result;
			}
		}

		[return: TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
		public Borland.Delphi.TClassReference ClassType() {
			{
			Borland.Delphi.TClassReference  result = TObjectHelper.ClassType(this);
			return result;
			}
		}

		/// <summary>
		/// Class-level member: Self is the rl class reference, not an instance, so ClassName works
		/// before any object exists.
		/// </summary>
		[TMethodAttribute(4)]
		public static string ClassName(rl Self) {
			{
			string  result2 = TObjectHelper.ClassName(Self);
			return result2;
			}
		}

		[TMethodAttribute(4)]
		public static bool ClassNameIs(rl Self, [System.Runtime.InteropServices.In] string Name) {
			{
			bool  result3 = TObjectHelper.ClassNameIs(Self, Name);
			return result3;
			}
		}

		[TMethodAttribute(4)]
		[return: TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
		public static Borland.Delphi.TClassReference ClassParent(rl Self) {
			{
			Borland.Delphi.TClassReference  result4 = TObjectHelper.ClassParent(Self);
			return result4;
			}
		}

		[TMethodAttribute(4)]
		public static System.Type ClassInfo(rl Self) {
			{
			System.Type  result5 = TObjectHelper.ClassInfo(Self);
			return result5;
			}
		}

		/// <summary>
		/// The class relationship is answered by TObjectHelper from the Self reference against
		/// AClass.
		/// </summary>
		[TMethodAttribute(4)]
		public static bool InheritsFrom(rl Self, Borland.Delphi.TClassReference AClass) {
			{
			bool  result6 = TObjectHelper.InheritsFrom(Self, AClass);
			return result6;
			}
		}

		[TMethodAttribute(4)]
		public static MemberInfo MethodAddress(rl Self, [System.Runtime.InteropServices.In] string AName) {
			{
			MemberInfo  result7 = TObjectHelper.MethodAddress(Self, AName);
			return result7;
			}
		}

		[TMethodAttribute(4)]
		public static string MethodName(rl Self, MemberInfo ACode) {
			{
			string  result8 = TObjectHelper.MethodName(Self, ACode);
			return result8;
			}
		}

		/// <summary>
		/// Unlike the static members above, FieldAddress is an instance method and passes this to
		/// the helper.
		/// </summary>
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			{
			object  result9 = TObjectHelper.FieldAddress(this, AName);
			return result9;
			}
		}
		// Class Trailer

		[ComVisibleAttribute(false)]
		[CLSCompliantAttribute(false)]
		public partial class rl : Borland.Delphi.TClassReference {
			/// <summary>
			/// Single shared class reference for TIWTemplateFiles32, set once by the static
			/// constructor.
			/// </summary>
			public static rl bul;

			public rl() : base() {
				FInstanceTypeHandle = typeof(TIWTemplateFiles32).TypeHandle;
			}
			static rl() {
				// bul is created first, then the TIWTemplateFiles32 class constructor is forced to
				// run.
				bul = new rl();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateFiles32).TypeHandle);
			}
			/// <summary>
			/// Passes ADefault to the one-string constructor; the overload below uses the
			/// parameterless one.
			/// </summary>
			public virtual object Create(string ADefault) {
				object result;
				result = new TIWTemplateFiles32(ADefault);
				return result;
			}
			public virtual object Create() {
				object result;
				result = new TIWTemplateFiles32();
				return result;
			}
		}
	}
}
