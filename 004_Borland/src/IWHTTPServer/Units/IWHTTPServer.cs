#region Source

#endregion

#region Using Directives
using System.ComponentModel;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using InContext.Units;
using InCustomHTTPServer.Units;
using InCustomTCPServer.Units;
using InGlobal.Units;
using InGlobalProtocols.Units;
using InHTTPWebBrokerBridge.Units;
using InIntercept.Units;
using InIOHandler.Units;
using InIOHandlerSocket.Units;
using InServerIOHandler.Units;
using InSocketHandle.Units;
using InSSL.Units;
using InSync.Units;
using InTCPServer.Units;
using InSchedulerOfThreadPool.Units;
using InTCPConnection.Units;
using InThread.Units;
using IWApplication.Units;
using IWForm.Units;
using IWGlobal.Units;
using IWInit.Units;
using IWKlooch.Units;
using IWResourceStrings.Units;
using IWServer.Units;
using IWServerControllerBase.Units;
using IWTypes.Units;
using SWStrings.Units;
using SWSystem.Units;
#endregion

namespace IWHTTPServer.Units
{
	///<summary>
	/// <para>
	///  Registers the creation of the HTTP server module for a server controller.
	/// </para>
	///</summary> 
	public sealed class IWHTTPServer
	{
		/// <summary>The server module, set by its constructor.</summary>
		public static TIWHTTPServerModule GHTTPServer;

		static IWHTTPServer()
		{
			Initialization();
		}

		#region FIWInternalHTTPServerInitProcs
		/// <summary>
		/// The module is not kept here; its constructor gets the server controller and is expected
		/// to attach itself to it.
		/// </summary>
		internal static void CreateInternalHTTPServerFromController(System.ComponentModel.Component AServerController)
		{
			new TIWHTTPServerModule(AServerController);
		}

		#endregion

		#region LogFileAppend
		private static readonly object GLogFileLock = new object();

		/// <summary>
		/// Appends AMsg, stamped with the date and time, as one line to the log file beside the
		/// program: its name with the extension AExt ("log" for events, "err" for errors).
		/// A log that cannot be written is skipped, so logging never stops the server.
		/// </summary>
		internal static void LogFileAppend(string AMsg, string AExt)
		{
			string LFileName = Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Delphi.Units.System.ParamStr(0), "." + AExt);
			string LLine = Borland.Vcl.Units.SysUtils.FormatDateTime("yyyy-mm-dd hh:nn:ss ", Borland.Vcl.Units.SysUtils.Now()) + AMsg + System.Environment.NewLine;
			lock (GLogFileLock)
			{
				try
				{
					System.IO.File.AppendAllText(LFileName, LLine);
				}
				catch (System.IO.IOException)
				{
				}
				catch (System.UnauthorizedAccessException)
				{
				}
			}
		}
		#endregion

		#region Initialization
		public static void Initialization()
		{
			// Only registers the hook; no server is created until GHTTPServerInitProc is called.
			IWGlobal.Units.IWGlobal.GHTTPServerInitProc = new IWTypes.TIWHTTPServerInitProc(CreateInternalHTTPServerFromController);
		}

		#endregion
	}//class IWHTTPServer
}
