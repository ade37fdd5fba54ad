/*
 * Adapts an ASP.NET request to the VCL web-request interface, and adds helper types for rendering:
 * a paint handler, a per-container registry of components and their contexts, and render streams.
 * TDotNETRequest answers indexed variable queries in one of two ways: some indexes map straight to
 * HttpRequest properties, and the rest go through a name table to GetFieldByName, which checks
 * server variables before headers; the date and integer getters parse those strings.
 * TIWContainerContext keeps parallel unsorted string lists that map component names and aliases to
 * components and contexts. It resolves dotted names by recursing into the context of the named
 * parent container. TIWRenderStream forwards stream calls to a storage stream chosen once from the
 * global server controller's rendering mode: either a memory stream or a TTempFileStream, whose
 * file name goes to a cleanup thread when it is destroyed.
 */
namespace Borland.Vcl {
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Wraps one HttpContext; the request and the context are both captured in the constructor, and
    /// every variable getter reads the request through the HTTPRequest property.
    /// </summary>
    public class TDotNETRequest : TWebRequest {
        
        // Fields
        internal System.Web.HttpRequest FHTTPRequest;
        internal System.Web.HttpContext FHTTPContext;
        
        // Methods
        protected internal override System.String GetStringVariable(System.Int32 Index) {
            // Index 0 reads HttpMethod, 3 the query string, 4 PathInfo and 5 Path, and 25 reads
            // the body. The other listed indexes up to 28 take a name from the ServerVariables
            // table and resolve it with GetFieldByName. Any unlisted index, negatives included,
            // yields an empty string. ReadCount starts at zero because the body loop adds each
            // read to it.
            System.Int32 ReadCount = 0;
            System.String Result = default;
            System.Byte[] Buffer = default;
            switch (Index)
            {
                case 0:
                {
                    Result = HTTPRequest.HttpMethod;
                    break;
                }
                case 3:
                {
                    Result = HTTPRequest.QueryString.ToString();
                    break;
                }
                case 4:
                {
                    Result = HTTPRequest.PathInfo;
                    break;
                }
                case 5:
                {
                    Result = HTTPRequest.Path;
                    break;
                }
                // Each of these indexes must have an entry in the ServerVariables table; the name
                // found there is looked up first among server variables and then among headers.
                case 1:
                case 2:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 26:
                case 27:
                case 28:
                {
                    Result = this.GetFieldByName(Borland.Vcl.Units.NETHandlerHTTP.ServerVariables[Index]);
                    break;
                }
                case 25:
                {
                    // Index 25 yields the request body as text: reads go on until the declared
                    // length has come or the stream ends, and a body with no declared length
                    // gives null rather than an empty string.
                    if (HTTPRequest.ContentLength > 0) {
                        {
                            // The buffer is sized to the declared length. For ContentLength 10
                            // with reads of 6 and then 4 bytes, ReadCount ends at 10; if the
                            // stream ends after 6, ReadCount stays 6.
                            Buffer = new System.Byte[HTTPRequest.ContentLength];
                            System.Int32 ReadNow;
                            // A single Read may return fewer bytes than asked, so each call asks
                            // only for the space left after ReadCount and writes there. A return
                            // of zero means the stream has ended and stops the loop.
                            while (ReadCount < Buffer.Length && (ReadNow = HTTPRequest.InputStream.Read(Buffer, ReadCount, Buffer.Length - ReadCount)) > 0)
                                ReadCount = ReadCount + ReadNow;
                            // ReadCount is passed along with the buffer, so the decoder is told
                            // how many of its bytes were actually filled.
                            Result = IWNETFileParser.Units.IWNETFileParser.DecodeASCII8(Buffer, ReadCount);
                        }
                    }
                    break;
                }
                default:
                {
                    // Indexes outside the listed cases give an empty string, never null.
                    Result = "";
                    break;
                }
            }
            ;
            return Result;
        }
        
        /// <summary>
        /// Parses the string variable at Index with ParseDate; a null or empty value gives -1
        /// instead. Index 25 with no declared body returns null from GetStringVariable, so it also
        /// ends up as -1 here.
        /// </summary>
        protected internal override Borland.Delphi.TDateTime GetDateVariable(System.Int32 Index) {
            Borland.Delphi.TDateTime Result = default;
            System.String sStr = this.GetStringVariable(Index);
            if (!System.String.IsNullOrEmpty(sStr)) {
                Result = Borland.Vcl.Units.HTTPApp.ParseDate(sStr);
            } else {
                Result = -1;
            }
            ;
            return Result;
        }
        
