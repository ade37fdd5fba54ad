using System;

namespace IWNETFileParser
{
	/// <summary>
	/// Reads the body of a request for the multipart parser. The body is searched by absolute,
	/// one-based position; the bytes a search passes over are handed to the flush procedure and
	/// dropped, so only the part still being searched stays in memory. The first bytes come from
	/// Request.Content, the rest from ReadClient until ContentLength bytes are read.
	/// </summary>
	internal partial class TIWContentBuffer
	{
		internal Borland.Vcl.TWebRequest FRequest;
		internal TFlushProc FFlushProc;
		internal byte[] FBuffer;
		// Number of valid bytes in FBuffer.
		internal int FCount;
		// Number of body bytes dropped in front of FBuffer; FBuffer[0] is body position FBase + 1.
		internal int FBase;
		// Number of body bytes read from the request so far, and the body length.
		internal int FRead;
		internal int FTotal;

		public TIWContentBuffer(Borland.Vcl.TWebRequest ARequest, TFlushProc AFlushProc)
		{
			FRequest = ARequest;
			FFlushProc = AFlushProc;
			FBuffer = IWNETFileParser.Units.IWNETFileParser.EncodeASCII8(ARequest.Content);
			FCount = FBuffer.Length;
			FBase = 0;
			FRead = FCount;
			FTotal = ARequest.ContentLength;
			if (FTotal < FRead)
			{
				FTotal = FRead;
			}
		}

		/// <summary>
		/// Returns the position of ASubStr at or after AStartPos, or 0 when the body has no more
		/// occurrence. The bytes from AStartPos up to AOffset bytes before the match are flushed;
		/// without a match every remaining byte is flushed.
		/// </summary>
		public int BufferPosEx(string ASubStr, int AStartPos, int AOffset)
		{
			byte[] LSub = IWNETFileParser.Units.IWNETFileParser.EncodeASCII8(ASubStr);
			int LFlushFrom = AStartPos;
			int LSearchFrom = AStartPos;
			while (true)
			{
				int LIndex = IndexOf(LSub, LSearchFrom - 1 - FBase);
				if (LIndex >= 0)
				{
					int LPos = checked(FBase + LIndex + 1);
					Flush(LFlushFrom, LPos - AOffset);
					Discard(LPos);
					return LPos;
				}
				int LEnd = checked(FBase + FCount + 1);
				// A match can only start in the last LSub.Length - 1 bytes or later, so everything
				// before that, less AOffset, can go to the flush procedure now.
				int LKeep = checked(LEnd - (LSub.Length - 1));
				Flush(LFlushFrom, LKeep - AOffset);
				LFlushFrom = Math.Max(LFlushFrom, LKeep - AOffset);
				LSearchFrom = Math.Max(LSearchFrom, LKeep);
				Discard(Math.Min(LFlushFrom, LSearchFrom));
				if (!ReadMore())
				{
					Flush(LFlushFrom, checked(FBase + FCount + 1));
					Discard(checked(FBase + FCount + 1));
					return 0;
				}
			}
		}

		internal int IndexOf(byte[] ASub, int AFrom)
		{
			if (AFrom < 0)
			{
				AFrom = 0;
			}
			for (int i = AFrom; i <= FCount - ASub.Length; i++)
			{
				int j = 0;
				while (j < ASub.Length && FBuffer[i + j] == ASub[j])
				{
					j++;
				}
				if (j == ASub.Length)
				{
					return i;
				}
			}
			return -1;
		}

		// Hands the bytes at body positions AFrom up to, not including, ATo to the flush procedure.
		internal void Flush(int AFrom, int ATo)
		{
			int LFrom = Math.Max(AFrom, FBase + 1);
			int LTo = Math.Min(ATo, FBase + FCount + 1);
			int LSize = LTo - LFrom;
			if (LSize > 0 && FFlushProc != null)
			{
				byte[] LBytes = new byte[LSize];
				Array.Copy(FBuffer, LFrom - 1 - FBase, LBytes, 0, LSize);
				FFlushProc(ref LBytes, LSize);
			}
		}

		// Drops the bytes in front of body position APos.
		internal void Discard(int APos)
		{
			int LShift = Math.Min(APos - 1 - FBase, FCount);
			if (LShift > 0)
			{
				Array.Copy(FBuffer, LShift, FBuffer, 0, FCount - LShift);
				FCount -= LShift;
				FBase += LShift;
			}
		}

		internal bool ReadMore()
		{
			if (FRead >= FTotal)
			{
				return false;
			}
			int LSize = Math.Min(32768, FTotal - FRead);
			byte[] LChunk = new byte[LSize];
			int LRead = FRequest.ReadClient(ref LChunk, LSize);
			if (LRead <= 0)
			{
				return false;
			}
			if (FBuffer.Length < FCount + LRead)
			{
				byte[] LBuffer = new byte[Math.Max(FCount + LRead, FBuffer.Length * 2)];
				Array.Copy(FBuffer, LBuffer, FCount);
				FBuffer = LBuffer;
			}
			Array.Copy(LChunk, 0, FBuffer, FCount, LRead);
			FCount += LRead;
			FRead += LRead;
			return true;
		}
	}
}
