using InCustomHTTPServer.Units;
using Borland.Delphi;
using Borland.Vcl;

namespace InCustomHTTPServer.Units
{
	public sealed class InCustomHTTPServer
	{
		static InCustomHTTPServer()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InAssignedNumbers.Units.InAssignedNumbers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InContext.Units.InContext).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InStack.Units.InStack).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InExceptionCore.Units.InExceptionCore).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobalProtocols.Units.InGlobalProtocols).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InHeaderList.Units.InHeaderList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InCustomTCPServer.Units.InCustomTCPServer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InTCPConnection.Units.InTCPConnection).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InThread.Units.InThread).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InCookie.Units.InCookie).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InHTTPHeaderInfo.Units.InHTTPHeaderInfo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InStackConsts.Units.InStackConsts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InBaseComponent.Units.InBaseComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InCoderMIME.Units.InCoderMIME).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InResourceStringsProtocols.Units.InResourceStringsProtocols).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InURI.Units.InURI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InIOHandlerSocket.Units.InIOHandlerSocket).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InSSL.Units.InSSL).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InComponent.Units.InComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InSocketHandle.Units.InSocketHandle).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InIOHandler.Units.InIOHandler).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InCoder.Units.InCoder).TypeHandle);
			Initialization();
		}

		public const bool Id_TId_HTTPServer_KeepAlive = false;
		public const bool Id_TId_HTTPServer_ParseParams = true;
		public const bool Id_TId_HTTPServer_SessionState = false;
		public const byte Id_TId_HTTPSessionTimeOut = 0;
		public const bool Id_TId_HTTPAutoStartSession = false;
		public const ushort Id_TId_HTTPMaximumHeaderLineCount = 1024;
		public readonly static string[] HTTPRequestStrings = new string[] {
			"UNKNOWN",
#if HIDDEN_STRINGS // these four are held in string classes that no file holds
			string.Intern(String440228411e56433eb54673d25f322464.s),
			string.Intern(String0f32a99c7c5f4cd6a70c225d0f72f600.s),
			string.Intern(String3305b359243e4d45b15b276657c166bb.s),
#else
			null, null, null,
#endif
			"DELETE",
#if HIDDEN_STRINGS
			string.Intern(String04163937b97f4e9786273f6ffdd12130.s),
#else
			null,
#endif
			"TRACE",
			"OPTIONS"
		};
		public const byte GResponseNo = 200;
		public const sbyte GFContentLength = -1;
		public const string GServerSoftware = "Indy/10.2.3";
		public const string GContentType = "text/html";
		public const string GSessionInCookie = "InHTTPSESSIONID";

		internal static int MillisecondsBetween(
			[System.Runtime.InteropServices.In]Borland.Delphi.TDateTime AStartTime,
			[System.Runtime.InteropServices.In]Borland.Delphi.TDateTime AEndTime)
		{
			int result = 0;
			long temp = Borland.Delphi.Units.System.Round((AEndTime - AStartTime) * 8.64e7);
			if (temp < int.MinValue || temp > int.MaxValue)
			{
				throw (System.Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
			}
			result = (int)temp;
			return result;
		}

		internal static string GetRandomString(uint ALength)
		{
			if ((int)ALength < 0)
			{
				throw (System.Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
			}
			uint charCount = 61;
			string chars = "qwertzuiopasdfghjklyxcvbnmQWERTZUIOPASDFGHJKLYXCVBNM1234567890";
			string result = null;
			using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
			{
				byte[] buffer = new byte[4];
				for (uint i = 0; i < ALength; i++)
				{
					rng.GetBytes(buffer);
					int index = (int)(System.BitConverter.ToUInt32(buffer, 0) % charCount);
					result = string.Concat(result, Borland.Delphi.Units.System.CharToString(chars[index]));
				}
			}
			return result;
		}

		internal static THTTPCommandType DecodeHTTPCommand([System.Runtime.InteropServices.In]string ACommand)
		{
			THTTPCommandType result = THTTPCommandType.hcUnknown;
			for (int i = 0; i < HTTPRequestStrings.Length; i++)
			{
				if (InGlobal.Units.InGlobal.TextIsSame(ACommand, HTTPRequestStrings[i]))
				{
					result = (THTTPCommandType)(byte)i;
					break;
				}
			}
			return result;
		}

		public static void Initialization()
		{
		}
		
		/// <summary>
		/// Local Declarations impl
		/// </summary>
		private class LocalDeclarations
		{
			private THTTPCommandType commandType = default(THTTPCommandType);
			private TOnSessionEndEvent sessionEndEvent = default(TOnSessionEndEvent);
			private TOnSessionStartEvent sessionStartEvent = default(TOnSessionStartEvent);
			private EInHTTPServerError serverError = default(EInHTTPServerError);
			private EInHTTPHeaderAlreadyWritten headerAlreadyWritten = default(EInHTTPHeaderAlreadyWritten);
			private EInHTTPErrorParsingCommand errorParsingCommand = default(EInHTTPErrorParsingCommand);
			private EInHTTPUnsupportedAuthorisationScheme unsupportedAuthorisationScheme = default(EInHTTPUnsupportedAuthorisationScheme);
			private EInHTTPCannotSwitchSessionStateWhenActive cannotSwitchSessionState = default(EInHTTPCannotSwitchSessionStateWhenActive);
			private TInHTTPSession session = default(TInHTTPSession);
		}
	}
}
