using System;
using System.ComponentModel;
using Borland.Delphi;
using InTCPConnection;

namespace InContext
{
    /// <summary>
    /// What a server knows of one accepted connection while it serves it: the connection.
    /// </summary>
    [TUnitName("InContext")]
    public class TInContext
    {
        protected internal TInTCPConnection FConnection;

        public TInContext(TInTCPConnection AConnection)
        {
            FConnection = AConnection;
        }

        [Browsable(false)]
        public TInTCPConnection Connection
        {
            get { return FConnection; }
        }
    }
}
