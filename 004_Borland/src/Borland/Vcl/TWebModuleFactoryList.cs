/*
 * Keeps the registered web module factories in an object list and tracks which one, if any, is the
 * application module. AddFactory is the only way in. It rejects a factory instance that is already
 * present and any second application-module factory, raising EWebBrokerException with a message
 * loaded from the web resource strings, and otherwise appends the factory. The indexer and
 * ItemCount read the list back in registration order.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.ComponentModel;

    [Borland.Delphi.TUnitName("Borland.Vcl.WebReq")]
    public class TWebModuleFactoryList : IDisposable
    {
        internal TAbstractWebModuleFactory FAppModuleFactory;
        internal TObjectList FFactoryList;
        protected internal bool Disposed_;

        internal int GetItemCount() => 
            ((TList) this.FFactoryList).Count;

        /// <summary>
        /// The as cast yields null for any entry that is not a factory.
        /// </summary>
        protected internal TAbstractWebModuleFactory GetItem(int I) => 
            ((TList) this.FFactoryList)[I] as TAbstractWebModuleFactory;

        public TWebModuleFactoryList()
        {
            this.FFactoryList = new TObjectList();
        }

        public void AddFactory(TAbstractWebModuleFactory AFactory)
        {
            // IndexOf compares the factory instance itself, not its ModuleName; this check runs
            // first, so re-adding the application factory reports the duplicate error.
            if (((TList) this.FFactoryList).IndexOf(AFactory) != -1)
            {
                throw new EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), new string(new char[] { 'W', 'B', ':', ' ', 'D', 'u', 'p', 'l', 'i', 'c', 'a', 't', 'e', ' ', 'd', 'a', 't', 'a', 'b', 'a', 's', 'e', ' ', 'm', 'o', 'd', 'u', 'l', 'e', ' ', 'n', 'a', 'm', 'e' })));
            }
            if (AFactory.IsAppModule)
            {
                if (this.AppModuleFactory != null)
                {
                    throw new EWebBrokerException(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.WebConst), new string(new char[] { 's', 'A', 'p', 'p', 'A', 'l', 'r', 'e', 'a', 'd', 'y', 'R', 'e', 'g', 'i', 's', 't', 'e', 'r', 'e', 'd' })));
                }
                // This is recorded before the append, so AppModuleFactory is set whenever the
                // application factory is in the list.
                this.FAppModuleFactory = AFactory;
            }
            ((TList) this.FFactoryList).Add(AFactory);
        }

        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                ((TList) this.FFactoryList).Free();
                this.Disposed_ = true;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TAbstractWebModuleFactory AppModuleFactory 
            => 
            this.FAppModuleFactory;

        [Browsable(false), System.Runtime.CompilerServices.IndexerName("Items")]
        public TAbstractWebModuleFactory this[int I] 
            => 
            this.GetItem(I);

        [Browsable(false)]
        public int ItemCount 
            => 
            this.GetItemCount();
    }
}
