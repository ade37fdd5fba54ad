/*
 * Sets up a web request handler that, when constructed, installs WebBroker's handler lookup and
 * its own exception handler as process-wide hooks, and clears them again on disposal. CreateForm
 * records a single web module class and refuses any other. A nested factory builds instances and
 * keeps one shared copy of itself in a static field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Web;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Vcl
{
  [Borland.Delphi.TUnitName("Borland.Vcl.WebBroker")]
  public partial class TWebApplication : TWebRequestHandler
  {
    public TWebApplication(Component AOwner)
      : base(AOwner)
    {
      // Request dispatch goes through WebBroker.GetWebRequestHandler from here on.
      WebReq.WebRequestHandlerProc = new WebRequestHandlerDelegate(WebBroker.GetWebRequestHandler);
      // Exceptions that Classes reports are routed to this instance's HandleException.
      Classes.ApplicationHandleException = new ExceptionHandler(HandleException);
    }
    public override void Dispose()
    {
      // The Disposed_ flag makes repeat calls do nothing, so the globals are cleared only once.
      if (!Disposed_)
      {
        // Global references to this application are dropped before base disposal runs.
        WebBroker.Application = null;
        Classes.ApplicationHandleException = null;
        base.Dispose();
        Disposed_ = true;
      }
    }
    public virtual void CreateForm([TAliasTypeAttribute(typeof(ModuleType))] ModuleType InstanceClass, ref object Reference)
    {
      // The first call fixes the module class, a later call with the same class does nothing, and
      // a different class throws.
      if (WebModuleClass == null)
      {
        WebModuleClass = InstanceClass;
      }
      else
      {
        if (!System.Object.Equals(WebModuleClass, InstanceClass))
        {
          throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(BrkrConst), String.Intern(IWVCLComponent.StringDecoder.Decode("眯繙蕙豐鍂驌ꄿ꠆꼫똵봻쏺쬋툸\uD92E\uE032\uE700\uEE29\uF525ﰧ̥২ᄞ៷ἓ☎ⴘ㏫㬇䇻䣗俱圁巫擔毳狥秳胧蟝躶闞鳛ꏛꫠ뇋룇", 839153389))));
        }
      }
    }
    public virtual void Initialize()
    {
    }
    public virtual void Run()
    {
    }
    [System.ComponentModel.Browsable(false)]
    
    public string Title
    {
      get
      {
        string result = FTitle;
        return result;
      }
      set
      {
        FTitle = value;
      }
    }
    static TWebApplication()
    {
      // Runs WebBroker's static constructor before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebBroker).TypeHandle);
    }
    [ComVisibleAttribute(false)]
    [CLSCompliant(false)]
    
    public partial class WebApplicationFactory : TWebRequestHandler.WebRequestHandlerFactory
    {
      public WebApplicationFactory()
      {
        FInstanceTypeHandle = typeof(TWebApplication).TypeHandle;
        FClassParent = TWebRequestHandler.WebRequestHandlerFactory.sharedInstance;
      }
      static WebApplicationFactory()
      {
        // The shared factory is created once, when this type is initialized.
        sharedInstance = new TWebApplication.WebApplicationFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWebApplication).TypeHandle);
      }
      
      public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
      {
        object result = new TWebApplication(AOwner);
        return result;
      }
    }
  }
}
