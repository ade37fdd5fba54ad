/*
 * Holds two read-only lookup tables of device and client type names for the standalone executable.
 */
#region Source

#endregion

#region Using Directives
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using IWApplication.Units;
using IWBaseForm.Units;
using IWGlobal.Units;
using IWHTTPServer.Units;
using IWNETJpeg.Units;
using IWResourceStrings.Units;
using IWServerControllerBase.Units;
using IWStandAloneServer.Units;
using IWUtils.Units;
using SWSystem.Units;
#endregion

namespace IWMain.Units
{
	///<summary>
	/// <para>
	///  The main unit of the standalone executable.
	/// </para>
	///</summary> 
	public sealed class IWMain
	{
		#region Constant Decls

		/// <summary>
		/// Entries repeat, so several indexes give one name: indexes 0 to 3 give DEV_MODEM, and in
		/// ClientTypes both 1 and 2 give PHONE.
		/// </summary>
		internal static readonly string[] DeviceTypes = {"DEV_MODEM", "DEV_MODEM", "DEV_MODEM", "DEV_MODEM", "DEV_CABLE", 
		    "DEV_NETWORK"};
		internal static readonly string[] ClientTypes = {"PDA", "PHONE", "PHONE"};

		#endregion
	}//class IWMain
}
