/*
 * Holds a fixed table of server variable names, filled by the static constructor before the units
 * it depends on are initialized and before the empty Initialization runs.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace Borland.Vcl.Units
{
    public sealed class NETHandlerHTTP
    {
        internal static readonly string[] ServerVariables;


        static NETHandlerHTTP()
        {
            // Asking for the initializer of a type already being initialized on this thread
            // returns at once, so this does not recurse.
            RuntimeHelpers.RunClassConstructor(typeof(NETHandlerHTTP).TypeHandle);
            // Being readonly, the array can only be assigned in this constructor; several slots
            // hold empty strings, so indexing it can yield an empty name.
            ServerVariables = new string[]{ "", "SERVER_PROTOCOL", "URL", "", "", "", "HTTP_CACHE_CONTROL", "HTTP_DATE", 
           "HTTP_ACCEPT", "HTTP_FROM", "HTTP_HOST", "HTTP_IF_MODIFIED_SINCE", 
           "HTTP_REFERER", "HTTP_USER_AGENT", "HTTP_CONTENT_ENCODING", 
           "CONTENT_TYPE", "CONTENT_LENGTH", "HTTP_CONTENT_VERSION", 
           "HTTP_DERIVED_FROM", "HTTP_EXPIRES", "HTTP_TITLE", "REMOTE_ADDR", 
           "REMOTE_HOST", "SCRIPT_NAME", "SERVER_PORT", "", "HTTP_CONNECTION", 
                "HTTP_COOKIE", "HTTP_AUTHORIZATION" };
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BrkrConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
            Initialization();
        }


        public static void Initialization()
        {
        }


    }

}
