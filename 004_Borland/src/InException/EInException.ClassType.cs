using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace InException
{
    public partial class EInException
    {
        public new partial class __ClassType
        {
            /// <summary>
            /// The virtual constructors under their compiled name (the name the stack, buffer,
            /// proxy and bridge exception class references override); each creates through Create.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In] string AMsg)
            {
                object result = Create(AMsg);
                return result;
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                object result = Create();
                return result;
            }

            public virtual object __n44d8890f883820620ec58307(string message, Exception innerException)
            {
                object result = Create(message, innerException);
                return result;
            }
        }
    }
}
