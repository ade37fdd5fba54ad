using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWColor;
using IWStreams;
using SWSystem;

namespace IWMarkupLanguageTag
{
    namespace Units
    {
        /// <summary>
        /// Delphi unit name: IWMarkupLanguageTag
        /// </summary>
        public static class IWMarkupLanguageTag
        {        
        }
    }

    /// <summary>
    /// Delphi unit: IWMarkupLanguageTag
    /// </summary>
    [TUnitName("IWMarkupLanguageTag")]
    public partial class TIWMarkupLanguageTag : TIWMarkupLanguageElement
    {
        /// <summary>
        /// Original Delphi source method: protected procedure SetParams(const Value: TIWTagParamsStringList);
        /// </summary>
        protected internal void SetParams([In] TIWTagParamsStringList AValue)
        {
            Params.Assign(AValue);
        }

        /// <summary>
        /// Original Delphi source method: protected function GetScriptEvents: string;
        /// </summary>
        protected internal string GetScriptEvents()
        {
            int i;
            int Count;
            string result = "";

            // The loop runs over the inclusive range 0..Count-1 and is skipped when Contents is
            // empty. The bound is bumped by one so the do-while stops after the last index.
            Count = Contents.Count - 1;
            i = 0;
            if (Count >= i)
            {
                Count += 1;
                do
                {
                    // Only tag children contribute. Text and binary nodes carry no script events.
                    if (Contents[i] is TIWMarkupLanguageTag)
                    {
                        // Recursion collects descendant events depth-first, in content order,
                        // before this tag's own events are appended.
                        result += ((TIWMarkupLanguageTag)Contents[i]).ScriptEvents;
                    }
                    i += 1;
                } while (i != Count);
            }
            result += FScriptEvents;
            return result;
        }

        /// <summary>
        /// Original Delphi source method: protected procedure SetTag(const Value: string);
        /// </summary>
        protected internal virtual void SetTag([In] string Value)
        {
            // Tag names are lower-cased when stored, so "DIV" and "div" render the same way.
            FTag = SysUtils.LowerCase(Value);
        }

        /// <summary>
        /// Original Delphi source method: protected procedure RenderElement(ABuffer: TIWRenderStream;
        ///             const AIndent: integer = 0); override;
        /// </summary>
        protected internal override void RenderElement(IWStreams.TIWRenderStream ABuffer, [DefaultParameterValue(0)] int AIndent)
        {
            int i;
            int Max;
            int EqualPos;
            string TagData;
            string HelpStr;

            try
            {
                TagData = "";

                // first render tag stuff
                if (!string.IsNullOrEmpty(Tag))
                {
                    // An empty Tag writes no opening markup, so the element acts as a plain
                    // container for its contents.
                    TagData = '<' + Tag;
                    Max = Params.Count - 1;
                    i = 0;
                    if (Max >= i)
                    {
                        Max += 1;
                        do
                        {
                            HelpStr = Params.get_Strings(i);
                            // Pos is 1-based, so EqualPos is also the 0-based index just after
                            // '='. For "width=10", EqualPos is 6, the parts are "width=" and "10",
                            // and the result is width="10".
                            EqualPos = Borland.Delphi.Units.System.Pos("=", HelpStr);
                            if (EqualPos > 0)
                            {
                                // Values are wrapped in double quotes without escaping, so a value
                                // that contains a quote produces broken markup. Entries without
                                // '=' are written as bare attribute names.
                                HelpStr = HelpStr.Substring(0, EqualPos) + '\x022' + HelpStr.Substring(EqualPos) + '\x022';
                            }
                            TagData = TagData + ' ' + HelpStr;
                            i += 1;
                        } while (i != Max);
                    }
                    // cbSimpleClose writes a self-closing tag. The closing check below does not
                    // match cbSimpleClose, so no end tag follows it.
                    if (FClosingTag == TIWCloseTag.cbSimpleClose)
                    {
                        TagData += "/>";
                    }
                    else
                    {
                        TagData += ">";
                    }
                }
                ABuffer.WriteString(TagData);

                // now render contents stuff
                TagData = "";

                // Contents are rendered between the opening and closing strings, so the opening
                // tag has to be flushed before this call.
                RenderElementContent(ABuffer, AIndent);

                // now close tag
                if (((FClosingTag == TIWCloseTag.cbAuto) && !string.IsNullOrEmpty(Tag)) || (FClosingTag == TIWCloseTag.cbTrue))
                {
                    TagData += "</" + Tag + '>';
                }
            }
            finally
            {
                // The flag is cleared even if rendering throws, so that Assign and Render are not
                // left blocked on this element.
                FRendering = false;
            }
            // Because this write comes after the finally block, the end tag is skipped whenever
            // rendering throws.
            ABuffer.WriteString(TagData);
        }

