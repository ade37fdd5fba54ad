// The IWStreams classes of Borland/Vcl/Borland.Vcl.NETHandlerHTTP.cs (kept out of the build: its other classes
// are built from part 004), moved here unchanged, since the IWStreams unit is built from part 003.
namespace IWStreams {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    [TUnitName("IWStreams")]
    public partial class TIWRenderStream : Borland.Vcl.TStream, System.IDisposable {
        
        // Fields
        protected internal TStream FStorageStream;
        /// <summary>
        /// Set once Dispose has freed the storage stream, so a second Dispose call does nothing.
        /// </summary>
        protected internal System.Boolean Disposed_;
        
        // Methods
        protected internal override void SetSize(System.Int64 NewSize) {
            // Extract sets Size to 0 through here, which truncates the storage stream and leaves
            // the render stream empty for the next render.
            FStorageStream.Size = NewSize;
        }
        
        public TIWRenderStream() {
            // The server controller's Rendering setting picks the storage: rnInFile buffers the
            // output in a temporary file, rnInMemory in a memory stream.
            switch (IWGlobal.Units.IWGlobal.GServerController.Rendering)
            {
                case IWServerControllerBase.TIWRendering.rnInFile:
                {
                    FStorageStream = new IWStreams.TTempFileStream();
                    break;
                }
                case IWServerControllerBase.TIWRendering.rnInMemory:
                {
                    FStorageStream = new Borland.Vcl.TMemoryStream();
                    break;
                }
            }
        }
        
        public virtual void Dispose() {
            if (!Disposed_) {
                if (FStorageStream != null) {
                    // FreeAndNil takes an object by ref, so the field is copied to Temp and the
                    // nulled Temp is written back, leaving FStorageStream null after the free.
                    System.Object Temp = FStorageStream;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    FStorageStream = Temp as TStream;
                }
                ;
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Write, Read and Seek all pass straight to the storage stream, so this stream's position
        /// is always the storage stream's position.
        /// </summary>
        public override System.Int32 Write([In] System.Byte[] Buffer, System.Int32 Offset, System.Int32 Count) {
            System.Int32 Result = default;
            Result = FStorageStream.Write(Buffer, Offset, Count);
            return Result;
        }
        
        public override System.Int32 Read(ref System.Byte[] Buffer, System.Int32 Offset, System.Int32 Count) {
            System.Int32 Result = default;
            Result = FStorageStream.Read(ref Buffer, Offset, Count);
            return Result;
        }
        
        public override System.Int64 Seek([In] System.Int64 Offset, Borland.Vcl.TSeekOrigin Origin) {
            System.Int64 Result = default;
            Result = FStorageStream.Seek(Offset, Origin);
            return Result;
        }
        
        public void WriteString([In] System.String AString) {
            System.Byte[] Bytes = default;
            // A null or empty string writes nothing. Otherwise the text is encoded with the server
            // controller's Encoding, the same one Extract decodes with.
            if ((AString == null ? 0 : AString.Length) > 0) {
                Bytes = IWGlobal.Units.IWGlobal.GServerController.Encoding.GetBytes(AString);
                this.Write(Bytes, Bytes == null ? 0 : Bytes.Length);
            }
        }
        
        public void WriteRenderStream([In] TIWRenderStream ARenderStream) {
            // In VCL streams a CopyFrom count of 0 rewinds the source and copies the whole of it,
            // so all of ARenderStream is appended at this stream's position.
            this.CopyFrom(ARenderStream, 0);
        }
        
        public System.String Extract() {
            System.String Result = default;
            System.Int32 Count = default;
            System.Byte[] Bytes = default;
            // Convert.ToInt32 throws OverflowException when the size is larger than
            // Int32.MaxValue. The Count < 0 check keeps the array length from going negative.
            Count = System.Convert.ToInt32(this.Size);
            Bytes = new System.Byte[Count < 0 ? 0 : Count];
            // Rewinds before reading the whole content. For example, after writing "abc" the size
            // is 3, so 3 bytes are read and decoded; the stream is then emptied.
            this.Position = 0;
            this.Read(ref Bytes, Bytes == null ? 0 : Bytes.Length);
            Result = IWGlobal.Units.IWGlobal.GServerController.Encoding.GetString(Bytes);
            this.Size = 0;
            return Result;
        }
    }
    [TUnitName("IWStreams")]
    public partial class TTempFileStream : Borland.Vcl.TFileStream {
        protected internal System.Boolean Disposed_;
        
        // Fields
        internal System.String FFilename;
        
        // Methods
        public TTempFileStream()
        :
                this(SWSystem.Units.SWSystem.MakeTempFile(IWStreams.Units.IWStreams.TempFilesDir(), "SWK"))
        {
        }
        private TTempFileStream(System.String ATempFileName)
        :
                base(ATempFileName, 65535)
        {
            // The name is kept because Destroy hands it to the temp file clean-up thread once the
            // file is closed.
            FFilename = ATempFileName;
        }
        
        public override void Destroy() {
            if (!Disposed_) {
                // base.Destroy closes the file first, so the name queued on GTempFileCleanThread
                // below refers to a closed file; it is not deleted here.
                base.Destroy();
                FHandle = default;
                IWStreams.Units.IWStreams.GTempFileCleanThread.Add(FFilename);
                Disposed_ = true;
            }
        }
        [Browsable(false)]
        public System.String FileName {
            get {
                System.String Result = default;
                Result = FFilename;
                return Result;
            }
        }
    }
}
