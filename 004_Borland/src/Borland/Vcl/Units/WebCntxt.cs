using Borland.Vcl;
using System.Runtime.Remoting.Lifetime;

namespace Borland.Vcl.Units 
{
    public sealed class WebCntxt
    {
        /// <summary> <br/> <i> (Process global) </i><br/> <br/> </summary>
        public static TGetWebContextProc GetWebContextProc;
        /// <summary> <br/> <i> (Process global) </i><br/> <br/> </summary>
        public static TSetWebContextProc SetWebContextProc;
        /// <summary> <br/> <i> (Process global) </i><br/> <br/> </summary>
        public static TGetWebEndUserProc GetWebEndUserProc;
        /// <summary> <br/> <i> (Process global) </i><br/> <br/> </summary>
        public static i GetModuleFileNameProc;

        static WebCntxt()
        {
            GetModuleFileNameProc = null;

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);

            /*module initializer*/
            InitializeUnit();
        }

        /// <summary>
        /// Returns the TAbstractWebContext object describing the current web context or null if no such object exists.
        /// </summary>
        /// <returns>Returns the TAbstractWebContext object describing the current web context or null if none exists.</returns>
        public static TAbstractWebContext WebContext()
        {
            TAbstractWebContext Result;
            if (!object.Equals(GetWebContextProc, null))
                Result =  GetWebContextProc();
            else
                Result = null;

            return Result;
        }

        /// <summary>
        /// Unit initializer.
        /// </summary>
        public static void InitializeUnit()
        {
        }
    }
}
