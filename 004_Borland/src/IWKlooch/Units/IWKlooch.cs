/*
 * Owns the shared license object and a checksum test over a byte array. The static constructor
 * sets GLicense to null, runs the listed units' static constructors (IWGlobal among them), passes
 * a Finalization handler to System, and then Initialization creates a fresh TIWLicense.
 * Finalization frees it through FreeAndNil.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using InException.Units;
using InGlobal.Units;
using IWResourceStrings.Units;
using InHashMessageDigest.Units;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IWKlooch.Units
{
	public sealed class IWKlooch
	{


		#region Units
		public static TIWLicense GLicense = null;
		internal static bool LicenseFlag = false;
		internal static readonly string LicenseText = "";
		#endregion
		/// <summary>
		/// For each byte, the value is shifted left four bits and the byte is added. Any set
		/// top-four bits are shifted down 24 and XORed into bits 4 to 7, then cleared, so 28 bits
		/// remain between bytes. For {1, 2}: 0, then 1, then 16 + 2 = 18. The result is true only
		/// if the final value equals the fixed constant; null or empty input leaves 0, which gives
		/// false.
		/// </summary>
		internal static bool IsValidChecksum([In] params byte[] data)
		{
			uint dwError = 0u;
			int first = 0;
			int end = (data != null ? data.Length : 0) - 1;
			int iDWidth = first;
			if (end>=iDWidth)
			{
				end++;
				do
				{
					dwError <<= 4;
					dwError = checked(dwError + data[iDWidth]);
					uint highBits = dwError & 4026531840u;
					if (highBits != 0u)
					{
						dwError ^= (highBits >> 24);
					}
					dwError &= ~highBits;
					iDWidth++;
				}
				while (iDWidth!=end);
			}
			bool result = dwError == 15174538u;
			return result;
		}

		public static void Finalization()
		{
			try
			{
				object spdU = GLicense;
				SysUtils.FreeAndNil(ref spdU);
				GLicense = (spdU as TIWLicense);
			}
			finally
			{
			}
		}

		public static void Initialization()
		{
			GLicense = new TIWLicense();
		}

		static IWKlooch()
		{
			GLicense = null;
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.a420d0c85acbd8ac).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InHashMessageDigest.Units.InHashMessageDigest).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(IWKlooch.Finalization));
			Initialization();
		}
	} //Units
}