        /// <summary>
        /// Original Delphi source method: protected procedure RenderElementContent(ABuffer: TIWRenderStream; AIndent: integer = 0); virtual;
        /// </summary>
        protected internal virtual void RenderElementContent(IWStreams.TIWRenderStream ABuffer, int AIndent)
        {
            int i;
            int Max;
            int II;
            bool DataInserted;

            try
            {
                Max = Contents.Count - 1;
                i = 0;
                if (Max >= i)
                {
                    Max += 1;
                    do
                    {
                        // Text and binary nodes are written inline, with no newline or indent, so
                        // the surrounding whitespace is exactly what the caller gave.
                        if ((Contents[i] is TIWTextElement) || (Contents[i] is TIWBinaryElement))
                        {
                            Contents[i].RenderElement(ABuffer, 0);
                        }
                        else
                        {
                            // An indent of -1, or a tag with no name, keeps the current depth.
                            // Otherwise children are nested one level deeper.
                            if ((AIndent != -1) && !string.IsNullOrEmpty(Tag))
                            {
                                DataInserted = false;
                            }
                            else
                            {
                                DataInserted = true;
                            }
                            // The indent is two spaces per level. At depth 2, a child gets a
                            // newline followed by 4 spaces.
                            II = SWSystem.Units.SWSystem.iif(DataInserted, AIndent, checked(AIndent + 1));
                            // Preformatted tags get no added whitespace, because it would change
                            // the rendered text.
                            if (!IsPreformated)
                            {
                                ABuffer.WriteString("\r\n" + Borland.Delphi.Units.System.StringOfChar(' ', checked(II * 2)));
                            }
                            // A child is rendered through RenderElement rather than Render, so a
                            // child with a parent set does not walk up and render its parent again;
                            // it gets this depth, so its own children are indented one level more.
                            Contents[i].RenderElement(ABuffer, II);
                        }
                        i += 1;
                    } while (i != Max);
                }
            }
            catch (Exception e)
            {
                // The original exception is kept in the RTL's last-exception slot. The exception
                // that is thrown carries only the tag name.
                Borland.Delphi.Units.System.ExceptObject = e is RuntimeWrappedException ? ((RuntimeWrappedException)e).WrappedException : e;
                throw new Exception("Tag: " + Tag);
            }
        }

        /// <summary>
        /// Original Delphi source method: function ContentsClass: TIWMarkupLanguageTagCollectionClass; virtual;
        /// </summary>
        protected internal virtual TIWMarkupLanguageTagCollection.jl ContentsClass()
        {
            return TIWMarkupLanguageTagCollection.jl.aso;
        }

        /// <summary>
        /// Original Delphi source method: procedure InitializeElement(const AParentElement: TIWMarkupLanguageElement); override;
        /// </summary>
        protected internal override void InitializeElement(TIWMarkupLanguageElement AParentElement)
        {
            base.InitializeElement(AParentElement);

            // Params and Contents are created here, not in the constructor. The base constructor
            // calls InitializeElement, so they exist before the subclass constructor body runs.
            FParams = new TIWTagParamsStringList();
            // The collection class is virtual, so subclasses can supply their own collection type
            // for their children.
            FContents = ContentsClass().Create(this, ClassType() as TIWMarkupLanguageTag.MetaTIWMarkupLanguageTag) as TIWMarkupLanguageTagCollection;
            FIsPreformated = false;
        }