        /// <summary>
        /// Same pattern as GetDateVariable: a null or empty string gives -1, and otherwise StrToInt
        /// converts the text, so "42" gives 42. Non-numeric text is left to StrToInt.
        /// </summary>
        protected internal override System.Int32 GetIntegerVariable(System.Int32 Index) {
            System.Int32 Result = default;
            System.String sStr = this.GetStringVariable(Index);
            if (!System.String.IsNullOrEmpty(sStr)) {
                Result = Borland.Vcl.Units.SysUtils.StrToInt(sStr);
            } else {
                Result = -1;
            }
            ;
            return Result;
        }
        
        /// <summary>
        /// AHTTPContext must not be null, because its Request is read here. Both the context and
        /// its request are kept for the property getters.
        /// </summary>
        public TDotNETRequest(System.Web.HttpContext AHTTPContext) {
            FHTTPRequest = AHTTPContext.Request;
            FHTTPContext = AHTTPContext;
        }
        
        /// <summary>
        /// Server variables take precedence over headers. If ServerVariables has any values for
        /// Name, the first one is returned, so a variable with two values yields only the first.
        /// Otherwise the header of that name is used, and a name found in neither gives an empty
        /// string.
        /// </summary>
        public override System.String GetFieldByName([In] System.String Name) {
            System.String Result = "";
            if (HTTPRequest.ServerVariables.GetValues(Name) != null) {
                Result = HTTPRequest.ServerVariables.GetValues(Name)[0];
            } else {
                // The Headers indexer returns null for a missing header, hence the fallback to an
                // empty string below.
                Result = HTTPRequest.Headers[Name];
                if (Result == null) {
                    Result = "";
                }
            }
            ;
            return Result;
        }
        
        /// <summary>
        /// Resizes the caller's buffer to Count, fills it with one Read from the request stream,
        /// then shrinks it to the bytes read, so on return Buffer.Length equals the result. For
        /// example, Count 100 with 40 bytes delivered leaves a 40-byte buffer and returns 40. A
        /// null Buffer is accepted because Array.Resize creates a new array.
        /// </summary>
        public override System.Int32 ReadClient(ref System.Byte[] Buffer, System.Int32 Count) {
            System.Int32 Result = default;
            {
                var Request = HTTPRequest;
                System.Array.Resize(ref Buffer, Count);
                // Count is reused to hold the number of bytes actually read.
                Count = Request.InputStream.Read(Buffer, 0, Count);
                // Trims the unused tail; when nothing is read, Buffer becomes an empty array
                // rather than null.
                System.Array.Resize(ref Buffer, Count);
            }
            ;
            Result = Count;
            return Result;
        }
        
        /// <summary>
        /// Starts from a null buffer that ReadClient allocates, reads up to Count bytes and decodes
        /// them; when zero bytes are read the result is an empty string.
        /// </summary>
        public override System.String ReadString(System.Int32 Count) {
            System.String Result = default;
            System.Int32 ReadCount = default;
            System.Byte[] Buffer = default;
            ReadCount = this.ReadClient(ref Buffer, Count);
            if (ReadCount > 0) {
                // Decodes using ReadCount, not the requested Count; ReadClient has already trimmed
                // Buffer to ReadCount bytes.
                Result = IWNETFileParser.Units.IWNETFileParser.DecodeASCII8(Buffer, ReadCount);
            } else {
                Result = "";
            }
            ;
            return Result;
        }
        
        /// <summary>
        /// Turns a virtual path into a physical server path through HttpRequest.MapPath.
        /// </summary>
        public override System.String TranslateURI([In] System.String URI) {
            System.String Result = default;
            Result = HTTPRequest.MapPath(URI);
            return Result;
        }
        
        public override System.Int32 WriteClient(ref System.Object Buffer, System.Int32 Count) {
            System.Int32 Result = default;
            return Result;
        }
        
        public override System.Boolean WriteString([In] System.String AString) {
            System.Boolean Result = default;
            return Result;
        }
        
