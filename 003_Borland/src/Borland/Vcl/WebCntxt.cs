/*
 * Defines the abstract per-request web context and the registry of web module factories.
 * TAbstractWebContext hands itself to the SetWebContextProc hook, when one is assigned, as it is
 * constructed, and hands null to that hook on its first Dispose call. Its public properties only
 * forward to abstract getters and setters that a subclass implements. TWebModuleFactoryList keeps
 * factories in an owned TObjectList, rejects a factory already in the list or a second app-module
 * factory, and remembers the app-module one separately. Both classes end with wrappers that pass
 * the instance or a class reference on to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Schema;

namespace Borland.Vcl
{
    [Borland.Delphi.TUnitNameAttribute("Borland.Vcl.WebCntxt")]
    public abstract partial class TAbstractWebContext : System.IDisposable
    {
        #region Fields
        /// <summary>
        /// Set by Dispose, so repeated Dispose calls pass null to the hook only once per instance.
        /// </summary>
        protected internal bool Disposed_;
        #endregion
        #region Methods
        /// <summary>
        /// Each abstract Get/Set here backs one public property below, so a subclass decides where
        /// the request, response, session and page data come from and how they are stored.
        /// </summary>
        protected internal abstract IWebEndUser GetEndUser();

        protected internal abstract TWebRequest GetWebRequest();

        protected internal abstract TWebResponse GetWebResponse();

        /// <summary>
        /// The adapter request and response are typed only as object with the IInterface marker;
        /// this class puts no other type rule on them.
        /// </summary>
        [return: Borland.Delphi.IInterface]
        protected internal abstract object GetAdapterRequest();

        [return: Borland.Delphi.IInterface]
        protected internal abstract object GetAdapterResponse();

        /// <summary>
        /// No public setter property wraps this or SetAdapterResponse, so only code with protected
        /// internal access can replace the adapter objects.
        /// </summary>
        protected internal abstract void SetAdapterRequest([Borland.Delphi.IInterface] object Intf);

        protected internal abstract void SetAdapterResponse([Borland.Delphi.IInterface] object Intf);

        protected internal abstract TAbstractWebModuleList GetWebModules();

        protected internal abstract TAbstractWebSession GetSession();

        protected internal abstract System.Int32 GetPageCount();

        protected internal abstract IWebPageInfo GetPageInfo(System.Int32 I);

        protected internal abstract System.String GetDispatchedPageName();

        protected internal abstract void SetDispatchedPageName([System.Runtime.InteropServices.In] System.String APageName);

        protected internal abstract System.String GetRequestedPageName();

        protected internal abstract void SetRequestedPageName([System.Runtime.InteropServices.In] System.String APageName);
        #endregion

        /// <summary>
        /// A C# base constructor runs before the subclass constructor body, so the hook receives
        /// this instance before any setup in that body has run. When the hook is null, no
        /// registration takes place.
        /// </summary>
        public TAbstractWebContext()
        {
            if (Borland.Vcl.Units.WebCntxt.SetWebContextProc != null)
            {
                Borland.Vcl.Units.WebCntxt.SetWebContextProc((this));
            }
        }
        /// <summary>
        /// The hook gets null without any check of which context it currently holds, and Disposed_
        /// is set even when no hook is assigned. A subclass override that does not call this
        /// version skips both steps.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (Borland.Vcl.Units.WebCntxt.SetWebContextProc != null)
                {
                    Borland.Vcl.Units.WebCntxt.SetWebContextProc((null));
                }
                Disposed_ = true;
            }
        }
        #region Methods
        /// <summary>
        /// The Find members are left entirely to subclasses. The Boolean ones report success and
        /// return the found object through their out parameter.
        /// </summary>
        public abstract System.ComponentModel.Component FindApplicationModule(System.Object WebModuleContext);

        public abstract System.ComponentModel.Component FindModuleName([System.Runtime.InteropServices.In] System.String AClass);

        public abstract System.ComponentModel.Component FindModuleClass(Borland.Delphi.TClass AClass);

        public abstract System.Boolean FindDefaultPageInfo(Borland.Delphi.TClass AComponentClass, out TAbstractWebPageInfo APageInfo);

        public abstract System.Boolean FindPage([System.Runtime.InteropServices.In] System.String APage, TFindPageOptions AOptions, out System.Object AComponent);

        public abstract System.Boolean FindPageInfo([System.Runtime.InteropServices.In] System.String APage, TFindPageOptions AOptions, out TAbstractWebPageInfo APageInfo);

        public abstract System.ComponentModel.Component FindVariableContainer([System.Runtime.InteropServices.In] System.String AIdent);
        #endregion
        #region Properties
        /// <summary>
        /// The Browsable(false) attributes on these properties keep them out of the design-time
        /// property browser; every getter just calls the matching abstract method.
        /// </summary>
        [Browsable(false)]
        public TWebRequest Request
        {
            get
            {
                return GetWebRequest();
            }
        }

        [Browsable(false)]
        public TWebResponse Response
        {
            get
            {
                return GetWebResponse();
            }
        }

        [Browsable(false)]
        [Borland.Delphi.IInterface]
        public object AdapterRequest
        {
            [return: Borland.Delphi.IInterface]
            get
            {
                return GetAdapterRequest();
            }
        }

        [Browsable(false)]
        [Borland.Delphi.IInterface]
        public object AdapterResponse
        {
            [return: Borland.Delphi.IInterface]
            get
            {
                return GetAdapterResponse();
            }
        }

        [Browsable(false)]
        public TAbstractWebSession Session
        {
            get
            {
                return GetSession();
            }
        }

        [Browsable(false)]
        public TAbstractWebModuleList WebModules
        {
            get
            {
                return GetWebModules();
            }
        }

        [Browsable(false)]
        public System.Int32 PageCount
        {
            get
            {
                return GetPageCount();
            }
        }

        /// <summary>
        /// IndexerName makes this indexer appear as Pages to other .NET languages and to reflection
        /// instead of the default Item.
        /// </summary>
        [Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("Pages")]
        public IWebPageInfo this[System.Int32 I]
        {
            get
            {
                return GetPageInfo(I);
            }
        }

        [Browsable(false)]
        public IWebEndUser EndUser
        {
            get
            {
                return GetEndUser();
            }
        }

        /// <summary>
        /// Both the getter and the setter delegate to the subclass, so whether a value that was set
        /// can be read back unchanged depends on that implementation.
        /// </summary>
        [Browsable(false)]
        public System.String DispatchedPageName
        {
            get
            {
                return GetDispatchedPageName();
            }

            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDispatchedPageName(value);
            }
        }

        /// <summary>
        /// Kept apart from DispatchedPageName, with its own abstract getter and setter pair.
        /// </summary>
        [Browsable(false)]
        public System.String RequestedPageName
        {
            get
            {
                return GetRequestedPageName();
            }

            [param: System.Runtime.InteropServices.In]
            set
            {
                SetRequestedPageName(value);
            }
        }
        #endregion
        #region wrappers for methods
        /// <summary>
        /// Free and the members after it call a TObjectHelper method with this instance or a class
        /// reference and return its result unchanged.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free((this));
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
        {
            Borland.Delphi.TClassReference _r;
            _r = Borland.Delphi.TObjectHelper.ClassType((this));
            return _r;
        }

        /// <summary>
        /// The static wrappers marked TMethodAttribute(4) take an explicit metaclass Self and cast
        /// it to TClassReference, so the class named by Self, not an instance, is passed to the
        /// helper.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String ClassName(Borland.Vcl.TAbstractWebContext.MetaTAbstractWebContext Self)
        {
            System.String _r;
            _r = Borland.Delphi.TObjectHelper.ClassName(((Borland.Delphi.TClassReference)(Self)));
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean ClassNameIs(Borland.Vcl.TAbstractWebContext.MetaTAbstractWebContext Self, [System.Runtime.InteropServices.In] System.String Name)
        {
            System.Boolean _r;
            _r = Borland.Delphi.TObjectHelper.ClassNameIs(((Borland.Delphi.TClassReference)(Self)), Name);
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(Borland.Vcl.TAbstractWebContext.MetaTAbstractWebContext Self)
        {
            Borland.Delphi.TClassReference _r;
            _r = Borland.Delphi.TObjectHelper.ClassParent(((Borland.Delphi.TClassReference)(Self)));
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(Borland.Vcl.TAbstractWebContext.MetaTAbstractWebContext Self)
        {
            System.Type _r;
            _r = Borland.Delphi.TObjectHelper.ClassInfo(((Borland.Delphi.TClassReference)(Self)));
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean InheritsFrom(Borland.Vcl.TAbstractWebContext.MetaTAbstractWebContext Self, Borland.Delphi.TClassReference AClass)
        {
            System.Boolean _r;
            _r = Borland.Delphi.TObjectHelper.InheritsFrom(((Borland.Delphi.TClassReference)(Self)), AClass);
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TAbstractWebContext.MetaTAbstractWebContext Self, [System.Runtime.InteropServices.In] System.String AName)
        {
            System.Reflection.MemberInfo _r;
            _r = Borland.Delphi.TObjectHelper.MethodAddress(((Borland.Delphi.TClassReference)(Self)), AName);
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String MethodName(Borland.Vcl.TAbstractWebContext.MetaTAbstractWebContext Self, System.Reflection.MemberInfo ACode)
        {
            System.String _r;
            _r = Borland.Delphi.TObjectHelper.MethodName(((Borland.Delphi.TClassReference)(Self)), ACode);
            return _r;
        }

        /// <summary>
        /// Looks up by AName through TObjectHelper.FieldAddress on this instance and returns
        /// whatever that helper returns.
        /// </summary>
        public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
        {
            System.Object _r;
            _r = Borland.Delphi.TObjectHelper.FieldAddress((this), AName);
            return _r;
        }

        /// <summary>
        /// Message is passed by ref, so any change TObjectHelper.Dispatch makes to it reaches the
        /// caller.
        /// </summary>
        public void Dispatch(ref System.Object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch((this), ref Message);
        }
        #endregion
    }
    [Borland.Delphi.TUnitNameAttribute("Borland.Vcl.WebReq")]
    public partial class TWebModuleFactoryList : System.IDisposable
    {
        #region Fields
        /// <summary>
        /// Assigned only by AddFactory when the factory's IsAppModule is true. The duplicate check
        /// there keeps it to one factory, and Dispose leaves it as it is.
        /// </summary>
        internal Borland.Vcl.TAbstractWebModuleFactory FAppModuleFactory;

        /// <summary>
        /// Created in the constructor and released in Dispose. AddFactory appends to it, and
        /// ItemCount and Items read it.
        /// </summary>
        internal TObjectList FList;

        protected internal System.Boolean Disposed_;
        #endregion
        #region Methods
        /// <summary>
        /// Reads FList directly, so it relies on the list created in the constructor.
        /// </summary>
        internal System.Int32 GetItemCount()
        {
            return FList.Count;
        }

        /// <summary>
        /// Returns null rather than throwing when the stored entry is not a
        /// TAbstractWebModuleFactory. AddFactory only adds that type, so a null result comes only
        /// from an entry added some other way.
        /// </summary>
        protected internal Borland.Vcl.TAbstractWebModuleFactory GetItem(System.Int32 I)
        {
            Borland.Vcl.TAbstractWebModuleFactory Result = default(Borland.Vcl.TAbstractWebModuleFactory);
            object _tempvar1 = FList[I];
            if (_tempvar1 is Borland.Vcl.TAbstractWebModuleFactory) Result = (Borland.Vcl.TAbstractWebModuleFactory)_tempvar1;
            return Result;
        }
        #endregion

        /// <summary>
        /// The new list starts empty and AppModuleFactory starts null.
        /// </summary>
        public TWebModuleFactoryList()
        {
            FList = new TObjectList();
        }
        /// <summary>
        /// Only the list object is freed here, and FAppModuleFactory keeps its reference after
        /// Dispose.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }
        #region Methods
        /// <summary>
        /// The checks run in order: duplicate first, then the app-module rule, then the append. For
        /// example, adding app-module factory A and then app-module factory B throws the
        /// app-factory error and leaves ItemCount at 1. Adding A a second time throws the duplicate
        /// error before IsAppModule is read.
        /// </summary>
        public void AddFactory(Borland.Vcl.TAbstractWebModuleFactory AFactory)
        {
            if (FList.IndexOf((AFactory)) != -1)
            {
                throw new Borland.Vcl.EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sFactoryAlreadyRegistered"));
            }
            // Non-app-module factories skip this block, so any number of them can be registered.
            if (AFactory.IsAppModule)
            {
                if (AppModuleFactory != null)
                {
                    throw new Borland.Vcl.EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sAppFactoryAlreadyRegistered"));
                }
                // Set before the Add call below, so the registered app factory is recorded before
                // it joins the list.
                FAppModuleFactory = AFactory;
            }
            FList.Add((AFactory));
        }
        #endregion
        #region Properties
        /// <summary>
        /// Stays null until a factory whose IsAppModule is true has been added.
        /// </summary>
        [Browsable(false)]
        public Borland.Vcl.TAbstractWebModuleFactory AppModuleFactory
        {
            get
            {
                return FAppModuleFactory;
            }
        }

        /// <summary>
        /// Items goes through GetItem, so a non-factory entry reads as null. Valid indexes run from
        /// 0 to ItemCount minus 1.
        /// </summary>
        [Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("Items")]
        public Borland.Vcl.TAbstractWebModuleFactory this[System.Int32 I]
        {
            get
            {
                return GetItem(I);
            }
        }

        [Browsable(false)]
        public System.Int32 ItemCount
        {
            get
            {
                return GetItemCount();
            }
        }
        #endregion
        #region wrappers for methods
        /// <summary>
        /// These wrappers mirror the ones on TAbstractWebContext, but they take this class's own
        /// metaclass as Self.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free((this));
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
        {
            Borland.Delphi.TClassReference _r;
            _r = Borland.Delphi.TObjectHelper.ClassType((this));
            return _r;
        }

        /// <summary>
        /// Self is cast to TClassReference, so the name comes from the class Self refers to.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String ClassName(Borland.Vcl.TWebModuleFactoryList.MetaTWebModuleFactoryList Self)
        {
            System.String _r;
            _r = Borland.Delphi.TObjectHelper.ClassName(((Borland.Delphi.TClassReference)(Self)));
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean ClassNameIs(Borland.Vcl.TWebModuleFactoryList.MetaTWebModuleFactoryList Self, [System.Runtime.InteropServices.In] System.String Name)
        {
            System.Boolean _r;
            _r = Borland.Delphi.TObjectHelper.ClassNameIs(((Borland.Delphi.TClassReference)(Self)), Name);
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(Borland.Vcl.TWebModuleFactoryList.MetaTWebModuleFactoryList Self)
        {
            Borland.Delphi.TClassReference _r;
            _r = Borland.Delphi.TObjectHelper.ClassParent(((Borland.Delphi.TClassReference)(Self)));
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(Borland.Vcl.TWebModuleFactoryList.MetaTWebModuleFactoryList Self)
        {
            System.Type _r;
            _r = Borland.Delphi.TObjectHelper.ClassInfo(((Borland.Delphi.TClassReference)(Self)));
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean InheritsFrom(Borland.Vcl.TWebModuleFactoryList.MetaTWebModuleFactoryList Self, Borland.Delphi.TClassReference AClass)
        {
            System.Boolean _r;
            _r = Borland.Delphi.TObjectHelper.InheritsFrom(((Borland.Delphi.TClassReference)(Self)), AClass);
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TWebModuleFactoryList.MetaTWebModuleFactoryList Self, [System.Runtime.InteropServices.In] System.String AName)
        {
            System.Reflection.MemberInfo _r;
            _r = Borland.Delphi.TObjectHelper.MethodAddress(((Borland.Delphi.TClassReference)(Self)), AName);
            return _r;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String MethodName(Borland.Vcl.TWebModuleFactoryList.MetaTWebModuleFactoryList Self, System.Reflection.MemberInfo ACode)
        {
            System.String _r;
            _r = Borland.Delphi.TObjectHelper.MethodName(((Borland.Delphi.TClassReference)(Self)), ACode);
            return _r;
        }

        public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
        {
            System.Object _r;
            _r = Borland.Delphi.TObjectHelper.FieldAddress((this), AName);
            return _r;
        }

        /// <summary>
        /// Message is passed by ref to TObjectHelper.Dispatch, which can replace it before it
        /// returns to the caller.
        /// </summary>
        public void Dispatch(ref System.Object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch((this), ref Message);
        }
        #endregion
    }
}