        /// <summary>
        /// Original Delphi source method: property ClosingTag: TIWCloseTag read FClosingTag write FClosingTag;
        /// </summary>
        protected internal TIWCloseTag ClosingTag
        {
            get => FClosingTag;
            set => FClosingTag = value;
        }

        /// <summary>
        /// Original Delphi source method: procedure Add(const AAttribName: string);
        /// </summary>
        public void Add([In] string AAttribName)
        {
            // Empty or null names are ignored, so no blank attribute is rendered.
            if ((AAttribName?.Length ?? 0) > 0)
            {
                Params.Add(AAttribName);
            }
        }

        /// <summary>
        /// Original Delphi source method: procedure AddStringParam(const AAttribName, AAttribValue: string);
        /// </summary>
        public void AddStringParam([In] string AAttribName, [In] string AAttribValue)
        {
            // An empty or null value adds nothing and leaves any existing value for that name in
            // place. Use ClearParam to remove a value.
            if ((AAttribValue?.Length ?? 0) > 0)
            {
                Params[AAttribName] = AAttribValue;
            }
        }

        /// <summary>
        /// Original Delphi source method: procedure AddIntegerParam(const AAttribName: string; const AAttribValue: integer);
        /// </summary>
        public void AddIntegerParam([In] string AAttribName, [In] int AAttribValue)
        {
            // Zero is turned into "0", which is non-empty, so it is still added.
            AddStringParam(AAttribName, SysUtils.IntToStr(AAttribValue));
        }

        /// <summary>
        /// Original Delphi source method: procedure AddBoolParam(const AAttribName: string; const AAttribValue: boolean);
        /// </summary>
        public void AddBoolParam([In] string AAttribName, [In] bool AAttribValue)
        {
            // A false value is still written, as the text "false".
            AddStringParam(AAttribName, SWSystem.Units.SWSystem.iif(AAttribValue, "true", "false"));
        }

        /// <summary>
        /// Original Delphi source method: procedure AddColor(const AAttribName: string; const AAttribValue: TColor);
        /// </summary>
        public void AddColor([In] string AAttribName, [In] TColor AAttribValue)
        {
            // Colors equal to this value are skipped, so no attribute is written for them.
            if ((int)IWColor.Units.IWColor.toTColor(AAttribValue) != 536870911)
            {
                AddStringParam(AAttribName, IWColor.Units.IWColor.ColorToRGBString(AAttribValue));
            }
        }

        /// <summary>
        /// Original Delphi source method: procedure AddParmsList(AAttribs: TStringList);
        /// </summary>
        public void AddParmsList(TStringList AAttribs)
        {
            int i;
            int Max;
            string Val;

            Max = AAttribs.Count - 1;
            i = 0;
            if (Max >= i)
            {
                Max += 1;
                do
                {
                    Val = AAttribs.get_Strings(i);
                    // The emptiness check is made on the untrimmed string, so an all-blank entry
                    // passes the check and is then added as an empty string.
                    if ((Val?.Length ?? 0) > 0)
                    {
                        Params.Add(SysUtils.Trim(AAttribs.get_Strings(i)));
                    }
                    i += 1;
                } while (i != Max);
            }
        }

        /// <summary>
        /// Original Delphi source method: procedure ClearParam(const AAttribName: string);
        /// </summary>
        public void ClearParam([In] string AAttribName)
        {
            // The value is set to empty rather than the entry being deleted. What that does to the
            // list depends on the list's indexer.
            Params[AAttribName] = "";
        }

