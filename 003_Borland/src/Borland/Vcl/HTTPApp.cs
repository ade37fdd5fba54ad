/*
 * Declares the abstract model of an incoming HTTP request, together with the parser and
 * uploaded-file abstractions it relies on. TWebRequest reads header and environment values through
 * three abstract getters keyed by a shared index. It builds its query, cookie and body field lists
 * only when they are first read. Body parsing goes to a content parser chosen once per request
 * from the HTTPApp unit's ContentParsers list, with TContentParser as the fallback; that parser
 * splits the form body and reports an empty file list through TEmptyWebRequestFiles. Each class's
 * static constructor runs the HTTPApp unit's type initializer first, so unit-level state such as
 * the parser list exists before any instance is used.
 */
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	
	[Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
	public abstract partial class TWebRequest : IDisposable
	{
		/// <summary>
		/// Cached parser: null until ContentParser is first read, then reused for the life of the
		/// request and freed by Dispose.
		/// </summary>
		internal TAbstractContentParser FContentParser;
		internal TMethodType FMethodType;
		internal TStrings FContentFields;
		/// <summary>
		/// Built on the first read of CookieFields and kept afterwards, so later changes to the
		/// Cookie value are not seen.
		/// </summary>
		internal TStrings FCookieFields;
		/// <summary>
		/// Built on the first read of QueryFields and kept afterwards, in the same way as
		/// FCookieFields.
		/// </summary>
		internal TStrings FQueryFields;
		/// <summary>
		/// Makes Dispose run its frees only once; a second call does nothing.
		/// </summary>
		protected internal bool Disposed_;
		#region Unit forwards
		/// <summary>
		/// Descendants map each index to one request value, and the properties below fix which
		/// index means what. String, date and integer values share one numbering; for example 7, 11
		/// and 19 are dates and 16 and 24 are integers, so an index is never reused across getters.
		/// </summary>
		protected internal abstract string GetStringVariable(int Index);
		protected internal abstract TDateTime GetDateVariable(int Index);
		protected internal abstract int GetIntegerVariable(int Index);
		public abstract int ReadClient(ref byte[] Buffer, int Count);
		public abstract string ReadString(int Count);
		public abstract string TranslateURI([In] string URI);
		public abstract int WriteClient(ref object Buffer, int Count);
		public abstract bool WriteString([In] string AString);
		public abstract bool WriteHeaders(int StatusCode, [In] string ReasonString, [In] string Headers);
		public abstract string GetFieldByName([In] string Name);
		internal TAbstractContentParser GetContentParser()
		{
			TAbstractContentParser result = default(TAbstractContentParser);
			int I = 0;
			TAbstractContentParser.__ClassType ParserClass = default(TAbstractContentParser.__ClassType);
			if (this.FContentParser == null)
			{
				// An empty list gives -1, so the loop is skipped and the fallback below applies.
				I = Borland.Vcl.Units.HTTPApp.ContentParsers().Count - 1;
				if (I >= 0)
					do
					{
						// Entries are taken as TAbstractContentParser class references so that
						// CanParse and Create are called on the registered class itself.
						ParserClass = Borland.Vcl.Units.HTTPApp.ContentParsers()[I] as TAbstractContentParser.__ClassType;
						if (ParserClass.CanParse(this))
						{
							// Break leaves the scan as soon as a parser exists, so later matches
							// in the list are never tried.
							this.FContentParser = ParserClass.Create(this) as TAbstractContentParser;
							break;
						}
						I--;
					} while (!(I == -1));
			}
			// Reached both when the cache was already set and when no listed class accepted the
			// request.
			if (this.FContentParser == null)
			{
				this.FContentParser = new TContentParser(this);
			}
			result = this.FContentParser;
			return result;
		}
		
		/// <summary>
		/// Any caching is the parser's job; TContentParser parses the body once and keeps the list.
		/// </summary>
		internal TStrings GetContentFields()
		{
			TStrings result = default(TStrings);
			result = this.ContentParser.GetContentFields();
			return result;
		}
		
		/// <summary>
		/// Lazy: the list is created and filled from the Cookie header on the first call only.
		/// </summary>
		internal TStrings GetCookieFields()
		{
			TStrings result = default(TStrings);
			if (this.FCookieFields == null)
			{
				this.FCookieFields = new TStringList();
				this.ExtractCookieFields(this.FCookieFields);
			}
			result = this.FCookieFields;
			return result;
		}
		
		/// <summary>
		/// Lazy: the list is created and filled from Query on the first call only.
		/// </summary>
		internal TStrings GetQueryFields()
		{
			TStrings result = default(TStrings);
			if (this.FQueryFields == null)
			{
				this.FQueryFields = new TStringList();
				this.ExtractQueryFields(this.FQueryFields);
			}
			result = this.FQueryFields;
			return result;
		}
		
		/// <summary>
		/// Under the default TContentParser this is always an empty list with Count 0.
		/// </summary>
		internal TAbstractWebRequestFiles GetFiles()
		{
			TAbstractWebRequestFiles result = default(TAbstractWebRequestFiles);
			result = this.ContentParser.GetFiles();
			return result;
		}
		
		/// <summary>
		/// Overridable hook; by default it is the same value as PathInfo (index 4).
		/// </summary>
		protected internal virtual string GetInternalPathInfo()
		{
			string result = default(string);
			result = this.PathInfo;
			return result;
		}
		
		/// <summary>
		/// Overridable hook; by default it is the same value as ScriptName (index 23).
		/// </summary>
		protected internal virtual string GetInternalScriptName()
		{
			string result = default(string);
			result = this.ScriptName;
			return result;
		}
		
		/// <summary>
		/// The method name is compared without regard to case, so "post" gives mtPost. Any other
		/// method, such as DELETE, leaves FMethodType as it was.
		/// </summary>
		protected internal void UpdateMethodType()
		{
			if (Borland.Vcl.Units.SysUtils.CompareText(this.Method, "GET") == 0)
			{
				this.FMethodType = TMethodType.mtGet;
			}
			else if (Borland.Vcl.Units.SysUtils.CompareText(this.Method, "PUT") == 0)
			{
				this.FMethodType = TMethodType.mtPut;
			}
			else if (Borland.Vcl.Units.SysUtils.CompareText(this.Method, "POST") == 0)
			{
				this.FMethodType = TMethodType.mtPost;
			}
			else if (Borland.Vcl.Units.SysUtils.CompareText(this.Method, "HEAD") == 0)
			{
				this.FMethodType = TMethodType.mtHead;
			}
		}

		/// <summary>
		/// Because this runs in the base constructor, a descendant's GetStringVariable(0) is called
		/// before the descendant's own constructor body has run, and it must already work at that
		/// point.
		/// </summary>
		public TWebRequest()
		{
			this.UpdateMethodType();
		}

		/// <summary>
		/// Frees the cached field lists and the parser; the parser owns its own body field list.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				Borland.Delphi.TObjectHelper.Free(this.FContentFields);
				Borland.Delphi.TObjectHelper.Free(this.FCookieFields);
				Borland.Delphi.TObjectHelper.Free(this.FQueryFields);
				Borland.Delphi.TObjectHelper.Free(this.FContentParser);
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Thin wrapper that passes false as the last argument of ExtractHTTPFields;
		/// ExtractContentFields and ExtractQueryFields both go through it.
		/// </summary>
		public void ExtractFields(byte[] Separators, byte[] WhiteSpace, string Content, TStrings Strings)
		{
			Borland.Vcl.Units.HTTPApp.ExtractHTTPFields(Separators, WhiteSpace, Content, Strings, false);
		}

		/// <summary>
		/// The fields of a posted form body: name=value pairs separated by '&amp;', URL-decoded.
		/// A request without a body adds nothing.
		/// </summary>
		public void ExtractContentFields(TStrings Strings)
		{
			// A ContentLength of zero or less leaves Strings unchanged, so an empty body gives an
			// empty list.
			if (this.ContentLength > 0)
			{
				ExtractFields(new byte[] { (byte)'&' }, new byte[0], this.Content, Strings);
			}
		}

		/// <summary>
		/// The cookies sent with the request: name=value pairs separated by ';', leading spaces
		/// skipped, URL-decoded.
		/// </summary>
		public void ExtractCookieFields(TStrings Strings)
		{
			// Uses ExtractHeaderFields rather than ExtractFields, with a space as whitespace so
			// that "a=1; b=2" yields b without a leading blank.
			Borland.Vcl.Units.HTTPApp.ExtractHeaderFields(new byte[] { (byte)';' }, new byte[] { (byte)' ' }, this.Cookie, Strings, true, false);
		}

		/// <summary>
		/// The fields of the query string: name=value pairs separated by '&amp;', URL-decoded.
		/// </summary>
		public void ExtractQueryFields(TStrings Strings)
		{
			ExtractFields(new byte[] { (byte)'&' }, new byte[0], this.Query, Strings);
		}
		#endregion
		#region Unit routines
		/// <summary>
		/// Fixed once in the constructor; it does not follow later changes to Method.
		/// </summary>
		[Browsable(false)]
		public TMethodType MethodType
		{
			get
			{
				return this.FMethodType;
			}
		}
		
		/// <summary>
		/// Every read goes through GetContentParser, but only the first read chooses and creates
		/// the parser.
		/// </summary>
		[Browsable(false)]
		public TAbstractContentParser ContentParser
		{
			get
			{
				return this.GetContentParser();
			}
		}
		
		/// <summary>
		/// Returns the chosen parser's field list; under the default parser this is the split form
		/// body.
		/// </summary>
		[Browsable(false)]
		public TStrings ContentFields
		{
			get
			{
				return this.GetContentFields();
			}
		}
		
		[Browsable(false)]
		public TStrings CookieFields
		{
			get
			{
				return this.GetCookieFields();
			}
		}
		
		[Browsable(false)]
		public TStrings QueryFields
		{
			get
			{
				return this.GetQueryFields();
			}
		}
		
		/// <summary>
		/// Index 0; UpdateMethodType depends on this value being available during construction.
		/// </summary>
		[Browsable(false)]
		public string Method
		{
			get
			{
				return this.GetStringVariable(0);
			}
		}
		
		[Browsable(false)]
		public string ProtocolVersion
		{
			get
			{
				return this.GetStringVariable(1);
			}
		}
		
		[Browsable(false)]
		public string URL
		{
			get
			{
				return this.GetStringVariable(2);
			}
		}
		
		[Browsable(false)]
		public string Query
		{
			get
			{
				return this.GetStringVariable(3);
			}
		}
		
		[Browsable(false)]
		public string PathInfo
		{
			get
			{
				return this.GetStringVariable(4);
			}
		}
		
		[Browsable(false)]
		public string PathTranslated
		{
			get
			{
				return this.GetStringVariable(5);
			}
		}
		
		/// <summary>
		/// Indices follow the descendants' numbering rather than declaration order: Authorization
		/// is 28 and Cookie is 27.
		/// </summary>
		[Browsable(false)]
		public string Authorization
		{
			get
			{
				return this.GetStringVariable(28);
			}
		}
		
		[Browsable(false)]
		public string CacheControl
		{
			get
			{
				return this.GetStringVariable(6);
			}
		}
		
		[Browsable(false)]
		public string Cookie
		{
			get
			{
				return this.GetStringVariable(27);
			}
		}
		
		/// <summary>
		/// Date values come from GetDateVariable; indices 7, 11 and 19 are the only ones read this
		/// way.
		/// </summary>
		[Browsable(false)]
		public TDateTime Date
		{
			get
			{
				return this.GetDateVariable(7);
			}
		}
		
		[Browsable(false)]
		public string Accept
		{
			get
			{
				return this.GetStringVariable(8);
			}
		}
		
		[Browsable(false)]
		public string From
		{
			get
			{
				return this.GetStringVariable(9);
			}
		}
		
		[Browsable(false)]
		public string Host
		{
			get
			{
				return this.GetStringVariable(10);
			}
		}
		
		[Browsable(false)]
		public TDateTime IfModifiedSince
		{
			get
			{
				return this.GetDateVariable(11);
			}
		}
		
		[Browsable(false)]
		public string Referer
		{
			get
			{
				return this.GetStringVariable(12);
			}
		}
		
		[Browsable(false)]
		public string UserAgent
		{
			get
			{
				return this.GetStringVariable(13);
			}
		}
		
		[Browsable(false)]
		public string ContentEncoding
		{
			get
			{
				return this.GetStringVariable(14);
			}
		}
		
		[Browsable(false)]
		public string ContentType
		{
			get
			{
				return this.GetStringVariable(15);
			}
		}
		
		/// <summary>
		/// Index 16, read as an integer; ExtractContentFields uses it to decide whether to parse
		/// Content at all.
		/// </summary>
		[Browsable(false)]
		public int ContentLength
		{
			get
			{
				return this.GetIntegerVariable(16);
			}
		}
		
		[Browsable(false)]
		public string ContentVersion
		{
			get
			{
				return this.GetStringVariable(17);
			}
		}
		
		/// <summary>
		/// Index 25: the request body as a string, which TContentParser splits into ContentFields.
		/// </summary>
		[Browsable(false)]
		public string Content
		{
			get
			{
				return this.GetStringVariable(25);
			}
		}
		
		[Browsable(false)]
		public string Connection
		{
			get
			{
				return this.GetStringVariable(26);
			}
		}
		
		[Browsable(false)]
		public string DerivedFrom
		{
			get
			{
				return this.GetStringVariable(18);
			}
		}
		
		[Browsable(false)]
		public TDateTime Expires
		{
			get
			{
				TDateTime result = this.GetDateVariable(19);
				return result;
			}
		}
		
		[Browsable(false)]
		public string Title
		{
			get
			{
				return this.GetStringVariable(20);
			}
		}
		
		[Browsable(false)]
		public string RemoteAddr
		{
			get
			{
				return this.GetStringVariable(21);
			}
		}
		
		[Browsable(false)]
		public string RemoteHost
		{
			get
			{
				return this.GetStringVariable(22);
			}
		}
		
		[Browsable(false)]
		public string ScriptName
		{
			get
			{
				return this.GetStringVariable(23);
			}
		}
		
		[Browsable(false)]
		public int ServerPort
		{
			get
			{
				return this.GetIntegerVariable(24);
			}
		}
		
		/// <summary>
		/// Goes through the virtual GetInternalPathInfo, so a descendant can make it differ from
		/// PathInfo.
		/// </summary>
		[Browsable(false)]
		public string InternalPathInfo
		{
			get
			{
				return this.GetInternalPathInfo();
			}
		}
		
		[Browsable(false)]
		public string InternalScriptName
		{
			get
			{
				return this.GetInternalScriptName();
			}
		}
		
		[Browsable(false)]
		public TAbstractWebRequestFiles Files
		{
			get
			{
				return this.GetFiles();
			}
		}
		/// <summary>
		/// From here to Dispatch, each member forwards to TObjectHelper, passing this instance or
		/// the class reference Self cast to TClass.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free((object)this);
		}

		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public Borland.Delphi.TClass ClassType()
		{
			return TObjectHelper.ClassType((object)this);
		}

		[TMethod(4u)]
		public static string ClassName(TWebRequest.__ClassType Self)
		{
			return TObjectHelper.ClassName((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TWebRequest.__ClassType Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((Borland.Delphi.TClass)Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public static Borland.Delphi.TClass ClassParent(TWebRequest.__ClassType Self)
		{
			return TObjectHelper.ClassParent((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TWebRequest.__ClassType Self)
		{
			return TObjectHelper.ClassInfo((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TWebRequest.__ClassType Self, Borland.Delphi.TClass AClass)
		{
			return TObjectHelper.InheritsFrom((Borland.Delphi.TClass)Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TWebRequest.__ClassType Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((Borland.Delphi.TClass)Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TWebRequest.__ClassType Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((Borland.Delphi.TClass)Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress((object)this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch((object)this, ref Message);
		}
		#endregion
		#region Type initializer


		/// <summary>
		/// RunClassConstructor makes the HTTPApp unit's type initializer run before this class is
		/// first used; the runtime runs a type initializer at most once.
		/// </summary>
		static TWebRequest()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
		}
		#endregion
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractContentParser
	{
		/// <summary>
		/// The request that this parser reads from, set in the constructor; GetContentParser passes
		/// the request it serves.
		/// </summary>
		internal TWebRequest FWebRequest;
		#region Unit forwards
		/// <summary>
		/// Descendants supply the body fields and uploaded files that TWebRequest.ContentFields and
		/// TWebRequest.Files return.
		/// </summary>
		protected internal abstract TStrings GetContentFields();
		protected internal abstract TAbstractWebRequestFiles GetFiles();
		#endregion
		protected internal TWebRequest WebRequest
		{
			get
			{
				return this.FWebRequest;
			}
		}


		public TAbstractContentParser(TWebRequest AWebRequest)
		{
			this.FWebRequest = AWebRequest;
		}
		public void Free()
		{
			TObjectHelper.Free((object)this);
		}

		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public Borland.Delphi.TClass ClassType()
		{
			return TObjectHelper.ClassType((object)this);
		}

		[TMethod(4u)]
		public static string ClassName(TAbstractContentParser.__ClassType Self)
		{
			return TObjectHelper.ClassName((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TAbstractContentParser.__ClassType Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((Borland.Delphi.TClass)Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public static Borland.Delphi.TClass ClassParent(TAbstractContentParser.__ClassType Self)
		{
			return TObjectHelper.ClassParent((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TAbstractContentParser.__ClassType Self)
		{
			return TObjectHelper.ClassInfo((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TAbstractContentParser.__ClassType Self, Borland.Delphi.TClass AClass)
		{
			return TObjectHelper.InheritsFrom((Borland.Delphi.TClass)Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TAbstractContentParser.__ClassType Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((Borland.Delphi.TClass)Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TAbstractContentParser.__ClassType Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((Borland.Delphi.TClass)Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress((object)this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch((object)this, ref Message);
		}
		#region Type initializer


		/// <summary>
		/// Same unit initialization order as TWebRequest.
		/// </summary>
		static TAbstractContentParser()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
		}
		#endregion
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractWebRequestFiles
	{
		#region Unit forwards
		protected internal abstract int GetCount();
		protected internal abstract TAbstractWebRequestFile GetItem(int I);
		#endregion
		/// <summary>
		/// IndexerName makes the indexer appear as Items to other .NET languages instead of the
		/// default Item.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[Browsable(false)]
		public TAbstractWebRequestFile this[int I]
		{
			get
			{
				return this.GetItem(I);
			}
		}
		
		[Browsable(false)]
		public int Count
		{
			get
			{
				return this.GetCount();
			}
		}

		#region Constructor & Destructor
		public TAbstractWebRequestFiles()
		{
		}
		
		#endregion
		public void Free()
		{
			TObjectHelper.Free((object)this);
		}

		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public Borland.Delphi.TClass ClassType()
		{
			return TObjectHelper.ClassType((object)this);
		}

		[TMethod(4u)]
		public static string ClassName(TAbstractWebRequestFiles.__ClassType Self)
		{
			return TObjectHelper.ClassName((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TAbstractWebRequestFiles.__ClassType Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((Borland.Delphi.TClass)Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public static Borland.Delphi.TClass ClassParent(TAbstractWebRequestFiles.__ClassType Self)
		{
			return TObjectHelper.ClassParent((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TAbstractWebRequestFiles.__ClassType Self)
		{
			return TObjectHelper.ClassInfo((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TAbstractWebRequestFiles.__ClassType Self, Borland.Delphi.TClass AClass)
		{
			return TObjectHelper.InheritsFrom((Borland.Delphi.TClass)Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TAbstractWebRequestFiles.__ClassType Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((Borland.Delphi.TClass)Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TAbstractWebRequestFiles.__ClassType Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((Borland.Delphi.TClass)Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress((object)this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch((object)this, ref Message);
		}
		#region Type initializer


		static TAbstractWebRequestFiles()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
		}
		#endregion
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
	public abstract partial class TAbstractWebRequestFile
	{
		#region Unit forwards
		/// <summary>
		/// Descendants supply each uploaded file's form field name, file name, data stream and
		/// content type through these getters.
		/// </summary>
		protected internal abstract string GetFieldName();
		protected internal abstract string GetFileName();
		protected internal abstract TStream GetStream();
		protected internal abstract string GetContentType();
		#endregion
		[Browsable(false)]
		public string FieldName
		{
			get
			{
				return this.GetFieldName();
			}
		}
		
		[Browsable(false)]
		public string FileName
		{
			get
			{
				return this.GetFileName();
			}
		}
		
		[Browsable(false)]
		public TStream Stream
		{
			get
			{
				return this.GetStream();
			}
		}
		
		[Browsable(false)]
		public string ContentType
		{
			get
			{
				return this.GetContentType();
			}
		}

		#region Constructor & Destructor
		public TAbstractWebRequestFile()
		{
		}
		
		#endregion
		public void Free()
		{
			TObjectHelper.Free((object)this);
		}

		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public Borland.Delphi.TClass ClassType()
		{
			return TObjectHelper.ClassType((object)this);
		}

		[TMethod(4u)]
		public static string ClassName(TAbstractWebRequestFile.__ClassType Self)
		{
			return TObjectHelper.ClassName((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TAbstractWebRequestFile.__ClassType Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((Borland.Delphi.TClass)Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public static Borland.Delphi.TClass ClassParent(TAbstractWebRequestFile.__ClassType Self)
		{
			return TObjectHelper.ClassParent((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TAbstractWebRequestFile.__ClassType Self)
		{
			return TObjectHelper.ClassInfo((Borland.Delphi.TClass)Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TAbstractWebRequestFile.__ClassType Self, Borland.Delphi.TClass AClass)
		{
			return TObjectHelper.InheritsFrom((Borland.Delphi.TClass)Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TAbstractWebRequestFile.__ClassType Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((Borland.Delphi.TClass)Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TAbstractWebRequestFile.__ClassType Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((Borland.Delphi.TClass)Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress((object)this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch((object)this, ref Message);
		}
		#region Type initializer


		static TAbstractWebRequestFile()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
		}
		#endregion
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.HTTPApp")]
	public partial class TContentParser : TAbstractContentParser, IDisposable
	{
		/// <summary>
		/// Lazily built body field list, owned and freed by this parser.
		/// </summary>
		internal TStrings FContentFields;
		/// <summary>
		/// Lazily created empty file list, owned and freed by this parser.
		/// </summary>
		internal TAbstractWebRequestFiles FFiles;
		protected internal bool Disposed_;
		#region Unit forwards
		/// <summary>
		/// The first call fills a new list through WebRequest.ExtractContentFields, and later calls
		/// return the same list. An empty body (ContentLength 0) still produces and caches an empty
		/// list, so the body is never parsed twice.
		/// </summary>
		protected internal override TStrings GetContentFields()
		{
			TStrings result = default(TStrings);
			if (this.FContentFields == null)
			{
				this.FContentFields = new TStringList();
				this.WebRequest.ExtractContentFields(this.FContentFields);
			}
			result = this.FContentFields;
			return result;
		}
		
		/// <summary>
		/// This parser never reports uploads: the result is always a TEmptyWebRequestFiles, created
		/// once and then reused.
		/// </summary>
		protected internal override TAbstractWebRequestFiles GetFiles()
		{
			TAbstractWebRequestFiles result = default(TAbstractWebRequestFiles);
			if (this.FFiles == null)
			{
				this.FFiles = new TEmptyWebRequestFiles();
			}
			result = this.FFiles;
			return result;
		}
		#endregion

		public TContentParser(TWebRequest AWebRequest)
			: base(AWebRequest)
		{
		}
		
		/// <summary>
		/// Frees both caches once; the Disposed_ guard makes a repeated call harmless.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				Borland.Delphi.TObjectHelper.Free(this.FContentFields);
				Borland.Delphi.TObjectHelper.Free(this.FFiles);
				this.Disposed_ = true;
			}
		}
		#region Type initializer


		static TContentParser()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
		}
		#endregion
	}
	
	internal class TEmptyWebRequestFiles : TAbstractWebRequestFiles
	{
		#region Unit forwards
		/// <summary>
		/// Always 0, so a loop from 0 to Count - 1 over Items does no iterations.
		/// </summary>
		protected internal override int GetCount()
		{
			int result = default(int);
			result = 0;
			return result;
		}
		
		/// <summary>
		/// Returns null for every I; there is no range check.
		/// </summary>
		protected internal override TAbstractWebRequestFile GetItem(int I)
		{
			TAbstractWebRequestFile result = default(TAbstractWebRequestFile);
			result = null;
			return result;
		}
		#endregion
		#region Type initializer


		static TEmptyWebRequestFiles()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
		}
		#endregion
	}
}
