/*
 * Base class for work that has to run through a thread's Synchronize: a subclass supplies
 * DoSynchronize, and Synchronize hands that method to the TInThread given at construction. The
 * other members pass Delphi-style class and object queries such as ClassName, InheritsFrom and
 * MethodAddress to TObjectHelper. They take either the instance or a MetaTInSync class reference.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWTypes;
using InThread;
using InThreadSafe;

namespace InSync
{
	[TUnitName("InSync")]
	public abstract partial class TInSync
	{
		/// <summary>
		/// Set by the constructor and used on every Synchronize call; if it is null, Synchronize
		/// throws a NullReferenceException.
		/// </summary>
		protected internal TInThread FThread;
		protected internal abstract void DoSynchronize();

		public TInSync(TInThread AThread)
			: base()
		{
			FThread = AThread;
		}

		/// <summary>
		/// Wraps the subclass's DoSynchronize in a TThreadMethod delegate and passes it to the
		/// thread's Synchronize as the callback.
		/// </summary>
		public void Synchronize()
		{
			FThread.Synchronize(new TThreadMethod(DoSynchronize));
        }

		[TMethod(TMethodKind.mkAfterConstruction)]
		public static void SynchronizeMethod(MetaTInSync Self, TThreadMethod AMethod)
		{
			Self.Synchronize(AMethod);
		}

		[Browsable(false)]
		public TInThread Thread
		{
			get
			{
				return FThread;
			}
		}

		/// <summary>
		/// Frees the instance through TObjectHelper, not through Dispose.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClassReference))]
		public TClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(TMethodKind.mkAfterConstruction)]
		public static string ClassName(MetaTInSync Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(TMethodKind.mkAfterConstruction)]
		public static bool ClassNameIs(MetaTInSync Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(TMethodKind.mkAfterConstruction)]
		[return: TAliasType(typeof(TClassReference))]
		public static TClassReference ClassParent(MetaTInSync Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(TMethodKind.mkAfterConstruction)]
		public static Type ClassInfo(MetaTInSync Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(TMethodKind.mkAfterConstruction)]
		public static bool InheritsFrom(MetaTInSync Self, TClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(TMethodKind.mkAfterConstruction)]
		public static MemberInfo MethodAddress(MetaTInSync Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(TMethodKind.mkAfterConstruction)]
		public static string MethodName(MetaTInSync Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TInSync()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InSync.Units.InSync).TypeHandle);
		}
	}
}
