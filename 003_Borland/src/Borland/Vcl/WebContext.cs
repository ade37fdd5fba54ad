/*
 * Holds the state of one web request: the module list, request, response and session given to the
 * constructor, plus adapter objects and page names set later. The constructor publishes the
 * context through SetWebContextProc when one is set, and Dispose withdraws it by passing null.
 * TWebPageInfo and the adapter classes reach the current context through WebCntxt.WebContext().
 * Page and module lookups walk the factories of WebModules in index order. Modules found by class
 * or name are created through AddModuleClass or AddModuleName when they are not yet present.
 */
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	using Borland.Delphi;
	
	[Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
	public class TWebContext : TAbstractWebContext
	{
		
		internal TAbstractWebModuleList FWebModules;
		internal TWebRequest FRequest;
		internal TWebResponse FResponse;
		internal TAbstractWebSession FSession;
		/// <summary>
		/// Built lazily by GetPageCount as TWebPageInfo wrappers, and only cleared, not reset to
		/// null, by Dispose.
		/// </summary>
		internal IInterfaceList FWebPageInfoList;
		/// <summary>
		/// Cache filled by FindApplicationModule.
		/// </summary>
		internal System.ComponentModel.Component FApplicationModule;
		/// <summary>
		/// Cache filled on demand by GetEndUser.
		/// </summary>
		internal IWebEndUser FEndUser;
		/// <summary>
		/// Set by the TAbstractAdapterRequest and TAbstractAdapterResponse constructors through
		/// SetAdapterRequest and SetAdapterResponse.
		/// </summary>
		internal object FAdapterRequest;
		internal object FAdapterResponse;
		internal System.String FDispatchedPageName;
		internal System.String FRequestedPageName;
		
		/// <summary>
		/// Asks GetWebEndUserProc only while no end user is cached. If the proc returns null it is
		/// asked again on the next call, and if the proc is unset the result is null.
		/// </summary>
		protected internal override IWebEndUser GetEndUser()
		{
			IWebEndUser Result = default(IWebEndUser);
			if ((FEndUser == null) && (Borland.Vcl.Units.WebCntxt.GetWebEndUserProc != null))
			{
				FEndUser = Borland.Vcl.Units.WebCntxt.GetWebEndUserProc();
			}
			Result = FEndUser;
			return Result;
		}
		
		protected internal override TAbstractWebModuleList GetWebModules()
		{
			TAbstractWebModuleList Result = default(TAbstractWebModuleList);
			Result = FWebModules;
			return Result;
		}
		
		protected internal override TWebRequest GetWebRequest()
		{
			TWebRequest Result = default(TWebRequest);
			Result = FRequest;
			return Result;
		}
		
		protected internal override TWebResponse GetWebResponse()
		{
			TWebResponse Result = default(TWebResponse);
			Result = FResponse;
			return Result;
		}
		
		/// <summary>
		/// The list is built on the first call and then kept, so factories added to WebModules
		/// later are not counted. After Dispose clears the list, the count is 0.
		/// </summary>
		protected internal override System.Int32 GetPageCount()
		{
			System.Int32 Result = default(System.Int32);
			
			if (((object)FWebPageInfoList) == null)
			{
				FWebPageInfoList = GetPageInfoList(this);
			}
			
			Result = FWebPageInfoList.GetCount();
			return Result;
		}
		
		protected internal override IWebPageInfo GetPageInfo(System.Int32 I)
		{
			IWebPageInfo Result = default(IWebPageInfo);
			Result = ((IWebPageInfo)((object)FWebPageInfoList.Get(I)));
			return Result;
		}
		
		protected internal override TAbstractWebSession GetSession()
		{
			TAbstractWebSession Result = default(TAbstractWebSession);
			Result = FSession;
			return Result;
		}
		
		[return: Borland.Delphi.IInterface]
		protected internal override System.Object GetAdapterRequest()
		{
			System.Object Result = default(System.Object);
			Result = FAdapterRequest;
			return Result;
		}
		
		[return: Borland.Delphi.IInterface]
		protected internal override System.Object GetAdapterResponse()
		{
			System.Object Result = default(System.Object);
			Result = FAdapterResponse;
			return Result;
		}
		
		protected internal override void SetAdapterRequest([Borland.Delphi.IInterface] System.Object Intf)
		{
			FAdapterRequest = Intf;
		}
		
		protected internal override void SetAdapterResponse([Borland.Delphi.IInterface] System.Object Intf)
		{
			FAdapterResponse = Intf;
		}
		
		protected internal override System.String GetDispatchedPageName()
		{
			System.String Result = default(System.String);
			Result = FDispatchedPageName;
			return Result;
		}
		
		protected internal override void SetDispatchedPageName([In] System.String APageName)
		{
			FDispatchedPageName = APageName;
		}
		
		protected internal override System.String GetRequestedPageName()
		{
			System.String Result = default(System.String);
			Result = FRequestedPageName;
			return Result;
		}
		
		protected internal override void SetRequestedPageName([In] System.String APageName)
		{
			FRequestedPageName = APageName;
		}
		
		/// <summary>
		/// Arguments are stored as given, without null checks, before the context is published.
		/// </summary>
		public TWebContext(TAbstractWebModuleList AWebModuleList, TWebRequest ARequest, TWebResponse AResponse, TAbstractWebSession ASession) : base()
		{
			FRequest = ARequest;
			FResponse = AResponse;
			FWebModules = AWebModuleList;
			FSession = ASession;
			
			if (Borland.Vcl.Units.WebCntxt.SetWebContextProc != null)
			{
				Borland.Vcl.Units.WebCntxt.SetWebContextProc(this);
			}
			
		}
		
		/// <summary>
		/// Disposed_ makes repeated calls no-ops. The context is withdrawn from SetWebContextProc
		/// before the page list is cleared and the base dispose runs.
		/// </summary>
		public override void Dispose()
		{
			if (!(Disposed_))
			{
				
				if (Borland.Vcl.Units.WebCntxt.SetWebContextProc != null)
				{
					Borland.Vcl.Units.WebCntxt.SetWebContextProc(null);
				}
				
				if (((object)FWebPageInfoList) != null)
				{
					FWebPageInfoList.Clear();
				}
				
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// WebModuleContext is not used. The first factory in index order with IsAppModule set
		/// decides the module, which FindModuleClass finds or creates. When no factory qualifies,
		/// the result is null and the scan is repeated on the next call, because only a non-null
		/// result is cached.
		/// </summary>
		public override System.ComponentModel.Component FindApplicationModule(System.Object WebModuleContext)
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			
			if (FApplicationModule == null)
			{
				
				TAbstractWebModuleFactory LFactory = default(TAbstractWebModuleFactory);
				
				System.Int32 I = 0;
				System.Int32 stop_ = (WebModules.FactoryCount - 1);
				
				System.Int32 tmp_0 = 0;
				tmp_0 = I;
				if (tmp_0 <= stop_)
				{
					stop_ = (stop_ + 1);
					do
					{
						
						LFactory = WebModules.get_Factory(I);
						
						if (LFactory.IsAppModule)
						{
							FApplicationModule = FindModuleClass(LFactory.ComponentClass);
							break;
						}
						
						I = I + 1;
					} while (!(I == stop_));
				}
				
			}
			
			Result = this.FApplicationModule;
			return Result;
		}
		
		/// <summary>
		/// Looks the class up first and adds it only when absent, so the result is null only if
		/// AddModuleClass returns null.
		/// </summary>
		public override System.ComponentModel.Component FindModuleClass([Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))] Borland.Delphi.TClass AClass)
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = WebModules.FindModuleClass(AClass);
			if (Result == null)
			{
				Result = WebModules.AddModuleClass(AClass);
			}
			return Result;
		}
		
		/// <summary>
		/// Same find-then-add rule as FindModuleClass, keyed by module name.
		/// </summary>
		public override System.ComponentModel.Component FindModuleName([In] System.String AName)
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = WebModules.FindModuleName(AName);
			if (Result == null)
			{
				Result = WebModules.AddModuleName(AName);
			}
			return Result;
		}
		
		/// <summary>
		/// Goes from page name to page info, and then to the module named by that page's factory,
		/// creating the module if needed. Returns true exactly when AComponent ends up non-null;
		/// when no page matches, AComponent is null.
		/// </summary>
		public override System.Boolean FindPage([In] System.String APage, TFindPageOptions AOptions, out System.Object AComponent)
		{
			System.Boolean Result = default(System.Boolean);
			
			TAbstractWebPageInfo LInfo = default(TAbstractWebPageInfo);
			
			if (FindPageInfo(APage, AOptions, out LInfo))
			{
				AComponent = FindModuleName(LInfo.Factory.ModuleName);
			}
			else
			{
				AComponent = null;
			}
			
			Result = (AComponent != null);
			return Result;
		}
		
		/// <summary>
		/// The first factory in index order whose page info passes the option filters and whose
		/// PageName equals APage under CompareText (case-insensitive) wins. For example, with
		/// fpPublished set, an unpublished "Home" page is skipped even when APage is "home".
		/// Factories without page info are skipped.
		/// </summary>
		public override System.Boolean FindPageInfo([In] System.String APage, TFindPageOptions AOptions, out TAbstractWebPageInfo APageInfo)
		{
			System.Boolean Result = default(System.Boolean);
			
			TAbstractWebModuleFactory LFactory = default(TAbstractWebModuleFactory);
			
			System.Int32 I = 0;
			System.Int32 stop_ = (WebModules.FactoryCount - 1);
			
			System.Int32 tmp_0 = 0;
			tmp_0 = I;
			if (tmp_0 <= stop_)
			{
				stop_ = (stop_ + 1);
				do
				{
					
					LFactory = WebModules.get_Factory(I);
					// Overwritten on every pass, which is why it is reset to null after a full
					// scan finds nothing.
					APageInfo = LFactory.WebPageInfo;
					
					if (APageInfo != null)
					{
						// Each flag that is set adds a requirement: fpPublished needs IsPublished,
						// and fpLoginRequired needs IsLoginRequired. With no flags, only the name
						// is compared.
						if ((((AOptions & TFindPageOptions.fpPublished)) == (0)) || APageInfo.IsPublished)
						{
							if ((((AOptions & TFindPageOptions.fpLoginRequired)) == (0)) || APageInfo.IsLoginRequired)
							{
								if ((Borland.Vcl.Units.SysUtils.CompareText(APageInfo.PageName, APage)) == (0))
								{
									Result = true;
									return Result;
								}
							}
						}
					}
					
					I = I + 1;
				} while (!(I == stop_));
			}
			
			// Reached when no factory matched, including when there are no factories.
			APageInfo = null;
			Result = false;
			return Result;
		}
		
		/// <summary>
		/// Returns the first factory whose ComponentClass equals AComponentClass and which has page
		/// info. A matching factory without page info is skipped and the scan goes on.
		/// object.Equals treats two nulls as equal.
		/// </summary>
		public override System.Boolean FindDefaultPageInfo([Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))] Borland.Delphi.TClass AComponentClass, out TAbstractWebPageInfo APageInfo)
		{
			System.Boolean Result = default(System.Boolean);
			
			TAbstractWebModuleFactory LFactory = default(TAbstractWebModuleFactory);
			
			System.Int32 I = 0;
			System.Int32 stop_ = (WebModules.FactoryCount - 1);
			
			System.Int32 tmp_0 = 0;
			tmp_0 = I;
			if (tmp_0 <= stop_)
			{
				stop_ = (stop_ + 1);
				do
				{
					
					LFactory = WebModules.get_Factory(I);
					
					if (object.Equals((object)LFactory.ComponentClass, (object)AComponentClass))
					{
						if (LFactory.WebPageInfo != null)
						{
							APageInfo = LFactory.WebPageInfo;
							Result = true;
							return Result;
						}
					}
					
					I = I + 1;
				} while (!(I == stop_));
			}
			
			APageInfo = null;
			Result = false;
			return Result;
		}
		
		/// <summary>
		/// Treats the identifier as a module name and applies the same find-then-add rule as
		/// FindModuleName.
		/// </summary>
		public override System.ComponentModel.Component FindVariableContainer([In] System.String AIdent)
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = WebModules.FindModuleName(AIdent);
			if (Result == null)
			{
				Result = WebModules.AddModuleName(AIdent);
			}
			return Result;
		}
		
		static TWebContext() 
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebCntxt).TypeHandle);
		}
		
		/// <summary>
		/// Builds a new list on each call, wrapping only non-null page infos, in factory order. For
		/// example, factories A (page), B (none) and C (page) give a list whose index 1 is C, not
		/// B.
		/// </summary>
		private static IInterfaceList GetPageInfoList([In] TWebContext Self)
		{
			IInterfaceList Result = default(IInterfaceList);
			
			TAbstractWebPageInfo PageInfo = default(TAbstractWebPageInfo);
			
			Result = new TInterfaceList();
			
			System.Int32 I = 0;
			System.Int32 stop_ = (Self.WebModules.FactoryCount - 1);
			
			System.Int32 tmp_0 = 0;
			tmp_0 = I;
			if (tmp_0 <= stop_)
			{
				stop_ = (stop_ + 1);
				do
				{
					
					PageInfo = Self.WebModules.get_Factory(I).WebPageInfo;
					
					if (PageInfo != null)
					{
						Result.Add((object)new TWebPageInfo(PageInfo));
					}
					
					I = I + 1;
				} while (!(I == stop_));
			}
			
			return Result;
		}
	}
	
	internal partial class TWebPageInfo : IWebPageInfo
	{
		
		/// <summary>
		/// Getters read through this reference on every call, so they reflect the wrapped object's
		/// current values.
		/// </summary>
		internal TAbstractWebPageInfo FPageInfo;
		
		protected internal System.String get_PageName()
		{
			System.String Result = default(System.String);
			Result = FPageInfo.PageName;
			return Result;
		}
		
		protected internal System.String get_PageHREF()
		{
			System.String Result = default(System.String);
			Result = FPageInfo.PageHREF;
			return Result;
		}
		
		protected internal System.String get_PageDescription()
		{
			System.String Result = default(System.String);
			Result = FPageInfo.PageDescription;
			return Result;
		}
		
		protected internal System.String get_PageTitle()
		{
			System.String Result = default(System.String);
			Result = FPageInfo.PageTitle;
			return Result;
		}
		
		protected internal System.Boolean get_PageIsPublished()
		{
			System.Boolean Result = default(System.Boolean);
			Result = FPageInfo.IsPublished;
			return Result;
		}
		
		protected internal System.Boolean get_LoginRequired()
		{
			System.Boolean Result = default(System.Boolean);
			Result = FPageInfo.IsLoginRequired;
			return Result;
		}
		
		/// <summary>
		/// Defaults to true. Access is checked against HasViewRights only when ViewAccess is
		/// non-empty and there is both a current context and an end user; with a null or empty
		/// ViewAccess, no context, or no end user, the result is true.
		/// </summary>
		protected internal System.Boolean get_HasViewAccess()
		{
			System.Boolean Result = default(System.Boolean);
			
			Result = true;
			
			if ((FPageInfo.ViewAccess != null) && (FPageInfo.ViewAccess.Length != 0))
			{
				if ((Borland.Vcl.Units.WebCntxt.WebContext()) != null)
				{
					if ((Borland.Vcl.Units.WebCntxt.WebContext().EndUser) != null)
					{
						Result = Borland.Vcl.Units.WebCntxt.WebContext().EndUser.HasViewRights(FPageInfo.ViewAccess);
					}
				}
			}
			
			return Result;
		}
		
		public TWebPageInfo([In] TAbstractWebPageInfo APageInfo) : base()
		{
			FPageInfo = APageInfo;
		}
		
		/// <summary>
		/// Free and the class-reflection members below forward to TObjectHelper, with the static
		/// ones casting Self to TClass.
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
		/// Forces the WebCntxt unit's class constructor to run before this type is used.
		/// </summary>
		static TWebPageInfo() 
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebCntxt).TypeHandle);
		}
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
	public partial class TAbstractAdapterRequest
	{
		
		/// <summary>
		/// Reads the request from the current context on every call instead of caching it. This
		/// needs a current context; if WebContext() returns null, this throws
		/// NullReferenceException.
		/// </summary>
		internal TWebRequest GetRequest()
		{
			TWebRequest Result = default(TWebRequest);
			Result = Borland.Vcl.Units.WebCntxt.WebContext().Request;
			return Result;
		}
		
		protected internal TWebRequest Request
		{
			get
			{
				TWebRequest Result = default(TWebRequest);
				Result = GetRequest();
				return Result;
			}
		}
		
		/// <summary>
		/// Must be constructed while a context is current. Each new instance replaces any adapter
		/// request already stored in that context.
		/// </summary>
		public TAbstractAdapterRequest() : base()
		{
			Borland.Vcl.Units.WebCntxt.WebContext().SetAdapterRequest(this);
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
		
		static TAbstractAdapterRequest() 
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebCntxt).TypeHandle);
		}
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
	public partial class TAbstractAdapterResponse
	{
		
		/// <summary>
		/// Like GetRequest: read fresh from the current context each call, which must exist.
		/// </summary>
		internal TWebResponse GetResponse()
		{
			TWebResponse Result = default(TWebResponse);
			Result = Borland.Vcl.Units.WebCntxt.WebContext().Response;
			return Result;
		}
		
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
		/// Must be constructed while a context is current. Each new instance replaces the context's
		/// stored adapter response.
		/// </summary>
		public TAbstractAdapterResponse() : base()
		{
			Borland.Vcl.Units.WebCntxt.WebContext().SetAdapterResponse(this);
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
		
		static TAbstractAdapterResponse() 
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebCntxt).TypeHandle);
		}
	}
}
