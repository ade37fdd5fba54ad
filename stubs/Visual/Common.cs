// Stand-in for the VCL's persistent base as used by the Graphics unit (TGraphicsObject, TGraphic, TCanvas, TPicture),
// and a System.IO.Stream view of a VCL TStream (so images can be read and written through System.Drawing).
using System;
using System.IO;
using System.Runtime.CompilerServices;

// The parts override members declared "protected internal" here with "protected internal override", which C# allows
// across assemblies only when the declaring assembly grants internal access.
[assembly: InternalsVisibleTo("WebComponents")]

namespace Borland.Vcl
{
    /// <summary>Common base of the Graphics unit's persistent classes: Assign/AssignTo and the destructor (Destroy/Free).</summary>
    public class TVisualPersistent : MarshalByRefObject, IVisualPersistentVirtuals, IDisposable
    {
        protected bool Disposed_;

        /// <summary>Copies Source into this object (the source is asked to assign itself here).</summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            TVisualPersistent v = Source as TVisualPersistent;
            if (v != null) { v.AssignTo(this); return; }
            TPersistentHelper.Assign(this, Source);
        }

        protected virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
        protected virtual void DefineProperties(TFiler Filer) { }
        protected virtual MarshalByRefObject GetOwner() { return null; }

        void IVisualPersistentVirtuals.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        void IVisualPersistentVirtuals.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
        MarshalByRefObject IVisualPersistentVirtuals.GetOwner() { return GetOwner(); }

        public virtual void Destroy() { Disposed_ = true; }
        public void Dispose() { if (!Disposed_) Destroy(); }
        public void Free() { Dispose(); }
    }

    /// <summary>Reads and writes a VCL TStream as a System.IO.Stream.</summary>
    public static class VisualStreams
    {
        public static Stream ToClr(TStream Stream) { return Stream == null ? null : new TStreamView(Stream); }

        sealed class TStreamView : Stream
        {
            readonly TStream FStream;
            public TStreamView(TStream AStream) { FStream = AStream; }
            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return true; } }
            public override bool CanWrite { get { return true; } }
            public override long Length
            {
                get { long p = FStream.Seek(0L, TSeekOrigin.soCurrent); long l = FStream.Seek(0L, TSeekOrigin.soEnd); FStream.Seek(p, TSeekOrigin.soBeginning); return l; }
            }
            public override long Position { get { return FStream.Seek(0L, TSeekOrigin.soCurrent); } set { FStream.Seek(value, TSeekOrigin.soBeginning); } }
            public override void Flush() { }
            public override int Read(byte[] buffer, int offset, int count) { return FStream.Read(ref buffer, offset, count); }
            public override void Write(byte[] buffer, int offset, int count)
            {
                int done = 0;
                while (done < count)
                {
                    int n = FStream.Write(buffer, offset + done, count - done);
                    if (n <= 0) throw new IOException("Stream write error");
                    done += n;
                }
            }
            public override long Seek(long offset, SeekOrigin origin)
            {
                return FStream.Seek(offset, origin == SeekOrigin.Begin ? TSeekOrigin.soBeginning : origin == SeekOrigin.Current ? TSeekOrigin.soCurrent : TSeekOrigin.soEnd);
            }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
    }
}
