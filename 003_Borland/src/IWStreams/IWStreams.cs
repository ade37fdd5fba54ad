using System;
using System.IO;

using Borland.Delphi;
using Borland.Vcl;

namespace IWStreams
{
	[TUnitNameAttribute("IWStreams")]
	public partial class TIWRenderStream : TStream, IDisposable
	{
		/// <summary>
		/// Parameterless, and calls the base stream constructor directly.
		/// </summary>
		public TIWRenderStream() : base()
		{
		}
	}

	[TUnitNameAttribute("IWStreams")]
	public class TTempFileStream : TFileStream
	{
		/// <summary>
		/// Each constructor forwards its arguments unchanged to the TFileStream overload with the
		/// same signature.
		/// </summary>
		public TTempFileStream() : base()
		{
		}

		public TTempFileStream(String AFileName, UInt16 Mode) : base(AFileName, Mode)
		{
		}

		/// <summary>
		/// Same as the two-argument form plus Rights, forwarded as given.
		/// </summary>
		public TTempFileStream(String AFileName, UInt16 Mode, UInt32 Rights) : base(AFileName, Mode, Rights)
		{
		}

		public TTempFileStream(Stream AHandle) : base(AHandle)
		{
		}
	}
}
