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
	/// <summary>
	/// Abstract web context class. Represents the context in which a given request is processed.
	/// </summary>
	[TUnitName("Borland.Vcl.WebCntxt")]
	public abstract partial class TAbstractWebContext : IDisposable
	{
		protected internal bool Disposed_;

		/// <summary>
		/// Abstract method to return the end user in a request. Implemented by the source context
		/// </summary>
		protected internal abstract IWebEndUser GetEndUser();

		/// <summary>
		/// Abstract method to return the web request instance. Implemented by the source context
		/// </summary>
		protected internal abstract TWebRequest GetWebRequest();

		/// <summary>
		/// Abstract method to return the web response instance. Implemented by the source context
		/// </summary>
		protected internal abstract TWebResponse GetWebResponse();

		/// <summary>
		/// Abstract method to get the adapter request from the source context
		/// </summary>
		[return: IInterface]
		protected internal abstract object GetAdapterRequest();

		/// <summary>
		/// Abstract method to get the adapter response from the source context
		/// </summary>
		[return: IInterface]
		protected internal abstract object GetAdapterResponse();

		/// <summary>
		/// Abstract method to set the adapter request in the source context
		/// </summary>
		protected internal abstract void SetAdapterRequest([IInterface] object Intf);

		/// <summary>
		/// Abstract method to set the adapter response in the source context
		/// </summary>
		protected internal abstract void SetAdapterResponse([IInterface] object Intf);

		/// <summary>
		/// Abstract method to get the backwards compatibility list from the destination context
		/// </summary>
		protected internal abstract TAbstractWebModuleList GetWebModules();

		/// <summary>
		/// Abstract method to get the session from the destination context
		/// </summary>
		protected internal abstract TAbstractWebSession GetSession();

		/// <summary>
		/// Abstract method to get the number of action/page combinations. Implemented in the destination context
		/// </summary>
		protected internal abstract int GetPageCount();

		/// <summary>
		/// Abstract method to get the info of an action/page combination. Implemented in the destination context
		/// </summary>
		protected internal abstract IWebPageInfo GetPageInfo(int I);

		/// <summary>
		/// Abstract method to get the page name being dispatched. Implemented in the destination context
		/// </summary>
		protected internal abstract string GetDispatchedPageName();

		/// <summary>
		/// Abstract method to set the page name being dispatched. Implemented in the destination context
		/// </summary>
		protected internal abstract void SetDispatchedPageName([In] string APageName);

		/// <summary>
		/// Abstract method to get the page name being requested. Implemented in the destination context
		/// </summary>
		protected internal abstract string GetRequestedPageName();

		/// <summary>
		/// Abstract method to set the page name being requested. Implemented in the destination context
		/// </summary>
		protected internal abstract void SetRequestedPageName([In] string APageName);

		/// <summary>
		/// methods to find web application modules given a search string to attach to the request being processed
		/// </summary>
		public abstract System.ComponentModel.Component FindApplicationModule(object WebModuleContext);

		/// <summary>
		/// Look for a module with a name matching the class string
		/// </summary>
		public abstract System.ComponentModel.Component FindModuleName([In] string AClass);

		/// <summary>
		/// Search for a web module page (a component that supports the uniquely named page protocol)
		/// </summary>
		public abstract bool FindPage([In] string APage, TFindPageOptions AOptions, [Out] out object AComponent);

		/// <summary>
		/// Search for a web module page info (and instance, if one is open already)
		/// </summary>
		public abstract bool FindPageInfo([In] string APage, TFindPageOptions AOptions, out TAbstractWebPageInfo APageInfo);

		/// <summary>
		/// Look for a module data container by name.
		/// </summary>
		public abstract System.ComponentModel.Component FindVariableContainer([In] string AIdent);

		public TAbstractWebContext()
		{
			if (Borland.Vcl.Units.WebCntxt.SetWebContextProc != null)
			{
				Borland.Vcl.Units.WebCntxt.SetWebContextProc(this);
			}
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (Borland.Vcl.Units.WebCntxt.SetWebContextProc != null)
				{
					Borland.Vcl.Units.WebCntxt.SetWebContextProc(null);
				}
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Encapulated access to the web request object
		/// </summary>
		[Browsable(false)]
		public TWebRequest Request
		{
			get
			{
				TWebRequest Result = GetWebRequest();
				return Result;
			}
		}

		/// <summary>
		/// Encapsulated access to the web response object
		/// </summary>
		[Browsable(false)]
		public TWebResponse Response
		{
			get
			{
				TWebResponse Result = GetWebResponse();
				return Result;
			}
		}

		/// <summary>
		/// Encapsulate the adapter request via the source context
		/// </summary>
		[Browsable(false)]
		public object AdapterRequest
		{
			[return: IInterface]
			get
			{
				object Result = GetAdapterRequest();
				return Result;
			}
		}

		/// <summary>
		/// Encapsulate the adapter response via the source context
		/// </summary>
		[Browsable(false)]
		public object AdapterResponse
		{
			[return: IInterface]
			get
			{
				object Result = GetAdapterResponse();
				return Result;
			}
		}

		/// <summary>
		/// Encapsulate the destination context via the sessions
		/// </summary>
		[Browsable(false)]
		public TAbstractWebSession Session
		{
			get
			{
				TAbstractWebSession Result = GetSession();
				return Result;
			}
		}

		/// <summary>
		/// Encapsulate the destination context via the collection wrapper for backwards compatibility
		/// </summary>
		[Browsable(false)]
		public TAbstractWebModuleList WebModules
		{
			get
			{
				TAbstractWebModuleList Result = GetWebModules();
				return Result;
			}
		}

		[Browsable(false)]
		public int PageCount
		{
			get
			{
				int Result = GetPageCount();
				return Result;
			}
		}

		[IndexerName("Pages")]
		[Browsable(false)]
		public IWebPageInfo this[int I]
		{
			get
			{
				IWebPageInfo Result = GetPageInfo(I);
				return Result;
			}
		}

		/// <summary>
		/// Encapsulate the destination context reference to the end user object
		/// </summary>
		[Browsable(false)]
		public IWebEndUser EndUser
		{
			get
			{
				IWebEndUser Result = GetEndUser();
				return Result;
			}
		}

		/// <summary>
		/// Encapsulate the destination context references to the page being dispatched
		/// </summary>
		[Browsable(false)]
		public string DispatchedPageName
		{
			get
			{
				string Result = GetDispatchedPageName();
				return Result;
			}
			set
			{
				SetDispatchedPageName(value);
			}
		}

		/// <summary>
		/// Encapsulate the destination context references to the page being requested
		/// </summary>
		[Browsable(false)]
		public string RequestedPageName
		{
			get
			{
				string Result = GetRequestedPageName();
				return Result;
			}
			set
			{
				SetRequestedPageName(value);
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

		static TAbstractWebContext()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebCntxt).TypeHandle);
		}
	}
}
