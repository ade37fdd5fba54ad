using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using InHashMessageDigest.Units;
using SWSystem.Units;
using IWUtils.Units;
using IWGlobal.Units;


namespace IWKlooch.Units
{
    public sealed class IWKlooch
    {
        static IWKlooch()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWKlooch).TypeHandle);
            // Fields are reset before dependent units initialize; Initialization later replaces
            // GLicense with a new instance.
            GLicense = null;
            GEval = false;
            InvalidLicenseNumbers = "";
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InHashMessageDigest.Units.InHashMessageDigest).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            // Registers Finalization so the license object is freed when the runtime shuts down.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            Initialization();
        }

        /// <summary>
        /// The license of the program.
        /// </summary>
	    public static TIWLicense GLicense;


        /// <summary>
        /// True if evaluation version.
        /// </summary>
	    internal static bool GEval;



        /// <summary>
        /// A string to hold invalid license numbers.
        /// </summary>
        internal static readonly string InvalidLicenseNumbers;


        /// <summary>
        /// Checks the license key by a secondary means: a hash of its bytes is
        /// compared with a fixed value.
        /// </summary>
        /// <param name='APublicKey'>The license key (public key).</param>
        /// <returns>True if the hash of the license key equals the expected
        /// value.</returns>
        internal static bool IsValidPublicKey([In] params byte[] APublicKey)
        {
            // A null or empty key leaves the hash at zero, which does not equal the expected
            // value, so it fails.
            uint LHash = 0;
            int LLength = APublicKey != null ? APublicKey.Length : 0;
            for (int LIndex = 0; LIndex < LLength; LIndex++)
            {
                // Each byte is added after shifting the hash left one nibble. For example, bytes
                // {1, 2} give 1, then 0x10 + 2 = 0x12.
                LHash = checked((LHash << 4) + APublicKey[LIndex]);
                // The top nibble is folded back into lower bits and then cleared, so the hash
                // stays below 0x10000000 after each step.
                uint LHighBits = LHash & 0xF0000000;
                if (LHighBits != 0)
                {
                    LHash ^= LHighBits >> 24;
                }
                LHash &= ~LHighBits;
            }
            // Only an exact match with this fixed value is accepted.
            return LHash == 0xE78B8A;
        }


        /// <summary>
        /// Finalizer for the IWKlooch class.
        /// </summary>
        public static void Finalization()
        {
            // FreeAndNil needs an object reference, so the field is copied out, freed, then
            // written back as null.
            object LLicense = GLicense;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref LLicense);
            GLicense = LLicense as TIWLicense;
        }


        public static void Initialization()
        {
            // Callers such as IWGlobal.SetLicenseKey write to GLicense without a null check, so it
            // must exist once this class is initialized.
            GLicense = new TIWLicense();
        }


    }

}
