/*
 * Adapts ASP.NET requests to the WebBroker request model and connects an ASP.NET handler factory
 * to one application shared across factories. The first factory built creates the application,
 * runs the unit initializers of the referenced non-GAC assemblies and may start application mode;
 * later factories reuse the stored application. Each handler the factory returns passes its
 * HttpContext to that shared application. TDotNETRequest answers indexed variable lookups from
 * HttpRequest properties, server variables or headers. TWebContext holds one request's request,
 * response, session and module list, registers itself through SetWebContextProc while alive, and
 * finds or creates modules and page info by scanning the module list's factories in order.
 */
using System;
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Web;

	using Borland.Delphi;
	using Borland.Vcl;
	
	/// <summary>
	/// Presents one ASP.NET request through the TWebRequest interface; both fields are set once, in
	/// the constructor, from the same HttpContext.
	/// </summary>
	[TUnitName("Borland.Vcl.NETHandlerHTTP")]
	public class TDotNETRequest : TWebRequest
	{
		internal HttpRequest FHTTPRequest;
		
		internal HttpContext FContext;
		
		/// <summary>
		/// Maps a variable index to its source: a few indices read HttpRequest properties directly,
		/// most look up a name in the ServerVariables table and go through GetFieldByName, and any
		/// index not listed gives "". Until FHTTPRequest is set every index gives "".
		/// </summary>
		protected internal override string GetStringVariable(int Index)
		{
			// Count of body bytes read so far, which is also how many bytes get decoded.
			int TBLoc;
			string Result = default(string);
			byte[] Buffer = null;
			if (this.FHTTPRequest == null)
				return "";
			switch (Index)
			{
				case 0:
					Result = this.HTTPRequest.HttpMethod;
					return Result;
				case 3:
					Result = this.HTTPRequest.QueryString.ToString();
					return Result;
				case 4:
					Result = this.HTTPRequest.PathInfo;
					break;
				case 5:
					Result = this.HTTPRequest.Path;
					break;
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
				case 21:
				case 22:
				case 24:
				case 26:
				case 27:
				case 28:
				case 1:
				case 2:
				case 6:
					// For these indices the name at ServerVariables[Index] is looked up as a
					// server variable first and as a header second.
					Result = this.GetFieldByName(Borland.Vcl.Units.NETHandlerHTTP.ServerVariables[Index]);
					break;
				case 23:
					// The callers join ScriptName, "/" and a command, so the site root's script
					// name "/" is given as "", as the standalone server gives it.
					Result = this.GetFieldByName(Borland.Vcl.Units.NETHandlerHTTP.ServerVariables[Index]).TrimEnd('/');
					break;
				case 25:
					// The body is read only when the request declares a length. Reads go on until
					// that many bytes have come or the stream ends, and only the bytes actually
					// read are decoded. With no body the result stays null rather than "".
					if (this.HTTPRequest.ContentLength > 0)
					{
						Buffer = new byte[this.HTTPRequest.ContentLength];
						TBLoc = 0;
						int ReadNow;
						// A single Read may return fewer bytes than asked for. With ContentLength
						// 10, a read of 6 then a read of 4 ends with TBLoc 10; if the stream ends
						// after 6, Read returns 0, the loop stops and only those 6 bytes are
						// decoded.
						while (TBLoc < Buffer.Length && (ReadNow = this.HTTPRequest.InputStream.Read(Buffer, TBLoc, Buffer.Length - TBLoc)) > 0)
							TBLoc = TBLoc + ReadNow;
						Result = IWNETFileParser.Units.IWNETFileParser.DecodeASCII8(Buffer, TBLoc);
					}
					break;
				default:
					Result = "";
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// Returns -1 as a sentinel when the variable is empty; otherwise the text is parsed as an
		/// HTTP date.
		/// </summary>
		protected internal override TDateTime GetDateVariable(int Index)
		{
			TDateTime Result;
			string ValueStr = this.GetStringVariable(Index);
			if (string.Compare(ValueStr, "") != 0)
			{
				Result = Units.HTTPApp.ParseDate(ValueStr);
			}
			else
				Result = (TDateTime)(-1);
			return Result;
		}
		
		/// <summary>
		/// Returns -1 when the variable is empty; otherwise the text goes to StrToInt, so "42"
		/// gives 42.
		/// </summary>
		protected internal override int GetIntegerVariable(int Index)
		{
			int Result;
			string ValueStr = this.GetStringVariable(Index);
			if (string.Compare(ValueStr, "") != 0)
			{
				Result = Units.SysUtils.StrToInt(ValueStr);
			}
			else
				Result = -1;
			return Result;
		}
		
		public TDotNETRequest(System.Web.HttpContext AHTTPContext)
		{
			// Both fields must be set before UpdateMethodType below, since GetStringVariable
			// returns "" while FHTTPRequest is still null.
			this.FHTTPRequest = AHTTPContext.Request;
			this.FContext = AHTTPContext;
			// The base constructor asked for the method before the request was set.
			this.UpdateMethodType();
		}
		
		/// <summary>
		/// Server variables take precedence over headers. When a server variable holds several
		/// values only the first is returned, so values "a" and "b" give "a"; a name found in
		/// neither place gives "" rather than null.
		/// </summary>
		public override string GetFieldByName([In] string Name)
		{
			string Result = "";
			if (this.HTTPRequest.ServerVariables.GetValues(Name) != null)
			{
				string[] Values = this.HTTPRequest.ServerVariables.GetValues(Name);
				Result = Values[0];
			}
			else
			{
				Result = this.HTTPRequest.Headers[Name];
				// string.Compare(null, null) is 0, so this turns a missing header into "".
				if (string.Compare(Result, null) == 0)
					Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Makes Buffer exactly Count bytes long, keeping up to Count of its old bytes, then does
		/// one Read of up to Count bytes and shrinks Buffer to the bytes actually read. With Count
		/// 100 and 40 bytes available, Buffer ends 40 long and 40 is returned; at end of stream
		/// both are 0. Because only one Read is done, fewer than Count bytes can come back even
		/// when more will follow.
		/// </summary>
		public override int ReadClient(ref byte[] Buffer, int Count)
		{
			int Result;
			{
				System.Byte[] OldBuffer = Buffer;
				System.Int32 NewLength = Count;
				if (NewLength < 0)
					NewLength = 0;
				System.Byte[] OrigBuffer = new System.Byte[NewLength];
				if (Count > 0 && OldBuffer != null)
				{
					int copyLength;
					if ((copyLength = OldBuffer.Length) > Count)
						copyLength = Count;
					if (copyLength > 0)
						System.Array.Copy(OldBuffer, OrigBuffer, copyLength);
				}
				Buffer = OrigBuffer;
			}
			// Count is reused for the number of bytes actually read, which sizes the copy below.
			Count = this.HTTPRequest.InputStream.Read(Buffer, 0, Count);
			{
				// Trims Buffer to the read length so callers can rely on Buffer.Length matching
				// the result.
				System.Byte[] ReadBuffer = Buffer;
				System.Int32 NewLength = Count;
				if (NewLength < 0)
					NewLength = 0;
				System.Byte[] DestBuffer = new System.Byte[NewLength];
				if (Count > 0 && ReadBuffer != null)
				{
					int copyLength;
					if ((copyLength = ReadBuffer.Length) > Count)
						copyLength = Count;
					if (copyLength > 0)
						System.Array.Copy(ReadBuffer, DestBuffer, copyLength);
				}
				Buffer = DestBuffer;
			}
			Result = Count;
			return Result;
		}
		
		/// <summary>
		/// Decodes only the bytes ReadClient returned; zero bytes read gives "".
		/// </summary>
		public override string ReadString(int Count)
		{
			int TBLoc;
			string Result;
			byte[] Buffer = null;
			TBLoc = this.ReadClient(ref Buffer, Count);
			if (TBLoc > 0)
			{
				Result = IWNETFileParser.Units.IWNETFileParser.DecodeASCII8(Buffer, TBLoc);
			}
			else
				Result = "";
			return Result;
		}
		
		/// <summary>
		/// Turns a virtual path into a physical file path through HttpRequest.MapPath.
		/// </summary>
		public override string TranslateURI([In] string URI)
		{
			return this.HTTPRequest.MapPath(URI);
		}
		
		public override int WriteClient(ref object Buffer, int Count)
		{
			return 0;
		}
		
		public override bool WriteString([In] string AString)
		{
			return false;
		}
		
		public override bool WriteHeaders(int StatusCode, [In] string StatusString, [In] string Headers)
		{
			return false;
		}
		
		[Browsable(false)]
		public HttpRequest HTTPRequest
		{
			get
			{
				return this.FHTTPRequest;
			}
		}

		[Browsable(false)]
		public HttpContext Context
		{
			get
			{
				return this.FContext;
			}
		}

		
		/// <summary>
		/// Forces the NETHandlerHTTP unit's type initializer to run first, so its static members
		/// such as ServerVariables are initialized before any request variable is looked up.
		/// </summary>
		static TDotNETRequest()
		{
			// Types initialization
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NETHandlerHTTP).TypeHandle);
		}
	}
}

namespace Borland.Vcl
{
	using System;
	using System.IO;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Web;
	using System.Web.SessionState;

	using Borland.Delphi;
	using Borland.Vcl;

	
	/// <summary>
	/// ASP.NET handler for one request. IRequiresSessionState gives it read and write session
	/// state, and IsReusable, set true in the constructor, lets ASP.NET reuse an instance across
	/// requests.
	/// </summary>
	[TUnitName("Borland.Vcl.NETHandlerApp")]
	public class TDotNetHandler : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		internal bool FIsReusable;
		
		public TDotNetHandler()
		{
			this.FIsReusable = true;
		}
		
		/// <summary>
		/// Hands the whole request to the application stored in WebBroker.Application, which the
		/// factory constructor sets before any handler exists.
		/// </summary>
		public void ProcessRequest(System.Web.HttpContext AContext)
		{
			object App;
			App = Units.WebBroker.Application;
			(App as TDotNETApplication).ProcessRequest(AContext);
		}
		
		public bool IsReusable
		{
			get
			{
				return this.FIsReusable;
			}
		}
		
		/// <summary>
		/// This member and the ones that follow forward to TObjectHelper, passing either this
		/// instance or the given Type cast to TClass.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(Type Self)
		{
			return TObjectHelper.ClassName(((TClass)Self));
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(Type Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(((TClass)Self), Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(Type Self)
		{
			return TObjectHelper.ClassParent(((TClass)Self));
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(Type Self)
		{
			return TObjectHelper.ClassInfo(((TClass)Self));
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(Type Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(((TClass)Self), AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(Type Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(((TClass)Self), AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(Type Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(((TClass)Self), ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Runs the NETHandlerApp unit's type initializer before the handler is first used.
		/// </summary>
		static TDotNetHandler()
		{
			// Types initialization
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NETHandlerApp).TypeHandle);
		}
	}
}

namespace Borland.Vcl
{
	
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Web;
	using System.Web.SessionState;

	using Borland.Delphi;
	using Borland.Vcl;

	
	/// <summary>
	/// ASP.NET handler factory. Its constructor creates or reuses the shared application, and
	/// GetHandler returns a fresh handler for each request.
	/// </summary>
	[TUnitName("Borland.Vcl.NETHandlerApp")]
	public class TDotNETFactory : System.Web.IHttpHandlerFactory
	{
		internal bool FIsReusable;
		
		/// <summary>
		/// Empty until the first GetHandler call, which stores that call's URL; later URLs never
		/// replace it.
		/// </summary>
		protected internal string FBaseURL;
		
		/// <summary>
		/// Runs the static initializer of every type named "Unit" in the application's assemblies
		/// (those in its bin folder), so that each unit's initialization code, such as registering
		/// modules, runs before any request is served.
		/// </summary>
		internal void LibInitModules()
		{
			Type Module;
			foreach (Assembly ThisAssembly in System.Web.Compilation.BuildManager.GetReferencedAssemblies())
			{
			// Framework assemblies in the global assembly cache are skipped; only the
			// application's own assemblies are scanned.
			if (ThisAssembly.GlobalAssemblyCache)
				continue;
			System.Type[] Types = ThisAssembly.GetTypes();
			// A null type array gives LastIndex -1, so the loop body never runs.
			int LastIndex = ((Types != null) ? Types.Length : 0) - 1;
			for (int I = 0; I <= LastIndex; I++)
			{
				Module = Types[I];
				// An ordinal, case-sensitive match on the short name, so a type named Unit in any
				// namespace qualifies and "unit" does not.
				if (string.Compare(Module.Name, "Unit") == 0)
				{
					RuntimeHelpers.RunClassConstructor(Module.TypeHandle);
				}
			}
			}
		}
		
		/// <summary>
		/// Builds the response for a request; virtual, so a derived factory can return its own
		/// TDotNETResponse type.
		/// </summary>
		protected internal virtual TDotNETResponse NewResponse(TDotNETRequest DotNETRequest)
		{
			TDotNETResponse Result;
			Result = new TDotNETResponse(DotNETRequest);
			return Result;
		}
		
		/// <summary>
		/// Must run after WebBroker.Application has been assigned, since it reads WebModuleClass
		/// from that application and creates the server form on it.
		/// </summary>
		protected internal virtual void InitializeApplication()
		{
			this.LibInitModules();
			// Application mode: the application's units set a server controller class (a .NET type or a
			// class reference, as AppModeInit takes either) and no web
			// module (page mode's IWRun creates its dispatcher), so TIWServer serves, and the
			// application mode starts as the standalone server starts it.
			if ((object)Units.WebBroker.Application.WebModuleClass == null && (IWGlobal.Units.IWGlobal.GServerControllerClass_NET != null || IWGlobal.Units.IWGlobal.GServerControllerClass != null))
			{
				object LServer = null;
				// CreateForm creates the TIWServer instance and returns it through LServer, which
				// is not read again here.
				Units.WebBroker.Application.CreateForm(IWServer.TIWServer.MetaTIWServer.Instance, ref LServer);
				IWGlobal.Units.IWGlobal.GAppType = IWGlobal.TIWAppType.atDotNET;
				IWGlobal.Units.IWGlobal.GAppModeInit(Units.WebBroker.Application);
			}
		}
		
		/// <summary>
		/// The first factory creates the application and stores it in GApplication; later factories
		/// reuse it, so unit initialization runs once per process. GApplication is assigned only
		/// after InitializeApplication returns, so if that throws, the next factory tries again.
		/// GHandlerFactory always ends up pointing at the most recently built factory.
		/// </summary>
		public TDotNETFactory()
		{
			this.FBaseURL = "";
			this.FIsReusable = true;
			Units.NETHandlerApp.GHandlerFactory = this;
			if (null == (object)Units.NETHandlerApp.GApplication)
			{
				Units.WebBroker.Application = new TDotNETApplication(null);
				InitializeApplication();
				Units.NETHandlerApp.GApplication = Units.WebBroker.Application;
			}
			else
			{
				Units.WebBroker.Application = Units.NETHandlerApp.GApplication;
			}
		}
		
		/// <summary>
		/// A new handler is created on every call; the parameters other than AUrl, and the AUrl of
		/// later calls, are not used.
		/// </summary>
		public virtual IHttpHandler GetHandler(System.Web.HttpContext AContext, string ARequestType, string AUrl, string APathTranslated)
		{
			if (string.Compare(this.FBaseURL, "") == 0)
				this.FBaseURL = AUrl;
			IHttpHandler Result = new Borland.Vcl.TDotNetHandler();
			return Result;
		}
		
		/// <summary>
		/// Does nothing: handlers are not pooled, since GetHandler always creates a new one.
		/// </summary>
		public virtual void ReleaseHandler(IHttpHandler AHandler)
		{
		}
		
		[Browsable(false)]
		public bool IsReusable
		{
			get
			{
				return this.FIsReusable;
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
		
		[TMethod(4u)]
		public static string ClassName(Type Self)
		{
			return TObjectHelper.ClassName(((TClass)Self));
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(Type Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(((TClass)Self), Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(Type Self)
		{
			return TObjectHelper.ClassParent(((TClass)Self));
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(Type Self)
		{
			return TObjectHelper.ClassInfo(((TClass)Self));
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(Type Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(((TClass)Self), AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(Type Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(((TClass)Self), AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(Type Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(((TClass)Self), ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Runs the NETHandlerApp unit's type initializer before the factory is first used.
		/// </summary>
		static TDotNETFactory()
		{
			// Types initialization
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NETHandlerApp).TypeHandle);
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;

	using Borland.Delphi;
	using Borland.Vcl;

	/// <summary>
	/// Per-request context over a module list, request, response and session. It registers itself
	/// through SetWebContextProc when built and clears that registration when disposed.
	/// </summary>
	[TUnitName("Borland.Vcl.WebCntxt")]
	public class TWebContext : Borland.Vcl.TAbstractWebContext
	{
		private TAbstractWebModuleList FWebModuleList;
		
		private TWebRequest FRequest;
		
		private TWebResponse FResponse;
		
		private TAbstractWebSession FSession;
		
		/// <summary>
		/// Built on the first GetPageCount call; GetPageInfo reads it without building it.
		/// </summary>
		private IInterfaceList FPageInfo;
		
		/// <summary>
		/// Cached result of FindApplicationModule; stays null while no application module is found.
		/// </summary>
		private Component FApplicationModule;
		
		private IWebEndUser FEndUser;
		
		private object FAdapterRequest;
		
		private object FAdapterResponse;
		
		private string FPageName;
		
		private string FRequestedPageName;
		
		/// <summary>
		/// Gets the end user lazily from GetWebEndUserProc and caches it. A null result is not
		/// cached, so the next call asks again.
		/// </summary>
		protected internal override IWebEndUser GetEndUser()
		{
			IWebEndUser Result;
			if (null == (object)this.FEndUser && null != Units.WebCntxt.GetWebEndUserProc)
			{
				this.FEndUser = Units.WebCntxt.GetWebEndUserProc();
			}
			Result = this.FEndUser;
			return Result;
		}
		
		protected internal override TAbstractWebModuleList GetWebModules()
		{
			return this.FWebModuleList;
		}
		
		protected internal override TWebRequest GetWebRequest()
		{
			return this.FRequest;
		}
		
		protected internal override TWebResponse GetWebResponse()
		{
			return this.FResponse;
		}
		
		/// <summary>
		/// Builds the page-info list on first use, so the count reflects the module factories at
		/// that moment.
		/// </summary>
		protected internal override int GetPageCount()
		{
			int Result;
			if ((object)null == (object)this.FPageInfo)
			{
				this.FPageInfo = TWebContext.CreatePageInfoList(this);
			}
			Result = this.FPageInfo.GetCount();
			return Result;
		}
		
		/// <summary>
		/// Requires GetPageCount to have been called first, because only that method creates
		/// FPageInfo.
		/// </summary>
		protected internal override IWebPageInfo GetPageInfo(int I)
		{
			return (IWebPageInfo)this.FPageInfo.Get(I);
		}
		
		protected internal override TAbstractWebSession GetSession()
		{
			return this.FSession;
		}
		
		[return: Borland.Delphi.IInterface]
		protected internal override object GetAdapterRequest()
		{
			return this.FAdapterRequest;
		}
		
		[return: Borland.Delphi.IInterface]
		protected internal override object GetAdapterResponse()
		{
			return this.FAdapterResponse;
		}
		
		protected internal override void SetAdapterRequest([Borland.Delphi.IInterface] object Intf)
		{
			this.FAdapterRequest = Intf;
		}
		
		protected internal override void SetAdapterResponse([Borland.Delphi.IInterface] object Intf)
		{
			this.FAdapterResponse = Intf;
		}
		
		protected internal override string GetDispatchedPageName()
		{
			return this.FPageName;
		}
		
		protected internal override void SetDispatchedPageName([In] string APageName)
		{
			this.FPageName = APageName;
		}
		
		protected internal override string GetRequestedPageName()
		{
			return this.FRequestedPageName;
		}
		
		protected internal override void SetRequestedPageName([In] string APageName)
		{
			this.FRequestedPageName = APageName;
		}
		
		/// <summary>
		/// Registers this context as current through SetWebContextProc, if that hook is set;
		/// Dispose undoes it by passing null.
		/// </summary>
		public TWebContext(TAbstractWebModuleList AWebModuleList, TWebRequest ARequest, TWebResponse AResponse, TAbstractWebSession ASession)
		{
			this.FRequest = ARequest;
			this.FResponse = AResponse;
			this.FWebModuleList = AWebModuleList;
			this.FSession = ASession;
			if (null != Units.WebCntxt.SetWebContextProc)
				Units.WebCntxt.SetWebContextProc(this);
		}
		
		/// <summary>
		/// The Disposed_ flag makes a second call do nothing. The current-context registration is
		/// cleared before the page-info list is emptied and the base class disposes.
		/// </summary>
		public override void Dispose()
		{
			if (!this.Disposed_)
			{
				if (null != Units.WebCntxt.SetWebContextProc)
					Units.WebCntxt.SetWebContextProc(null);
				if (null != (object)this.FPageInfo)
				{
					this.FPageInfo.Clear();
				}
				base.Dispose();
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Finds the first factory flagged IsAppModule and gets or creates a module of its class,
		/// caching the result. When no factory is flagged, nothing is cached and the next call
		/// scans again.
		/// </summary>
		public override Component FindApplicationModule(object WebModuleContext)
		{
			Component Result;
			int LastIndex;
			if (null == (object)this.FApplicationModule)
			{
				LastIndex = this.WebModules.FactoryCount - 1;
				for (int i = 0; i <= LastIndex; i++)
				{
					TAbstractWebModuleFactory Factory = this.WebModules.get_Factory(i);
					if (Factory.IsAppModule)
					{
						this.FApplicationModule = this.FindModuleClass(Factory.ComponentClass);
						break;
					}
				}
			}
			Result = this.FApplicationModule;
			return Result;
		}
		
		/// <summary>
		/// Finds an existing module of the class in the list, or adds one when none exists yet.
		/// </summary>
		public override Component FindModuleClass([TAliasType(typeof(TClass))] TClass AClass)
		{
			Component Result = this.WebModules.FindModuleClass(AClass);
			if (null == (object)Result)
			{
				Result = this.WebModules.AddModuleClass(AClass);
			}
			return Result;
		}
		
		public override Component FindModuleName([In] string AName)
		{
			Component Result = this.WebModules.FindModuleName(AName);
			if (null == (object)Result)
			{
				Result = this.WebModules.AddModuleName(AName);
			}
			return Result;
		}
		
		/// <summary>
		/// Returns true only when matching page info exists and a module for its factory's
		/// ModuleName is then found or created.
		/// </summary>
		public override bool FindPage([In] string APage, TFindPageOptions AOptions, out object AComponent)
		{
			bool Result;
			TAbstractWebPageInfo PageInfo;
			if (this.FindPageInfo(APage, AOptions, out PageInfo))
			{
				AComponent = this.FindModuleName(PageInfo.Factory.ModuleName);
			}
			else
				AComponent = null;
			Result = (AComponent != null);
			return Result;
		}
		
		/// <summary>
		/// Walks factories in list order and returns the first whose page info passes the filters.
		/// fpPublished requires IsPublished, fpLoginRequired requires IsLoginRequired, and names
		/// compare without case, so with fpPublished set "home" matches a published page named
		/// "Home". On a miss APageInfo is null.
		/// </summary>
		public override bool FindPageInfo([In] string APage, TFindPageOptions AOptions, out TAbstractWebPageInfo APageInfo)
		{
			int LastIndex = this.WebModules.FactoryCount - 1;
			for (int i = 0; i <= LastIndex; i++)
			{
				TAbstractWebModuleFactory Factory = this.WebModules.get_Factory(i);
				APageInfo = Factory.WebPageInfo;
				if (APageInfo != null)
				{
					if ((AOptions & TFindPageOptions.fpPublished) == 0 || APageInfo.IsPublished)
					{
						if ((AOptions & TFindPageOptions.fpLoginRequired) == 0 || APageInfo.IsLoginRequired)
						{
							if (Units.SysUtils.CompareText(APageInfo.PageName, APage) == 0)
							{
								return true;
							}
						}
					}
				}
			}
			APageInfo = null;
			return false;
		}
		
		/// <summary>
		/// Returns the page info of the first factory whose ComponentClass equals AComponentClass
		/// and that has page info; factories of that class with no page info are passed over.
		/// </summary>
		public override bool FindDefaultPageInfo([TAliasType(typeof(TClass))] TClass AComponentClass, out TAbstractWebPageInfo APageInfo)
		{
			TAbstractWebModuleFactory Factory;
			int LastIndex = this.WebModules.FactoryCount - 1;
			for (int i = 0; i <= LastIndex; i++)
			{
				Factory = this.WebModules.get_Factory(i);
				if (object.Equals((object)Factory.ComponentClass, (object)AComponentClass) && Factory.WebPageInfo != null)
				{
					APageInfo = Factory.WebPageInfo;
					return true;
				}
			}
			APageInfo = null;
			return false;
		}
		
		/// <summary>
		/// Gets or creates the module named AIdent, the same lookup FindModuleName does.
		/// </summary>
		public override Component FindVariableContainer([In] string AIdent)
		{
			Component Result = this.WebModules.FindModuleName(AIdent);
			if (null == (object)Result)
			{
				Result = this.WebModules.AddModuleName(AIdent);
			}
			return Result;
		}
		
		static TWebContext()
		{
			// Types initialization
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebCntxt).TypeHandle);
		}
		
		private static IInterfaceList CreatePageInfoList([In] TWebContext AContext)
		{
			int LastIndex;
			IInterfaceList Result;
			IInterfaceList PageInfo = new TInterfaceList();
			TAbstractWebPageInfo WebPageInfo;
			LastIndex = AContext.WebModules.FactoryCount - 1;
			for (int i = 0; i <= LastIndex; i++)
			{
				WebPageInfo = AContext.WebModules.get_Factory(i).WebPageInfo;
				if (WebPageInfo != null)
				{
					PageInfo.Add(new TWebPageInfoAdapter(WebPageInfo));
				}
			}
			Result = PageInfo;
			return Result;
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;

	using Borland.Delphi;
	using Borland.Vcl;
	
	/// <summary>
	/// Exposes a TAbstractWebPageInfo as IWebPageInfo. The explicit interface properties read
	/// through the get_ methods, so every value comes from the wrapped object at the time it is
	/// read.
	/// </summary>
	internal class TWebPageInfoAdapter : IWebPageInfo
	{
		
		internal TAbstractWebPageInfo FPageInfo;
		
		protected internal string get_PageName()
		{
			return this.FPageInfo.PageName;
		}
		
		protected internal string get_PageHREF()
		{
			return this.FPageInfo.PageHREF;
		}
		
		protected internal string get_PageDescription()
		{
			return this.FPageInfo.PageDescription;
		}
		
		protected internal string get_PageTitle()
		{
			return this.FPageInfo.PageTitle;
		}
		
		protected internal bool get_PageIsPublished()
		{
			return this.FPageInfo.IsPublished;
		}
		
		protected internal bool get_LoginRequired()
		{
			return this.FPageInfo.IsLoginRequired;
		}
		
		/// <summary>
		/// Access is granted unless the page names a ViewAccess and a current context with an end
		/// user exists. In that case the end user's HasViewRights decides, so with no context or no
		/// end user a restricted page still reports true.
		/// </summary>
		protected internal bool get_HasViewAccess()
		{
			bool Result = true;
			if (string.Compare(this.FPageInfo.ViewAccess, "") != 0 && Units.WebCntxt.WebContext() != null && Units.WebCntxt.WebContext().EndUser != null)
			{
				Result = Units.WebCntxt.WebContext().EndUser.HasViewRights(this.FPageInfo.ViewAccess);
			}
			return Result;
		}
		
		/// <summary>
		/// These explicit implementations are how callers holding an IWebPageInfo reach the get_
		/// methods above.
		/// </summary>
		string IWebPageInfo.PageName { get { return get_PageName(); } }
		string IWebPageInfo.PageHREF { get { return get_PageHREF(); } }
		string IWebPageInfo.PageDescription { get { return get_PageDescription(); } }
		string IWebPageInfo.PageTitle { get { return get_PageTitle(); } }
		bool IWebPageInfo.PageIsPublished { get { return get_PageIsPublished(); } }
		bool IWebPageInfo.LoginRequired { get { return get_LoginRequired(); } }
		bool IWebPageInfo.HasViewAccess { get { return get_HasViewAccess(); } }
		
		public TWebPageInfoAdapter([In] TAbstractWebPageInfo APageInfo)
		{
			this.FPageInfo = APageInfo;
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
		
		[TMethod(4u)]
		public static string ClassName(Type Self)
		{
			return TObjectHelper.ClassName(((TClass)Self));
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(Type Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(((TClass)Self), Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(Type Self)
		{
			return TObjectHelper.ClassParent(((TClass)Self));
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(Type Self)
		{
			return TObjectHelper.ClassInfo(((TClass)Self));
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(Type Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(((TClass)Self), AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(Type Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(((TClass)Self), AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(Type Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(((TClass)Self), ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Runs the WebCntxt unit's type initializer before the adapter is first used.
		/// </summary>
		static TWebPageInfoAdapter()
		{
			// Types initialization
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebCntxt).TypeHandle);
		}
	}
}