        public override System.Boolean WriteHeaders(System.Int32 StatusCode, [In] System.String StatusString, [In] System.String Headers) {
            System.Boolean Result = default;
            return Result;
        }
        
        // Properties
        [Browsable(false)]
        public System.Web.HttpRequest HTTPRequest {
            get {
                System.Web.HttpRequest Result = default;
                Result = FHTTPRequest;
                return Result;
            }
        }
        
        [Browsable(false)]
        public System.Web.HttpContext Context {
            get {
                System.Web.HttpContext Result = default;
                Result = FHTTPContext;
                return Result;
            }
        }
        
    }
}
namespace IWBaseControl {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Abstract base for painting one control: subclasses implement Paint and draw on
    /// ControlCanvas.
    /// </summary>
    [TUnitName("IWBaseControl")]
    public abstract class TIWPaintHandler {
        
        // Fields
        internal TControl FControl;
        
        // Methods
        public abstract void Paint();
        /// <summary>
        /// Returns the canvas through the control's base-control interface, or null when the
        /// control fails the isBaseControl check, so Paint implementations must allow for a null
        /// canvas.
        /// </summary>
        internal TCanvas GetControlCanvas() {
            TCanvas Result = default;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(FControl)) {
                Result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(FControl).Canvas;
            } else {
                Result = null;
            }
            ;
            return Result;
        }
        protected internal TControl Control {
            get {
                return FControl;
            }
        }
        /// <summary>
        /// The control is stored as given and consulted again on every ControlCanvas read, so the
        /// canvas is never cached.
        /// </summary>
        public TIWPaintHandler(TControl AControl) {
            FControl = AControl;
        }
        [Browsable(false)]
        public TCanvas ControlCanvas {
            get {
                TCanvas Result = default;
                Result = this.GetControlCanvas();
                return Result;
            }
        }
        /// <summary>
        /// Free and the class-information members below forward to TObjectHelper, passing this or
        /// the given class through unchanged, so the type offers the usual Delphi TObject methods.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }
        public TClass ClassType() {
            TClass Result = default;
            Result = TObjectHelper.ClassType(this);
            return Result;
        }
        public static System.String ClassName(TClass Self) {
            System.String Result = default;
            Result = TObjectHelper.ClassName(Self);
            return Result;
        }
        public static System.Boolean ClassNameIs(TClass Self, [In] System.String Name) {
            System.Boolean Result = default;
            Result = TObjectHelper.ClassNameIs(Self, Name);
            return Result;
        }
        public static TClass ClassParent(TClass Self) {
            TClass Result = default;
            Result = TObjectHelper.ClassParent(Self);
            return Result;
        }
        public static System.Type ClassInfo(TClass Self) {
            System.Type Result = default;
            Result = TObjectHelper.ClassInfo(Self);
            return Result;
        }
        public static System.Boolean InheritsFrom(TClass Self, TClass AClass) {
            System.Boolean Result = default;
            Result = TObjectHelper.InheritsFrom(Self, AClass);
            return Result;
        }
        public static MemberInfo MethodAddress(TClass Self, [In] System.String AName) {
            MemberInfo Result = default;
            Result = TObjectHelper.MethodAddress(Self, AName);
            return Result;
        }
        public static System.String MethodName(TClass Self, MemberInfo ACode) {
            System.String Result = default;
            Result = TObjectHelper.MethodName(Self, ACode);
            return Result;
        }
        public System.Object FieldAddress([In] System.String AName) {
            System.Object Result = default;
            Result = TObjectHelper.FieldAddress(this, AName);
            return Result;
        }
        public void Dispatch(ref System.Object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
    }
}
namespace IWBaseRenderContext {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [TUnitName("IWBaseRenderContext")]
    public partial class TIWContainerContext : System.IDisposable {
        
