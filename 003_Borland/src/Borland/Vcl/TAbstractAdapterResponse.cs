// Moved unchanged from WebContext.cs (kept out of the build as a copy); this class stands nowhere else.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
	public partial class TAbstractAdapterResponse
	{
		
		/// <summary>
		/// GetResponse asks WebContext() for its Response on every call and keeps nothing, so the
		/// result follows whichever context is current when it is called, not the one at
		/// construction.
		/// </summary>
		internal TWebResponse GetResponse()
		{
			TWebResponse Result = default(TWebResponse);
			Result = Borland.Vcl.Units.WebCntxt.WebContext().Response;
			return Result;
		}
		
		/// <summary>
		/// Response is how derived adapter responses reach the web response; it goes through
		/// GetResponse, so nothing is cached on the object.
		/// </summary>
		protected internal TWebResponse Response
		{
			get
			{
				TWebResponse Result = default(TWebResponse);
				Result = GetResponse();
				return Result;
			}
		}
		
		/// <summary>
		/// The constructor registers the new object with the current web context through
		/// SetAdapterResponse, so an instance should be made only while a web context is current.
		/// </summary>
		public TAbstractAdapterResponse() : base()
		{
			Borland.Vcl.Units.WebCntxt.WebContext().SetAdapterResponse(this);
		}
		
		/// <summary>
		/// Free and the instance members below forward to TObjectHelper, which gives the object the
		/// usual Delphi TObject calls.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
		public Borland.Delphi.TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The static class methods take the class reference as Self and cast it to TClass before
		/// forwarding, so callers pass TAbstractAdapterResponse.__Class.Instance or a derived
		/// reference.
		/// </summary>
		[TMethod(4u)]
		public static System.String ClassName(__Class Self)
		{
			return TObjectHelper.ClassName(((Borland.Delphi.TClass)(Self)));
		}
		
		[TMethod(4u)]
		public static System.Boolean ClassNameIs(__Class Self, [In] System.String Name)
		{
			return TObjectHelper.ClassNameIs(((Borland.Delphi.TClass)(Self)), Name);
		}
		
		[TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
		public static Borland.Delphi.TClass ClassParent(__Class Self)
		{
			return TObjectHelper.ClassParent(((Borland.Delphi.TClass)(Self)));
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo(__Class Self)
		{
			return TObjectHelper.ClassInfo(((Borland.Delphi.TClass)(Self)));
		}
		
		[TMethod(4u)]
		public static System.Boolean InheritsFrom(__Class Self, Borland.Delphi.TClass AClass)
		{
			return TObjectHelper.InheritsFrom(((Borland.Delphi.TClass)(Self)), AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(__Class Self, [In] System.String AName)
		{
			return TObjectHelper.MethodAddress(((Borland.Delphi.TClass)(Self)), AName);
		}
		
		[TMethod(4u)]
		public static System.String MethodName(__Class Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(((Borland.Delphi.TClass)(Self)), ACode);
		}
		
		public System.Object FieldAddress([In] System.String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Forcing the WebCntxt unit's class constructor first means that unit is set up before any
		/// constructor calls WebContext().
		/// </summary>
		static TAbstractAdapterResponse() 
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebCntxt).TypeHandle);
		}
	}
}
