using IWNETFileParser.Units;
using Borland.Delphi;
using Borland.Vcl;

namespace IWNETFileParser.Units
{
	using Borland.Vcl.Units;

	public sealed class IWNETFileParser
	{
		static IWNETFileParser()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InHTTPWebBrokerBridge.Units.InHTTPWebBrokerBridge).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
			Initialization();
		}

		public static TStringList GTempFileCounters;

		public static byte[] EncodeASCII8(string AString)
		{
			int length = (AString != null) ? AString.Length : 0;
			byte[] result = new byte[length];
			for (int i = 0; i < length; i++)
			{
				result[i] = (byte)AString[i];
			}
			return result;
		}

		public static string DecodeASCII8(byte[] ABytes, [System.Runtime.InteropServices.DefaultParameterValue(-1)]int ACount)
		{
			int count = 0;
			if (ACount == -1)
			{
				count = (ABytes != null) ? ABytes.Length : 0;
			}
			else
			{
				count = ACount;
			}
			
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Length = count;
			for (int i = 0; i < count; i++)
			{
				if (i >= (ABytes != null ? ABytes.Length : 0))
				{
					throw (System.Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
				}
				builder[i] = (char)ABytes[i];
			}
			return builder.ToString();
		}

		internal static void AddTempFileReference(string AFileName)
		{
			int index = GTempFileCounters.IndexOf(AFileName);
			if (index >= 0)
			{
				int count = (int)GTempFileCounters.get_Objects(index);
				count = checked(count + 1);
				GTempFileCounters.set_Objects(index, count);
			}
			else
			{
				GTempFileCounters.AddObject(AFileName, 0);
			}
		}

		internal static void ReleaseTempFileReference(string AFileName)
		{
			int index = GTempFileCounters.IndexOf(AFileName);
			if (index >= 0)
			{
				int count = (int)GTempFileCounters.get_Objects(index);
				count = checked(count - 1);
				if (count == -1)
				{
					Borland.Vcl.Units.SysUtils.DeleteFile(AFileName);
				}
				else
				{
					GTempFileCounters.set_Objects(index, count);
				}
			}
			else
			{
#if HIDDEN_STRINGS // the message is held in a string class that no file holds
				throw new System.Exception(string.Intern(String157faf7c840941f680da9c7cd64357eb.s));
#else
				throw new System.Exception();
#endif
			}
		}

		public static void Finalization()
		{
			object list = GTempFileCounters;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref list);
			GTempFileCounters = list as TStringList;
		}

		public static void Initialization()
		{
			Borland.Vcl.Units.HTTPApp.RegisterContentParser(TIWFileParser.kj.bnl);
			GTempFileCounters = new TStringList();
		}
		
		/// <summary>
		/// Local Declarations impl
		/// </summary>
		private class LocalDeclarations
		{
			private THTTPFile httpFile = default(THTTPFile);
			private THTTPFiles httpFiles = default(THTTPFiles);
			private TIWFileParser fileParser = default(TIWFileParser);
		}
	}
}