        // Fields
        internal TStringList FControlList;
        /// <summary>
        /// Holds the contexts this container owns, keyed by component name; Dispose frees every
        /// object in it, and AddComponent uses membership here to decide whether to free a context.
        /// </summary>
        internal TStringList FContextList;
        /// <summary>
        /// Maps every registered name to its component: the component name, the GetName alias and
        /// the VCL Name. One component can therefore appear three times, and name lookups and
        /// validity checks use this list rather than FControlList.
        /// </summary>
        internal TStringList FAliasControlList;
        /// <summary>
        /// Holds the same contexts as FContextList under the same three names as FAliasControlList,
        /// so contexts can be found by any alias.
        /// </summary>
        internal TStringList FAliasContextList;
        /// <summary>
        /// Dispose frees each object held in this list.
        /// </summary>
        internal TStringList FMarkupTagList;
        /// <summary>
        /// The highest encoding requested by any input control added so far; it starts at ceNone
        /// and AddComponent only ever raises it.
        /// </summary>
        internal IWTypes.TIWControlEncode FControlEncode;
        internal System.Boolean FUpdateTree;
        /// <summary>
        /// Set at the end of Dispose so that a second call does nothing.
        /// </summary>
        protected internal System.Boolean Disposed_;
        
        // Methods
        internal IWMarkupLanguageTag.TIWMarkupLanguageTag GetMarkupLanguageTag(System.String AControl) {
            // Resolves the context by name, dotted child names included, and reads its tag. The
            // context is dereferenced, so the name must resolve.
            IWMarkupLanguageTag.TIWMarkupLanguageTag Result = default;
            Result = this.get_ComponentContext(AControl).MarkupLanguageTag;
            return Result;
        }
        /// <summary>
        /// Resolves a name to its component. A name stored here with an object, or a name without a
        /// dot, is read from this container's alias list. Otherwise the part before the first dot
        /// names a child container, and that container's own context resolves the rest. For
        /// "Panel1.Edit1" not registered here, Panel1 is found locally and "Edit1" is looked up in
        /// Panel1's context. Names that fail IsValidComponent give null.
        /// </summary>
        internal System.ComponentModel.Component GetControlInstance(System.String AControl) {
            System.ComponentModel.Component Result = default;
            System.Int32 Index = default;
            if (this.IsValidComponent(AControl)) {
                {
                    var AliasList = FAliasControlList;
                    Index = AliasList.IndexOf(AControl);
                    // GetControlObject gives null for the -1 index of an unregistered name, so a
                    // dotted name not stored here falls through to the parent lookup.
                    if (GetControlObject(AliasList, Index) != null || SysUtils.AnsiPos(".", AControl) <= 0) {
                        Result = AliasList.get_Objects(Index) as System.ComponentModel.Component;
                    } else {
                        System.String ParentName = default;
                        // AnsiPos is 1-based, so taking AnsiPos - 1 characters keeps everything
                        // before the first dot. For "A.B.C" the parent is "A" and the remainder
                        // "B.C" is passed on, which the child splits the same way.
                        ParentName = AControl.Substring(0, SysUtils.AnsiPos(".", AControl) - 1);
                        {
                            var Container = FAliasControlList.get_Objects(FAliasControlList.IndexOf(ParentName)) as System.ComponentModel.Component;
                            // When the parent is not a container, Result stays null.
                            if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Container)) {
                                {
                                    var ChildContext = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Container).ContainerContext;
                                    Result = ChildContext.GetControlInstance(AControl.Substring(ParentName.Length + 1));
                                }
                            }
                        }
                    }
                }
            }
            ;
            return Result;
        }
        
        /// <summary>
        /// Counts only FControlList, which gets one entry per registered component, so the aliases
        /// are not counted.
        /// </summary>
        internal System.Int32 GetControlsCount() {
            System.Int32 Result = default;
            Result = FControlList.Count;
            return Result;
        }
        
        /// <summary>
        /// FControlList is unsorted, so AIndex follows the order in which components were added.
        /// </summary>
        internal System.ComponentModel.Component GetControlInstanceFromIndex(System.Int32 AIndex) {
            System.ComponentModel.Component Result = default;
            Result = FControlList.get_Objects(AIndex) as System.ComponentModel.Component;
            return Result;
        }
        
        /// <summary>
        /// Mirrors GetControlInstance for contexts. A dotted name with no context stored under it
        /// here is split at the first dot, the parent is found in the control alias list, and the
        /// parent container's context resolves the remainder. Any other name is answered from this
        /// container's alias context list.
        /// </summary>
        internal TIWBaseComponentContext GetComponentContext(System.String AName) {
            TIWBaseComponentContext Result = default;
            System.Int32 l = default;
            if (this.IsValidComponent(AName)) {
                {
                    var AliasList = FAliasContextList;
                    l = AliasList.IndexOf(AName);
                    // A dotted name whose full form is stored here with a context is answered
                    // locally and never forwarded to the child.
                    if (SysUtils.AnsiPos(".", AName) >= 1 && GetContextObject(AliasList, l) == null) {
                        {
                            System.String ParentName = default;
                            ParentName = AName.Substring(0, SysUtils.AnsiPos(".", AName) - 1);
                            {
                                var Container = FAliasControlList.get_Objects(FAliasControlList.IndexOf(ParentName)) as System.ComponentModel.Component;
                                if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Container)) {
                                    Result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Container).ContainerContext.GetComponentContext(AName.Substring(ParentName.Length + 1));
                                }
                            }
                        }
                    } else {
                        Result = AliasList.get_Objects(l) as IWBaseRenderContext.TIWBaseComponentContext;
                    }
                }
            }
            ;
            return Result;
        }
        
        /// <summary>
        /// All lists are unsorted, so entries keep insertion order, duplicate names are kept, and
        /// IndexOf finds the first match.
        /// </summary>
        public TIWContainerContext(IWApplication.TIWApplication AWebApplication) {
            FUpdateTree = false;
            FControlList = new TStringList();
            FControlList.Sorted = false;
            FAliasControlList = new TStringList();
            FAliasControlList.Sorted = false;
            FContextList = new TStringList();
            FContextList.Sorted = false;
            FAliasContextList = new TStringList();
            FAliasContextList.Sorted = false;
            FMarkupTagList = new TStringList();
            FMarkupTagList.Sorted = false;
            FControlEncode = IWTypes.TIWControlEncode.ceNone;
            FWebApplication = AWebApplication;
        }
        
        /// <summary>
        /// Frees the objects held in the context and markup-tag lists, then frees every list and
        /// leaves each field null. The control lists are cleared or freed without freeing the
        /// components they hold.
        /// </summary>
        public virtual void Dispose() {
            System.Int32 i = default;
            System.Object Temp = default;
            if (!Disposed_) {
                if (FControlList != null) {
                    FControlList.Clear();
                    // FreeAndNil takes an object reference, so each list passes through Temp and
                    // is read back, leaving the field null.
                    Temp = FControlList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    FControlList = Temp as TStringList;
                }
                ;
                if (FAliasControlList != null) {
                    Temp = FAliasControlList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    FAliasControlList = Temp as TStringList;
                }
                ;
                if (FContextList != null) {
                    {
                        var ContextList = FContextList;
                        {
                            // LastIndex is taken once; for an empty list it is -1 and the loop
                            // body does not run.
                            var LastIndex = (ContextList.Count - 1);
                            for (i = 0; i <= LastIndex; i++) {
                                TObjectHelper.Free(ContextList.get_Objects(i));
                            }
                        }
                    }
                    Temp = FContextList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    FContextList = Temp as TStringList;
                }
                ;
                // These entries point at the same contexts as FContextList, which were freed
                // above, so only the list itself is released here.
                if (FAliasContextList != null) {
                    Temp = FAliasContextList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    FAliasContextList = Temp as TStringList;
                }
                ;
                if (FMarkupTagList != null) {
                    {
                        var MarkupTagList = FMarkupTagList;
                        {
                            var LastIndex = (MarkupTagList.Count - 1);
                            for (i = 0; i <= LastIndex; i++) {
                                TObjectHelper.Free(MarkupTagList.get_Objects(i));
                            }
                        }
                    }
                    Temp = FMarkupTagList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    FMarkupTagList = Temp as TStringList;
                }
                ;
                Disposed_ = true;
            }
            ;
        }
        
        /// <summary>
        /// A name is valid if it is registered here under any alias. Failing that, a dotted name is
        /// valid when its part before the first dot is itself valid, is a container, and that
        /// container's context accepts the remainder. For "A.B", with A a registered container
        /// holding B, the result is true; if A is not a container, it is false.
        /// </summary>
        public System.Boolean IsValidComponent(System.String AName) {
            System.Boolean Result = default;
            System.ComponentModel.Component Container = default;
            System.String ParentName = default;
            Result = this.FAliasControlList.IndexOf(AName) > -1;
            if (!Result && SysUtils.AnsiPos(".", AName) > 0) {
                ParentName = AName.Substring(0, SysUtils.AnsiPos(".", AName) - 1);
                if (this.IsValidComponent(ParentName)) {
                    // get_Components checks the parent again through GetControlInstance. Each
                    // recursive call works on a shorter name, so the recursion ends.
                    Container = this.get_Components(ParentName);
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Container)) {
                        Result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Container).ContainerContext.IsValidComponent(AName.Substring(ParentName.Length + 1));
                    }
                }
            }
            ;
            return Result;
        }
        
        /// <summary>
        /// Registers the context and its component unless the name already resolves to that same
        /// component, raises ControlEncode for input controls, and frees the context when it was
        /// not kept and AFreeContext is true. Returns true only when a new registration took place.
        /// </summary>
        public System.Boolean AddComponent(TIWBaseComponentContext AComponentContext, IWMarkupLanguageTag.TIWMarkupLanguageTag AMarkupLanguageTag = default(IWMarkupLanguageTag.TIWMarkupLanguageTag), System.Boolean AFreeContext = true) {
            System.Boolean Result = default;
            Result = false;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(AComponentContext.Component)) {
                {
                    var BaseComponent = IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(AComponentContext.Component);
                    // The name is resolved through get_Components, so re-adding the same component
                    // does nothing and returns false. A different component under a name already
                    // in use is still added, but IndexOf keeps returning the earlier entry.
                    if (!object.Equals(this.get_Components(BaseComponent.ComponentName), AComponentContext.Component)) {
                        // The component name goes into all four lists, and the alias lists also
                        // get the GetName alias and the VCL Name, so lookups succeed by any of the
                        // three.
                        FContextList.AddObject(BaseComponent.ComponentName, AComponentContext);
                        FControlList.AddObject(BaseComponent.ComponentName, AComponentContext.Component);
                        FAliasContextList.AddObject(BaseComponent.ComponentName, AComponentContext);
                        FAliasControlList.AddObject(BaseComponent.ComponentName, AComponentContext.Component);
                        System.String AliasName = default;
                        AliasName = IWBaseRenderContext.Units.IWBaseRenderContext.GetName(AComponentContext.FComponent);
                        FAliasContextList.AddObject(AliasName, AComponentContext);
                        FAliasControlList.AddObject(AliasName, AComponentContext.Component);
                        FAliasContextList.AddObject(Borland.Vcl.TComponentHelper.get_Name(AComponentContext.FComponent), AComponentContext);
                        FAliasControlList.AddObject(Borland.Vcl.TComponentHelper.get_Name(AComponentContext.FComponent), AComponentContext.Component);
                        Result = true;
                    }
                }
            }
            ;
            // This step runs even when nothing was registered above.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.isInputControl(AComponentContext.Component)) {
                // Enum values compare by their order, so the container keeps the highest encoding
                // any input control asks for; from ceNone, any higher value replaces it.
                if (IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AComponentContext.Component).ControlEncode > this.ControlEncode) {
                    FControlEncode = IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AComponentContext.Component).ControlEncode;
                }
            }
            ;
            // A context found in FContextList belongs to this container and is freed in Dispose. A
            // context that was not stored, such as a duplicate or a non-base component, is freed
            // here unless the caller passes AFreeContext false to keep it.
            if (FContextList.IndexOfObject(AComponentContext) == -1 & AFreeContext) {
                AComponentContext.Free();
            }
            ;
            return Result;
        }
        
        /// <summary>
        /// Deletes only the first FContextList entry holding this context. The control and alias
        /// lists keep their entries, and the context is not freed; since Dispose no longer sees it,
        /// the caller must free it.
        /// </summary>
        public void RemoveComponent(TIWBaseComponentContext AComponentContext) {
            System.Int32 i = default;
            {
                var ContextList = FContextList;
                i = ContextList.IndexOfObject(AComponentContext);
                if (i >= 0) {
                    ContextList.Delete(i);
                }
            }
        }
        [Browsable(false)]
        public System.Boolean UpdateTree {
            get {
                System.Boolean Result = default;
                Result = FUpdateTree;
                return Result;
            }
            set {
                FUpdateTree = value;
            }
        }
        /// <summary>
        /// IndexerName exposes this indexer to other .NET languages as MarkupLanguageTag; it
        /// returns the tag of the named component's context.
        /// </summary>
        [Browsable(false)]
        [IndexerName("MarkupLanguageTag")]
        public IWMarkupLanguageTag.TIWMarkupLanguageTag this[System.String AControl] {
            get {
                IWMarkupLanguageTag.TIWMarkupLanguageTag Result = default;
                Result = this.GetMarkupLanguageTag(AControl);
                return Result;
            }
        }
        public TIWBaseComponentContext get_ComponentContext(System.String AName) {
            TIWBaseComponentContext Result = default;
            Result = GetComponentContext(AName);
            return Result;
        }
        public System.ComponentModel.Component get_Components(System.String AControl) {
            System.ComponentModel.Component Result = default;
            Result = GetControlInstance(AControl);
            return Result;
        }
        [Browsable(false)]
        public System.Int32 ComponentsCount {
            get {
                System.Int32 Result = default;
                Result = this.GetControlsCount();
                return Result;
            }
        }
        public System.ComponentModel.Component get_ComponentsList(System.Int32 AIndex) {
            System.ComponentModel.Component Result = default;
            Result = this.GetControlInstanceFromIndex(AIndex);
            return Result;
        }
        [Browsable(false)]
        public IWTypes.TIWControlEncode ControlEncode {
            get {
                IWTypes.TIWControlEncode Result = default;
                Result = FControlEncode;
                return Result;
            }
        }
        [Browsable(false)]
        public IWBaseLayoutComponent.TIWBaseLayoutComponent LayoutManager {
            get {
                IWBaseLayoutComponent.TIWBaseLayoutComponent Result = default;
                Result = FLayout;
                return Result;
            }
            set {
                FLayout = value;
            }
        }
        [Browsable(false)]
        public IWApplication.TIWApplication WebApplication {
            get {
                IWApplication.TIWApplication Result = default;
                Result = FWebApplication;
                return Result;
            }
        }
        /// <summary>
        /// As in TIWPaintHandler, these members forward the Delphi TObject methods to
        /// TObjectHelper.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }
        public TClass ClassType() {
            TClass Result = default;
            Result = TObjectHelper.ClassType(this);
            return Result;
        }
        public static System.String ClassName(TClass Self) {
            System.String Result = default;
            Result = TObjectHelper.ClassName(Self);
            return Result;
        }
        public static System.Boolean ClassNameIs(TClass Self, [In] System.String Name) {
            System.Boolean Result = default;
            Result = TObjectHelper.ClassNameIs(Self, Name);
            return Result;
        }
        public static TClass ClassParent(TClass Self) {
            TClass Result = default;
            Result = TObjectHelper.ClassParent(Self);
            return Result;
        }
        public static System.Type ClassInfo(TClass Self) {
            System.Type Result = default;
            Result = TObjectHelper.ClassInfo(Self);
            return Result;
        }
        public static System.Boolean InheritsFrom(TClass Self, TClass AClass) {
            System.Boolean Result = default;
            Result = TObjectHelper.InheritsFrom(Self, AClass);
            return Result;
        }
        public static MemberInfo MethodAddress(TClass Self, [In] System.String AName) {
            MemberInfo Result = default;
            Result = TObjectHelper.MethodAddress(Self, AName);
            return Result;
        }
        public static System.String MethodName(TClass Self, MemberInfo ACode) {
            System.String Result = default;
            Result = TObjectHelper.MethodName(Self, ACode);
            return Result;
        }
        public System.Object FieldAddress([In] System.String AName) {
            System.Object Result = default;
            Result = TObjectHelper.FieldAddress(this, AName);
            return Result;
        }
        public void Dispatch(ref System.Object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Returns null for any index outside 0 to Count - 1, so the -1 from a failed IndexOf can
        /// be passed straight in.
        /// </summary>
        private static System.Object GetContextObject(TStringList AList, System.Int32 AIndex) {
            System.Object Result = null;
            if (AIndex < AList.Count && AIndex >= 0) {
                Result = AList.get_Objects(AIndex);
            }
            return Result;
        }
        /// <summary>
        /// Same bounds rule as GetContextObject, used for the control lists.
        /// </summary>
        private static System.Object GetControlObject(TStringList AList, System.Int32 AIndex) {
            System.Object Result = null;
            if (AIndex < AList.Count && AIndex >= 0) {
                Result = AList.get_Objects(AIndex);
            }
            return Result;
        }
        
    }
}
namespace IWStreams {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    /// <summary>
    /// A stream whose reads, writes, seeks and size changes all go to FStorageStream, which is
    /// picked in the constructor from the server controller's Rendering setting.
    /// </summary>
    [TUnitName("IWStreams")]
    public class TIWRenderStream : Borland.Vcl.TStream, System.IDisposable {
        
