/*
 * Builds a read-only table of server variable names and prepares the units it depends on the first
 * time the class is used. The array is filled at the start of the static constructor, before the
 * dependent class constructors run, so it is complete once the constructor returns; InitializeUnit
 * does nothing.
 */
using Borland.Vcl;

namespace Borland.Vcl.Units 
{
    public sealed class NETHandlerHTTP
    {
        /// <summary>
        /// Has 29 entries, indexed from 0, and is assigned only in the static constructor.
        /// </summary>
        internal static readonly string[] ServerVariableNames;

        static NETHandlerHTTP()
        {
            // A name's position in this list is its index, so order matters: index 1 is
            // SERVER_PROTOCOL, index 2 is URL, index 28 is HTTP_AUTHORIZATION, and indexes 0, 3,
            // 4, 5 and 25 hold empty strings. Index 11 is computed at run time by a helper call
            // and interned.
            ServerVariableNames = new string[]{"", "SERVER_PROTOCOL", "URL", "", "", "", "HTTP_CACHE_CONTROL", "HTTP_DATE", "HTTP_ACCEPT", "HTTP_FROM", "HTTP_HOST", string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1591333628)), "HTTP_REFERER", "HTTP_USER_AGENT", "HTTP_CONTENT_ENCODING", "CONTENT_TYPE", "CONTENT_LENGTH", "HTTP_CONTENT_VERSION", "HTTP_DERIVED_FROM", "HTTP_EXPIRES", "HTTP_TITLE", "REMOTE_ADDR", "REMOTE_HOST", "SCRIPT_NAME", "SERVER_PORT", "", "HTTP_CONNECTION", "HTTP_COOKIE", "HTTP_AUTHORIZATION"};

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BrkrConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);

            /*module initializer*/
            InitializeUnit();
        }

        /// <summary>
        /// Unit initializer.
        /// </summary>
        public static void InitializeUnit()
        {
        }
    }
}
