/*
 * Declares the abstract web module and web page factory bases, the page-info description class,
 * and the action item that matches HTTP requests and fills responses. A page module factory owns a
 * page-info object and sets that object's Factory link back to itself when constructed. Each
 * public property on these bases reads a protected Get method that subclasses override. Each
 * class's static constructor first runs the HTTPApp unit class constructor. A TWebActionItem is
 * matched by DispatchAction against the request's method type and path, using a TMask that is
 * cached and rebuilt only when the effective path changes.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitNameAttribute("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractWebModuleFactory
	{
		/// <summary>
		/// Subclasses supply these values; the matching read-only properties below only forward to
		/// them, so overriding a Get method changes what callers see through the property.
		/// </summary>
		protected internal abstract string GetModuleName();
		
		protected internal abstract bool GetIsAppModule();
		
		protected internal abstract Borland.Delphi.TClassReference GetComponentClass();
		
		protected internal abstract TWebModuleCreateMode GetCreateMode();
		
		protected internal abstract TWebModuleCacheMode GetCacheMode();
		
		/// <summary>
		/// The base factory describes no page and returns null; TAbstractWebPageModuleFactory
		/// overrides this to return the page info it owns.
		/// </summary>
		protected internal virtual TAbstractWebPageInfo GetWebPageInfo()
		{
			TAbstractWebPageInfo c = null;
			return c;
		}

		public abstract System.ComponentModel.Component GetModule();

		public abstract void PreventDestruction();

		[System.ComponentModel.Browsable(false)]
		public string ModuleName
		{
            get
            {
				string c = GetModuleName();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public bool IsAppModule
		{
            get
            {
				bool c = GetIsAppModule();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		[Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
		public Borland.Delphi.TClassReference ComponentClass
		{
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
			get
			{
				Borland.Delphi.TClassReference c = GetComponentClass();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public TWebModuleCreateMode CreateMode
		{
            get
            {
				TWebModuleCreateMode c = GetCreateMode();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public TWebModuleCacheMode CacheMode
		{
            get
            {
				TWebModuleCacheMode c = GetCacheMode();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public TAbstractWebPageInfo WebPageInfo
		{
            get
            {
				TAbstractWebPageInfo c = GetWebPageInfo();
				return c;
			}
		}
        
		/// <summary>
		/// Runs the HTTPApp unit class constructor before this type is first used, so that unit's
		/// static setup happens first.
		/// </summary>
		static TAbstractWebModuleFactory()
		{
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
        }
        
		public TAbstractWebModuleFactory()
		{
		}
        
		/// <summary>
		/// Free and the static class-style helpers below delegate to TObjectHelper, giving this
		/// .NET class the Delphi TObject-style API; the __ClassType parameter stands in for the
		/// implicit class reference.
		/// </summary>
		public void Free()
		{
            TObjectHelper.Free(this);
        }
        
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
		{
            return TObjectHelper.ClassType(this);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Borland.Vcl.TAbstractWebModuleFactory.__ClassType Self)
		{
            return TObjectHelper.ClassName(Self);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Borland.Vcl.TAbstractWebModuleFactory.__ClassType Self, [System.Runtime.InteropServices.In] string Name)
		{
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(Borland.Vcl.TAbstractWebModuleFactory.__ClassType Self)
		{
            return TObjectHelper.ClassParent(Self);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Borland.Vcl.TAbstractWebModuleFactory.__ClassType Self)
		{
            return TObjectHelper.ClassInfo(Self);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Borland.Vcl.TAbstractWebModuleFactory.__ClassType Self, Borland.Delphi.TClassReference AClass)
		{
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TAbstractWebModuleFactory.__ClassType Self, [System.Runtime.InteropServices.In] string AName)
		{
            return TObjectHelper.MethodAddress(Self, AName);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Borland.Vcl.TAbstractWebModuleFactory.__ClassType Self, System.Reflection.MemberInfo ACode)
		{
            return TObjectHelper.MethodName(Self, ACode);
        }

        
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
            return TObjectHelper.FieldAddress(this, AName);
        }

        
		public void Dispatch(ref object Message)
		{
            TObjectHelper.Dispatch(this, ref Message);
        }
        
	}

	[Borland.Delphi.TUnitNameAttribute("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractWebPageInfo
	{
		/// <summary>
		/// Back-reference to the owning page module factory, assigned through SetFactory by that
		/// factory's constructor.
		/// </summary>
		internal TAbstractWebPageModuleFactory FFactory;
		
		protected internal abstract string GetPageFile();
		
		protected internal abstract string GetPageName();
		
		/// <summary>
		/// By default PageHREF, PageDescription and PageTitle all return PageName; a subclass
		/// overrides only the ones that should differ.
		/// </summary>
		protected internal virtual string GetPageHREF()
		{
			string c = GetPageName();
			return c;
		}
		
		protected internal virtual string GetPageDescription()
		{
			string c = GetPageName();
			return c;
		}
		
		protected internal virtual string GetPageTitle()
		{
			string c = GetPageName();
			return c;
		}
		
		/// <summary>
		/// A page defaults to unpublished, requiring no login, and with an empty ViewAccess string
		/// unless a subclass overrides these.
		/// </summary>
		protected internal virtual bool GetIsPublished()
		{
			bool c = false;
			return c;
		}
		
		protected internal virtual bool GetIsLoginRequired()
		{
			bool c = false;
			return c;
		}
		
		protected internal virtual string GetViewAccess()
		{
			string c = "";
			return c;
		}
		
		[System.ComponentModel.Browsable(false)]
		public string PageHREF
		{
            get
            {
				string c = GetPageHREF();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public string PageDescription
		{
            get
            {
				string c = GetPageDescription();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public string PageTitle
		{
            get
            {
				string c = GetPageTitle();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public string PageName
		{
            get
            {
				string c = GetPageName();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public bool IsPublished
		{
            get
            {
				bool c = GetIsPublished();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public bool IsLoginRequired
		{
            get
            {
				bool c = GetIsLoginRequired();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public string PageFile
		{
            get
            {
				string c = GetPageFile();
				return c;
			}
		}
        
		[System.ComponentModel.Browsable(false)]
		public string ViewAccess
		{
            get
            {
				string c = GetViewAccess();
				return c;
			}
		}
        
		protected internal TAbstractWebPageModuleFactory GetFactory()
		{
			TAbstractWebPageModuleFactory c = FFactory;
			return c;
		}
		
		/// <summary>
		/// Virtual so a subclass can react when the factory link is set; the base version only
		/// stores it.
		/// </summary>
		protected internal virtual void SetFactory(TAbstractWebPageModuleFactory AFactory)
		{
			FFactory = AFactory;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TAbstractWebPageModuleFactory Factory
		{
            get
            {
				TAbstractWebPageModuleFactory c = GetFactory();
				return c;
			}
			set
			{
				SetFactory(value);
			}
		}
        
		static TAbstractWebPageInfo()
		{
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
        }
        
		public TAbstractWebPageInfo()
		{
		}
        
		public void Free()
		{
            TObjectHelper.Free(this);
        }
        
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
		{
            return TObjectHelper.ClassType(this);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Borland.Vcl.TAbstractWebPageInfo.__ClassType Self)
		{
            return TObjectHelper.ClassName(Self);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Borland.Vcl.TAbstractWebPageInfo.__ClassType Self, [System.Runtime.InteropServices.In] string Name)
		{
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(Borland.Vcl.TAbstractWebPageInfo.__ClassType Self)
		{
            return TObjectHelper.ClassParent(Self);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Borland.Vcl.TAbstractWebPageInfo.__ClassType Self)
		{
            return TObjectHelper.ClassInfo(Self);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Borland.Vcl.TAbstractWebPageInfo.__ClassType Self, Borland.Delphi.TClassReference AClass)
		{
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TAbstractWebPageInfo.__ClassType Self, [System.Runtime.InteropServices.In] string AName)
		{
            return TObjectHelper.MethodAddress(Self, AName);
        }

        
		[Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Borland.Vcl.TAbstractWebPageInfo.__ClassType Self, System.Reflection.MemberInfo ACode)
		{
            return TObjectHelper.MethodName(Self, ACode);
        }

        
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
            return TObjectHelper.FieldAddress(this, AName);
        }

        
		public void Dispatch(ref object Message)
		{
            TObjectHelper.Dispatch(this, ref Message);
        }
        
	}

	[Borland.Delphi.TUnitNameAttribute("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractWebPageModuleFactory : Borland.Vcl.TAbstractWebModuleFactory, System.IDisposable
	{
		/// <summary>
		/// Page info owned by this factory; Dispose frees it.
		/// </summary>
		internal TAbstractWebPageInfo FWebPageInfo;
		/// <summary>
		/// Set once Dispose has run, so a second call does not free the page info again.
		/// </summary>
		protected internal bool Disposed_;
		
		protected internal override TAbstractWebPageInfo GetWebPageInfo()
		{
			TAbstractWebPageInfo c = FWebPageInfo;
			return c;
		}

		/// <summary>
		/// AWebPageInfo must not be null, because the constructor immediately writes its Factory
		/// property to link it back to this factory.
		/// </summary>
		public TAbstractWebPageModuleFactory(TAbstractWebPageInfo AWebPageInfo)
		{
            FWebPageInfo = AWebPageInfo;
			FWebPageInfo.Factory = this;
        }

        /// <summary>
        /// Frees the owned page info at most once and leaves FWebPageInfo set afterwards.
        /// </summary>
        public virtual void Dispose()
		{
            if (!Disposed_)
			{
                FWebPageInfo.Free();
				Disposed_ = true;
            }
        }
        
		static TAbstractWebPageModuleFactory()
		{
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
        }
        
	}

	[Borland.Delphi.TUnitNameAttribute("Borland.Vcl.HTTPApp")]
	public partial class TWebActionItem : Borland.Vcl.TCollectionItem
	{
		/// <summary>
		/// Single handler called after any producer output, with the chance to change the handled
		/// flag.
		/// </summary>
		internal THTTPMethodEvent FOnAction;
		internal string FPathInfo;
		internal TMethodType FMethodType;
		internal bool FDefault;
		internal bool FEnabled;
		/// <summary>
		/// FMaskPathInfo holds the path text FMask was built from, so GetMask can tell when the
		/// cached mask is out of date.
		/// </summary>
		internal string FMaskPathInfo;
		internal TMask FMask;
		internal string FName;
		/// <summary>
		/// FProducerContent and FProducer are kept mutually exclusive by their setters: assigning a
		/// non-null value to one clears the other.
		/// </summary>
		internal System.ComponentModel.Component FProducerContent;
		internal Borland.Vcl.TCustomContentProducer FProducer;
		internal bool Disposed_;
		
		/// <summary>
		/// Returns whether the action handled the request; the default action can be forced through
		/// DoDefault even when no path or method matches.
		/// </summary>
		internal bool DispatchAction(TWebRequest Request, TWebResponse Response, bool DoDefault)
		{
			bool supported;
			bool handled = false;
			// Because & binds tighter than ||, this reads as (FDefault & DoDefault) || (FEnabled
			// && methodMatches && pathMatches), so a default item runs on a DoDefault pass even
			// when disabled. A method type of 0 matches any request method.
			if (FDefault & DoDefault || FEnabled && (((byte) FMethodType == 0) || FMethodType == Request.MethodType) && GetMask().Matches(Request.InternalPathInfo))
			{
				// A TCustomContentProducer wins over ProducerContent; its output always counts as
				// handled.
				if (FProducer != null)
				{
					handled = true;
					Response.Content = FProducer.Content();
				}
				else
				{
					if (FProducerContent != null)
					{
						System.ComponentModel.Component component = FProducerContent;
						object intf;
						// ProducerContent is used only if the component implements
						// IProduceContent; otherwise handled stays false and the response content
						// is left alone.
						supported = Borland.Vcl.Units.SysUtils.Supports(component, typeof(Borland.Vcl.IProduceContent).TypeHandle, out intf);
						Borland.Vcl.IProduceContent producer = intf as Borland.Vcl.IProduceContent;
						handled = supported;
						if (handled)
						{
							Response.Content = producer.ProduceContent();
						}
					}
				}
				// handled is set to true before the handler runs, so a handler that leaves the
				// flag alone marks the request handled, and it can set the flag to false to let
				// dispatch continue.
				if (FOnAction != null)
				{
					handled = true;
					FOnAction(this, Request, Response, ref handled);
				}
			}
			return handled;
		}
		
		/// <summary>
		/// Turning Default on clears Default on every other item in the same collection, so setting
		/// it through this setter leaves at most one default action. Turning it off touches only
		/// this item.
		/// </summary>
		internal void SetDefault(bool Value)
		{
			if (Value != FDefault)
			{
				if (Value && base.Collection != null)
				{
					int first = 0;
					TWebActionItem item;
					// Inclusive-range loop: with Count 3, last becomes 2 and then 3, so index runs
					// 0, 1, 2; with Count 0 the body is skipped.
					int last = checked(base.Collection.Count - 1);
					int index = first;
					if (last >= index)
					{
						last = checked(last + 1);
						do
						{
							item = (base.Collection as Borland.Vcl.TWebActionItems)[index];
							// Uses the other item's Default property so each cleared item also
							// goes through SetDefault and raises its own Changed notification.
							if (!object.Equals(item, this) && item != null)
							{
								item.Default = false;
							}
							index = checked(index + 1);
						}
						while (index != last);
					}
				}
				// Changed(false) reports an edit of this item only and is called only when the
				// value actually differs.
				FDefault = Value;
				Changed(false);
			}
		}
		
		internal void SetEnabled(bool Value)
		{
			if (Value != FEnabled)
			{
				FEnabled = Value;
				Changed(false);
			}
		}
		
		internal void SetMethodType(Borland.Vcl.TMethodType Value)
		{
			if (Value != FMethodType)
			{
				FMethodType = Value;
				Changed(false);
			}
		}
		
		internal void SetOnAction(THTTPMethodEvent Value)
		{
			FOnAction = Value;
			Changed(false);
		}
		
		/// <summary>
		/// Normalizes the path before storing it, e.g. "orders" becomes "/orders", after
		/// DosPathToUnixPath converts the text.
		/// </summary>
		internal void SetPathInfo([System.Runtime.InteropServices.In] string Value)
		{
			string path = default;
			// An empty Value skips conversion and leaves path at its default.
			if (Borland.Delphi.Units.System.CompStr(Value, "") != 0)
			{
				path = Borland.Vcl.Units.HTTPApp.DosPathToUnixPath(Value);
			}
			if (Borland.Delphi.Units.System.CompStr(path, "") != 0 && path[0] != '/')
			{
				Borland.Delphi.Units.System.Insert("/", ref path, 1);
			}
			// A path equal to "/" plus the current producer's name is stored as empty, so
			// GetPathInfo keeps following the producer's name if the producer is renamed.
			if (FProducer != null && Borland.Delphi.Units.System.CompStr(path, ProducerPathInfo()) == 0)
			{
				path = "";
			}
			// AnsiCompareText ignores case, so changing only the case, e.g. "/Orders" to
			// "/orders", is treated as no change and the old text is kept.
			if (Borland.Vcl.Units.SysUtils.AnsiCompareText(FPathInfo, path) != 0)
			{
				FPathInfo = path;
				Changed(false);
			}
		}
		
		/// <summary>
		/// FreeNotification registers the owning collection's WebDispatcher to be told when the
		/// producer is freed. Assigning null clears only FProducer and leaves ProducerContent as it
		/// is.
		/// </summary>
		internal void SetProducer([System.Runtime.InteropServices.In] Borland.Vcl.TCustomContentProducer Value)
		{
			if (Value != null)
			{
				Value.FreeNotification(((base.Collection) as Borland.Vcl.TWebActionItems).WebDispatcher);
				FProducerContent = null;
			}
			FProducer = Value;
		}
		
		/// <summary>
		/// Returns a mask for the current effective path, building a new one only when none exists
		/// yet or when the path differs from FMaskPathInfo ignoring case.
		/// </summary>
		internal TMask GetMask()
		{
			TMask mask, result;
			string pathInfo = GetPathInfo();
			if (FMask == null || Borland.Vcl.Units.SysUtils.AnsiCompareText(FMaskPathInfo, pathInfo) != 0)
			{
				// The new mask is created before the old one is released, so a failure in the
				// steps below still leaves a mask to free.
				mask = new TMask(pathInfo);
				try
				{
					FMaskPathInfo = pathInfo;
					// Frees the previous mask before the new one replaces it.
					if (FMask != null)
					{
						FMask.Free();
						FMask = null;
					}
				}
				catch (System.Exception ex)
				{
					// Records the exception as the current Delphi exception object and frees the
					// half-installed new mask before rethrowing, so that mask is not kept in
					// memory.
					object exceptionObject = ex is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) ex).WrappedException : ex;
					Borland.Delphi.Units.System.ExceptObject = exceptionObject;
					mask.Free();
					throw;
				}
				// Cached until the effective path changes, so repeated dispatches reuse the same
				// TMask.
				FMask = mask;
			}
			result = FMask;
			return result;
		}
		
		/// <summary>
		/// Builds the implicit path from the producer's component name, e.g. a producer named
		/// "Report" gives "/Report"; it requires a producer and raises an assertion failure without
		/// one.
		/// </summary>
		internal string ProducerPathInfo()
		{
			if (FProducer == null)
			{
				Borland.Delphi.Units.System._Assert("Assertion failure", "W:\\Build\\LibD2007\\WebBroker\\Borland.Vcl.HTTPApp.pas", 1224);
			}
			string c = string.Concat("/", FProducer.Name);
			return c;
		}
		
		/// <summary>
		/// Like SetProducer, but for any component; FreeNotification goes through TComponentHelper
		/// because Component has no such method of its own.
		/// </summary>
		internal void SetProducerContent([System.Runtime.InteropServices.In] System.ComponentModel.Component Value)
		{
			if (Value != null)
			{
				TComponentHelper.FreeNotification(Value, ((base.Collection) as Borland.Vcl.TWebActionItems).WebDispatcher);
				FProducer = null;
			}
			FProducerContent = Value;
		}
		
		/// <summary>
		/// Copies only Default, PathInfo, Enabled and MethodType; Name, producers and OnAction are
		/// not copied. For any other destination type the base class handles the copy.
		/// </summary>
		protected internal override void AssignTo(System.MarshalByRefObject Dest)
		{
			if (((object) Dest) is TWebActionItem)
			{
				if (base.Collection != null)
				{
					// BeginUpdate/EndUpdate on this item's collection groups the change
					// notifications from the copy; EndUpdate runs even if a setter throws.
					base.Collection.BeginUpdate();
				}
				try
				{
					TWebActionItem c = ((object) Dest) as TWebActionItem;
					// Goes through the destination's Default setter, so making it the default
					// clears Default on the other items in the destination's collection.
					c.Default = Default;
					// PathInfo is read through the getter, so a producer-derived path is copied as
					// explicit text.
					c.PathInfo = PathInfo;
					c.Enabled = Enabled;
					c.MethodType = MethodType;
				}
				finally
				{
					if (base.Collection != null)
					{
						base.Collection.EndUpdate();
					}
				}
			}
			else
			{
				base.AssignTo(Dest);
			}
		}
		
		protected internal override string GetDisplayName()
		{
			string c = FName;
			return c;
		}
		
		/// <summary>
		/// Names must be unique within the collection, compared ignoring case; a duplicate raises
		/// EWebBrokerException with the sDuplicateActionName resource text.
		/// </summary>
		protected internal override void SetDisplayName([System.Runtime.InteropServices.In] string Value)
		{
			// A rename that changes only case, such as "Foo" to "foo", counts as equal and is
			// ignored, leaving FName unchanged.
			if (Borland.Vcl.Units.SysUtils.AnsiCompareText(Value, FName) != 0)
			{
				if (base.Collection != null)
				{
					int first = 0;
					TWebActionItem item;
					int last = checked(base.Collection.Count - 1);
					int index = first;
					if (last >= index)
					{
						last = checked(last + 1);
						do
						{
							item = (base.Collection as Borland.Vcl.TWebActionItems)[index];
							// Skips this item itself so keeping its own name never counts as a
							// duplicate.
							if (!object.Equals(item, this) && item != null && Borland.Vcl.Units.SysUtils.AnsiCompareText(Value, item.Name) == 0)
							{
								throw new Borland.Vcl.EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sDuplicateActionName"));
							}
							index = checked(index + 1);
						}
						while (index != last);
					}
				}
				// Stored only after every other item has been checked, so a rejected name leaves
				// FName untouched.
				FName = Value;
				Changed(false);
			}
		}
		
		/// <summary>
		/// Effective path used for matching: the stored path, or "/" plus the producer's name when
		/// nothing is stored and a producer is set.
		/// </summary>
		protected internal string GetPathInfo()
		{
			string c;
			if (Borland.Delphi.Units.System.CompStr(FPathInfo, "") == 0 && FProducer != null)
			{
				c = ProducerPathInfo();
			}
			else
			{
				c = FPathInfo;
			}
			return c;
		}

		/// <summary>
		/// New items start enabled; Default is false and the method type is 0, which matches any
		/// method.
		/// </summary>
		public TWebActionItem(TCollection Collection) : base(Collection)
		{
			FEnabled = true;
        }
        
		/// <summary>
		/// Disposed_ keeps a repeated Destroy from freeing the mask and running base cleanup twice.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FMask.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
        
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool Default
		{
            get
            {
				bool c = FDefault;
				return c;
			}
            set
            {
				SetDefault(value);
			}
		}
        
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool Enabled
		{
            get
            {
				bool c = FEnabled;
				return c;
			}
            set
            {
				SetEnabled(value);
			}
		}
        
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public Borland.Vcl.TMethodType MethodType
		{
            get
            {
				Borland.Vcl.TMethodType c = FMethodType;
				return c;
			}
            set
            {
				SetMethodType(value);
			}
		}
        
		/// <summary>
		/// Name is the item's display name, so renaming goes through the duplicate check in
		/// SetDisplayName.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string Name
		{
            get
            {
				string c = GetDisplayName();
				return c;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetDisplayName(value);
			}
		}
        
		/// <summary>
		/// Reads return the effective path, which may come from the producer; writes go through the
		/// normalization in SetPathInfo.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string PathInfo
		{
            get
            {
				string c = GetPathInfo();
				return c;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetPathInfo(value);
			}
		}
        
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TCustomContentProducer Producer
		{
            get
            {
				Borland.Vcl.TCustomContentProducer c = FProducer;
				return c;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetProducer(value);
			}
		}
        
		[System.ComponentModel.Browsable(true)]
		public System.ComponentModel.Component ProducerContent
		{
            get
            {
				System.ComponentModel.Component c = FProducerContent;
				return c;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetProducerContent(value);
			}
		}
        
		/// <summary>
		/// Synchronized accessors for the single OnAction handler, which also back the event's add
		/// and remove.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public THTTPMethodEvent get_OnAction()
		{
            THTTPMethodEvent c = FOnAction;
			return c;
        }
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAction(THTTPMethodEvent Value)
		{
			SetOnAction(Value);
        }
        
		/// <summary>
		/// Holds one handler only: add replaces whatever handler was there instead of combining
		/// delegates.
		/// </summary>
		public event Borland.Vcl.THTTPMethodEvent OnAction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAction(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Remove clears the handler only when the given delegate equals the current one;
				// any other value is ignored.
				if (FOnAction == value)
				{
					set_OnAction(null);
				}
			}
		}
        
		/// <summary>
		/// As in the other classes, runs the HTTPApp unit class constructor before this type is
		/// first used.
		/// </summary>
		static TWebActionItem()
		{
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
        }
        
	}

}
