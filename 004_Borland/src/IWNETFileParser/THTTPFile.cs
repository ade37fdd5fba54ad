/*
 * Represents one uploaded file whose content is kept in a temporary cache file on disk. The
 * parameterless constructor reserves a new cache file name through the server controller. The
 * three-argument constructor also records the field name, file name and content type, and creates
 * that file for writing. The copy constructor reuses the source's file name but opens no stream.
 * GetStream reopens the file read-only whenever no stream is held. Dispose frees the stream and
 * deletes the file, while CloseStream only frees the stream.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using IWUtils;
using IWStreams;
using IWCompilerDef;
using IWServerControllerBase;

namespace IWNETFileParser
{
  /// <summary>
  /// Unit IWNETFileParser
  /// </summary>
  [TUnitName("IWNETFileParser")]
  public class THTTPFile : TAbstractWebRequestFile, IDisposable
  {
    internal string? FFieldName;
    internal string? FFileContentType;
    internal string? FFileName;
    internal TStream? FStream;
    internal string? FTmpStreamName;
    protected internal bool Disposed_;

    /// <summary>
    /// Only the name changes; an already open stream keeps pointing at the previous file.
    /// </summary>
    internal void SetTmpStreamName([In] string AValue)
    {
      FTmpStreamName = AValue;
    }

    protected internal override string? GetFieldName()
    {
      string result = FFieldName;
      return result;
    }

    protected internal override string? GetFileName()
    {
      string result = FFileName;
      return result;
    }

    protected internal override TStream? GetStream()
    {
      // Lazy open, also after CloseStream: the file is reopened read-only.
      if (FStream is null)
      {
        FStream = new TFileStream(FTmpStreamName, (ushort)SysUtils.fmOpenRead);
      }
      TStream result = FStream;
      return result;
    }

    protected internal override string? GetContentType()
    {
      string result = FFileContentType;
      return result;
    }

    protected internal int GetFileSize()
    {
      int Result;
      long Size;
      // Reading Stream may open the file. Sizes beyond int range raise ERangeError; a 3 GiB file,
      // for example, cannot be reported.
      Size = (long)Stream.Size;
      if (Size < int.MinValue || Size > int.MaxValue)
      {
        throw new ERangeError(SysConst.SRangeError);
      }
      Result = (int)Size;
      return Result;
    }

    protected internal string? TmpStreamName
    {
      [param: In]
      set => SetTmpStreamName(value);
    }

    public THTTPFile()
      : base()
    {
      FTmpStreamName = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.APPCACHE_DIRECTORY, "http", false);
      IWNETFileParser.Units.IWNETFileParser.CheckIfFileExists(FTmpStreamName);
    }

    public THTTPFile(string AFieldName, string AFileName, string AContentType)
      : this()
    {
      FFieldName = AFieldName;
      FFileName = AFileName;
      FFileContentType = AContentType;
      // fmCreate creates or truncates the file, and fmShareDenyNone lets other handles open it
      // meanwhile.
      FStream = new TFileStream(FTmpStreamName, (ushort)(Classes.fmCreate | SysUtils.fmShareDenyNone));
    }

    public THTTPFile(THTTPFile AHTTPFile)
      : base()
    {
      FFieldName = AHTTPFile.FFieldName;
      FFileName = AHTTPFile.FFileName;
      FFileContentType = AHTTPFile.FFileContentType;
      FStream = null;
      // The copy and the source share one file name, so disposing either one deletes the file for
      // both.
      FTmpStreamName = AHTTPFile.FTmpStreamName;
      IWNETFileParser.Units.IWNETFileParser.CheckIfFileExists(FTmpStreamName);
    }

    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        // Free the stream
        object __ref0 = FStream;
        SysUtils.FreeAndNil(ref __ref0);
        FStream = __ref0 as TStream;
        // Runs after the stream is freed, so the file is no longer held open by this object when
        // deletion is attempted.
        IWNETFileParser.Units.IWNETFileParser.DeleteAppFile(FTmpStreamName);
        Disposed_ = true;
      }
    }

    public void CloseStream()
    {
      object __ref0 = FStream;
      SysUtils.FreeAndNil(ref __ref0);
      FStream = __ref0 as TStream;
    }

    public void SaveToFile(string AFileName)
    {
      TFileStream FS;
      // The stream is opened before the try, so a failed open leaves nothing to free.
      FS = new TFileStream(AFileName, (ushort)(Classes.fmCreate | SysUtils.fmShareDenyNone));
      try
      {
        SaveToStream(FS);
      }
      finally
      {
        object __ref1 = FS;
        SysUtils.FreeAndNil(ref __ref1);
        FS = __ref1 as TFileStream;
      }
    }

    public void SaveToStream(TStream AStream)
    {
      // Rewinds first, so the whole content is copied whatever the previous position was.
      Stream.Position = 0;
      AStream.CopyFrom(Stream, (long)Stream.Size);
    }

    [Browsable(false)]
    public int Size => GetFileSize();
  }
}
