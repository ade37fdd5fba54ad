/*
 * Holds a public cache directory string and exposes Delphi TObject-style members such as Free,
 * ClassType, ClassName and InheritsFrom, each forwarding to TObjectHelper with this instance or
 * the given class reference.
 */
namespace IWServerControllerBase 
{
	public class TSafePlace 
	{
		/// <summary>
		/// Public and not set anywhere in this class, so code using it has to assign it.
		/// </summary>
		public System.String FCacheDir;
		public void Free() 
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		public Borland.Delphi.TClass ClassType() 
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// The static members take the class reference as Self, so they work without an instance.
		/// </summary>
		public static System.String ClassName(Borland.Delphi.TClass Self) 
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		public static bool ClassNameIs(Borland.Delphi.TClass Self,[System.Runtime.InteropServices.In()] System.String Name) 
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		public static Borland.Delphi.TClass ClassParent(Borland.Delphi.TClass Self) 
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		public static System.Type ClassInfo(Borland.Delphi.TClass Self) 
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		public static bool InheritsFrom(Borland.Delphi.TClass Self,Borland.Delphi.TClass AClass) 
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		public static System.Reflection.MemberInfo MethodAddress(Borland.Delphi.TClass Self,[System.Runtime.InteropServices.In()] System.String Name) 
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, Name);
		}
		public static System.String MethodName(Borland.Delphi.TClass Self,System.Reflection.MemberInfo Address) 
		{
            return Borland.Delphi.TObjectHelper.MethodName(Self, Address);
		}
		public object FieldAddress([System.Runtime.InteropServices.In()] System.String AName) 
		{
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) 
		{
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		public TSafePlace() 
		{
		}
	}
}