        // Fields
        protected internal TStream FStorageStream;
        protected internal System.Boolean Disposed_;
        
        // Methods
        protected internal override void SetSize(System.Int64 NewSize) {
            // Resizing goes to the storage stream, so Extract's Size = 0 empties the underlying
            // memory or file.
            FStorageStream.Size = NewSize;
        }
        
        public TIWRenderStream() {
            // GServerController is read here, so it must be set before any render stream is
            // created; only rnInFile and rnInMemory assign a storage stream.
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
        
        /// <summary>
        /// Frees the storage stream once, leaving the field null; Disposed_ makes later calls do
        /// nothing.
        /// </summary>
        public virtual void Dispose() {
            if (!Disposed_) {
                if (FStorageStream != null) {
                    System.Object Temp = FStorageStream;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    FStorageStream = Temp as TStream;
                }
                ;
                Disposed_ = true;
            }
        }
        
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
        
        /// <summary>
        /// Null and empty strings write nothing. Other text is encoded with the server controller's
        /// Encoding, so the byte count can differ from the character count: with UTF-8, "é" is one
        /// character but two bytes.
        /// </summary>
        public void WriteString([In] System.String AString) {
            System.Byte[] Bytes = default;
            if ((AString == null ? 0 : AString.Length) > 0) {
                Bytes = IWGlobal.Units.IWGlobal.GServerController.Encoding.GetBytes(AString);
                this.Write(Bytes, Bytes == null ? 0 : Bytes.Length);
            }
        }
        
        /// <summary>
        /// CopyFrom with count 0 copies ARenderStream from its start to its end, whatever its
        /// current position is.
        /// </summary>
        public void WriteRenderStream([In] TIWRenderStream ARenderStream) {
            this.CopyFrom(ARenderStream, 0);
        }
        
        /// <summary>
        /// Returns everything written so far as text and empties the stream. The position is reset
        /// to 0 so the read starts at the beginning, the bytes are decoded with the server
        /// encoding, and Size is set to 0 so the next render starts empty.
        /// </summary>
        public System.String Extract() {
            System.String Result = default;
            System.Int32 Count = default;
            System.Byte[] Bytes = default;
            // Convert.ToInt32 throws OverflowException when the size exceeds Int32.MaxValue.
            Count = System.Convert.ToInt32(this.Size);
            // A negative count is clamped to 0, giving an empty array and an empty result.
            Bytes = new System.Byte[Count < 0 ? 0 : Count];
            this.Position = 0;
            this.Read(ref Bytes, Bytes == null ? 0 : Bytes.Length);
            Result = IWGlobal.Units.IWGlobal.GServerController.Encoding.GetString(Bytes);
            this.Size = 0;
            return Result;
        }
    }
    /// <summary>
    /// A file stream over a new temporary file made in the TempFilesDir directory. The file name is
    /// kept so it can be handed to GTempFileCleanThread when the stream is destroyed.
    /// </summary>
    [TUnitName("IWStreams")]
    public class TTempFileStream : Borland.Vcl.TFileStream {
        
        // Fields
        internal System.String FFilename;
        
        // Methods
        public TTempFileStream()
        :
                this(SWSystem.Units.SWSystem.MakeTempFile(IWStreams.Units.IWStreams.TempFilesDir(), "SWK"))
        {
        }
        /// <summary>
        /// The public constructor chains here so that the one generated name is both opened by the
        /// base constructor and stored in FFilename.
        /// </summary>
        private TTempFileStream(System.String ATempFileName)
        :
                base(ATempFileName, 65535)
        {
            FFilename = ATempFileName;
        }
        
        /// <summary>
        /// Runs only once. The file name is handed to GTempFileCleanThread after the base Destroy
        /// has run and the handle field is cleared.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                base.Destroy();
                FHandle = default;
                IWStreams.Units.IWStreams.GTempFileCleanThread.Add(FFilename);
                Disposed_ = true;
            }
        }
        /// <summary>
        /// The full name of the temporary file, as returned by MakeTempFile.
        /// </summary>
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