        /// <summary>
        /// Original Delphi source method: procedure Assign(ASource: TPersistent); override;
        /// </summary>
        public override void Assign(System.MarshalByRefObject ASource)
        {
            TIWMarkupLanguageTag S;

            if (ASource is TIWMarkupLanguageTag)
            {
                S = (TIWMarkupLanguageTag)ASource;
                // The source's rendering flag doubles as a re-entrancy guard. A source that is
                // already in the middle of an assign or a render is skipped silently.
                if (!S.FRendering)
                {
                    try
                    {
                        S.FRendering = true;

                        Params.Assign(S.Params);
                        FContents.Assign(S.Contents);
                        Tag = S.Tag;
                        IsPreformated = S.IsPreformated;
                        FClosingTag = S.FClosingTag;
                        FScriptEvents = S.FScriptEvents;

                        // The base Assign copies the parent element. After that, this tag is added
                        // to the new parent's contents, which assumes that the parent is a tag.
                        base.Assign(ASource);
                        if (FParentElement != null)
                        {
                            ((TIWMarkupLanguageTag)FParentElement).Contents.Add(this);
                        }
                    }
                    finally
                    {
                        // The guard is released even when copying fails.
                        S.FRendering = false;
                    }
                }
            }
            else
            {
                base.Assign(ASource);
            }
        }

        /// <summary>
        /// Original Delphi source method: constructor CreateTag(const ATag: string; AParentElement: TIWMarkupLanguageElement = nil;
        ///             const AClosingTag: TIWCloseTag = cbAuto); virtual;
        /// </summary>
        [TIdentifier("CreateTag")]
        public TIWMarkupLanguageTag([In] string ATag, [In] [DefaultParameterValue(null)] TIWMarkupLanguageElement AParentElement, [In] [DefaultParameterValue(default(TIWMarkupLanguageTag.CloseTagKind))] TIWMarkupLanguageTag.CloseTagKind AClosingTag) : base(AParentElement)
        {
            // The AClosingTag argument is ignored here. Tags built by this constructor always get
            // an explicit end tag, unless a caller later changes ClosingTag.
            FClosingTag = TIWCloseTag.cbTrue;
            Tag = ATag;
        }

        /// <summary>
        /// Original Delphi source method: destructor Destroy; override;
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                object ParamsObject = FParams;
                // Params and Contents are freed before the base Dispose, which may free the parent
                // element.
                SysUtils.FreeAndNil(ref ParamsObject);
                FParams = ParamsObject as TIWTagParamsStringList;
                object ContentsObject = FContents;
                SysUtils.FreeAndNil(ref ContentsObject);
                FContents = ContentsObject as TIWMarkupLanguageTagCollection;
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Original Delphi source method: property Params: TIWTagParamsStringList read FParams write SetParams;
        /// </summary>
        [Browsable(false)]
        public TIWTagParamsStringList Params
        {
            get => FParams;
            [param: In] set => SetParams(value);
        }

        /// <summary>
        /// Original Delphi source method: property Tag: string read FTag write SetTag;
        /// </summary>
        [Browsable(false)]
        public string Tag
        {
            get => FTag;
            [param: In] set => SetTag(value);
        }

        /// <summary>
        /// Original Delphi source method: property Contents: TIWMarkupLanguageTagCollection read FContents;
        /// </summary>
        [Browsable(false)]
        public TIWMarkupLanguageTagCollection Contents => FContents;

        /// <summary>
        /// Original Delphi source method: property ScriptEvents: string read GetScriptEvents write FScriptEvents;
        /// </summary>
        [Browsable(false)]
        public string ScriptEvents
        {
            get => GetScriptEvents();
            set => FScriptEvents = value;
        }

        /// <summary>
        /// Original Delphi source method: property IsPreformated: boolean read FIsPreformated write FIsPreformated;
        /// </summary>
        [Browsable(false)]
        public bool IsPreformated
        {
            get => FIsPreformated;
            set => FIsPreformated = value;
        }

        static TIWMarkupLanguageTag()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        }

