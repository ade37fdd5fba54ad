/*
 * Connects ASP.NET requests to one shared TDotNETApplication. The first TDotNETFactory created
 * makes the application, runs the startup initialization and stores it in GApplication. Factories
 * created later reuse that stored application. GetHandler returns a new TDotNetHandler for each
 * call, and the handler's ProcessRequest hands the HttpContext to whatever WebBroker.Application
 * holds. Both classes force the NETHandlerApp unit class constructor to run before they are first
 * used.
 */
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Web;
	using System.Web.SessionState;
	
	using Borland.Delphi;
	
	[Borland.Delphi.TUnitName("Borland.Vcl.NETHandlerApp")]
	public partial class TDotNetHandler : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		
		/// <summary>
		/// Set to true by the constructor and not changed by any code here; IsReusable reports it,
		/// which tells ASP.NET it may reuse one handler instance for later requests.
		/// </summary>
		internal System.Boolean FIsReusable;
		
		public TDotNetHandler() : base()
		{
			FIsReusable = true;
		}
		
		/// <summary>
		/// Depends on a TDotNETFactory having been constructed, since that constructor assigns
		/// WebBroker.Application. If the field is null the call throws NullReferenceException; if
		/// it holds another type the cast throws InvalidCastException.
		/// </summary>
		public void ProcessRequest(System.Web.HttpContext AContext)
		{
			((TDotNETApplication)(Borland.Vcl.Units.WebBroker.Application)).ProcessRequest(AContext);
		}
		
		#region System.Web.IHttpHandler implementation
		public bool IsReusable
		{
			get
			{
				System.Boolean Result = default(System.Boolean);
				Result = FIsReusable;
				return Result;
			}
		}
		#endregion System.Web.IHttpHandler implementation
		/// <summary>
		/// Free and the class-reflection members below do no work of their own: each forwards to
		/// TObjectHelper, and the static ones first cast Self to TClass.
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
		/// RunClassConstructor runs a type's static constructor at most once, so the NETHandlerApp
		/// unit's static setup is done before this type is first touched.
		/// </summary>
		static TDotNetHandler() 
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NETHandlerApp).TypeHandle);
		}
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.NETHandlerApp")]
	public partial class TDotNETFactory : System.Web.IHttpHandlerFactory
	{
		
		internal System.Boolean FIsReusable;
		
		/// <summary>
		/// Starts empty and is filled by the first GetHandler call with that request's URL.
		/// </summary>
		protected internal System.String FBaseURL;
		
		/// <summary>
		/// Walks every type in the executing assembly and runs the static constructor of each type
		/// whose simple Name is exactly "Unit". For example, types X.Unit, Y.Unit and Y.Helper give
		/// two constructor runs. Those types' initialization therefore happens at application
		/// startup instead of on first use.
		/// </summary>
		internal void AssemblyInitialization()
		{
			
			System.Reflection.Assembly AssemblyLoaded = default(System.Reflection.Assembly);
			
			System.Type[] datatypes = default(System.Type[]);
			System.Type clse = default(System.Type);
			
			AssemblyLoaded = System.Reflection.Assembly.GetExecutingAssembly();
			
			datatypes = AssemblyLoaded.GetTypes();
			
			System.Int32 I = 0;
			System.Int32 stop_ = ((datatypes != null?datatypes.Length:0) - 1);
			
			System.Int32 tmp_0 = 0;
			tmp_0 = I;
			if (tmp_0 <= stop_)
			{
				stop_ = (stop_ + 1);
				do
				{
					
					clse = datatypes[I];
					
					// Ordinal comparison is case-sensitive, so a type named "unit" or "UnitX" does
					// not match.
					if ((System.String.CompareOrdinal(clse.Name, "Unit")) == (0))
					{
						RuntimeHelpers.RunClassConstructor(clse.TypeHandle);
					}
					
					I = I + 1;
				} while (!(I == stop_));
			}
			
		}
		
		/// <summary>
		/// Virtual hook that pairs a request with a new TDotNETResponse; an override can return a
		/// subclass.
		/// </summary>
		protected internal virtual TDotNETResponse NewResponse(TDotNETRequest DotNETRequest)
		{
			TDotNETResponse Result = default(TDotNETResponse);
			Result = new TDotNETResponse(DotNETRequest);
			return Result;
		}
		
		/// <summary>
		/// Called only by the constructor, and only when no shared application exists yet. An
		/// override that does not call the base skips AssemblyInitialization.
		/// </summary>
		protected internal virtual void InitializeApplication()
		{
			
			AssemblyInitialization();
			
		}
		
		/// <summary>
		/// Each factory records itself in GHandlerFactory, so the most recently constructed factory
		/// is the one stored there.
		/// </summary>
		public TDotNETFactory() : base()
		{
			
			FBaseURL = "";
			FIsReusable = true;
			
			Borland.Vcl.Units.NETHandlerApp.GHandlerFactory = this;
			if (Borland.Vcl.Units.NETHandlerApp.GApplication == null)
			{
				// Application is assigned before InitializeApplication, so code run during
				// initialization already finds the new application there. GApplication is stored
				// only afterwards, so if initialization throws, GApplication stays null and the
				// next factory builds a fresh application.
				Borland.Vcl.Units.WebBroker.Application = new TDotNETApplication(null);
				
				InitializeApplication();
				Borland.Vcl.Units.NETHandlerApp.GApplication = Borland.Vcl.Units.WebBroker.Application;
			}
			else
			{
				Borland.Vcl.Units.WebBroker.Application = Borland.Vcl.Units.NETHandlerApp.GApplication;
			}
		}
		
		#region System.Web.IHttpHandlerFactory implementation
		/// <summary>
		/// ARequestType and APathTranslated are ignored. If the first call passes "/a" and a later
		/// call passes "/b", FBaseURL stays "/a". A null or empty FBaseURL both count as unset.
		/// </summary>
		public virtual System.Web.IHttpHandler GetHandler(System.Web.HttpContext AContext, System.String ARequestType, System.String AUrl, System.String APathTranslated)
		{
			System.Web.IHttpHandler Result = default(System.Web.IHttpHandler);
			
			if ((FBaseURL == null) || (FBaseURL.Length == 0))
			{
				FBaseURL = AUrl;
			}
			
			Result = new TDotNetHandler();
			return Result;
			
		}
		
		/// <summary>
		/// Does nothing, so returned handlers are simply dropped.
		/// </summary>
		public virtual void ReleaseHandler(System.Web.IHttpHandler AHandler)
		{
		}
		#endregion System.Web.IHttpHandlerFactory implementation
		
		[System.ComponentModel.Browsable(false)]
		public System.Boolean IsReusable
		{
			get
			{
				System.Boolean Result = default(System.Boolean);
				Result = FIsReusable;
				return Result;
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
		public Borland.Delphi.TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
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
		
		static TDotNETFactory() 
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NETHandlerApp).TypeHandle);
		}
	}
}
