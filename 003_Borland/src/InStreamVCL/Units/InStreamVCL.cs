/*
 * Ties the VCL stream helper type to this unit; loading the class calls Initialize, which does
 * nothing.
 */
using Borland.Delphi;
using Borland.Vcl;
using InGlobal;

namespace InStreamVCL.Units
{
    public sealed class InStreamVCL
    {
        public static void Initialize()
        {
        }

        private class TypeReferences
        {
            private TInStreamHelperVCL TInStreamHelperVCL;
        }

        static InStreamVCL()
        {
            InStreamVCL.Initialize();
        }
    }

    // End of class InStreamVCL
}
