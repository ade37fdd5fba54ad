/*
 * Declares a render stream over TStream, and a temp file stream whose constructors match
 * TFileStream's and forward unchanged.
 */
using System;
using System.IO;

using Borland.Delphi;
using Borland.Vcl;

namespace IWStreams
{
	public partial class TIWRenderStream : TStream, IDisposable
	{
	}
	public partial class TTempFileStream : TFileStream
	{

		public TTempFileStream(String AFileName, UInt16 Mode) : base(AFileName, Mode)
		{
		}

		public TTempFileStream(String AFileName, UInt16 Mode, UInt32 Rights) : base(AFileName, Mode, Rights)
		{
		}

		/// <summary>
		/// Takes an already open Stream rather than a file name and mode.
		/// </summary>
		public TTempFileStream(Stream AHandle) : base(AHandle)
		{
		}
	}
}
