/*
 * A web application component that, when constructed, points the WebReq request handler delegate
 * at WebBroker.WebRequestHandler and routes the Classes application exception hook to its own
 * HandleException method. Disposal clears that hook and WebBroker.Application. CreateForm records
 * one web module class and rejects any different one. A nested metaclass creates instances for a
 * given owner and links to the parent handler's metaclass.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.WebBroker")]
    public class TWebApplication : TWebRequestHandler
    {
        internal string FTitle;
        internal bool Disposed_;
        public override void Dispose()
        {
            // The Disposed_ guard makes repeated Dispose calls no-ops; the flag is set only after
            // base.Dispose returns.
            if (!this.Disposed_)
            {
                WebBroker.Application = null;
                Classes.ApplicationHandleException = null;
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        public virtual void CreateForm([TAliasType(typeof(Borland.Delphi.TClassReference))] Borland.Delphi.TClassReference InstanceClass, ref object Reference)
        {
            // The first call stores InstanceClass. A later call with the same class does nothing,
            // and a call with a different class throws with the message loaded from BrkrConst.
            if ((object)this.WebModuleClass == null)
            {
                this.WebModuleClass = InstanceClass;
            }
            else if (!object.Equals((object)this.WebModuleClass, (object)InstanceClass))
            {
                throw new Exception(Borland.Delphi.Units.System.LoadResString(typeof(BrkrConst), "Borland.Vcl.BrkrConst:sOnlyOneDataModuleAllowed"));
            }
        }

        public virtual void Initialize()
        {
        }

        public virtual void Run()
        {
        }

        [Browsable(false)]
        public string Title
        {
            get
            {
                string fTitle = this.FTitle;
                return fTitle;
            }
            set
            {
                this.FTitle = value;
            }
        }

        public TWebApplication(Component AOwner) : base(AOwner)
        {
            WebReq.WebRequestHandlerProc = new WebRequestHandlerDelegate(WebBroker.WebRequestHandler);
            Classes.ApplicationHandleException = new TApplicationExceptionHandler(this.HandleException);
        }

        static TWebApplication()
        {
            // Forces WebBroker's static constructor to run before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(WebBroker).TypeHandle);
        }

        [CLSCompliant(false), ComVisible(false)]
        public class MetaClass : TWebRequestHandler.TWebRequestHandlerMeta
        {
            public static MetaClass aqd;
            public MetaClass()
            {
                base.FInstanceTypeHandle = typeof(TWebApplication).TypeHandle;
                base.FClassParent = TWebRequestHandler.TWebRequestHandlerMeta.Instance;
            }
            static MetaClass()
            {
                MetaClass.aqd = new TWebApplication.MetaClass();
                // The shared aqd instance is built first, then TWebApplication's static
                // constructor is forced to run.
                RuntimeHelpers.RunClassConstructor(typeof(TWebApplication).TypeHandle);
            }
            public override object Create(Component AOwner)
            {
                TWebApplication tWebApplication = new TWebApplication(AOwner);
                return tWebApplication;
            }
        }
    }
}
