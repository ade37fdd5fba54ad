/*
 * Declares the abstract web session contract: subclasses supply named values, a timeout in
 * minutes, a session identifier, response updating and termination, and the public properties only
 * forward to those protected accessors. The Delphi-style object helpers (Free, ClassType,
 * ClassName and the like) each hand this instance or the passed metaclass to TObjectHelper, so
 * their behaviour lives there. The static constructor forces the HTTPApp unit's class constructor
 * to run before this type is first used.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Literal;
using Borland.Delphi.Runtime;
using Borland.Delphi.System;
using Borland.Delphi.System.Reflection;
using Borland.Delphi.System.Variant;
using Borland.Delphi.Patterns;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Web;
using System.ComponentModel;
using System.Security;
using System.Reflection;
using Borland.Vcl;
using Borland.Vcl.Literal;
using Borland.Vcl.Runtime;
using Borland.Vcl.Units;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.FieldsEditor;

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractWebSession
	{
		[return: Variant]
		protected internal abstract object GetValue([In] string AName);
		protected internal abstract void SetValue([In] string AName, [In] [Variant] object AValue);
		protected internal abstract int GetTimeoutMinutes();
		protected internal abstract void SetTimeoutMinutes(int AValue);
		protected internal abstract string GetSessionID();

		public abstract void UpdateResponse(TWebResponse AResponse);
		public abstract void Terminate();

		[Browsable(false)]
		public int TimeoutMinutes
		{
			get
			{
				// Reads through to the subclass on every access; nothing is cached here, so the
				// value reflects whatever store the concrete session uses.
				int Result = GetTimeoutMinutes();
				return Result;
			}
			set
			{
				SetTimeoutMinutes(value);
			}
		}

		/// <summary>
		/// Exposed under the indexer name Values, so session[name] reads and writes go to GetValue
		/// and SetValue with the name passed unchanged; what an unknown name yields is decided by
		/// the subclass.
		/// </summary>
		[IndexerName("Values")]
		[Browsable(false)]
		public object this[[In] string AName]
		{
			[return: Variant]
			get
			{
				object Result = GetValue(AName);
				return Result;
			}
			[param: Variant]
			set
			{
				SetValue(AName, value);
			}
		}

		[Browsable(false)]
		public string SessionID
		{
			get
			{
				string Result = GetSessionID();
				return Result;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The metaclass is cast with as, so a metaclass that is not a TClass reaches TObjectHelper
		/// as null.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self as TClass);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self as TClass, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self as TClass);
		}

		[TMethod(4u)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self as TClass);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, [In] TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self as TClass, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self as TClass, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaClass Self, [In] System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self as TClass, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TAbstractWebSession()
		{
			// Running the unit's class constructor here ensures its initialization has happened
			// before any session member is reached.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
		}

		public TAbstractWebSession()
		{
		}
	}
}
