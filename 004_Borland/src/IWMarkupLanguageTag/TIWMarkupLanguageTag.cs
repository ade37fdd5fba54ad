/*
 * Models a named markup tag with an attribute list, a collection of child elements, a closing-tag
 * mode and script-event text, and serializes it into a TIWRenderStream. RenderElement writes the
 * opening tag with quoted attribute values and hands the children to RenderElementContent, which
 * indents nested tags by two spaces per level unless the tag is preformatted. It then writes the
 * closing tag chosen by FClosingTag. Params and Contents are created in InitializeElement during
 * base construction and freed in Dispose, and TagMeta is the class reference offering both the
 * named-tag and the parent-only constructor.
 */
namespace IWMarkupLanguageTag
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWStreams;

    [TUnitName("IWMarkupLanguageTag")]
    public partial class TIWMarkupLanguageTag : TIWMarkupLanguageElement
    {
        /// <summary>
        /// Owned attribute list whose entries are either bare names or name=value lines; the Params
        /// setter copies into it rather than replacing it.
        /// </summary>
        protected internal TIWTagParamsStringList FParams;
        protected internal TIWMarkupLanguageTagCollection FContents;
        protected internal string FTag;
        protected internal TIWCloseTag FClosingTag;
        protected internal string FScriptEvents;
        /// <summary>
        /// When true, child tags are written without the newline and indentation, so no whitespace
        /// is added inside the content.
        /// </summary>
        protected internal bool FIsPreformated;

        protected internal void SetParams([In] TIWTagParamsStringList AValue)
        {
            FParams.Assign(AValue);
        }

        /// <summary>
        /// Built recursively: each direct child tag contributes its own ScriptEvents, which already
        /// include its descendants, and this tag's own text is appended last; for example, a
        /// child's a(); and this tag's b(); give a();b();. Text and binary children add nothing.
        /// </summary>
        protected internal string GetScriptEvents()
        {
            string Result = "";
            for (int i = 0; i < Contents.Count; i++)
            {
                if (Contents[i] is TIWMarkupLanguageTag)
                {
                    Result += (Contents[i] as TIWMarkupLanguageTag).ScriptEvents;
                }
            }
            Result += FScriptEvents;
            return Result;
        }

        protected internal virtual void SetTag([In] string Value)
        {
            // Tag names are stored lower-cased, so a tag set as TD renders as <td>.
            FTag = SysUtils.LowerCase(Value);
        }

        protected internal override void RenderElement(TIWRenderStream ABuffer, [DefaultParameterValue(0)] int AIndent)
        {
            string LOutput;
            try
            {
                LOutput = "";
                // An empty Tag writes no opening tag, so the element acts as a plain container for
                // its children.
                if (!string.IsNullOrEmpty(Tag))
                {
                    LOutput = "<" + Tag;
                    for (int i = 0; i < Params.Count; i++)
                    {
                        string LParam = Params.get_Strings(i);
                        // Pos is 1-based, so LPos is the index just after the equals sign; for
                        // width=10 it is 6, which gives width="10". Entries without an equals sign
                        // stay bare.
                        int LPos = Borland.Delphi.Units.System.Pos("=", LParam);
                        if (LPos > 0)
                        {
                            LParam = LParam.Substring(0, LPos) + "\"" + LParam.Substring(LPos) + "\"";
                        }
                        LOutput += " " + LParam;
                    }
                    if (FClosingTag == TIWCloseTag.cbSimpleClose)
                    {
                        LOutput += " />";
                    }
                    else
                    {
                        LOutput += ">";
                    }
                }
                ABuffer.WriteString(LOutput);
                LOutput = "";
                RenderElementContent(ABuffer, AIndent);
                // cbAuto closes only a named tag, cbTrue always writes a closing tag, and other
                // modes, such as the self-closing cbSimpleClose, write none; for example, a td
                // with cbTrue ends with </td>.
                if (FClosingTag == TIWCloseTag.cbAuto && !string.IsNullOrEmpty(Tag) || FClosingTag == TIWCloseTag.cbTrue)
                {
                    LOutput = LOutput + "</" + Tag + ">";
                }
            }
            finally
            {
                // Clears the re-entry flag set by Render even on failure; the closing tag is
                // written after this block, so it is skipped when the content throws.
                FInRender = false;
            }
            ABuffer.WriteString(LOutput);
        }

        protected internal virtual void RenderElementContent(TIWRenderStream ABuffer, int AIndent)
        {
            try
            {
                for (int i = 0; i < Contents.Count; i++)
                {
                    // Text and binary children are written inline at indent zero, so they are
                    // never preceded by a line break or spaces.
                    if (Contents[i] is TIWTextElement || Contents[i] is TIWBinaryElement)
                    {
                        Contents[i].RenderElement(ABuffer, 0);
                    }
                    else
                    {
                        // Named tags push their children one level deeper, untagged containers
                        // keep the current level, and -1 is passed on unchanged; for example, at
                        // AIndent 0 inside a table, each child starts on a new line with two
                        // spaces and renders at level 1.
                        int LIndent = SWSystem.Units.SWSystem.iif(AIndent == -1 || string.IsNullOrEmpty(Tag), AIndent, checked(AIndent + 1));
                        if (!IsPreformated)
                        {
                            ABuffer.WriteString("\r\n" + Borland.Delphi.Units.System.StringOfChar(' ', checked(LIndent * 2)));
                        }
                        Contents[i].RenderElement(ABuffer, LIndent);
                    }
                }
            }
            catch (Exception e)
            {
                // The caught exception, unwrapped when a non-Exception object was thrown, is kept
                // in MyExcept and replaced by a new exception naming this tag; with nested tags
                // each level repeats this, so the final message names the outermost tag.
                Borland.Delphi.Units.System.MyExcept = (e is RuntimeWrappedException ? ((RuntimeWrappedException)e).WrappedException : e);
                throw new Exception("Error rendering " + Tag);
            }
        }

        /// <summary>
        /// Virtual so that a subclass can supply a different collection class for Contents.
        /// </summary>
        protected internal virtual TIWMarkupLanguageTagCollection.MetaTIWMarkupLanguageTagCollection ContentsClass()
        {
            return TIWMarkupLanguageTagCollection.MetaTIWMarkupLanguageTagCollection.Instance;
        }

        protected internal override void InitializeElement(TIWMarkupLanguageElement AParentElement)
        {
            base.InitializeElement(AParentElement);
            FParams = new TIWTagParamsStringList();
            // Runs from the base constructor, before this class's constructor body; ClassType()
            // already reports the runtime subclass at that point, so the collection receives the
            // actual tag class reference.
            FContents = ContentsClass().Create(this, ClassType() as TIWMarkupLanguageTag.TagMeta) as TIWMarkupLanguageTagCollection;
            FIsPreformated = false;
        }

        protected internal TIWCloseTag ClosingTag
        {
            get
            {
                return FClosingTag;
            }

            set
            {
                FClosingTag = value;
            }
        }

        public void Add([In] string AAttribName)
        {
            if ((AAttribName != null ? AAttribName.Length : 0) > 0)
            {
                Params.Add(AAttribName);
            }
        }

        public void AddStringParam([In] string AAttribName, [In] string AAttribValue)
        {
            // Null or empty values are skipped, so this never sets an attribute to an empty
            // string; ClearParam does that.
            if ((AAttribValue != null ? AAttribValue.Length : 0) > 0)
            {
                Params[AAttribName] = AAttribValue;
            }
        }

        public void AddIntegerParam([In] string AAttribName, [In] int AAttribValue)
        {
            AddStringParam(AAttribName, SysUtils.IntToStr(AAttribValue));
        }

        public void AddBoolParam([In] string AAttribName, [In] bool AAttribValue)
        {
            AddStringParam(AAttribName, SWSystem.Units.SWSystem.iif(AAttribValue, "1", "0"));
        }

        public void AddColor([In] string AAttribName, [In] TColor AAttribValue)
        {
            // clNone means no color, so the attribute is left out.
            if (IWColor.Units.IWColor.toTColor(AAttribValue) != TColor.clNone)
            {
                AddStringParam(AAttribName, IWColor.Units.IWColor.ColorToRGBString(AAttribValue));
            }
        }

        public void AddParmsList(TStringList AAttribs)
        {
            for (int i = 0; i < AAttribs.Count; i++)
            {
                string LAttrib = AAttribs.get_Strings(i);
                // The emptiness check is made on the untrimmed entry, so a whitespace-only entry
                // passes and is added as an empty string.
                if ((LAttrib != null ? LAttrib.Length : 0) > 0)
                {
                    Params.Add(SysUtils.Trim(AAttribs.get_Strings(i)));
                }
            }
        }

        public void ClearParam([In] string AAttribName)
        {
            Params[AAttribName] = "";
        }

        public override void Assign(MarshalByRefObject ASource)
        {
            if (ASource is TIWMarkupLanguageTag)
            {
                TIWMarkupLanguageTag t = (TIWMarkupLanguageTag)(object)ASource;
                // The source's FInRender flag stays set for the whole copy, so a nested Assign
                // from the same source during the copy does nothing.
                if (!t.FInRender)
                {
                    try
                    {
                        t.FInRender = true;
                        FParams.Assign(t.Params);
                        FContents.Assign(t.Contents);
                        Tag = t.Tag;
                        IsPreformated = t.IsPreformated;
                        FClosingTag = t.FClosingTag;
                        FScriptEvents = t.FScriptEvents;
                        // base.Assign gives this tag a fresh copy of the source's parent, and the
                        // tag then adds itself to that copy's Contents so that the new parent
                        // lists it as a child.
                        base.Assign(ASource);
                        if (FParentElement != null)
                        {
                            (FParentElement as TIWMarkupLanguageTag).Contents.Add(this);
                        }
                    }
                    finally
                    {
                        t.FInRender = false;
                    }
                }
            }
            else
            {
                base.Assign(ASource);
            }
        }

        [TIdentifier("CreateTag")]
        public TIWMarkupLanguageTag([In] string ATag, [In, DefaultParameterValue(null)] TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue((TIWMarkupLanguageTagCreateMarker)0)] TIWMarkupLanguageTagCreateMarker AMarker) : base(AParentElement)
        {
            // Named construction defaults to an explicit closing tag; Tag goes through SetTag and
            // is lower-cased.
            FClosingTag = TIWCloseTag.cbTrue;
            Tag = ATag;
        }

        public override void Dispose()
        {
            if (!Disposed_)
            {
                // Params and Contents are freed before the base disposal, which may free the
                // parent element.
                object t = FParams;
                SysUtils.FreeAndNil(ref t);
                FParams = t as TIWTagParamsStringList;
                object LContents = FContents;
                SysUtils.FreeAndNil(ref LContents);
                FContents = LContents as TIWMarkupLanguageTagCollection;
                base.Dispose();
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public TIWTagParamsStringList Params
        {
            get
            {
                return FParams;
            }

            [param: In]
            set
            {
                SetParams(value);
            }
        }

        [Browsable(false)]
        public string Tag
        {
            get
            {
                return FTag;
            }

            [param: In]
            set
            {
                SetTag(value);
            }
        }

        [Browsable(false)]
        public TIWMarkupLanguageTagCollection Contents
        {
            get
            {
                return FContents;
            }
        }

        [Browsable(false)]
        public string ScriptEvents
        {
            get
            {
                return GetScriptEvents();
            }

            set
            {
                FScriptEvents = value;
            }
        }

        [Browsable(false)]
        public bool IsPreformated
        {
            get
            {
                return FIsPreformated;
            }

            set
            {
                FIsPreformated = value;
            }
        }

        static TIWMarkupLanguageTag()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        }

        public TIWMarkupLanguageTag(TIWMarkupLanguageElement AParentElement) : base(AParentElement)
        {
        }

        [CLSCompliant(false), ComVisible(false)]
        public partial class TagMeta : TIWMarkupLanguageElement.ElementMeta
        {
            public static TagMeta TagClassRef;
            public TagMeta()
            {
                FInstanceTypeHandle = typeof(TIWMarkupLanguageTag).TypeHandle;
                FClassParent = TIWMarkupLanguageElement.ElementMeta.ElementClassRef;
            }

            static TagMeta()
            {
                TagClassRef = new TIWMarkupLanguageTag.TagMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWMarkupLanguageTag).TypeHandle);
            }

            /// <summary>
            /// Factory for the named-tag constructor, so callers holding a class reference can
            /// create the concrete tag type.
            /// </summary>
            public virtual object CreateTag([In] string ATag, [In, DefaultParameterValue(null)] TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue((TIWMarkupLanguageTagCreateMarker)0)] TIWMarkupLanguageTagCreateMarker AMarker)
            {
                return new TIWMarkupLanguageTag(ATag, AParentElement, AMarker);
            }

            public override object Create(TIWMarkupLanguageElement AParentElement)
            {
                return new TIWMarkupLanguageTag(AParentElement);
            }
        }
    }
}
