/*
 * Holds the toEOL character constant and, through its static constructor, forces the class
 * constructors of the System, Classes, SysUtils and RTLConsts units to run, then calls
 * CopyPrsrInitialize and finally the empty InitializeUnit, in that order.
 */
using Borland.Vcl;

namespace Borland.Vcl.Units
{
    public sealed partial class CopyPrsr
    {
        /// <summary> <br/> <u>Value:</u> ^E (0x5) </summary>
        public const char toEOL = (char)5;

        static CopyPrsr()
        {
            // Running these class constructors explicitly makes their static state ready before
            // CopyPrsrInitialize runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RTLConsts).TypeHandle);

            CopyPrsrInitialize();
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