        /// <summary>
        /// Original Delphi source method: constructor Create(const AParentElement: TIWMarkupLanguageElement); override;
        /// </summary>
        public TIWMarkupLanguageTag(TIWMarkupLanguageElement AParentElement) : base(AParentElement)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWMarkupLanguageTag : TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement
        {
            public MetaTIWMarkupLanguageTag() : base()
            {
                FInstanceTypeHandle = typeof(TIWMarkupLanguageTag).TypeHandle;
                FClassParent = TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement.Instance;
            }

            static MetaTIWMarkupLanguageTag()
            {
                Instance = new TIWMarkupLanguageTag.MetaTIWMarkupLanguageTag();
                RuntimeHelpers.RunClassConstructor(typeof(TIWMarkupLanguageTag).TypeHandle);
            }
            public virtual object CreateTag([In]
            string ATag, [In]
            [DefaultParameterValue(null)]
            TIWMarkupLanguageElement AParentElement, [In]
            [DefaultParameterValue(default(TIWMarkupLanguageTag.CloseTagKind))]
            TIWMarkupLanguageTag.CloseTagKind AClosingTag)
            {
                object result = default;
                result = new TIWMarkupLanguageTag(ATag, AParentElement, AClosingTag);

                return result;
            }
            public override object CreateElement(TIWMarkupLanguageElement AParentElement)
            {
                object result = default;
                result = new TIWMarkupLanguageTag(AParentElement);

                return result;
            }
        }
    }

    /// <summary>
    /// Delphi unit: IWMarkupLanguageTag
    /// </summary>
    [TUnitName("IWMarkupLanguageTag")]
    public abstract partial class TIWMarkupLanguageElement : MarshalByRefObject, IDisposable, IPersistentVirtuals
    {
        /// <summary>
        /// Original Delphi source method: protected procedure SetParentElement(const Value: TIWMarkupLanguageElement);
        ///             virtual;
        /// </summary>
        protected internal virtual void SetParentElement([In] TIWMarkupLanguageElement Value)
        {
            FParentElement = Value;
        }

        /// <summary>
        /// Original Delphi source method: procedure InitializeElement(const AParentElement: TIWMarkupLanguageElement); virtual;
        /// </summary>
        protected internal virtual void InitializeElement(TIWMarkupLanguageElement AParentElement)
        {
        }

        /// <summary>
        /// Original Delphi source method: constructor Create(const AParentElement: TIWMarkupLanguageElement); virtual;
        /// </summary>
        public TIWMarkupLanguageElement(TIWMarkupLanguageElement AParentElement)
        {
            // The persistent helper is set up first, then InitializeElement runs as a virtual call
            // before any field below is assigned.
            TPersistentHelper.Create(this);
            InitializeElement(AParentElement);
            // The parent is set last. This overwrites anything InitializeElement did to
            // FParentElement with the constructor argument.
            FParentElement = null;
            FDestroying = false;
            FRendering = false;
            FParentElement = AParentElement;
        }

        /// <summary>
        /// Original Delphi source method: procedure Assign(ASource: TPersistent); virtual;
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject ASource)
        {
            TIWMarkupLanguageElement S;
            if (ASource is TIWMarkupLanguageElement)
            {
                S = (TIWMarkupLanguageElement)ASource;

                if (S.FParentElement != null)
                {
                    // The source's parent is deep-copied into a new instance of the same class,
                    // instead of being shared. This recurses up the whole parent chain.
                    ParentElement = (S.FParentElement.ClassType() as TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement).CreateElement(null) as TIWMarkupLanguageElement;
                    FParentElement.Assign(S.FParentElement);
                }
                else
                {
                    FParentElement = null;
                }
            }
            else
            {
                TPersistentHelper.Assign(this, ASource);
            }
        }

        /// <summary>
        /// Original Delphi source method: destructor Destroy; virtual;
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // FDestroying prevents a second teardown of the parent through a re-entrant call
                // during Free.
                if (!FDestroying)
                {
                    FDestroying = true;

                    if (FParentElement != null)
                    {
                        // Disposing a child frees its parent, so a child owns its parent chain.
                        FParentElement.Free();
                    }
                }
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Original Delphi source method: procedure Render(ABuffer: TIWRenderStream);
        /// </summary>
        public void Render(IWStreams.TIWRenderStream ABuffer)
        {
            // Rendering starts from the topmost parent. When the parent walk reaches this element
            // again while FRendering is set, the element renders itself instead of recursing
            // again.
            if (FParentElement != null)
            {
                if (!FRendering)
                {
                    FRendering = true;
                    try
                    {
                        FParentElement.Render(ABuffer);
                    }
                    finally
                    {
                        FRendering = false;
                    }
                }
                else
                {
                    RenderElement(ABuffer, 0);
                }
            }
            else
            {
                RenderElement(ABuffer, 0);
            }
        }

        /// <summary>
        /// Original Delphi source method: function Render: string; overload;
        /// </summary>
        public string Render()
        {
            IWStreams.TIWRenderStream Stream;
            // A temporary stream collects the output and is always freed, including when Render
            // throws.
            Stream = new IWStreams.TIWRenderStream();
            try
            {
                Render(Stream);
                return Stream.Extract();
            }
            finally
            {
                Stream.Free();
            }
        }

        /// <summary>
        /// Original Delphi source method: property Destroying: boolean read FDestroying;
        /// </summary>
        [Browsable(false)]
        public bool Destroying => FDestroying;

        /// <summary>
        /// Original Delphi source method: property ParentElement: TIWMarkupLanguageElement read FParentElement write SetParentElement;
        /// </summary>
        [Browsable(false)]
        public TIWMarkupLanguageElement ParentElement
        {
            get => FParentElement;
            [param: In] set => SetParentElement(value);
        }

        /// <summary>
        /// Original Delphi source method: procedure AssignTo(Dest: TPersistent); virtual;
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void IPersistentVirtuals.AssignTo(System.MarshalByRefObject Dest)
        {
            AssignTo(Dest);
        }

        /// <summary>
        /// Original Delphi source method: procedure DefineProperties(Filer: TFiler); virtual;
        /// </summary>
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void IPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            DefineProperties(Filer);
        }

        /// <summary>
        /// Original Delphi source method: function GetOwner: TPersistent; virtual;
        /// </summary>
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        System.MarshalByRefObject IPersistentVirtuals.GetOwner()
        {
            return GetOwner();
        }

        /// <summary>
        /// Original Delphi source method: function GetNamePath: string; virtual;
        /// </summary>
        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        /// <summary>
        /// Original Delphi source method: function GetRootDesigner: IDesignerNotify; virtual;
        /// </summary>
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Original Delphi source method: procedure Free;
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// Original Delphi source method: function ClassType: TClass;
        /// </summary>
        [return:TAliasType(typeof(TClassReference))]
        public TClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(0x4)]
        public static string ClassName(TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(0x4)]
        public static bool ClassNameIs(TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(0x4)]
        [return:TAliasType(typeof(TClassReference))]
        public static TClassReference ClassParent(TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(0x4)]
        public static Type ClassInfo(TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(0x4)]
        public static bool InheritsFrom(TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement Self, TClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(0x4)]
        public static MemberInfo MethodAddress(TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(0x4)]
        public static string MethodName(TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Original Delphi source method: function FieldAddress(const AName: string): Pointer;
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Original Delphi source method: procedure Dispatch(var Message);
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TIWMarkupLanguageElement()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWMarkupLanguageElement : TClassReference
        {
            public MetaTIWMarkupLanguageElement()
            {
                FInstanceTypeHandle = typeof(TIWMarkupLanguageElement).TypeHandle;
            }

            static MetaTIWMarkupLanguageElement()
            {
                Instance = new TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement();
                RuntimeHelpers.RunClassConstructor(typeof(TIWMarkupLanguageElement).TypeHandle);
            }

            /// <summary>
            /// The base metaclass creates nothing, so callers of CreateElement on an abstract class
            /// get null.
            /// </summary>
            public virtual object CreateElement(TIWMarkupLanguageElement AParentElement)
            {
                object result = default;
                result = null;

                return result;
            }
        }
    }

    /// <summary>
    /// Delphi unit: IWMarkupLanguageTag
    /// </summary>
    [TUnitName("IWMarkupLanguageTag")]
    public partial class TIWTextElement : TIWMarkupLanguageElement
    {
        /// <summary>
        /// Original Delphi source method: protected procedure RenderElement(ABuffer: TIWRenderStream;
        ///             const AIndent: integer = 0); override;
        /// </summary>
        protected internal override void RenderElement(IWStreams.TIWRenderStream ABuffer, [DefaultParameterValue(0)] int AIndent)
        {
            string S;

            S = FText;
            ABuffer.WriteString(S);
        }

        /// <summary>
        /// Original Delphi source method: procedure Assign(ASource: TPersistent); override;
        /// </summary>
        public override void Assign(System.MarshalByRefObject ASource)
        {
            if (ASource is TIWTextElement)
            {
                FText = ((TIWTextElement)ASource).Text;
            }
            base.Assign(ASource);
        }

        /// <summary>
        /// Original Delphi source method: property Text: string read FText write FText;
        /// </summary>
        [Browsable(false)]
        public string Text
        {
            get => FText;
            set => FText = value;
        }

        static TIWTextElement()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        }

        /// <summary>
        /// Original Delphi source method: constructor Create(const AParentElement: TIWMarkupLanguageElement); override;
        /// </summary>
        public TIWTextElement(TIWMarkupLanguageElement AParentElement) : base(AParentElement)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWTextElement : TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement
        {
            public MetaTIWTextElement() : base()
            {
                FInstanceTypeHandle = typeof(TIWTextElement).TypeHandle;
                FClassParent = TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement.Instance;
            }

            static MetaTIWTextElement()
            {
                Instance = new TIWTextElement.MetaTIWTextElement();
                RuntimeHelpers.RunClassConstructor(typeof(TIWTextElement).TypeHandle);
            }

            public override object CreateElement(TIWMarkupLanguageElement AParentElement)
            {
                object result;

                result = new TIWTextElement(AParentElement);

                return result;
            }
        }
    }

    /// <summary>
    /// Delphi unit: IWMarkupLanguageTag
    /// </summary>
    [TUnitName("IWMarkupLanguageTag")]
    public partial class TIWBinaryElement : TIWMarkupLanguageElement
    {
        /// <summary>
        /// Original Delphi source method: protected procedure RenderElement(ABuffer: TIWRenderStream;
        ///             const AIndent: integer = 0); override;
        /// </summary>
        protected internal override void RenderElement(IWStreams.TIWRenderStream ABuffer, [DefaultParameterValue(0)] int AIndent)
        {
            // The buffer is copied into the output unchanged, with no indentation or escaping.
            ABuffer.WriteRenderStream(FBuffer);
        }

        /// <summary>
        /// Original Delphi source method: procedure InitializeElement(const AParentElement: TIWMarkupLanguageElement); override;
        /// </summary>
        protected internal override void InitializeElement(TIWMarkupLanguageElement AParentElement)
        {
            base.InitializeElement(AParentElement);

            // Every binary element gets its own buffer during construction. This buffer is freed
            // on Dispose, so a buffer assigned through Buffer is freed as well.
            FBuffer = new IWStreams.TIWRenderStream();
        }

        /// <summary>
        /// Original Delphi source method: destructor Destroy; override;
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                // Base teardown, which frees the parent, runs before the buffer is freed.
                base.Dispose();
                object BufferObject = FBuffer;
                SysUtils.FreeAndNil(ref BufferObject);
                FBuffer = BufferObject as IWStreams.TIWRenderStream;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Original Delphi source method: property Buffer: TIWRenderStream read FBuffer write FBuffer;
        /// </summary>
        [Browsable(false)]
        public IWStreams.TIWRenderStream Buffer
        {
            get => FBuffer;
            set => FBuffer = value;
        }

        static TIWBinaryElement()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        }

        /// <summary>
        /// Original Delphi source method: constructor Create(const AParentElement: TIWMarkupLanguageElement); override;
        /// </summary>
        public TIWBinaryElement(TIWMarkupLanguageElement AParentElement) : base(AParentElement)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWBinaryElement : TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement
        {
            public MetaTIWBinaryElement() : base()
            {
                FInstanceTypeHandle = typeof(TIWBinaryElement).TypeHandle;
                FClassParent = TIWMarkupLanguageElement.MetaTIWMarkupLanguageElement.Instance;
            }

            static MetaTIWBinaryElement()
            {
                Instance = new TIWBinaryElement.MetaTIWBinaryElement();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBinaryElement).TypeHandle);
            }

            public override object CreateElement(TIWMarkupLanguageElement AParentElement)
            {
                object result;

                result = new TIWBinaryElement(AParentElement);

                return result;
            }
        }
    }
}
