/*
 * Provides a render buffer stream that passes all reads, writes, seeks and resizes to a backing
 * stream chosen from the server controller's Rendering setting: a temporary file or memory. Text
 * goes in and out through the server controller's Encoding, and Extract drains the buffer into a
 * string. TTempFileStream creates its file under a name from MakeTempFile and, when destroyed,
 * adds that name to GTempFileCleanThread.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWServerControllerBase;

namespace IWStreams
{
    [TUnitNameAttribute("IWStreams")]
    public class TIWRenderStream : TStream, IDisposable
    {
        #region Fields
        /// <summary>
        /// Backing stream; stays null if Rendering is neither rnInFile nor rnInMemory.
        /// </summary>
        protected internal TStream FStorageStream = null;
        protected internal bool Disposed_ = false;

        #endregion

        #region Methods
        protected internal override void SetSize(long NewSize)
        {
            FStorageStream.Size = NewSize;
        }

        public TIWRenderStream()
            : base()
        {
            switch (IWGlobal.Units.IWGlobal.GServerController.Rendering)
            {
                case TIWRendering.rnInFile: 
                {
                    FStorageStream = new TTempFileStream();
                    break;
                }
                case TIWRendering.rnInMemory: 
                {
                    FStorageStream = new TMemoryStream();
                    break;
                }
            }
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (FStorageStream != null)
                {
                    object storageStream = FStorageStream;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref storageStream);
                    FStorageStream = (Borland.Vcl.TStream)storageStream;
                }
                Disposed_ = true;
            }
        }

        public override int Write(byte[] Buffer, int Offset, int Count)
        {
            int result = 0;
            result = FStorageStream.Write(Buffer, Offset, Count);
            return result;
        }

        public override int Read(ref byte[] Buffer, int Offset, int Count)
        {
            int result = 0;
            result = FStorageStream.Read(ref Buffer, Offset, Count);
            return result;
        }

        public override long Seek(long Offset, TSeekOrigin Origin)
        {
            long result = 0;
            result = FStorageStream.Seek(Offset, Origin);
            return result;
        }

        /// <summary>
        /// Null or empty strings write nothing; otherwise the encoded bytes are written at the
        /// current position.
        /// </summary>
        public void WriteString(string AString)
        {
            if (AString != null && AString.Length > 0)
            {
                byte[] bytes = null;
                bytes = IWGlobal.Units.IWGlobal.GServerController.Encoding.GetBytes(AString);
                Write(bytes, bytes != null ? bytes.Length : 0);
            }
        }

        /// <summary>
        /// A count of 0 makes CopyFrom rewind ARenderStream and copy all of it.
        /// </summary>
        public void WriteRenderStream(TIWRenderStream ARenderStream)
        {
            CopyFrom(ARenderStream, 0);
        }

        /// <summary>
        /// Reads the whole buffer from position 0 and decodes it. Size is cast to int, and a
        /// negative result falls back to an empty buffer.
        /// </summary>
        public string Extract()
        {
            string result = "";
            int size = 0;
            size = (int)Size;
            byte[] buffer = new byte[size < 0 ? 0 : size];
            Position = 0;
            Read(ref buffer, buffer.Length);
            result = IWGlobal.Units.IWGlobal.GServerController.Encoding.GetString(buffer);
            // Truncating afterwards empties the buffer, so a second Extract returns "".
            Size = 0;
            return result;
        }

        #endregion
    }

    [TUnitNameAttribute("IWStreams")]
    public class TTempFileStream : TFileStream
    {
        #region Fields
        internal string FFileName = "";
        private const ushort CreateMode = 0xFFFF;

        #endregion

        #region Methods

        /// <summary>
        /// Opens a fresh temporary file whose name comes from MakeTempFile with the "SWK" prefix
        /// argument.
        /// </summary>
        public TTempFileStream()
            : this(SWSystem.Units.SWSystem.MakeTempFile(IWStreams.Units.IWStreams.csm(), "SWK"))
        {
        }

        private TTempFileStream(string AFileName)
            : base(AFileName, CreateMode)
        {
            FFileName = AFileName;
        }

        #region Destructors

        /// <summary>
        /// The guard runs the teardown once. The handle is cleared after the base destroy, then the
        /// file name is added to GTempFileCleanThread.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                FHandle = null;
                IWStreams.Units.IWStreams.GTempFileCleanThread.Add(FFileName);
                Disposed_ = true;
            }
        }
        #endregion
        #endregion

        #region Properties

        [Browsable(false)]
        public string FileName
        {
            get
            {
                string result = FFileName;
                return result;
            }
        }

        #endregion
    }
}
