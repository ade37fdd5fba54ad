/*
 * Declares the abstract base for objects that describe and produce web modules. Each public
 * read-only property forwards to a protected getter, so a subclass sets a module's name, create
 * mode, cache mode and application-module status by overriding those getters, and hands out the
 * module itself through GetModule. WebPageInfo is null unless a subclass overrides GetWebPageInfo,
 * as the page-module factory does. When a factory is added, the factory list reads IsAppModule to
 * decide whether it becomes the single application-module factory.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;

    [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
    public abstract partial class TAbstractWebModuleFactory
    {
        protected internal abstract string GetModuleName();
        protected internal abstract bool GetIsAppModule();
        protected internal abstract TWebModuleCreateMode GetCreateMode();
        protected internal abstract TWebModuleCacheMode GetCacheMode();
        public abstract Component GetModule();
        /// <summary>
        /// By default this returns null, so a plain module factory carries no page description, and
        /// callers reading WebPageInfo must allow for null.
        /// </summary>
        protected internal virtual TAbstractWebPageInfo GetWebPageInfo()
        {
            TAbstractWebPageInfo abstractWebPageInfo = null;
            return abstractWebPageInfo;
        }

        public abstract void PreventDestruction();

        [System.ComponentModel.Browsable(false)]
        public TWebModuleCacheMode CacheMode
        {
            get
            {
                TWebModuleCacheMode cacheMode = this.GetCacheMode();
                return cacheMode;
            }
        }

        [Browsable(false)]
        public TWebModuleCreateMode CreateMode
        {
            get
            {
                TWebModuleCreateMode createMode = this.GetCreateMode();
                return createMode;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsAppModule
        {
            get
            {
                bool isAppModule = this.GetIsAppModule();
                return isAppModule;
            }
        }

        [Browsable(false)]
        public string ModuleName
        {
            get
            {
                string moduleName = this.GetModuleName();
                return moduleName;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TAbstractWebPageInfo WebPageInfo
        {
            get
            {
                TAbstractWebPageInfo webPageInfo = this.GetWebPageInfo();
                return webPageInfo;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [TAliasType(typeof(TClassReference))]
        public TClassReference ComponentClass
        {
            [return: TAliasType(typeof(TClassReference))]
            get
            {
                TClassReference componentClass = this.GetComponentClass();
                return componentClass;
            }
        }
    }
}
