/*
 * Routes HTTP requests to handlers and reports failures as error responses. `DispatchAction`
 * tries, in order, a before-dispatch hook, the action items in `FActions`, the `IWebDispatch`
 * components in `FDispatchList`, the remembered default action, the virtual `DoDefaultAction`, and
 * finally an after-dispatch hook. `FRequest` and `FResponse` hold the current request and
 * response. `HandleRequest`, `InitContext` and `DispatchAction` set them, and the
 * `Request`/`Response` properties and `HandleException` read them. In multi-module use,
 * `InitContext` must come first: it empties `FDispatchList`, which `InitModule` then refills for
 * each module. `FDispatchList` is also filled when an owner's components are scanned at
 * construction and when `Notification` reports an insert.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using TComponent = System.ComponentModel.Component;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.HTTPApp")]
    public partial class TCustomWebDispatcher : global::Borland.Vcl.TDataModule , IWebRequestHandler, IWebDispatchActions, IWebDispatcherAccess, IMultiModuleSupport, IWebExceptionHandler
    {
        /// <summary>
        /// Ordered action collection; `DispatchAction` scans it from index 0, so earlier items take
        /// precedence over later ones.
        /// </summary>
        internal TWebActionItems FActions;
        /// <summary>
        /// Makes `Destroy` run its body at most once; a second call does nothing.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Current request; it stays in place after dispatch until the next `HandleRequest`,
        /// `InitContext` or `DispatchAction` call replaces it.
        /// </summary>
        internal TWebRequest FRequest;
        internal TWebResponse FResponse;
        internal THTTPMethodEvent FBeforeDispatch;
        internal THTTPMethodEvent FAfterDispatch;
        /// <summary>
        /// Components reachable through `IWebDispatch`; the list is created with `OwnsObjects`
        /// false, so clearing or freeing it does not free the components.
        /// </summary>
        internal TComponentList FDispatchList;
        /// <summary>
        /// The constructors and event accessors treat this as a single handler slot, not a
        /// multicast chain.
        /// </summary>
        internal TWebExceptionEvent FOnException;
        internal TWebActionItem GetAction(int Index)
        {
            return FActions[Index];
        }

        /// <summary>
        /// Copies the items into the existing collection through `Assign`, so `FActions` keeps its
        /// identity and owner.
        /// </summary>
        internal void SetActions(TWebActionItems Value)
        {
            FActions.Assign(Value);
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
        /// Returns true when some stage of `DispatchAction` handled the request; storing the pair
        /// first lets handlers read `Request` and `Response` during dispatch.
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
        /// Clearing the list drops components found for a previous module, so they are not
        /// dispatched to for this request.
        /// </summary>
        protected internal void InitContext(TWebRequest Request, TWebResponse Response)
        {
            FRequest = Request;
            FResponse = Response;
            FDispatchList.Clear();
        }
        void IMultiModuleSupport.InitContext(TWebRequest Request, TWebResponse Response)
        {
            this.InitContext(Request, Response);
        }

        /// <summary>
        /// A null module is ignored. Each owned component that supports `IWebDispatch` is appended
        /// without a duplicate check, so calling this twice with one module lists its components
        /// twice.
        /// </summary>
        protected internal void InitModule(TComponent AModule)
        {
            if (AModule != null)
            {
                TComponent LComponent;
                for (int I = 0, LLast = TComponentHelper.get_ComponentCount(AModule) - 1; I <= LLast; I++)
                {
                    LComponent = TComponentHelper.get_Components(AModule, I);
                    object LIntf;
                    if (Borland.Vcl.Units.SysUtils.Supports(LComponent, typeof(IWebDispatch).TypeHandle, out LIntf))
                    {
                        FDispatchList.Add(LComponent);
                    }
                }
            }
        }
        void IMultiModuleSupport.InitModule(TComponent AModule)
        {
            this.InitModule(AModule);
        }
        /// <summary>
        /// No per-request cleanup is needed here; `FDispatchList` is reset by the next
        /// `InitContext`.
        /// </summary>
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
        /// `Handled` ends true when an `OnException` handler keeps it true, or when a response
        /// exists and the built-in error page is produced. It stays false only when no handler took
        /// it and `Response` is null.
        /// </summary>
        protected internal void HandleException(Exception E, ref bool Handled)
        {
            Handled = false;
            if (FOnException != null)
            {
                // Presetting `Handled` to true and the status to 500 means a handler that does
                // nothing still sends a 500 response; it can clear `Handled` to fall through to
                // the built-in page below.
                Handled = true;
                if (Response != null)
                {
                    Response.StatusCode = 500;
                }
                FOnException(this, E, ref Handled);
                if (Handled && Response != null)
                {
                    Response.SendResponse();
                }
            }
            // Also reached after a handler cleared `Handled`. Then the content is overwritten with
            // the formatted error text, built from the exception message and the request path.
            if (!Handled && Response != null)
            {
                TWebResponse LResponse;
                string LFormat;
                string LContent;
                LResponse = Response;
                LFormat = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sInternalApplicationError");
                object[] LArgs = new object[2];
                LArgs[0] = E.Message;
                LArgs[1] = Request.PathInfo;
                LContent = Borland.Vcl.Units.SysUtils.Format(LFormat, LArgs);
                LResponse.Content = LContent;
                // The content is always replaced, but the 500 status and send are skipped when a
                // response has already gone out, for example from the handler above.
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
        /// A response already sent counts as handled, and nothing runs. Example: three actions,
        /// none matching, item 1 marked `Default`, and an empty dispatch list. The scan returns
        /// false for all three, remembers item 1, skips the list, then calls item 1 again with
        /// `true`, which forces it to respond.
        /// </summary>
        protected internal bool DispatchAction(TWebRequest Request, TWebResponse Response)
        {
            FRequest = Request;
            FResponse = Response;
            int i = 0;
            TWebActionItem LDefaultAction = null;
            TWebActionItem LAction;
            bool Result;
            bool LHandled;
            if (Response.Sent())
            {
                Result = true;
            }
            else
            {
                // The before hook counts as handling the request if it returns true or if it sent
                // the response itself; either way, every later stage is skipped.
                if (!DoBeforeDispatch(Request, Response) && !Response.Sent())
                {
                    LHandled = false;
                }
                else
                {
                    LHandled = true;
                }
                Result = LHandled;
                // Each item is offered the request with `false` (not forced). Only items visited
                // before a match are checked for `Default`, and a later `Default` item replaces an
                // earlier one.
                while (!Result && i < FActions.Count)
                {
                    LAction = FActions[i];
                    Result = LAction.DispatchAction(Request, Response, false);
                    if (LAction.Default)
                    {
                        LDefaultAction = LAction;
                    }
                    i = i + 1;
                }
                // Resets the shared counter so the component list is scanned from its start.
                i = 0;
                while (!Result && i < FDispatchList.Count)
                {
                    TComponent LWebComponent = FDispatchList[i];
                    object LIntf;
                    // The interface is looked up again at dispatch time, and a listed component
                    // that yields no `IWebDispatch` is skipped instead of called.
                    bool LSupports = Borland.Vcl.Units.SysUtils.Supports(LWebComponent, typeof(IWebDispatch).TypeHandle, out LIntf);
                    IWebDispatch LDispatch = LIntf as IWebDispatch;
                    if (LSupports)
                    {
                        Result = Borland.Vcl.Units.HTTPApp.DispatchHandler(this, LDispatch, Request, Response, false);
                    }
                    i = i + 1;
                }
                // The default action gets a second chance with `true`, only after every item and
                // component has declined.
                if (!Result && LDefaultAction != null)
                {
                    Result = LDefaultAction.DispatchAction(Request, Response, true);
                }
                if (!Result)
                {
                    DoDefaultAction(this, Request, Response, ref Result);
                }
                // The after hook runs only on success when nothing has been sent yet, and its
                // result replaces the dispatch result.
                if (Result && !Response.Sent())
                {
                    Result = DoAfterDispatch(Request, Response);
                }
            }
            return Result;
        }

        /// <summary>
        /// Starts at true, so with no handler assigned a handled request stays handled.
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
        /// Starts at false, so with no handler assigned dispatch goes on to the actions.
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
        /// On insert, a component taking `ISetAppDispatcher` is told about this dispatcher instead
        /// of being listed; other `IWebDispatch` components join `FDispatchList`. On removal of a
        /// content producer, actions that refer to it drop that reference.
        /// </summary>
        protected internal override void Notification(TComponent AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opInsert)
            {
                object LIntf;
                if (Borland.Vcl.Units.SysUtils.Supports(AComponent, typeof(ISetAppDispatcher).TypeHandle, out LIntf))
                {
                    ISetAppDispatcher LSetAppDispatcher = LIntf as ISetAppDispatcher;
                    LSetAppDispatcher.SetAppDispatcher(this);
                }
                else
                {
                    object LDispatchIntf;
                    if (Borland.Vcl.Units.SysUtils.Supports(AComponent, typeof(IWebDispatch).TypeHandle, out LDispatchIntf))
                    {
                        FDispatchList.Add(AComponent);
                    }
                }
            }
            if (Operation == TOperation.opRemove)
            {
                if (AComponent is TCustomContentProducer)
                {
                    for (int I = 0, LLast = FActions.Count - 1; I <= LLast; I++)
                    {
                        // For each item the `Producer` check comes first, and `ProducerContent` is
                        // checked only when `Producer` did not match.
                        if (object.Equals(FActions[I].Producer, AComponent))
                        {
                            FActions[I].Producer = null;
                        }
                        else
                        {
                            if (object.Equals(FActions[I].ProducerContent, AComponent))
                            {
                                FActions[I].ProducerContent = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Synchronized accessors lock on the instance, so reads and writes of the hook fields are
        /// serialized.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        protected internal THTTPMethodEvent get_BeforeDispatch()
        {
            return FBeforeDispatch;
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        protected internal void set_BeforeDispatch(THTTPMethodEvent Value)
        {
            FBeforeDispatch = Value;
        }
        /// <summary>
        /// Adding replaces any existing handler instead of combining them, and removing clears the
        /// slot only when given the same delegate that is stored.
        /// </summary>
        [Browsable(false)]
        protected internal event THTTPMethodEvent BeforeDispatch
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeDispatch(value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                if (FBeforeDispatch == value)
                {
                    set_BeforeDispatch(null);
                }
            }
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        protected internal THTTPMethodEvent get_AfterDispatch()
        {
            return FAfterDispatch;
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        protected internal void set_AfterDispatch(THTTPMethodEvent Value)
        {
            FAfterDispatch = Value;
        }
        /// <summary>
        /// Same single-slot add and remove rules as `BeforeDispatch`.
        /// </summary>
        [Browsable(false)]
        protected internal event THTTPMethodEvent AfterDispatch
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                set_AfterDispatch(value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                if (FAfterDispatch == value)
                {
                    set_AfterDispatch(null);
                }
            }
        }
        /// <summary>
        /// Last step before the after hook; the base version reports the request unhandled, and a
        /// subclass can override it to answer requests nothing else handled.
        /// </summary>
        protected internal virtual void DoDefaultAction(object Sender, TWebRequest Request, TWebResponse Response, ref bool Handled)
        {
            Handled = false;
        }

        /// <summary>
        /// Fails with `EWebBrokerException` if the owner is itself a dispatcher or already holds a
        /// different one. The check skips `this`, since the owner's component list may already
        /// contain the new instance. The owner's components are then registered with the same rules
        /// `Notification` uses for inserts.
        /// </summary>
        public TCustomWebDispatcher(TComponent AOwner) : base(AOwner, -1, default(TDataModule.TCreateNewMarker))
        {
            FDispatchList = new TComponentList();
            FDispatchList.OwnsObjects = false;
            FOnException = null;
            if (AOwner != null)
            {
                if (AOwner is TCustomWebDispatcher)
                {
                    throw new EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sOnlyOneDispatcher"));
                }
                for (int LIndex = 0, LLast = TComponentHelper.get_ComponentCount(AOwner) - 1; LIndex <= LLast; LIndex++)
                {
                    if (TComponentHelper.get_Components(AOwner, LIndex) is TCustomWebDispatcher && !object.ReferenceEquals(TComponentHelper.get_Components(AOwner, LIndex), this))
                    {
                        throw new EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), "Borland.Vcl.WebConst:sOnlyOneDispatcher"));
                    }
                }
            }
            // The actions collection exists only after the ownership checks pass, and before the
            // owner scan, which does not use it.
            FActions = new TWebActionItems(this, TWebActionItem.__ClassType.Instance);
            if (TComponentHelper.get_Owner(this) != null)
            {
                TComponent LComponent;
                for (int LIndex = 0, LLast = TComponentHelper.get_ComponentCount(TComponentHelper.get_Owner(this)) - 1; LIndex <= LLast; LIndex++)
                {
                    LComponent = TComponentHelper.get_Components(TComponentHelper.get_Owner(this), LIndex);
                    object LIntf;
                    if (Borland.Vcl.Units.SysUtils.Supports(LComponent, typeof(ISetAppDispatcher).TypeHandle, out LIntf))
                    {
                        ISetAppDispatcher LSetAppDispatcher = LIntf as ISetAppDispatcher;
                        LSetAppDispatcher.SetAppDispatcher(this);
                    }
                    else
                    {
                        object LDispatchIntf;
                        if (Borland.Vcl.Units.SysUtils.Supports(LComponent, typeof(IWebDispatch).TypeHandle, out LDispatchIntf))
                        {
                            FDispatchList.Add(LComponent);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The base teardown runs before the collections are freed; freeing `FDispatchList` leaves
        /// its components alive because the list does not own them.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                FActions?.Free();
                FDispatchList?.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Finds the first action whose `Name` matches `AName` while ignoring case, so "Default"
        /// finds an item named "default"; returns null when none matches, including when the
        /// collection is empty.
        /// </summary>
        public TWebActionItem ActionByName([In] string AName)
        {
            TWebActionItem LResult;
            for (int I = 0, LLast = FActions.Count - 1; I <= LLast; I++)
            {
                LResult = FActions[I];
                if (Borland.Vcl.Units.SysUtils.AnsiCompareText(AName, LResult.Name) == 0)
                {
                    return LResult;
                }
            }
            return null;
        }

        [Browsable(false)]
        public TWebActionItems Actions
        {
            get
            {
                return FActions;
            }
            set
            {
                SetActions(value);
            }
        }
        /// <summary>
        /// Exposed to other .NET languages as `Action`; valid indexes are those of `FActions`.
        /// </summary>
        [IndexerName("Action")]
        [Browsable(false)]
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
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public TWebExceptionEvent get_OnException()
        {
            return FOnException;
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public void set_OnException(TWebExceptionEvent Value)
        {
            FOnException = Value;
        }
        /// <summary>
        /// A single-slot event like the dispatch hooks: adding replaces the handler that
        /// `HandleException` calls.
        /// </summary>
        [Browsable(false)]
        public event TWebExceptionEvent OnException
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                set_OnException(value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnException == value)
                {
                    set_OnException(null);
                }
            }
        }

        /// <summary>
        /// Forces the `HTTPApp` unit's class constructor to run before this type is used.
        /// </summary>
        static TCustomWebDispatcher()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
        }
        /// <summary>
        /// This constructor only creates the two collections. It skips the single-dispatcher checks
        /// and the owner scan, so existing owner components are not registered here.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TCustomWebDispatcher(TComponent AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TDataModule.TCreateNewMarker))] TDataModule.TCreateNewMarker Irrelevant) : base(AOwner, Dummy, Irrelevant)
        {
            FDispatchList = new TComponentList();
            FDispatchList.OwnsObjects = false;
            FActions = new TWebActionItems(this, TWebActionItem.__ClassType.Instance);
        }
    }
}
