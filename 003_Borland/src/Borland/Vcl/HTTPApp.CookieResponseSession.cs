/*
 * Builds cookie items that turn themselves into a Set-Cookie header value. It also declares three
 * abstract bases: an HTTP response, a web session with values indexed by name, and a list of web
 * modules with their factories. TWebResponse owns its custom header list, its cookie collection
 * and its content stream, and Dispose frees all three once. Its typed header properties read and
 * write fixed numbered slots through abstract get/set hooks, so every subclass must use the same
 * slot numbers. Setting ContentStream recomputes ContentLength from the stream size, or from the
 * string content when the stream is null. Each class forwards TObject-style class helpers to
 * TObjectHelper, and its static constructor makes the Units.HTTPApp class constructor run first.
 */
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    [TUnitName("Borland.Vcl.HTTPApp")]
    public partial class TCookie : TCollectionItem
    {
        /// <summary>
        /// Backing fields for the cookie attributes. AssignTo copies all six of them, and
        /// GetHeaderValue reads them when it builds the header text.
        /// </summary>
        internal string FName;
        internal string FValue;
        internal string FPath;
        internal string FDomain;
        /// <summary>
        /// -1 marks a cookie with no expiry. GetHeaderValue writes an expires attribute only when
        /// this value is greater than -1.
        /// </summary>
        internal TDateTime FExpires;
        internal bool FSecure;
        
        
        public TCookie(TCollection Collection): 
                base(Collection)
        {
            // A new cookie starts without an expires attribute until Expires is set to a value
            // above -1.
            this.FExpires = (TDateTime)(-1);
        }
        
        
        /// <summary>
        /// Appends each attribute only when it is present, always as text followed by "; ". Name
        /// and value come first, then domain, path, expiry and the secure flag. For example, Name
        /// "id", Value "7", Path "/", no domain, no expiry and not secure gives "id=7; path=/; ",
        /// which the final trim turns into "id=7; path=/". This assumes HTTPEncode leaves "id" and
        /// "7" as they are.
        /// </summary>
        protected internal string GetHeaderValue()
        {
            string Result;
            
            // Only the name and the value go through HTTPEncode. Domain and path are inserted
            // exactly as stored.
            Result = Units.SysUtils.Format("%s=%s; ", new object[] {Units.HTTPApp.HTTPEncode(this.FName), Units.HTTPApp.HTTPEncode(this.FValue)});
            if (!string.IsNullOrEmpty(this.Domain))
                Result = Result + Units.SysUtils.Format("domain=%s; ", new object[] {this.Domain});
            if (!string.IsNullOrEmpty(this.Path))
                Result = Result + Units.SysUtils.Format("path=%s; ", new object[] {this.Path});
            // Formatting happens in two passes. FormatDateTime first turns dd, yyyy and hh:mm:ss
            // into digits, keeps the quoted literals, and leaves two %s markers. Format then fills
            // those markers with the weekday and month names from DayOfWeekStr and MonthStr. The
            // stored time is written as it is and labelled GMT; no time zone conversion is done
            // here.
            if (this.Expires > ((TDateTime)(-1)))
                Result = Result + Units.SysUtils.Format(Units.SysUtils.FormatDateTime("\"expires=\"\"%s\", dd \"%s\" yyyy hh:mm:ss \"GMT; \"", this.Expires), new object[] {
                            Units.HTTPApp.DayOfWeekStr(this.Expires), 
                            Units.HTTPApp.MonthStr(this.Expires)});
            // "secure" is appended with no trailing separator, so when it is present the trim
            // below has nothing to remove.
            if (this.Secure)
                Result = Result + "secure";
            
            // Removes the "; " left by whichever attribute was written last. For example, "id=7;
            // domain=x; " becomes "id=7; domain=x".
            if (Result.EndsWith("; ", StringComparison.Ordinal))
                Result = Result.Substring(0, Result.Length - 2);
            return Result;
        }
        
        /// <summary>
        /// When the target is a TCookie, copies all six attributes through its properties, so the
        /// target ends up with an exact copy. Any other target is handed to the base
        /// implementation.
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            if (Dest is TCookie) {
                TCookie c = (TCookie)Dest;
                c.Name = this.FName;
                c.Value = this.FValue;
                c.Domain = this.FDomain;
                c.Path = this.FPath;
                c.Expires = this.FExpires;
                c.Secure = this.FSecure;
            } else
                base.AssignTo(Dest);
        }

        #region Properties

        [Browsable(false)]
        public string Name
        {
            get { return this.FName; }
            set { this.FName = value; }
        }

        [Browsable(false)]
        public string Value 
        {
            get { return this.FValue; }
            set { this.FValue = value; }
        }

        [Browsable(false)]
        public string Domain 
        {
            get { return this.FDomain; }
            set { this.FDomain = value; }
        }

        [Browsable(false)]
        public string Path 
        {
            get { return this.FPath; }
            set { this.FPath = value; }
        }

        [Browsable(false)]
        public TDateTime Expires 
        {
            get { return this.FExpires; }
            set { this.FExpires = value; }
        }

        [Browsable(false)]
        public bool Secure 
        {
            get { return this.FSecure; }
            set { this.FSecure = value; }
        }

        /// <summary>
        /// Calls GetHeaderValue on every read. Nothing is cached, so later changes to the cookie
        /// show up right away.
        /// </summary>
        [Browsable(false)]
        public string HeaderValue 
        {
            get
            {
                return this.GetHeaderValue();
            }
        }

        #endregion

        /// <summary>
        /// Makes the Units.HTTPApp class constructor run before any TCookie member is used.
        /// </summary>
        static TCookie()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.HTTPApp).TypeHandle);
        }
    }

    [TUnitName("Borland.Vcl.HTTPApp")]
    public abstract partial class TWebResponse : System.Object, IDisposable
    {
        /// <summary>
        /// The response owns this stream. SetContentStream frees the old stream when a different
        /// one is assigned, and Dispose frees the current one.
        /// </summary>
        internal TStream FContentStream;
        
        /// <summary>
        /// Dispose does not free the request; it is only referenced here.
        /// </summary>
        protected internal TWebRequest FHTTPRequest;
        protected internal TStrings FCustomHeaders;
        protected internal TCookieCollection FCookies;
        /// <summary>
        /// Set after the first Dispose, so later calls free nothing a second time.
        /// </summary>
        protected internal bool Disposed_;
        
        /// <summary>
        /// Creates the header list and the cookie collection that this response owns. The
        /// collection is created with TCookie as its item class, which is why Cookies.Add in
        /// SetCookieField yields a TCookie.
        /// </summary>
        public TWebResponse(TWebRequest HTTPRequest)
        {
            this.FHTTPRequest = HTTPRequest;
            this.FCustomHeaders = new TStringList();
            this.FCookies = new TCookieCollection(this, TCookie.__ClassType.Instance);
        }

        #region IDisposable

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Borland.Delphi.TObjectHelper.Free(this.FContentStream);
                this.FCustomHeaders.Free();
                this.FCookies.Free();
                this.Disposed_ = true;
            }
        }

        #endregion

        /// <summary>
        /// Slot numbers for the string hooks are those used by the properties below, from Version
        /// (0) to Title (11).
        /// </summary>
        protected internal abstract string GetStringVariable(int Index);

        protected internal abstract void SetStringVariable(int Index, [In] string Value);

        /// <summary>
        /// Date slots: 0 is Date, 1 is Expires and 2 is LastModified.
        /// </summary>
        protected internal abstract TDateTime GetDateVariable(int Index);

        protected internal abstract void SetDateVariable(int Index, [In] TDateTime Value);

        /// <summary>
        /// Only integer slot 0 is used here, for ContentLength.
        /// </summary>
        protected internal abstract int GetIntegerVariable(int Index);

        protected internal abstract void SetIntegerVariable(int Index, int Value);

        protected internal abstract string GetContent();

        protected internal abstract void SetContent([In] string Value);

        protected internal abstract int GetStatusCode();

        protected internal abstract void SetStatusCode(int Value);

        protected internal abstract string GetLogMessage();

        protected internal abstract void SetLogMessage([In] string Value);

        /// <summary>
        /// Looks up the value stored under Name in the name=value header list.
        /// </summary>
        public string GetCustomHeader([In] string Name)
        {
            return (string)FCustomHeaders.get_Values(Name);
        }

        public abstract void SendResponse();

        public abstract void SendRedirect([In] string URI);

        public abstract void SendStream(TStream AStream);

        /// <summary>
        /// Reports false by default. A subclass can override it to say that the response has
        /// already gone out.
        /// </summary>
        public virtual bool Sent()
        {
            return false;
        }

        /// <summary>
        /// Copies the entries into the owned list instead of keeping the passed object, so the
        /// caller still owns and frees Value.
        /// </summary>
        internal void SetCustomHeaders(TStrings Value)
        {
            this.FCustomHeaders.Assign(Value);
        }

        /// <summary>
        /// Appends one "Name: value\r\n" line for each entry in the header list. For example, an
        /// entry "X-A=1" adds "X-A: 1\r\n". The value is looked up by name, so if two entries share
        /// a name, both lines carry the first entry's value.
        /// </summary>
        protected internal void AddCustomHeaders(ref string Headers)
        {
            int i;
            string Name;
            
            for (i = 0; i < FCustomHeaders.Count; i++)
            {
                Name = FCustomHeaders.get_Names(i);
                Headers = string.Concat(new string[] {Headers, Name, ": ", FCustomHeaders.get_Values(Name), "\r\n"});
            }
        }

        /// <summary>
        /// Does nothing when the same stream is assigned again. Otherwise it frees the old stream
        /// before storing the new one, so callers must not use the old stream afterwards. The
        /// response takes ownership of the new stream.
        /// </summary>
        protected internal virtual void SetContentStream(TStream Value)
        {
            if (!object.Equals(Value, this.FContentStream)) {
                Borland.Delphi.TObjectHelper.Free(this.FContentStream);
                this.FContentStream = Value;
                if (this.FContentStream != null) {
                    long Size;
                    Size = this.FContentStream.Size;
                    // ContentLength is an int, so a stream longer than Int32.MaxValue bytes cannot
                    // be described and is rejected here.
                    if (Size > System.Int32.MaxValue ||
                        Size < (long)System.Int32.MinValue)
                        throw new EWebBrokerException("Content stream too large. Use chunked transfers instead.");
                    this.ContentLength = (int)Size;
                } else {
                    // With no stream, the length falls back to the character count of Content, and
                    // to 0 when Content is null. For example, Content "abc" gives ContentLength 3.
                    string S;
                    S = this.Content;
                    this.ContentLength = S == null ? 0 : S.Length;
                }
            }
        }

        /// <summary>
        /// Adds one cookie for each name=value entry in Values. All of the new cookies share the
        /// same domain, path, expiry and secure flag. Cookies already in the collection are kept.
        /// For example, Values ["a=1", "b=2"] adds two cookies, a and b.
        /// </summary>
        public void SetCookieField(TStrings Values, [In] string ADomain, [In] string APath, TDateTime AExpires, bool ASecure)
        {
            int i;
            TCookie Cookie;

            for (i = 0; i < Values.Count; i++)
            {
                Cookie = this.Cookies.Add();
                Cookie.Name = Values.get_Names(i);
                // The value is fetched by name again, so when a name appears twice, each cookie
                // with that name gets the first entry's value.
                Cookie.Value = Values.get_Values(Values.get_Names(i));
                Cookie.Domain = ADomain;
                Cookie.Path = APath;
                Cookie.Expires = AExpires;
                Cookie.Secure = ASecure;
            }
        }

        /// <summary>
        /// Stores the value under Name in the name=value list through the Values setter.
        /// </summary>
        public void SetCustomHeader([In] string Name, [In] string Value)
        {
            FCustomHeaders.set_Values(Name, Value);
        }
        
        /// <summary>
        /// Returns "&lt;WWWAuthenticate&gt; Realm=&lt;Realm&gt;" when a realm is set, and
        /// WWWAuthenticate alone otherwise. For example, "Basic" with Realm "site" gives "Basic
        /// Realm=site". The realm is not quoted.
        /// </summary>
        protected internal string FormatAuthenticate()
        {
            string Result;
            if (!string.IsNullOrEmpty(this.Realm))
                Result = Units.SysUtils.Format("%s Realm=%s", new object[] {this.WWWAuthenticate, this.Realm});
            else
                Result = this.WWWAuthenticate;
            return Result;
        }

        #region Properties
        [Browsable(false)]
        public TCookieCollection Cookies 
        {
            get 
            {
                return this.FCookies;
            }
        }

        [Browsable(false)]
        public TWebRequest HTTPRequest 
        {
            get 
            {
                return this.FHTTPRequest;
            }
        }

        /// <summary>
        /// Each string property from here down to Title reads and writes one fixed slot through
        /// GetStringVariable and SetStringVariable. Version is slot 0 and each following property
        /// takes the next number, up to Title at 11.
        /// </summary>
        [Browsable(false)]
        public string Version 
        {
            get
            {
                return (string)this.GetStringVariable(0);
            }
            [param: In]
            set
            {
                this.SetStringVariable(0, value);
            }
        }

        [Browsable(false)]
        public string ReasonString 
        {
            get
            {
                return (string)this.GetStringVariable(1);
            }
            [param: In]
            set
            {
                this.SetStringVariable(1, value);
            }
        }

        [Browsable(false)]
        public string Server 
        {
            get
            {
                return (string)this.GetStringVariable(2);
            }
            [param: In]
            set
            {
                this.SetStringVariable(2, value);
            }
        }

        [Browsable(false)]
        public string WWWAuthenticate 
        {
            get
            {
                return (string)this.GetStringVariable(3);
            }
            [param: In]
            set
            {
                this.SetStringVariable(3, value);
            }
        }

        [Browsable(false)]
        public string Realm 
        {
            get
            {
                return (string)this.GetStringVariable(4);
            }
            [param: In]
            set
            {
                this.SetStringVariable(4, value);
            }
        }

        [Browsable(false)]
        public string Allow 
        {
            get
            {
                return (string)this.GetStringVariable(5);
            }
            [param: In]
            set
            {
                this.SetStringVariable(5, value);
            }
        }

        [Browsable(false)]
        public string Location 
        {
            get
            {
                return (string)this.GetStringVariable(6);
            }
            [param: In]
            set
            {
                this.SetStringVariable(6, value);
            }
        }

        [Browsable(false)]
        public string ContentEncoding 
        {
            get
            {
                return (string)this.GetStringVariable(7);
            }
            [param: In]
            set
            {
                this.SetStringVariable(7, value);
            }
        }

        [Browsable(false)]
        public string ContentType 
        {
            get
            {
                return (string)this.GetStringVariable(8);
            }
            [param: In]
            set
            {
                this.SetStringVariable(8, value);
            }
        }

        [Browsable(false)]
        public string ContentVersion 
        {
            get
            {
                return (string)this.GetStringVariable(9);
            }
            [param: In]
            set
            {
                this.SetStringVariable(9, value);
            }
        }

        [Browsable(false)]
        public string DerivedFrom 
        {
            get
            {
                return (string)this.GetStringVariable(10);
            }
            [param: In]
            set
            {
                this.SetStringVariable(10, value);
            }
        }

        [Browsable(false)]
        public string Title 
        {
            get
            {
                return (string)this.GetStringVariable(11);
            }
            [param: In]
            set
            {
                this.SetStringVariable(11, value);
            }
        }

        /// <summary>
        /// Uses its own GetStatusCode and SetStatusCode hooks instead of a numbered slot.
        /// </summary>
        [Browsable(false)]
        public int StatusCode 
        {
            get
            {
                return this.GetStatusCode();
            }
            set
            {
                this.SetStatusCode(value);
            }
        }

        /// <summary>
        /// Integer slot 0. SetContentStream also writes this value whenever the stream changes.
        /// </summary>
        [Browsable(false)]
        public int ContentLength 
        {
            get
            {
                return this.GetIntegerVariable(0);
            }
            set
            {
                this.SetIntegerVariable(0, value);
            }
        }

        /// <summary>
        /// Date slot 0, read and written through GetDateVariable and SetDateVariable.
        /// </summary>
        [Browsable(false)]
        public TDateTime Date 
        {
            get
            {
                return this.GetDateVariable(0);
            }
            [param: In]
            set
            {
                this.SetDateVariable(0, value);
            }
        }

        /// <summary>
        /// Date slot 1. This is the response's own expiry and is separate from any cookie's
        /// Expires.
        /// </summary>
        [Browsable(false)]
        public TDateTime Expires 
        {
            get
            {
                TDateTime Result = this.GetDateVariable(1);
                return Result;
            }
            [param: In]
            set
            {
                this.SetDateVariable(1, value);
            }
        }

        [Browsable(false)]
        public TDateTime LastModified 
        {
            get
            {
                return this.GetDateVariable(2);
            }
            [param: In]
            set
            {
                this.SetDateVariable(2, value);
            }
        }

        /// <summary>
        /// Passes straight through to the abstract GetContent and SetContent. Changing Content does
        /// not update ContentLength here.
        /// </summary>
        [Browsable(false)]
        public string Content 
        {
            get
            {
                return (string)this.GetContent();
            }
            [param: In]
            set
            {
                this.SetContent(value);
            }
        }

        /// <summary>
        /// The getter returns the stored stream. The setter goes through SetContentStream, so it
        /// frees any previous stream and updates ContentLength.
        /// </summary>
        [Browsable(false)]
        public TStream ContentStream 
        {
            get 
            {
                return this.FContentStream;
            }
            set
            {
                this.SetContentStream(value);
            }
        }

        [Browsable(false)]
        public string LogMessage 
        {
            get
            {
                return this.GetLogMessage();
            }
            [param: In]
            set
            {
                this.SetLogMessage(value);
            }
        }

        /// <summary>
        /// The setter copies entries through SetCustomHeaders, and the getter returns the owned
        /// list itself.
        /// </summary>
        [Browsable(false)]
        public TStrings CustomHeaders 
        {
            get
            {
                return this.FCustomHeaders;
            }
            set
            {
                this.SetCustomHeaders(value);
            }
        }
		#endregion (Properties)
		
        /// <summary>
        /// Free forwards to TObjectHelper.Free on this instance.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The class helpers take a ClassRef as Self and pass it straight to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(ClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(ClassRef Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(ClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(ClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(ClassRef Self, TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(ClassRef Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(ClassRef Self, MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Makes the Units.HTTPApp class constructor run before TWebResponse is used.
        /// </summary>
        static TWebResponse()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.HTTPApp).TypeHandle);
        }
    }

    [TUnitName("Borland.Vcl.HTTPApp")]
    public abstract partial class TAbstractWebSession
    {
        /// <summary>
        /// Holds no state of its own. All storage is left to the abstract hooks that subclasses
        /// implement.
        /// </summary>
        public TAbstractWebSession()
        {
        }

        #region Properties
        /// <summary>
        /// Reads and writes through the abstract GetTimeoutMinutes and SetTimeoutMinutes.
        /// </summary>
        [Browsable(false)]
        public int TimeoutMinutes 
        {
            get
            {
                return this.GetTimeoutMinutes();
            }
            set
            {
                this.SetTimeoutMinutes(value);
            }
        }

        /// <summary>
        /// Exposed as an indexer named Values: reading and writing by name go to GetValue and
        /// SetValue. The Variant attributes mark the values as variants.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Values")]
        [Browsable(false)]
        public object this[[In] string AName]
        {
            [return: Variant]
            get 
            {
                return this.GetValue(AName);
            }
            [param: In]
            [param: Variant]
            set 
            {
                this.SetValue(AName, value);
            }
        }

        /// <summary>
        /// Read-only here; the value comes from the subclass's GetSessionID.
        /// </summary>
        [Browsable(false)]
        public string SessionID 
        {
            get 
            {
                return this.GetSessionID();
            }
        }
		#endregion (Properties)
		
        [return: Variant]
        protected internal abstract object GetValue([In] string AName);
        
        protected internal abstract void SetValue([In] string AName, [In, Variant] object AValue);

        protected internal abstract int GetTimeoutMinutes();

        protected internal abstract void SetTimeoutMinutes(int AValue);

        protected internal abstract string GetSessionID();

        public abstract void UpdateResponse(TWebResponse AResponse);

        public abstract void Terminate();

        /// <summary>
        /// Free forwards to TObjectHelper.Free on this instance.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(ClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(ClassRef Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(ClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(ClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(ClassRef Self, TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(ClassRef Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(ClassRef Self, MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Makes the Units.HTTPApp class constructor run before TAbstractWebSession is used.
        /// </summary>
        static TAbstractWebSession()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.HTTPApp).TypeHandle);
        }
    }

    [TUnitName("Borland.Vcl.HTTPApp")]
    public abstract partial class TAbstractWebModuleList
    {
        public TAbstractWebModuleList()
        {
        }

        /// <summary>
        /// Holds only one handler. Adding replaces the current handler instead of combining with
        /// it. Removing clears the handler only when the given delegate equals the one stored, and
        /// otherwise leaves it in place.
        /// </summary>
        [Browsable(false)]
        public event TModuleAddedProc OnModuleAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnModuleAdded(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnModuleAdded() == value)
                    set_OnModuleAdded(null);
            }
        }
		
        #region Properties
        /// <summary>
        /// Exposed as an indexer named Items, read-only, backed by the abstract GetItem.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public System.ComponentModel.Component this[int I]
        {
            get
            {
                return this.GetItem(I);
            }
        }

        [Browsable(false)]
        public int ItemCount 
        {
            get
            {
                return this.GetItemCount();
            }
        }

        [Browsable(false)]
        public int FactoryCount 
        {
            get 
            {
                return this.GetFactoryCount();
            }
        }
		#endregion (Properties)
		
        /// <summary>
        /// Marked SpecialName so that it takes the shape of an accessor for the indexed Factory
        /// value. It forwards to GetFactory.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public TAbstractWebModuleFactory get_Factory(int I)
        {
            return this.GetFactory(I);
        }

        /// <summary>
        /// Synchronized on an instance method, so the get and set accessors for OnModuleAdded lock
        /// the list instance while they run.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TModuleAddedProc get_OnModuleAdded()
        {
            return this.GetOnModuleAdded();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnModuleAdded(TModuleAddedProc AProc)
        {
            this.SetOnModuleAdded(AProc);
        }
        
        protected internal abstract System.ComponentModel.Component GetItem(int I);

        protected internal abstract int GetItemCount();

        protected internal abstract TModuleAddedProc GetOnModuleAdded();

        protected internal abstract void SetOnModuleAdded(TModuleAddedProc AProc);

        protected internal abstract int GetFactoryCount();

        protected internal abstract TAbstractWebModuleFactory GetFactory(int I);

        /// <summary>
        /// Module lookup and creation by class name or by class reference are left to subclasses.
        /// </summary>
        public abstract System.ComponentModel.Component FindModuleName([In] string AClass);

        public abstract System.ComponentModel.Component AddModuleName([In] string AClass);

        public abstract System.ComponentModel.Component FindModuleClass(Borland.Delphi.TClass AClass);

        public abstract System.ComponentModel.Component AddModuleClass(Borland.Delphi.TClass AClass);

        /// <summary>
        /// Free forwards to TObjectHelper.Free on this instance.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(ClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(ClassRef Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(ClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(ClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(ClassRef Self, TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(ClassRef Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(ClassRef Self, MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Makes the Units.HTTPApp class constructor run before TAbstractWebModuleList is used.
        /// </summary>
        static TAbstractWebModuleList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.HTTPApp).TypeHandle);
        }
    }
}
