/*
 * Adapts a TCP connection to the TIdBaseStream interface by sending each read and write straight
 * to the connection's IOHandler. The stream keeps no buffer or position of its own. IdRead asks
 * the handler for ACount bytes into VBuffer, IdWrite hands it a slice of the caller's buffer, and
 * each reports ACount as the amount moved. IdSeek returns 0 for every request, and IdSetSize does
 * nothing.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using InTCPConnection;
namespace InTCPStream
{
	#region Class TInTCPStream
	public partial class TInTCPStream : InGlobal.TIdBaseStream
	{
		#region Method IdRead
		/// <summary>
		/// Returns ACount itself rather than a measured length, so the base stream sees the
		/// requested count as the bytes read.
		/// </summary>
		protected internal override int IdRead(ref byte[] VBuffer, int AOffset, int ACount)
		{
			int Result;
			if (AOffset != 0)
				InGlobal.Units.InGlobal.ToDo();
			Connection.IOHandler.ReadBytes(ref VBuffer, ACount, false);
			Result = ACount;
			return Result;
		} // IdRead
		//---------------------------------------------------------------------
		#endregion //Method IdRead
		#region Method IdWrite
		protected internal override int IdWrite([In]byte[] ABuffer, int AOffset, int ACount)
		{
			int Result;
			// Write takes the count before the offset, the reverse of this method's parameter
			// order.
			Connection.IOHandler.Write(ABuffer, ACount, AOffset);
			Result = ACount;
			return Result;
		} // IdWrite
		//---------------------------------------------------------------------
		#endregion //Method IdWrite
		#region Method IdSeek
		protected internal override long IdSeek([In]long AOffset, TSeekOrigin AOrigin)
		{
			long Result;
			// Every origin and offset give 0, since the stream keeps no position.
			Result = 0;
			return Result;
		} // IdSeek
		//---------------------------------------------------------------------
		#endregion //Method IdSeek
		#region Method IdSetSize
		protected internal override void IdSetSize(long ASize)
		{
		} // IdSetSize
		//---------------------------------------------------------------------
		#endregion //Method IdSetSize
		#region Constructor Create
		public TInTCPStream(TInTCPConnection AConnection)
		{
			// The connection is fixed at construction, because Connection has no setter. Every
			// read and write goes through its IOHandler.
			FConnection = AConnection;
		} // Create
		//---------------------------------------------------------------------
		#endregion //Constructor Create
		#region Property Connection
		[Browsable(false)]
		public TInTCPConnection Connection
		{
			get
			{
				return FConnection;
			}
		} // Connection
		//---------------------------------------------------------------------
		#endregion //PROPERTY Connection
	} // TInTCPStream
	//------------------------------------------------------------------------
	#endregion //CLASS TInTCPStream
} // InTCPStream
