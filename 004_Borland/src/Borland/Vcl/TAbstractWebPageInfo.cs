/*
 * Describes one web page for a page-module factory: its file, name, link, title, description,
 * publication and login flags, and view access. Only the file and name getters are abstract. Link,
 * description and title fall back to the page name, both flags default to false and view access
 * defaults to an empty string, so a subclass overrides only what differs. Each public property
 * forwards to its protected getter, so overrides take effect through the properties. The
 * page-module factory's constructor sets the factory back-reference through the Factory setter.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;

    [Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
    public abstract class TAbstractWebPageInfo
    {
        /// <summary>
        /// Back-reference to the owning factory, read through GetFactory; it stays null until a
        /// page-module factory is constructed around this object.
        /// </summary>
        internal TAbstractWebPageModuleFactory FFactory;

        protected internal abstract string GetPageFile();
        protected internal abstract string GetPageName();
        /// <summary>
        /// For example, a page named "Home" with no overrides reports "Home" as its HREF, its
        /// description and its title alike.
        /// </summary>
        protected internal virtual string GetPageHREF()
        {
            string pageName = this.GetPageName();
            return pageName;
        }

        protected internal virtual string GetPageDescription()
        {
            string pageName = this.GetPageName();
            return pageName;
        }

        protected internal virtual string GetPageTitle()
        {
            string pageName = this.GetPageName();
            return pageName;
        }

        /// <summary>
        /// Pages are unpublished and need no login unless a subclass overrides these getters.
        /// </summary>
        protected internal virtual bool GetIsPublished() => 
            false;

        protected internal virtual bool GetIsLoginRequired() => 
            false;

        protected internal virtual string GetViewAccess() => 
            "";

        protected internal TAbstractWebPageModuleFactory GetFactory() => 
            this.FFactory;

        /// <summary>
        /// This is virtual so a subclass can react when it is attached; the page-module factory
        /// calls it through the Factory property from inside its constructor, so an override runs
        /// before that constructor has returned.
        /// </summary>
        protected internal virtual void SetFactory(TAbstractWebPageModuleFactory AFactory)
        {
            this.FFactory = AFactory;
        }

        [Browsable(false)]
        public TAbstractWebPageModuleFactory Factory
        {
            get
            {
                TAbstractWebPageModuleFactory factory = this.GetFactory();
                return factory;
            }
            set
            {
                this.SetFactory(value);
            }
        }

        [Browsable(false)]
        public bool IsPublished
        {
            get
            {
                bool isPublished = this.GetIsPublished();
                return isPublished;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsLoginRequired
        {
            get
            {
                bool isLoginRequired = this.GetIsLoginRequired();
                return isLoginRequired;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string PageDescription
        {
            get
            {
                string pageDescription = this.GetPageDescription();
                return pageDescription;
            }
        }

        [Browsable(false)]
        public string PageFile
        {
            get
            {
                string pageFile = this.GetPageFile();
                return pageFile;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string PageHREF
        {
            get
            {
                string pageHREF = this.GetPageHREF();
                return pageHREF;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string PageName
        {
            get
            {
                string pageName = this.GetPageName();
                return pageName;
            }
        }

        [Browsable(false)]
        public string PageTitle
        {
            get
            {
                string pageTitle = this.GetPageTitle();
                return pageTitle;
            }
        }

        [Browsable(false)]
        public string ViewAccess
        {
            get
            {
                string viewAccess = this.GetViewAccess();
                return viewAccess;
            }
        }
    }
}
