/*
 * Enumerates a TDotNetStringList through IEnumerator using a 1-based position counter. FCurrent
 * starts at 0, before the first item. MoveNext increments it and checks it against the list's
 * current Count, and Current reads the item at FCurrent - 1. The list is read live, so Count is
 * checked again on every step. Reset returns the counter to 0.
 */
namespace IWNetClasses {
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	internal partial class TStringListEnumerator : System.Collections.IEnumerator
	{
		/// <summary>
		/// Position counter in which 0 means before the first item and n means the nth item, at
		/// index n - 1.
		/// </summary>
		protected internal int FCurrent;
		/// <summary>
		/// The list passed in at construction, kept by reference and not copied.
		/// </summary>
		protected internal TDotNetStringList FStringList;

		
		protected internal bool MoveNext()
		{
			bool Result = default(bool);
			// Example with Count 2: the first call moves FCurrent to 1 (true), the second to 2
			// (true), the third to 3 (false). The checked addition throws OverflowException if the
			// counter passes int.MaxValue.
			FCurrent = checked(FCurrent + 1);
			Result = FCurrent <= FStringList.Count;
			return Result;
		}
		bool System.Collections.IEnumerator.MoveNext()
		{
			bool Result = default(bool);
			Result = this.MoveNext();
			return Result;
		}
		
		protected internal object get_Current()
		{
			object Result = default(object);
			// Converts the 1-based position to the list's 0-based index, so FCurrent 1 reads item
			// 0. The item's Clone() result is what is returned.
			Result = FStringList.get_Strings(checked(FCurrent - 1)).Clone();
			return Result;
		}
		object System.Collections.IEnumerator.Current
		{
			get
			{
				return this.get_Current();
			}
		}
		
		protected internal void Reset()
		{
			// Back to the before-first state, so the next MoveNext lands on the first item.
			FCurrent = 0;
		}
		void System.Collections.IEnumerator.Reset()
		{
			this.Reset();
		}
		
		/// <summary>
		/// FCurrent keeps its default of 0, so enumeration starts before the first item without an
		/// explicit Reset.
		/// </summary>
		public TStringListEnumerator(TDotNetStringList AStringList) : 
				base()
		{
			FStringList = AStringList;
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(TClassReference))]
		public TClassReference ClassType()
		{
			TClassReference Result = default(TClassReference);
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		
		/// <summary>
		/// Class-level methods forward the class reference to TObjectHelper.
		/// </summary>
		[TMethodAttribute(4)]
		public static string ClassName(MetaTStringListEnumerator Self)
		{
			string Result = default(string);
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static bool ClassNameIs(MetaTStringListEnumerator Self, [System.Runtime.InteropServices.InAttribute()] string Name)
		{
			bool Result = default(bool);
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		[TMethodAttribute(4)]
		[return: TAliasTypeAttribute(typeof(TClassReference))]
		public static TClassReference ClassParent(MetaTStringListEnumerator Self)
		{
			TClassReference Result = default(TClassReference);
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static Type ClassInfo(MetaTStringListEnumerator Self)
		{
			Type Result = default(Type);
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static bool InheritsFrom(MetaTStringListEnumerator Self, TClassReference AClass)
		{
			bool Result = default(bool);
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTStringListEnumerator Self, [System.Runtime.InteropServices.InAttribute()] string AName)
		{
			System.Reflection.MemberInfo Result = default(System.Reflection.MemberInfo);
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		[TMethodAttribute(4)]
		public static string MethodName(MetaTStringListEnumerator Self, System.Reflection.MemberInfo ACode)
		{
			string Result = default(string);
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		
		public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
		{
			object Result = default(object);
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TStringListEnumerator()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaTStringListEnumerator : TClassReference
		{
			public static MetaTStringListEnumerator Instance;
			
			static MetaTStringListEnumerator()
			{
				// Creates the shared reference, then forces the enumerator's static constructor
				// and, through it, the unit's initialisation.
				Instance = new MetaTStringListEnumerator();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStringListEnumerator).TypeHandle);
			}
			
			public MetaTStringListEnumerator() : 
					base()
			{
				FInstanceTypeHandle = typeof(TStringListEnumerator).TypeHandle;
			}
			
			/// <summary>
			/// Creates an enumerator over the given list; the list itself is not copied.
			/// </summary>
			public virtual object Create(TDotNetStringList AStringList)
			{
				object Result = default(object);
				Result = new TStringListEnumerator(AStringList);
				return Result;
			}
		}
	}
}
