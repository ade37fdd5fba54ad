/*
 * Models the request content and the response of an HTTP application layer. A content parser
 * lazily pulls name/value fields from its TWebRequest and reports a file list. A files/file pair
 * exposes public indexers and properties that forward to abstract getters. The abstract
 * TWebResponse keeps its custom headers, content stream and cookie collection itself, while header
 * values, status code, content and log message go through abstract index-based get/set methods
 * that a concrete response supplies. Setting ContentStream also updates ContentLength, and Dispose
 * frees the stream, header list and cookies the response holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	#region TContentParser

	[TUnitName("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractContentParser
	{
		/// <summary>
		/// Request given to the constructor; subclasses reach it through WebRequest, which
		/// TContentParser uses to extract the content fields.
		/// </summary>
		internal TWebRequest FWebRequest;

		/// <summary>
		/// Subclasses supply the parsed content fields; TContentParser builds the list on the first
		/// call and returns the same list afterwards.
		/// </summary>
		protected internal abstract TStrings GetContentFields();

		protected internal abstract TAbstractWebRequestFiles GetFiles();

		protected internal TWebRequest WebRequest
		{
			get { TWebRequest result = FWebRequest; return result; }
		}

		/// <summary>
		/// Only stores the request; no parsing happens until the fields are first asked for.
		/// </summary>
		public TAbstractContentParser(TWebRequest AWebRequest)
		{
			FWebRequest = AWebRequest;
		}

		/// <summary>
		/// Free, ClassType, FieldAddress and Dispatch all forward this instance to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		#region Auto generated class helpers

		/// <summary>
		/// Each static helper in this region takes Self and forwards it, with any extra argument,
		/// to the matching TObjectHelper method.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(az Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(az Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		public static TClass ClassParent(az Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static Type ClassInfo(az Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(az Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(az Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(az Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		#endregion Auto generated class helpers

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

	}

	[TClassRef(typeof(TAbstractContentParser))]
	public class TContentParserClass : TAliasTypeBase
	{
		public TContentParserClass() { }

		/// <summary>
		/// Returns the nested type az of TAbstractContentParser for this class-reference alias.
		/// </summary>
		public Type GetOriginalType()
		{
			Type result = typeof(TAbstractContentParser.az);
			return result;
		}
	}

	[TUnitName("Borland.Vcl.HTTPApp")]
	public class TContentParser : TAbstractContentParser, IDisposable
	{
		/// <summary>
		/// Stays null until GetContentFields first runs; the parser owns the list and frees it in
		/// Dispose.
		/// </summary>
		internal TStrings FContentFields;
		internal TAbstractWebRequestFiles FFiles;

		/// <summary>
		/// Set once Dispose has run, so a second Dispose call frees nothing twice.
		/// </summary>
		protected internal bool Disposed_;

		protected internal override TStrings GetContentFields()
		{
			// Lazy creation: the request content is extracted only when a caller first needs the
			// fields.
			if (FContentFields == null)
			{
				FContentFields = new TStringList();
				// The filled list is cached in FContentFields, so later calls return it without
				// extracting the content again.
				WebRequest.ExtractContentFields(FContentFields);
			}
			TStrings result = FContentFields; return result;
		}

		protected internal override TAbstractWebRequestFiles GetFiles()
		{
			if (FFiles == null)
			{
				// This parser never reads uploads, so the file list is always an empty collection
				// whose Count is 0.
				FFiles = new TEmptyWebRequestFiles();
			}
			TAbstractWebRequestFiles result = FFiles; return result;
		}

		/// <summary>
		/// Uses null-conditional frees because either lazy field may never have been created.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FContentFields?.Free();
				FFiles?.Free();
				Disposed_ = true;
			}
		}

		public TContentParser(TWebRequest AWebRequest)
			: base(AWebRequest)
		{
		}

	}

	#endregion

	#region TWebRequestFiles

	[TUnitName("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractWebRequestFiles
	{
		protected internal abstract int GetCount();

		protected internal abstract TAbstractWebRequestFile GetItem(int I);

		[IndexerName("Items")]
		[Browsable(false)]
		public TAbstractWebRequestFile this[int I]
		{
			get
			{
				TAbstractWebRequestFile result = GetItem(I);
				return result;
			}
		}

		[Browsable(false)]
		public int Count
		{
			get { int result = GetCount(); return result; }
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		#region Auto generated class helpers

		[TMethod(4u)]
		public static string ClassName(ba Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(ba Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		public static TClass ClassParent(ba Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static Type ClassInfo(ba Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(ba Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ba Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(ba Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		#endregion Auto generated class helpers

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

	}

	[TUnitName("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractWebRequestFile
	{
		/// <summary>
		/// The public FieldName, FileName, Stream and ContentType properties each call one of these
		/// getters on every read, with no caching here.
		/// </summary>
		protected internal abstract string GetFieldName();

		protected internal abstract string GetFileName();

		protected internal abstract TStream GetStream();

		protected internal abstract string GetContentType();

		[Browsable(false)]
		public string FieldName
		{
			get { string result = GetFieldName(); return result; }
		}

		[Browsable(false)]
		public string FileName
		{
			get { string result = GetFileName(); return result; }
		}

		[Browsable(false)]
		public TStream Stream
		{
			get { TStream result = GetStream(); return result; }
		}

		[Browsable(false)]
		public string ContentType
		{
			get { string result = GetContentType(); return result; }
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		#region Auto generated class helpers

		[TMethod(4u)]
		public static string ClassName(bb Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(bb Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		public static TClass ClassParent(bb Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static Type ClassInfo(bb Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(bb Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(bb Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(bb Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		#endregion Auto generated class helpers

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

	}

	/// <summary>
	/// Count is always 0 and GetItem returns null for any index, including negative ones.
	/// </summary>
	internal class TEmptyWebRequestFiles : TAbstractWebRequestFiles
	{
		protected internal override int GetCount()
		{
			int result = 0;
			return result;
		}

		protected internal override TAbstractWebRequestFile GetItem(int I)
		{
			TAbstractWebRequestFile result = null;
			return result;
		}
	}

	#endregion

	#region TWebResponse

	[TUnitName("Borland.Vcl.HTTPApp")]
	public abstract partial class TWebResponse : IDisposable
	{
		/// <summary>
		/// Owned by the response: it is freed when a different stream replaces it and in Dispose.
		/// </summary>
		internal TStream FContentStream;

		protected internal TWebRequest FHTTPRequest;
		/// <summary>
		/// Created in the constructor and never replaced; setting CustomHeaders copies entries into
		/// this list instead.
		/// </summary>
		protected internal TStrings FCustomHeaders;
		protected internal bool Disposed_;

		/// <summary>
		/// The index picks the header slot, as the properties below show: 0 Version, 1
		/// ReasonString, 2 Server, 3 WWWAuthenticate, 4 Realm, 5 Allow, 6 Location, 7
		/// ContentEncoding, 8 ContentType, 9 ContentVersion, 10 DerivedFrom, 11 Title.
		/// </summary>
		protected internal abstract string GetStringVariable(int Index);

		protected internal abstract void SetStringVariable(int Index, [In] string Value);

		/// <summary>
		/// Date slots are numbered apart from string slots: 0 Date, 1 Expires, 2 LastModified.
		/// </summary>
		protected internal abstract TDateTime GetDateVariable(int Index);

		protected internal abstract void SetDateVariable(int Index, [In] TDateTime Value);

		/// <summary>
		/// Integer slot 0 is ContentLength, the only integer slot the properties use.
		/// </summary>
		protected internal abstract int GetIntegerVariable(int Index);

		protected internal abstract void SetIntegerVariable(int Index, int Value);

		protected internal abstract string GetContent();

		protected internal abstract void SetContent([In] string Value);

		protected internal abstract int GetStatusCode();

		protected internal abstract void SetStatusCode(int Value);

		protected internal abstract string GetLogMessage();

		protected internal abstract void SetLogMessage([In] string Value);

		public abstract void SendResponse();

		public abstract void SendRedirect([In] string URI);

		public abstract void SendStream(TStream AStream);

		/// <summary>
		/// Assign copies the entries, so the caller keeps ownership of Value and the response keeps
		/// its own list.
		/// </summary>
		internal void SetCustomHeaders(TStrings Value)
		{
			FCustomHeaders.Assign(Value);
		}

		/// <summary>
		/// Appends every custom header, in list order, to the text passed by reference, so the
		/// caller's string grows in place.
		/// </summary>
		protected internal void AddCustomHeaders(ref string Headers)
		{
			// With no custom headers, last is -1 and the loop body never runs.
			int last = checked(this.FCustomHeaders.Count - 1);
			for (int i = 0; i <= last; i++)
			{
				string name = this.FCustomHeaders.get_Names(i);
				// The value is looked up by the entry's name, not by position i.
				string value = this.FCustomHeaders.get_Values(name);
				Headers = Headers + name + string.Intern("") + value + string.Intern("");
			}
		}

		protected internal virtual void SetContentStream(TStream Value)
		{
			// Assigning the current stream again does nothing; without this check the stream being
			// kept would be freed.
			if (!object.Equals(Value, this.FContentStream))
			{
				// The old stream is freed before the new one is stored, so a caller must not keep
				// using a stream after replacing it.
				this.FContentStream?.Free();
				this.FContentStream = Value;
				if (this.FContentStream != null)
				{
					long size = this.FContentStream.Size;
					// ContentLength is an int, so a larger stream throws; for example a size of
					// 3,221,225,472 bytes exceeds 2,147,483,647.
					if (size < int.MinValue || size > int.MaxValue)
					{
						throw new OverflowException();
					}
					this.ContentLength = (int)size;
				}
				else
				{
					// Clearing the stream makes ContentLength fall back to the length of Content,
					// or 0 when Content is null.
					string content = this.Content;
					this.ContentLength = (content == null) ? 0 : content.Length;
				}
			}
		}

		protected internal string FormatAuthenticate()
		{
			string result;
			// With a non-empty Realm the result is formatted from WWWAuthenticate and Realm; with
			// a null or empty Realm it is WWWAuthenticate unchanged.
			if (!string.IsNullOrEmpty(this.Realm))
			{
				result = SysUtils.Format(string.Intern(""), new object[] { this.WWWAuthenticate, this.Realm });
			}
			else
			{
				result = this.WWWAuthenticate;
			}
			return result;
		}

		public TWebResponse(TWebRequest HTTPRequest)
		{
			FHTTPRequest = HTTPRequest;
			FCustomHeaders = new TStringList();
			// aih is the collection that the Cookies property returns and Dispose frees.
			aih = new TCookieCollection(this, TCookie.bg.beq);
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FContentStream?.Free();
				// Freed without a null check because the constructor always creates the list.
				FCustomHeaders.Free();
				aih.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Reads the value stored under Name in the custom header list.
		/// </summary>
		public string GetCustomHeader([In] string Name)
		{
			string result = this.FCustomHeaders.get_Values(Name);
			return result;
		}

		/// <summary>
		/// The base response never reports itself as sent; subclasses that track sending override
		/// this.
		/// </summary>
		public virtual bool Sent()
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// Adds one cookie per name/value entry of Values, all with the same domain, path, expiry
		/// and secure flag; an empty Values adds nothing.
		/// </summary>
		public void SetCookieField(TStrings Values, [In] string ADomain, [In] string APath, TDateTime AExpires, bool ASecure)
		{
			int last = checked(Values.Count - 1);
			for (int i = 0; i <= last; i++)
			{
				TCookie cookie = this.Cookies.Add();
				cookie.Name = Values.get_Names(i);
				cookie.Value = Values.get_Values(Values.get_Names(i));
				cookie.Domain = ADomain;
				cookie.Path = APath;
				cookie.Expires = AExpires;
				cookie.Secure = ASecure;
			}
		}

		/// <summary>
		/// Stores Value under Name in the custom header list, the same list that GetCustomHeader
		/// reads and AddCustomHeaders writes out.
		/// </summary>
		public void SetCustomHeader([In] string Name, [In] string Value)
		{
			this.FCustomHeaders.set_Values(Name, Value);
		}

		#region Properties

		[Browsable(false)]
		public TCookieCollection Cookies
		{
			// Returns the collection created in the constructor; it lives as long as the response.
			get { TCookieCollection result = aih; return result; }
		}

		[Browsable(false)]
		public TWebRequest HTTPRequest
		{
			get { TWebRequest result = FHTTPRequest; return result; }
		}

		[Browsable(false)]
		public string Version
		{
			// String slot 0, as the index table on GetStringVariable gives.
			get { string result = GetStringVariable(0); return result; }
			set { SetStringVariable(0, value); }
		}

		[Browsable(false)]
		public string ReasonString
		{
			get { string result = GetStringVariable(1); return result; }
			set { SetStringVariable(1, value); }
		}

		[Browsable(false)]
		public string Server
		{
			get { string result = GetStringVariable(2); return result; }
			set { SetStringVariable(2, value); }
		}

		[Browsable(false)]
		public string WWWAuthenticate
		{
			get { string result = GetStringVariable(3); return result; }
			set { SetStringVariable(3, value); }
		}

		[Browsable(false)]
		public string Realm
		{
			get { string result = GetStringVariable(4); return result; }
			set { SetStringVariable(4, value); }
		}

		[Browsable(false)]
		public string Allow
		{
			get { string result = GetStringVariable(5); return result; }
			set { SetStringVariable(5, value); }
		}

		[Browsable(false)]
		public string Location
		{
			get { string result = GetStringVariable(6); return result; }
			set { SetStringVariable(6, value); }
		}

		[Browsable(false)]
		public string ContentEncoding
		{
			get { string result = GetStringVariable(7); return result; }
			set { SetStringVariable(7, value); }
		}

		[Browsable(false)]
		public string ContentType
		{
			get { string result = GetStringVariable(8); return result; }
			set { SetStringVariable(8, value); }
		}

		[Browsable(false)]
		public string ContentVersion
		{
			get { string result = GetStringVariable(9); return result; }
			set { SetStringVariable(9, value); }
		}

		[Browsable(false)]
		public string DerivedFrom
		{
			get { string result = GetStringVariable(10); return result; }
			set { SetStringVariable(10, value); }
		}

		[Browsable(false)]
		public string Title
		{
			get { string result = GetStringVariable(11); return result; }
			set { SetStringVariable(11, value); }
		}

		[Browsable(false)]
		public int StatusCode
		{
			get { int result = GetStatusCode(); return result; }
			// The status code has its own abstract getter and setter instead of an integer slot.
			set { SetStatusCode(value); }
		}

		[Browsable(false)]
		public int ContentLength
		{
			// Integer slot 0; SetContentStream also writes it whenever the content stream changes.
			get { int result = GetIntegerVariable(0); return result; }
			set { SetIntegerVariable(0, value); }
		}

		[Browsable(false)]
		public TDateTime Date
		{
			// Date slot 0, separate from string slot 0 and integer slot 0.
			get { TDateTime result = GetDateVariable(0); return result; }
			set { SetDateVariable(0, value); }
		}

		[Browsable(false)]
		public TDateTime Expires
		{
			get { TDateTime result = GetDateVariable(1); return result; }
			set { SetDateVariable(1, value); }
		}

		[Browsable(false)]
		public TDateTime LastModified
		{
			get { TDateTime result = GetDateVariable(2); return result; }
			set { SetDateVariable(2, value); }
		}

		[Browsable(false)]
		public string Content
		{
			get { string result = GetContent(); return result; }
			// Content has its own abstract accessors; when no stream is set, SetContentStream
			// takes ContentLength from its length.
			set { SetContent(value); }
		}

		[Browsable(false)]
		public TStream ContentStream
		{
			// The getter returns the field directly, while the setter goes through
			// SetContentStream so ContentLength follows the new stream.
			get { TStream result = FContentStream; return result; }
			set { SetContentStream(value); }
		}

		[Browsable(false)]
		public string LogMessage
		{
			get { string result = GetLogMessage(); return result; }
			// LogMessage has its own abstract accessors rather than a string slot.
			set { SetLogMessage(value); }
		}

		[Browsable(false)]
		public TStrings CustomHeaders
		{
			get { TStrings result = FCustomHeaders; return result; }
			// Setting copies the given entries through SetCustomHeaders; getting returns the
			// response's own list, not a copy.
			set { SetCustomHeaders(value); }
		}

		#endregion Properties

		/// <summary>
		/// Free, ClassType, FieldAddress and Dispatch forward this response to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		#region Auto generated class helpers

		/// <summary>
		/// Each static helper in this region takes Self and forwards it, with any extra argument,
		/// to the matching TObjectHelper method.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(be Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(be Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		public static TClass ClassParent(be Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static Type ClassInfo(be Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(be Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(be Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(be Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		#endregion Auto generated class helpers

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by reference so TObjectHelper.Dispatch can change it for the caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

	}

	#endregion

}
