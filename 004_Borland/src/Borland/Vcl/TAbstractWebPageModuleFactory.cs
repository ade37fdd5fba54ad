/*
 * Binds a factory to one page description: the constructor stores it and points its Factory back
 * at this factory, and GetWebPageInfo returns it, which makes the inherited WebPageInfo property
 * non-null.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;

    [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
    public abstract class TAbstractWebPageModuleFactory : TAbstractWebModuleFactory, IDisposable
    {
        internal TAbstractWebPageInfo FWebPageInfo;
        protected internal bool Disposed_;

        public TAbstractWebPageModuleFactory(TAbstractWebPageInfo AWebPageInfo)
        {
            this.FWebPageInfo = AWebPageInfo;
            this.FWebPageInfo.Factory = this;
        }

        public virtual void Dispose()
        {
            // Disposed_ stops repeat calls from freeing the page info a second time.
            if (!this.Disposed_)
            {
                Borland.Delphi.TObjectHelper.Free(this.FWebPageInfo);
                this.Disposed_ = true;
            }
        }

        protected internal override TAbstractWebPageInfo GetWebPageInfo()
        {
            TAbstractWebPageInfo webPageInfo = this.FWebPageInfo;
            return webPageInfo;
        }
    }
}
