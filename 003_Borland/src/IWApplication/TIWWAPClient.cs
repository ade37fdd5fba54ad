using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using IWTypes;

namespace IWApplication
{
    /// <summary>
    /// The WAP browser of a session: its user agent and the markup (WML or XHTML MP) it gets. The
    /// session fills it in from the request, and the server controller's OnWAPClientDetect may
    /// change it.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWApplication")]
    public class TIWWAPClient : IDisposable
    {
        /// <summary>
        /// Where LoadWAPDB takes the device database from.
        /// </summary>
        public enum TWAPDBSource : byte { wsDefault }

        internal TIWWAPOutputTagType FOutputTagType;
        internal string FUserAgent;
        protected internal bool Disposed_;

        public TIWWAPClient()
        {
            FOutputTagType = TIWWAPOutputTagType.wotWML;
            FUserAgent = "";
        }

        public virtual void Dispose()
        {
            Disposed_ = true;
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// Makes the device database (GWAPDB) ready. The default source holds no device entries,
        /// so the database starts empty and the markup is chosen from the user agent alone
        /// (TIWServer.DetermineWAPClient). A database already loaded is emptied first.
        /// </summary>
        public static void LoadWAPDB(TWAPDBSource ASource)
        {
            if (Units.IWApplication.GWAPDB == null)
            {
                Units.IWApplication.GWAPDB = new TStringList();
            }
            else
            {
                Units.IWApplication.GWAPDB.Clear();
            }
        }

        [Browsable(false)]
        public TIWWAPOutputTagType OutputTagType
        {
            get
            {
                return FOutputTagType;
            }
            set
            {
                FOutputTagType = value;
            }
        }

        [Browsable(false)]
        public string UserAgent
        {
            get
            {
                return FUserAgent;
            }
            set
            {
                FUserAgent = value;
            }
        }

        static TIWWAPClient()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWApplication).TypeHandle);
        }
    }
}
