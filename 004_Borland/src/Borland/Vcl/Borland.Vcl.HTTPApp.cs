/*
 * Implements request dispatch for a web application. TCookie turns its fields into a cookie header
 * value. TDefaultWebAppServices receives the module list, request and response through
 * InitContext, and then on HandleRequest finds the first TCustomWebDispatcher among the modules
 * and passes the request to its IWebRequestHandler. The dispatcher tries its action items, then
 * the registered IWebDispatch components, then the default action and DoDefaultAction, with
 * BeforeDispatch and AfterDispatch hooks around them. Errors can be sent to the dispatcher's
 * HandleException, which lets OnException decide and otherwise writes an HTML error page with
 * status 500.
 */
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	[TUnitName("Borland.Vcl.HTTPApp")]
	public class TCookie: TCollectionItem
	{
		/// <summary>
		/// Cookie fields are kept raw; encoding for the header happens only in GetHeaderValue.
		/// </summary>
		internal string FName;
		internal string FValue;
		internal string FPath;
		internal string FDomain;
		/// <summary>
		/// The constructor sets this to -1, and GetHeaderValue treats -1 or lower as no expiry, so
		/// no expires part is written.
		/// </summary>
		internal TDateTime FExpires;
		internal bool FSecure;
		/// <summary>
		/// Builds the header text in a fixed order: encoded name and value, then Domain, Path,
		/// Expires and Secure, each added only when set.
		/// </summary>
		protected internal string GetHeaderValue()
		{
			// Only the name and value go through HTTPEncode; Domain and Path are inserted as they
			// are.
			string result = SysUtils.Format(
				string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 438805513)),
				new object[]
				{
					HTTPApp.HTTPEncode(FName),
					HTTPApp.HTTPEncode(FValue)
				});
			if (System.CompStr(Domain, @"") != 0)
			{
				result += SysUtils.Format(
					string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 1285321214)),
					new object[] { Domain });
			}
			if (System.CompStr(Path, @"") != 0)
			{
				result += SysUtils.Format(
					string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 1023330732)),
					new object[] { Path });
			}
			// A cookie keeps the -1 sentinel from the constructor until Expires is assigned, so by
			// default the header has no expiry.
			if (Expires > (TDateTime)(-1))
			{
				// The FormatDateTime output is then used as a format pattern of its own, and
				// DayOfWeekStr and MonthStr fill its placeholders.
				string expiresFormat =
					SysUtils.FormatDateTime(
					string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 26373883)),
					Expires);
				result += SysUtils.Format(
					expiresFormat,
					new object[]
					{
						HTTPApp.DayOfWeekStr(Expires),
						HTTPApp.MonthStr(Expires)
					});
			}
			if (Secure)
			{
				result += string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 1825851612));
			}
			// When the last character matches the interned comparison string, the result is cut by
			// two characters to newLength.
			if (
			System.CompStr(
				System.Copy(result, checked((result == null ? 0 : result.Length) - 1), int.MaxValue),
				string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 61946308))) == 0)
			{
				int newLength = checked((result == null ? 0 : result.Length) - 2);
				if (result == null) result = string.Empty;
				if (newLength > result.Length)
					result = result.PadRight(newLength);
				else
					result = result.Substring(0, newLength);
			}
			return result;
		}
		
		/// <summary>
		/// Copies every cookie field to another TCookie through its public properties; any other
		/// destination type goes to the inherited AssignTo.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TCookie)
			{
				TCookie cookie = (TCookie)Dest;
				cookie.Name = FName;
				cookie.Value = FValue;
				cookie.Domain = FDomain;
				cookie.Path = FPath;
				cookie.Expires = FExpires;
				cookie.Secure = FSecure;
			}
			else
			{
				base.AssignTo(Dest);
			}
		}
		
		public TCookie(TCollection Collection)
			: base(Collection)
		{
			FExpires = (TDateTime)(-1);
		}
		
		[Browsable(false)]
		public string Name
		{
			get
			{
				return FName;
			}
			set
			{
				FName = value;
			}
		}
		
		[Browsable(false)]
		public string Value
		{
			get
			{
				return FValue;
			}
			set
			{
				FValue = value;
			}
		}
		
		[Browsable(false)]
		public string Domain
		{
			get
			{
				return FDomain;
			}
			set
			{
				FDomain = value;
			}
		}
		
		[Browsable(false)]
		public string Path
		{
			get
			{
				return FPath;
			}
			set
			{
				FPath = value;
			}
		}
		
		[Browsable(false)]
		public TDateTime Expires
		{
			get
			{
				return FExpires;
			}
			set
			{
				FExpires = value;
			}
		}
		
		[Browsable(false)]
		public bool Secure
		{
			get
			{
				return FSecure;
			}
			set
			{
				FSecure = value;
			}
		}
		
		[Browsable(false)]
		public string HeaderValue
		{
			get
			{
				return GetHeaderValue();
			}
		}
		
		/// <summary>
		/// Forces the HTTPApp class constructor to run before any TCookie is used, since this type
		/// relies on its helpers.
		/// </summary>
		static TCookie()
		{
			RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
		}
		
	}
	[TUnitName("Borland.Vcl.HTTPApp")]
	public partial class TDefaultWebAppServices: IWebAppServices
	{
		/// <summary>
		/// Cached by GetRequestHandler; once found it stays in place across later InitContext
		/// calls, which replace only the request, response and module list.
		/// </summary>
		internal IWebRequestHandler FRequestHandler;
		internal TWebRequest FRequest;
		internal TAbstractWebModuleList FWebModules;
		internal TWebResponse FResponse;
		/// <summary>
		/// Visits modules in list order and stops at the first hit. A module that is itself a
		/// TCustomWebDispatcher is taken; otherwise its owned components are searched in order.
		/// Returns null when no module holds a dispatcher.
		/// </summary>
		internal Component FindWebDispatcher()
		{
			Component result = null;
			int moduleCount = WebModules.ItemCount;
			for (int i = 0; i < moduleCount; i++)
			{
				Component module = WebModules[i];
				if (module is TCustomWebDispatcher)
					result = module;
				else
				{
					int componentCount = TComponentHelper.get_ComponentCount(module);
					for (int j = 0; j < componentCount; j++)
					{
						if (TComponentHelper.get_Components(module, j) is TCustomWebDispatcher)
						{
							result = TComponentHelper.get_Components(module, j);
							break;
						}
					}
				}
				if (result != null)
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Must be called before HandleRequest, since the dispatcher lookup reads WebModules and
		/// the handler receives Request and Response.
		/// </summary>
		protected internal void InitContext(TAbstractWebModuleList WebModuleList, TWebRequest Request, TWebResponse Response)
		{
			FRequest = Request;
			FResponse = Response;
			FWebModules = WebModuleList;
		}
		
		void IWebAppServices.InitContext(TAbstractWebModuleList WebModuleList, TWebRequest Request, TWebResponse Response)
		{
			this.InitContext(WebModuleList, Request, Response);
		}
		
		protected internal void FinishContext()
		{
		}
		
		void IWebAppServices.FinishContext()
		{
			this.FinishContext();
		}
		
		/// <summary>
		/// Returns whatever the request handler reports; a false result means no action or
		/// component handled the request.
		/// </summary>
		protected internal bool HandleRequest()
		{
			bool result = InvokeDispatcher();
			return result;
		}
		
		bool IWebAppServices.HandleRequest()
		{
			return this.HandleRequest();
		}
		
		/// <summary>
		/// Returns the dispatcher object itself, or null when there is none, and asserts that it
		/// supports IWebExceptionHandler; the queried interface is not returned.
		/// </summary>
		protected internal object get_ExceptionHandler()
		{
			object result = FindWebDispatcher();
			if (result != null)
			{
				object handler;
				bool supported = SysUtils.Supports(result, typeof(IWebExceptionHandler).TypeHandle, out handler);
				if (!supported)
				{
					System._Assert(
						string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 453625336)),
						@"W:\Build\LibD2005\WebBroker\Borland.Vcl.HTTPApp.pas",
						2258);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Reaching RequestHandler may start the lazy dispatcher search; with no handler found an
		/// EWebBrokerException is thrown with a resource message.
		/// </summary>
		protected internal bool InvokeDispatcher()
		{
			bool result;
			if (RequestHandler != null)
				result = RequestHandler.HandleRequest(Request, Response);
			else
				throw new EWebBrokerException(
					System.LoadResString(
					typeof(BrkrConst),
					string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 652469621))));
			return result;
		}
		
		/// <summary>
		/// Virtual, so subclasses can supply a handler by other means; the base version asserts
		/// that the found dispatcher supports IWebRequestHandler.
		/// </summary>
		protected internal virtual IWebRequestHandler FindRequestHandler()
		{
			IWebRequestHandler result = null;
			Component dispatcher = FindWebDispatcher();
			if (dispatcher != null)
			{
				object handler;
				bool supported = SysUtils.Supports(dispatcher, typeof(IWebRequestHandler).TypeHandle, out handler);
				result = (handler as IWebRequestHandler);
				if (!supported)
				{
					System._Assert(
						string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 1053155113)),
						@"W:\Build\LibD2005\WebBroker\Borland.Vcl.HTTPApp.pas",
						2191);
				}
			}
			return result;
		}
		
		/// <summary>
		/// A null result is not cached, so the search runs again on each access until a handler is
		/// found.
		/// </summary>
		protected internal IWebRequestHandler GetRequestHandler()
		{
			if (FRequestHandler == null)
			{
				FRequestHandler = FindRequestHandler();
			}
			return FRequestHandler;
		}
		
		protected internal TWebRequest Request
		{
			get
			{
				return FRequest;
			}
		}
		
		protected internal TWebResponse Response
		{
			get
			{
				return FResponse;
			}
		}
		
		protected internal TAbstractWebModuleList WebModules
		{
			get
			{
				return FWebModules;
			}
		}
		
		protected internal IWebRequestHandler RequestHandler
		{
			get
			{
				return GetRequestHandler();
			}
		}
		
		/// <summary>
		/// These TObject-style members all forward to TObjectHelper, passing this instance or the
		/// given Self.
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
		
		[TMethod(4)]
		public static string ClassName(bh Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4)]
		public static bool ClassNameIs(bh Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4)]
		[return: TAliasType(typeof(TClassReference))]
		public static TClassReference ClassParent(bh Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4)]
		public static Type ClassInfo(bh Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4)]
		public static bool InheritsFrom(bh Self, TClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4)]
		public static MemberInfo MethodAddress(bh Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4)]
		public static string MethodName(bh Self, MemberInfo ACode)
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
		
		/// <summary>
		/// Forces the HTTPApp class constructor to run before this type is used.
		/// </summary>
		static TDefaultWebAppServices()
		{
			RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
		}
		
		public TDefaultWebAppServices()
		{
		}
	}
	[TUnitName("Borland.Vcl.HTTPApp")]
	[ToolboxItem(false)]
	public partial class TCustomWebDispatcher: TDataModule, IWebRequestHandler, IWebDispatchActions, IWebDispatcherAccess, IMultiModuleSupport, IWebExceptionHandler
	{
		internal TWebRequest FRequest;
		internal TWebResponse FResponse;
		internal THTTPMethodEvent FBeforeDispatch;
		internal THTTPMethodEvent FAfterDispatch;
		/// <summary>
		/// Holds the components that support IWebDispatch and are consulted after the action items;
		/// OwnsObjects is false, so clearing or freeing the list leaves the components alive.
		/// </summary>
		internal TComponentList FDispatchList;
		internal TWebExceptionEvent FOnException;
		internal TWebActionItem GetAction(int Index)
		{
			return ais[Index];
		}
		
		internal void SetActions(TWebActionItems Value)
		{
			ais.Assign(Value);
		}
		
		internal TWebRequest GetRequest()
		{
			return FRequest;
		}
		
		internal TWebResponse GetResponse()
		{
			return FResponse;
		}
		
		/// <summary>
		/// Keeps the request and response so the Request and Response properties are valid during
		/// dispatch, then hands off to DispatchAction.
		/// </summary>
		protected internal bool HandleRequest(TWebRequest Request, TWebResponse Response)
		{
			FRequest = Request;
			FResponse = Response;
			bool result = DispatchAction(Request, Response);
			return result;
		}
		
		bool IWebRequestHandler.HandleRequest(TWebRequest Request, TWebResponse Response)
		{
			return this.HandleRequest(Request, Response);
		}
		
		/// <summary>
		/// Starts a new multi-module request by clearing the dispatch list; InitModule calls for
		/// each module must follow, or no IWebDispatch components take part.
		/// </summary>
		protected internal void InitContext(TWebRequest Request, TWebResponse Response)
		{
			FRequest = Request;
			FResponse = Response;
			((TList)FDispatchList).Clear();
		}
		
		void IMultiModuleSupport.InitContext(TWebRequest Request, TWebResponse Response)
		{
			this.InitContext(Request, Response);
		}
		
		/// <summary>
		/// Adds each component of the module that supports IWebDispatch, in component order; a null
		/// module is ignored.
		/// </summary>
		protected internal void InitModule(Component AModule)
		{
			if (AModule != null)
			{
				int componentCount = TComponentHelper.get_ComponentCount(AModule);
				for (int i = 0; i < componentCount; i++)
				{
					Component component = TComponentHelper.get_Components(AModule, i);
					object dispatch;
					if (SysUtils.Supports(component, typeof(IWebDispatch).TypeHandle, out dispatch))
					{
						FDispatchList.Add(component);
					}
				}
			}
		}
		
		void IMultiModuleSupport.InitModule(Component AModule)
		{
			this.InitModule(AModule);
		}
		
		protected internal void FinishContext()
		{
		}
		
		void IMultiModuleSupport.FinishContext()
		{
			this.FinishContext();
		}
		
		protected internal TWebRequest Access_Request()
		{
			return GetRequest();
		}
		
		TWebRequest IWebDispatcherAccess.Request()
		{
			return this.Access_Request();
		}
		
		protected internal TWebResponse Access_Response()
		{
			return GetResponse();
		}
		
		TWebResponse IWebDispatcherAccess.Response()
		{
			return this.Access_Response();
		}
		
		/// <summary>
		/// With OnException assigned, Handled is set to true and the status to 500 before the
		/// handler runs, so a handler that leaves Handled alone counts as handled and the response
		/// is sent. A handler that sets Handled to false falls through to the built-in error page.
		/// </summary>
		protected internal void HandleException(Exception E, ref bool Handled)
		{
			Handled = false;
			if (FOnException != null)
			{
				Handled = true;
				if (Response != null)
				{
					Response.StatusCode = 500;
				}
				FOnException(this, E, ref Handled);
				if (Handled)
				{
					if (Response != null)
					{
						Response.SendResponse();
					}
				}
			}
			if ((!Handled) && Response != null)
			{
				string errorFormat =
					System.LoadResString(
					typeof(WebConst),
					string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 1509459308)));
				// The message and the request path are HTML-escaped before they are put into the
				// error page template.
				Response.Content = SysUtils.Format(
					errorFormat,
					new object[]
					{
						HtmlText(E.Message),
						HtmlText(Request.PathInfo)
					});
				// An error page is sent with status 500 only if nothing was sent yet; either way,
				// Handled ends up true.
				if (!Response.Sent())
				{
					Response.StatusCode = 500;
					Response.SendResponse();
				}
				Handled = true;
			}
		}
		
		void IWebExceptionHandler.HandleException(Exception E, ref bool Handled)
		{
			this.HandleException(E, ref Handled);
		}
		
		/// <summary>
		/// Escapes ampersands first so the entities added later are not escaped twice:
		/// "&lt;a&amp;b&gt;" becomes "&lt;a&amp;amp;b&gt;", then "&amp;lt;a&amp;amp;b&gt;", then
		/// "&amp;lt;a&amp;amp;b&amp;gt;". Null returns null.
		/// </summary>
		private static string HtmlText(string value)
		{
			if (value == null)
				return value;
			return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
		}
		
		/// <summary>
		/// A response that is already sent counts as handled at once. Otherwise BeforeDispatch
		/// runs, then each action with false, then each dispatch-list component, then the recorded
		/// default action with true, then DoDefaultAction. AfterDispatch runs only when some step
		/// handled the request without sending.
		/// </summary>
		protected internal bool DispatchAction(TWebRequest Request, TWebResponse Response)
		{
			FRequest = Request;
			FResponse = Response;
			TWebActionItem defaultAction = null;
			bool result;
			if (Response.Sent())
			{
				result = true;
			}
			else
			{
				// BeforeDispatch can end dispatch either by setting its result to true or by
				// sending the response itself.
				result = DoBeforeDispatch(Request, Response) || Response.Sent();
				for (int i = 0; (!result) && i < ais.Count; i = checked(i + 1))
				{
					TWebActionItem action = ais[i];
					result = action.ajb(Request, Response, false);
					// Only actions visited before a match are checked, and the last visited
					// Default action wins; with three actions, none matching and the second marked
					// Default, the second is called again below with true.
					if (action.Default)
					{
						defaultAction = action;
					}
				}
				// List entries that no longer support IWebDispatch are skipped, not removed.
				for (int i = 0; (!result) && i < ((TList)FDispatchList).Count; i = checked(i + 1))
				{
					object dispatch;
					if (SysUtils.Supports(FDispatchList.get_Items(i), typeof(IWebDispatch).TypeHandle, out dispatch))
					{
						result = HTTPApp.ccf(this, dispatch as IWebDispatch, Request, Response, false);
					}
				}
				if ((!result) && defaultAction != null)
				{
					result = defaultAction.ajb(Request, Response, true);
				}
				if (!result)
				{
					DoDefaultAction(this, Request, Response, ref result);
				}
				// The AfterDispatch result replaces the overall result, so that handler can turn a
				// handled request back into false.
				if (result && !Response.Sent())
				{
					result = DoAfterDispatch(Request, Response);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Result starts true, so with no handler assigned, dispatch that was already handled stays
		/// handled.
		/// </summary>
		protected internal bool DoAfterDispatch(TWebRequest Request, TWebResponse Response)
		{
			bool result = true;
			if (FAfterDispatch != null)
			{
				FAfterDispatch(this, Request, Response, ref result);
			}
			return result;
		}
		
		/// <summary>
		/// Result starts false, so with no handler assigned, dispatch goes on to the actions.
		/// </summary>
		protected internal bool DoBeforeDispatch(TWebRequest Request, TWebResponse Response)
		{
			bool result = false;
			if (FBeforeDispatch != null)
			{
				FBeforeDispatch(this, Request, Response, ref result);
			}
			return result;
		}
		
		/// <summary>
		/// On insert, a component supporting ISetAppDispatcher is given this dispatcher and is not
		/// added to the dispatch list; only components lacking it but supporting IWebDispatch are
		/// listed. On removal of a content producer, every action that points to it is cleared.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opInsert)
			{
				object setter;
				object dispatch;
				if (SysUtils.Supports(AComponent, typeof(ISetAppDispatcher).TypeHandle, out setter))
				{
					(setter as ISetAppDispatcher).SetAppDispatcher(this);
				}
				else if (SysUtils.Supports(AComponent, typeof(IWebDispatch).TypeHandle, out dispatch))
				{
					FDispatchList.Add(AComponent);
				}
			}
			if ((Operation == TOperation.opRemove) && AComponent is TCustomContentProducer)
			{
				int actionCount = ais.Count;
				for (int i = 0; i < actionCount; i++)
				{
					// Because of the else branch, an action whose Producer matches keeps its
					// ProducerContent untouched.
					if (object.Equals(ais[i].Producer, AComponent))
					{
						ais[i].Producer = null;
					}
					else if (object.Equals(ais[i].ProducerContent, AComponent))
					{
						ais[i].ProducerContent = null;
					}
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal THTTPMethodEvent get_BeforeDispatch()
		{
			return FBeforeDispatch;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_BeforeDispatch(THTTPMethodEvent Value)
		{
			FBeforeDispatch = Value;
		}
		
		/// <summary>
		/// Holds a single handler: add replaces any earlier delegate, and remove clears it only
		/// when given that same delegate reference.
		/// </summary>
		[Browsable(false)]
		protected internal event THTTPMethodEvent BeforeDispatch
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_BeforeDispatch(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_BeforeDispatch(), value))
				{
					set_BeforeDispatch(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal THTTPMethodEvent get_AfterDispatch()
		{
			return FAfterDispatch;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_AfterDispatch(THTTPMethodEvent Value)
		{
			FAfterDispatch = Value;
		}
		
		/// <summary>
		/// Same single-handler rule as BeforeDispatch: add replaces and remove clears only a
		/// reference-equal delegate.
		/// </summary>
		[Browsable(false)]
		protected internal event THTTPMethodEvent AfterDispatch
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_AfterDispatch(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_AfterDispatch(), value))
				{
					set_AfterDispatch(null);
				}
			}
		}
		
		/// <summary>
		/// Virtual last resort for unhandled requests; the base version reports not handled, so
		/// DispatchAction returns false.
		/// </summary>
		protected internal virtual void DoDefaultAction(object Sender, TWebRequest Request, TWebResponse Response, ref bool Handled)
		{
			Handled = false;
		}
		
		/// <summary>
		/// Allows at most one dispatcher per owner: it throws if the owner is itself a dispatcher
		/// or already owns one. It then creates the action collection and registers the owner's
		/// existing components the same way Notification does on insert.
		/// </summary>
		public TCustomWebDispatcher(Component AOwner)
			: base(AOwner, -1, 0)
		{
			// The list must exist before the owner scan below adds to it.
			FDispatchList = new TComponentList();
			((TObjectList)FDispatchList).OwnsObjects = false;
			FOnException = null;
			if (AOwner != null)
			{
				if (AOwner is TCustomWebDispatcher)
				{
					throw new EWebBrokerException(
						System.LoadResString(
						typeof(WebConst),
						string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 1230453486))));
				}
				int ownerComponentCount = TComponentHelper.get_ComponentCount(AOwner);
				for (int i = 0; i < ownerComponentCount; i++)
				{
					if (TComponentHelper.get_Components(AOwner, i) is TCustomWebDispatcher)
					{
						throw new EWebBrokerException(
							System.LoadResString(
							typeof(WebConst),
							string.Intern(fa42545ec325a54d.e23215fe1cb1024a(@"", 1825785970))));
					}
				}
			}
			ais = new TWebActionItems(this, TWebActionItem.bk.beu);
			if (TComponentHelper.get_Owner(this) != null)
			{
				int componentCount =
					TComponentHelper.get_ComponentCount(TComponentHelper.get_Owner(this));
				for (int i = 0; i < componentCount; i++)
				{
					Component component = TComponentHelper.get_Components(TComponentHelper.get_Owner(this), i);
					object setter;
					object dispatch;
					if (SysUtils.Supports(component, typeof(ISetAppDispatcher).TypeHandle, out setter))
					{
						(setter as ISetAppDispatcher).SetAppDispatcher(this);
					}
					else if (SysUtils.Supports(component, typeof(IWebDispatch).TypeHandle, out dispatch))
					{
						FDispatchList.Add(component);
					}
				}
			}
		}
		
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        public override void Destroy()
        {
            // The Disposed_ flag makes repeated calls do nothing. The actions and the list are
            // freed after the base destroy; listed components are not freed, since the list does
            // not own them.
            if (!Disposed_) {
                base.Destroy();
                ais.Free();
                ((TList)FDispatchList).Free();
                Disposed_ = true;
            }
        }		
		
		/// <summary>
		/// Matches names with AnsiCompareText, so case is ignored; returns the first match in
		/// collection order, or null.
		/// </summary>
		public TWebActionItem ActionByName([In] string AName)
		{
			int actionCount = ais.Count;
			for (int i = 0; i < actionCount; i++)
			{
				TWebActionItem action = ais[i];
				if (SysUtils.AnsiCompareText(AName, action.Name) == 0)
				{
					return action;
				}
			}
			return null;
		}

		[Browsable(false)]
		public TWebActionItems Actions
		{
			get
			{
				return ais;
			}
			// Assign copies the given items into the existing collection, so the Actions reference
			// never changes.
			set
			{
				SetActions(value);
			}
		}
		
		[IndexerName("Action")][Browsable(false)]
		public TWebActionItem this[int Index]
		{
			get
			{
				return GetAction(Index);
			}
		}
		
		[Browsable(false)]
		public TWebRequest Request
		{
			get
			{
				return GetRequest();
			}
		}
		
		[Browsable(false)]
		public TWebResponse Response
		{
			get
			{
				return GetResponse();
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TWebExceptionEvent get_OnException()
		{
			return FOnException;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnException(TWebExceptionEvent Value)
		{
			FOnException = Value;
		}
		
		/// <summary>
		/// Single-handler event: add replaces the current delegate, and remove clears it only for
		/// the same reference.
		/// </summary>
		[Browsable(false)]
		public event TWebExceptionEvent OnException
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnException(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_OnException(), value))
				{
					set_OnException(null);
				}
			}
		}
		
		/// <summary>
		/// Forces the HTTPApp class constructor to run before this type is used.
		/// </summary>
		static TCustomWebDispatcher()
		{
			RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
		}
		
		/// <summary>
		/// Passes all three arguments straight to the base constructor and does none of the
		/// one-argument constructor's setup.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TCustomWebDispatcher(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__nc9517ec8e1f70ab85f638fd0))] __nc9517ec8e1f70ab85f638fd0 c)
			: base(AOwner, Dummy, c)
		{
		}
		
	}

}
