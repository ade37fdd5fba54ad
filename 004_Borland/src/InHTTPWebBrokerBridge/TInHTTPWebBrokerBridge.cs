/*
 * An HTTP server that hands each request reaching DoCommandGet to a web module built from a
 * registered class. DoCommandGet wraps the request and response info in app request and response
 * objects and creates a fresh dispatcher with no owner. It then dispatches, and frees the
 * dispatcher, response and request in that order through nested try/finally blocks.
 * RegisterWebModuleClass must be called before requests arrive, since the dispatcher is created
 * from the class it stores.
 */
namespace InHTTPWebBrokerBridge
{
  using Borland.Delphi;

/* TInHTTPWebBrokerBridge ancestor is TInCustomHTTPServer */
[Borland.Delphi.TUnitName(@"InHTTPWebBrokerBridge")] 
  public partial class TInHTTPWebBrokerBridge : InCustomHTTPServer.TInCustomHTTPServer 
    {
    protected internal override void DoCommandGet(InContext.TInContext AThread, InCustomHTTPServer.TInHTTPRequestInfo ARequestInfo, InCustomHTTPServer.TInHTTPResponseInfo AResponseInfo) {
      TInHTTPAppRequest localARequest = new TInHTTPAppRequest(AThread, ARequestInfo, AResponseInfo);
      try {
        TInHTTPAppResponse localAResponse = new TInHTTPAppResponse(localARequest, AThread, ARequestInfo, AResponseInfo);
        try {
          // Turned off before dispatch, so the response info does not free the content stream.
          AResponseInfo.FreeContentStream = false;
          {
            // A new dispatcher is created for each request with a null owner, so nothing else
            // frees it; the finally block below does.
            Borland.Vcl.TCustomWebDispatcher localWebDispatcher = (Borland.Vcl.TCustomWebDispatcher)(object)
            Borland.Vcl.TComponentHelper.Create(FWebModuleClass, (System.ComponentModel.Component)null);
            try {
              // Sends only when dispatch reports the request handled and the response has not been
              // sent already. In every other case nothing is sent here.
              if (localWebDispatcher.DispatchAction(localARequest,localAResponse) && !localAResponse.Sent())
                localAResponse.SendResponse();
            }
            finally {
              object tempWebDispatcher = localWebDispatcher;
              Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempWebDispatcher);
              localWebDispatcher = tempWebDispatcher as Borland.Vcl.TCustomWebDispatcher;
            }
          }
        }
        finally {
          // The response is freed before the request it was built from.
          object tempResponse = localAResponse;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempResponse);
          localAResponse = tempResponse as TInHTTPAppResponse;
        }
      }
      finally {
        object tempRequest = localARequest;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRequest);
        localARequest = tempRequest as TInHTTPAppRequest;
      }
    }
    
    protected internal override void InitComponent() {
      base.InitComponent();
    }
    
    /// <summary>
    /// Stores the class used to build the dispatcher. DoCommandGet reads it on every request, so a
    /// change affects only requests that start afterwards.
    /// </summary>
    public void RegisterWebModuleClass([Borland.Delphi.TAliasType(typeof (Borland.Delphi.TClassReference))] Borland.Delphi.TClassReference AClass) {
      FWebModuleClass = AClass;
    }
    
    static TInHTTPWebBrokerBridge() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InHTTPWebBrokerBridge.Units.InHTTPWebBrokerBridge).TypeHandle);
    }
    
    public TInHTTPWebBrokerBridge() {}
    
    /* constructor TInHTTPWebBrokerBridge.Create(AOwner: Borland.Vcl.Classes.TComponent) */
    public TInHTTPWebBrokerBridge(System.ComponentModel.Component AOwner) : 
        base(AOwner) {
    }
    
    [System.CLSCompliant(false)] 
    [System.Runtime.InteropServices.ComVisible(false)] 
    public class MetaTInHTTPWebBrokerBridge : InCustomHTTPServer.TInCustomHTTPServer.MetaTInCustomHTTPServer {
      public MetaTInHTTPWebBrokerBridge() : base(){
        FInstanceTypeHandle = typeof(InHTTPWebBrokerBridge.TInHTTPWebBrokerBridge).TypeHandle;
        FClassParent = InCustomHTTPServer.TInCustomHTTPServer.MetaTInCustomHTTPServer.Instance;
      }
      
      /// <summary>
      /// Creates the shared btk instance, then forces the outer class's static constructor.
      /// </summary>
      static MetaTInHTTPWebBrokerBridge() {
        InHTTPWebBrokerBridge.TInHTTPWebBrokerBridge.MetaTInHTTPWebBrokerBridge.@btk = new InHTTPWebBrokerBridge.TInHTTPWebBrokerBridge.MetaTInHTTPWebBrokerBridge();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InHTTPWebBrokerBridge.TInHTTPWebBrokerBridge).TypeHandle);
      }
      
      public override object Create() {
        return new TInHTTPWebBrokerBridge();
      }
      
      public override object Create(System.ComponentModel.Component AOwner) {
        return new TInHTTPWebBrokerBridge(AOwner);
      }
    }
  }
}
