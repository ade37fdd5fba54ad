#region Source

#endregion

#region Using directives

using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Web;
using System.Security.Cryptography;

using Borland.Vcl;

using Borland.Delphi;

using IWApplication.Units;
using IWBaseForm.Units;
using IWBaseHTMLForm.Units;
using IWForm.Units;
using IWForm32.Units;
using IWGlobal.Units;
using IWInit.Units;
using IWKlooch.Units;
using IWNETPageForms.Units;
using IWResourceStrings.Units;
using IWServer.Units;
using IWServerControllerBase.Units;
using IWStreams.Units;
using IWUtils.Units;
using SWStrings.Units;
using SWSystem.Units;

#endregion

namespace IWNETPageModeWebDispatcherModule.Units
{
	///<summary>
	/// <para>
	///  Holds the .NET page mode web dispatcher module.
	/// </para>
	///</summary> 
	public sealed class IWNETPageModeWebDispatcherModule
	{
		#region Variable Decls
		/// <summary>
		///  The page mode web dispatcher module created at start-up.
		/// </summary>
		public static TIWPageModeWebDispatcherModule GPageModeWebDispatcherModule;

		/// <summary>
		///  IReferenceService for the Design environment.
		/// </summary>
		public static IReferenceService GReferenceService;

		#endregion
	
	}//class IWNETPageModeWebDispatcherModule
}
