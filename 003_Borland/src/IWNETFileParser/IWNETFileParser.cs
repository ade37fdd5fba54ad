/*
 * Parses a multipart/form-data request body into form fields and uploaded files, on first request
 * for either. Parse reads the body through a content buffer that hands chunks to FlushBuffer. Each
 * chunk goes to the current file's stream when a file part is open, or otherwise accumulates as
 * text in FFieldValue. Each boundary found closes the previous part, then the new part's header
 * lines are read to decide whether it is a file. THTTPFiles holds the results, and each THTTPFile
 * keeps its data in a reference-counted temporary cache file, written during parsing and reopened
 * read-only on demand.
 */
using System;

namespace IWNETFileParser 
{
	public partial class TIWFileParser : Borland.Vcl.TAbstractContentParser, IDisposable
	{
		/// <summary>
		/// Parsed uploads; null until Parse runs, which is how GetFiles knows parsing is still to
		/// be done.
		/// </summary>
		internal THTTPFiles FHTTPFiles = null;
		/// <summary>
		/// Parsed fields as name=value lines; like FHTTPFiles, null until the first Parse.
		/// </summary>
		internal Borland.Vcl.TStrings FContentFields = null;
		/// <summary>
		/// The file part currently being written; while it is set, body bytes go to its stream
		/// instead of FFieldValue.
		/// </summary>
		internal THTTPFile FHTTPFile = null;
		/// <summary>
		/// Text gathered since the last boundary: it holds a part's header lines until the blank
		/// line is reached, then the part's value.
		/// </summary>
		internal System.String FFieldValue;
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FHTTPFiles.Free();
				FContentFields.Free();
				Disposed_ = true;
			}
		}

		protected internal bool Disposed_ = false;
		/// <summary>
		/// Called by the content buffer with each chunk of body data.
		/// </summary>
		internal void FlushBuffer(ref byte[] ABuffer, int ASize)
		{
			System.String S = null;
			byte[] Buf = null;

			if (FHTTPFile != null)
			{
				FHTTPFile.Stream.Write(ABuffer,ASize);
			}
			else
			{
				// Clamps the count to the buffer: a null buffer or a negative size copies nothing,
				// and ASize 10 with a 4-byte buffer copies 4 bytes.
				int Count = ASize;
				if ((ABuffer == null) || (Count < 0))
				{
					Count = 0;
				}
				else if (Count > ABuffer.Length)
				{
					Count = ABuffer.Length;
				}
				Buf = new byte[Count];
				if (Count > 0)
				{
					Array.Copy(ABuffer, Buf, Count);
				}
				S = IWNETFileParser.Units.IWNETFileParser.DecodeASCII8(Buf,-1);
				// The text is appended, not replaced, because a value may arrive over several
				// flushes.
				FFieldValue = FFieldValue + S;
			}
		}

        /// <summary>
        /// The loop ends when no further boundary is found, or when a boundary has no blank line
        /// after it.
        /// </summary>
        protected internal void Parse(Borland.Vcl.TWebRequest Request)
		{
			FHTTPFiles = new THTTPFiles();
			FContentFields = new Borland.Vcl.TStringList();

			FHTTPFile = null;
			System.String FileName = null, ContentType = null;
			System.String S = null, BoundaryText = null, Param = null, Value = null;
			int Len = 0;
			int BoundaryLoc = 0;
			int FieldNameLoc = 0;
			int I = 0;
			int LastIndex = 0;
			object FreeRef = null;
			Borland.Vcl.TStringList FieldValues = new Borland.Vcl.TStringList();
			TIWContentBuffer ContentBuffer = new TIWContentBuffer(Request,new TFlushProc(FlushBuffer));
			try
			{
                // ContentType is of the format "multipart/form-data; boundary=..."
				BoundaryText = Request.ContentType;
				// The result of Fetch is discarded; the remaining BoundaryText is prefixed with
				// "--", the form the delimiter takes inside a multipart body.
				SWStrings.Units.SWStrings.Fetch(ref BoundaryText,"=",true,true);
				BoundaryText = "--" + BoundaryText;
				Len = BoundaryText.Length;

				FieldNameLoc = 1;
				while (true)
				{
                    BoundaryLoc = ContentBuffer.BufferPosEx(BoundaryText, FieldNameLoc, 2);

					// A previous part exists once Param has been set from a name attribute, and it
					// is finished here before the next part begins.
					if ((Param != null ? Param.Length : 0) > 0)
					{
						if ((FileName != null ? FileName.Length : 0) > 0)
						{
							//We have a filename
							FHTTPFiles.FFilesList.Add(FHTTPFile);
							// The list keeps the file object, but its write stream is closed so
							// that GetStream can later reopen the temp file for reading.
							FHTTPFile.CloseStream();
							FHTTPFile = null;
							FContentFields.Add(Param + "=" + Borland.Vcl.Units.SysUtils.Trim(FileName));
						}
						else
						{
							// A part without a file name that still got a file object has that
							// object freed, so its bytes are not kept.
							if (FHTTPFile != null)
							{
								// FreeAndNil takes an object by reference, so each field goes
								// through FreeRef and is read back, which leaves it null.
								FreeRef = FHTTPFile;
								Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeRef);
								FHTTPFile = FreeRef as THTTPFile;
							}
                            // The text gathered byte for byte is read as UTF-8, as HTTPDecode reads the
                            // urlencoded fields.
                            FContentFields.Add(Param + "=" + Borland.Vcl.Units.SysUtils.Trim(System.Text.Encoding.UTF8.GetString(IWNETFileParser.Units.IWNETFileParser.EncodeASCII8(FFieldValue))));
                            FFieldValue = "";
						}
					}
					if (BoundaryLoc > 0)
					{
						// The part's headers end at the first blank line after the boundary; the
						// body start found here is also where the next boundary search begins.
						FieldNameLoc = ContentBuffer.BufferPosEx("\r\n\r\n",BoundaryLoc + Len,0);
						if (FieldNameLoc == 0)
						{
							break;
						}
						// Skips the four bytes CR LF CR LF, so FieldNameLoc points to the first
						// body byte.
						FieldNameLoc += 4;

						// At this point FFieldValue holds the header lines of the new part, not a
						// field value; read as UTF-8 like the values, so a file name keeps its letters.
						FieldValues.Text = Borland.Vcl.Units.SysUtils.Trim(System.Text.Encoding.UTF8.GetString(IWNETFileParser.Units.IWNETFileParser.EncodeASCII8(FFieldValue)));
						FFieldValue = "";
						// Cleared so that a text part following a file part is not taken for a
						// file.
						FileName = "";
						LastIndex = FieldValues.Count - 1;
						for (I = 0; I <= LastIndex; I++)
						{
							Value = FieldValues.get_Strings(I);
                            while ((Value != null ? Value.Length : 0) > 0)
							{
								// Each header line is split on ";" into pieces such as form-data,
								// name="x" and filename="y".
								S = SWStrings.Units.SWStrings.Fetch(ref Value,";",true,true);
								// The piece that holds the Content-Disposition header name is
								// skipped; its attributes arrive as separate pieces.
								if (Borland.Vcl.Units.SysUtils.AnsiPos("Content-Disposition",S) <= 0)
								{
									// Checked before "name" because "filename" also contains
									// "name" and would otherwise overwrite Param.
									if (Borland.Vcl.Units.SysUtils.AnsiPos("filename",S) > 0)
									{
										SWStrings.Units.SWStrings.Fetch(ref S,"=",true,true);
										FileName = S;
										if ((FileName != null ? FileName.Length : 0) > 0 && FileName[0] == '\"')
										{
                                            if (FileName[FileName.Length - 1] == '\"')
											{
												// Strips the surrounding quotes and passes the rest
												// through ExtractFileName, so the quoted value
												// "report.pdf" becomes report.pdf.
												FileName = Borland.Vcl.Units.SysUtils.ExtractFileName(FileName.Substring(1, Math.Max(FileName.Length - 2, 0)));
											}
										}
									}
									else if (Borland.Vcl.Units.SysUtils.AnsiPos("name",S) > 0)
									{
										SWStrings.Units.SWStrings.Fetch(ref S,"=",true,true);
										Param = S;
                                        if ((Param != null ? Param.Length : 0) > 0 && Param[0] == '\"')
										{
											if (Param[Param.Length - 1] == '\"')
											{
												Param = Param.Substring(1, Math.Max(Param.Length - 2, 0));
											}
										}
									}
									else if (Borland.Vcl.Units.SysUtils.AnsiPos("Content-Type",S) > 0)
									{
										SWStrings.Units.SWStrings.Fetch(ref S,":",true,true);
										ContentType = S;
										// The file object is created only here, when the part's
										// Content-Type line is read. It takes Param and FileName
										// from the Content-Disposition line before it, and from
										// then on FlushBuffer writes body bytes to its temp file.
										FHTTPFile = new THTTPFile(Param,FileName,ContentType);
									}
								}
							}
						}
					}
					else
					{
						break;
					}
				}
			}
			finally
			{
				// Frees a file object that was never handed to FHTTPFiles, plus the header list
				// and the buffer, even when parsing throws.
				FreeRef = FHTTPFile;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeRef);
				FHTTPFile = FreeRef as THTTPFile;
				FreeRef = FieldValues;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeRef);
				FieldValues = FreeRef as Borland.Vcl.TStringList;
				FreeRef = ContentBuffer;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeRef);
				ContentBuffer = FreeRef as TIWContentBuffer;
			}
		}

        /// <summary>
        /// Parses on first access; Parse fills both FHTTPFiles and FContentFields, so a later
        /// GetContentFields call does not parse again.
        /// </summary>
        protected internal override Borland.Vcl.TAbstractWebRequestFiles GetFiles()
		{
            Borland.Vcl.TAbstractWebRequestFiles Result = default(Borland.Vcl.TAbstractWebRequestFiles);
			if (FHTTPFiles == null)
			{
				Parse(WebRequest);
			}
			Result = FHTTPFiles;
			return Result;
		}

        protected internal override Borland.Vcl.TStrings GetContentFields()
		{
            Borland.Vcl.TStrings Result = default(Borland.Vcl.TStrings);
			if (FContentFields == null)
			{
				Parse(WebRequest);
			}
			Result = FContentFields;
			return Result;
		}

		public TIWFileParser(Borland.Vcl.TWebRequest AWebRequest) : base(AWebRequest)
		{
		}
	}

	public class THTTPFiles : Borland.Vcl.TAbstractWebRequestFiles, IDisposable
	{
		internal Borland.Vcl.TObjectList FFilesList = null;
		
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object FreeRef = FFilesList;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeRef);
				FFilesList = FreeRef as Borland.Vcl.TObjectList;
				Disposed_ = true;
			}
		}

		protected internal bool Disposed_ = false;
        protected internal override int GetCount()
		{
			int Result = 0;
			Result = FFilesList.Count;
			return Result;
		}
        protected internal override Borland.Vcl.TAbstractWebRequestFile GetItem(int I)
		{
			Borland.Vcl.TAbstractWebRequestFile Result = null;
			// The as cast returns null instead of throwing if the stored item is not a request
			// file.
			Result = FFilesList.get_Items(I) as Borland.Vcl.TAbstractWebRequestFile;
			return Result;
		}
		public THTTPFiles() : base()
		{
			FFilesList = new Borland.Vcl.TObjectList();
		}

		/// <summary>
		/// Appends copies of the source's files without clearing this list; a null source, or one
		/// that is not THTTPFiles, adds nothing.
		/// </summary>
		public void Assign(Borland.Vcl.TAbstractWebRequestFiles ASource)
		{
			int I = 0;
			THTTPFile HF = null;
			int LastIndex;
			if (ASource != null)
			{
				if (ASource is THTTPFiles)
				{
					LastIndex = (ASource as THTTPFiles).FFilesList.Count - 1;
					for (I = 0; I <= LastIndex; I++)
					{
						// The copy constructor shares the source's temp file and adds a reference
						// to it, so the file is kept until both objects release it.
						HF = FFilesList.get_Items(FFilesList.Add(new THTTPFile((ASource as THTTPFiles)[I] as THTTPFile))) as THTTPFile;
						HF.FFieldName = (ASource as THTTPFiles)[I].FieldName;
						HF.FContentType = (ASource as THTTPFiles)[I].ContentType;
						HF.FFileName = (ASource as THTTPFiles)[I].FileName;
						((ASource as THTTPFiles)[I] as THTTPFile).CloseStream();
						// With the source's write stream closed just above, both objects read the
						// shared temp file through GetStream.
						HF.TmpStreamName = ((ASource as THTTPFiles)[I] as THTTPFile).FTmpStreamName;
					}
				}
			}
		}
	}

	/// <summary>
	/// Uploaded file whose data lives in a temporary cache file with a counted reference: each
	/// constructor adds a reference and Dispose releases one. Its stream is opened for writing by
	/// the three-argument constructor and otherwise opened read-only on first use.
	/// </summary>
	public class THTTPFile : Borland.Vcl.TAbstractWebRequestFile, IDisposable
	{
		internal const ushort fmOpenRead = 0;
		/// <summary>
		/// Delphi file modes passed to TFileStream: fmCreate creates or truncates the file, and
		/// fmOpenRead opens it read-only.
		/// </summary>
		internal const ushort fmCreate = 0xFFFF;

		internal System.String FFieldName;
		internal System.String FContentType;
		internal System.String FFileName;
		internal Borland.Vcl.TStream FStream = null;
		internal System.String FTmpStreamName;
		
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object FreeRef = FStream;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeRef);
                FStream = FreeRef as Borland.Vcl.TStream;
				IWNETFileParser.Units.IWNETFileParser.ReleaseTempFileReference(FTmpStreamName);
				Disposed_ = true;
			}
		}

		protected internal bool Disposed_ = false;

        internal void SetTmpStreamName([System.Runtime.InteropServices.In()] System.String Value)
		{
			FTmpStreamName = Value;
		}
        protected internal override System.String GetFieldName()
		{
			System.String Result = null;
			Result = FFieldName;
			return Result;
		}
        protected internal override System.String GetFileName()
		{
			System.String Result = null;
			Result = FFileName;
			return Result;
		}
        /// <summary>
        /// Opens the temp file read-only when no stream is open, as after CloseStream or for a
        /// copy, and keeps the stream for later calls.
        /// </summary>
        protected internal override Borland.Vcl.TStream GetStream()
		{
			Borland.Vcl.TStream Result = default(Borland.Vcl.TStream);
			if (FStream == null)
			{
				FStream = new Borland.Vcl.TFileStream(FTmpStreamName,fmOpenRead);
			}
			Result = FStream;
			return Result;
		}
        protected internal override System.String GetContentType()
		{
			System.String Result = null;
			Result = FContentType;
			return Result;
		}
		/// <summary>
		/// The checked cast throws OverflowException for files larger than int.MaxValue
		/// (2,147,483,647 bytes) instead of returning a wrong size.
		/// </summary>
		protected internal int GetFileSize()
		{
			int Result = 0;
			long N = 0;
			N = Stream.Size;
			Result = checked((int) N);
			return Result;
		}

        protected internal System.String TmpStreamName
		{
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetTmpStreamName(value);
			}
		}
		/// <summary>
		/// Gets a new cache file name from the server controller instance and registers a reference
		/// to it; the three-argument constructor then opens the stream on it.
		/// </summary>
		public THTTPFile() : base()
		{
			FTmpStreamName = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.MetaTIWServerControllerBase.Instance,"MIME",false);
            IWNETFileParser.Units.IWNETFileParser.AddTempFileReference(FTmpStreamName);
		}

		public THTTPFile([System.Runtime.InteropServices.In()] System.String AFieldName, System.String AFileName, [System.Runtime.InteropServices.In()] System.String AContentType) : this()
		{
			FFieldName = AFieldName;
			FFileName = AFileName;
			FContentType = AContentType;
			// Opened for writing so that FlushBuffer can stream the part's body into it during
			// parsing.
			FStream = new Borland.Vcl.TFileStream(FTmpStreamName,fmCreate);
		}

		/// <summary>
		/// Does not chain to the parameterless constructor, so no new cache file name is taken; the
		/// source's file is shared and its reference count raised.
		/// </summary>
		public THTTPFile(THTTPFile AHTTPFile)
		{
			FFieldName = AHTTPFile.FFieldName;
			FFileName = AHTTPFile.FFileName;
			FContentType = AHTTPFile.FContentType;
			FStream = null;
			FTmpStreamName = AHTTPFile.FTmpStreamName;
			IWNETFileParser.Units.IWNETFileParser.AddTempFileReference(FTmpStreamName);
		}

		/// <summary>
		/// Leaves FStream null, so the next GetStream call reopens the file read-only.
		/// </summary>
		public void CloseStream()
		{
			object FreeRef = FStream;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeRef);
            FStream = FreeRef as Borland.Vcl.TStream;
		}

        public void SaveToFile([System.Runtime.InteropServices.In()] System.String AFileName)
		{
			Borland.Vcl.TFileStream LStream = new Borland.Vcl.TFileStream(AFileName,fmCreate);
			try
			{
				SaveToStream(LStream);
			}
			finally
			{
				object FreeRef = LStream;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeRef);
                LStream = FreeRef as Borland.Vcl.TFileStream;
			}
		}

		/// <summary>
		/// Rewinds first so the whole file is copied whatever the current position; if no stream is
		/// open, reading Stream opens one read-only.
		/// </summary>
		public void SaveToStream([System.Runtime.InteropServices.In()] Borland.Vcl.TStream AStream)
		{
			Stream.Position = 0;
			AStream.CopyFrom(Stream,Stream.Size);
		}

		[System.ComponentModel.Browsable(false)]
		public int Size
		{
			get
			{
				int Result = 0;
				Result = GetFileSize();
				return Result;
			}
		}
	}
}
