///<namespace>IWBaseHTMLControl</namespace>
namespace IWBaseHTMLControl
{
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using Borland.Delphi.System;

    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Borland.Vcl;

    using System;
    using System.Web;

    using IWHTMLTag;
    using IWStreams;
    using IWHTML40Interfaces;
    using IWRenderContext;
    using IWApplication;
    using IWContainer;
    using IWForm;
    using IWBaseForm;
    using IWBaseControl;
    using IWBaseInterfaces;
    using IWBaseHTMLInterfaces;
    using IWBaseRenderContext;
    using IWBaseRegistry;
    using IWFont;
    using System.Text;
    using IWTypes;
    using IWHTMLContainer;
    using IWMarkupLanguageTag;

    /// <summary>TIWBaseHTMLControl = class(TIWBaseControl, IIWBaseHTMLComponent, IIWBaseHTMLControl, IIWTabOrder)</summary>
    [TUnitName("IWBaseHTMLControl")]
    public partial class TIWBaseHTMLControl : TIWBaseControl, IIWBaseComponent, IIWBaseHTMLComponent, IIWBaseHTMLControl, IIWTabOrder
    {
        /// <summary>
        /// Set to true by InitControl; the property only stores it.
        /// </summary>
        internal bool FEditable;
        internal bool FNonEditableAsLabel;
        /// <summary>
        /// Starts as ceNone in InitControl.
        /// </summary>
        internal TIWControlEncode FControlEncode;
        /// <summary>
        /// Created by InitializeImplementation at the very start of InitControl and freed by
        /// ReleaseImplementation; most HTML properties and render calls delegate to it.
        /// </summary>
        internal TIWBaseHTMLControlImplementation FIWBaseHTMLControlImplementation;
        /// <summary>
        /// Returned unchanged by NeedsFormTag; this class never sets it.
        /// </summary>
        protected internal bool FNeedsFormTag;
        /// <summary>
        /// Fallback tab position, where -1 means none; getTabOrder reads it only when there is no
        /// owning frame or form.
        /// </summary>
        protected internal TTabOrder FTabOrder;
        /// <summary>
        /// Renders through RenderHTML. During a partial update, when the control also implements
        /// IIWHTML40Component, its rendered style is appended to the tag's existing style
        /// parameter; a style of color:red; keeps that text and gains the extra rules after it.
        /// </summary>
        protected internal TIWMarkupLanguageTag RenderMarkupLanguageTag(TIWBaseComponentContext AContext)
        {
            TIWMarkupLanguageTag Result = RenderHTML(AContext.As<IWRenderContext.TIWBaseHTMLComponentContext>());
            if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().IsPartialUpdate && Result != null && 
                (BaseHTMLControlImplementation.Control is IIWHTML40Component))
                Result.AddStringParam("style", Result.Params["style"] + IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(BaseHTMLControlImplementation.Control).RenderStyle(AContext.As<IWRenderContext.TIWBaseHTMLComponentContext>()));
            return Result;
        }
        TIWMarkupLanguageTag IIWBaseComponent.RenderMarkupLanguageTag(TIWBaseComponentContext AContext)
        {
            return RenderMarkupLanguageTag(AContext);
        }
        /// <summary>
        /// The base control never asks for a refresh; the method is virtual so a subclass can
        /// return true.
        /// </summary>
        protected internal virtual bool RequiresRefresh()
        {
            bool Result = false;
            return Result;
        }
        /// <summary>
        /// Markup identifies the component by HTMLName, not by the VCL Name.
        /// </summary>
        protected internal string get_ComponentName()
        {
            string Result = HTMLName;
            return Result;
        }
        protected internal Component InterfaceInstance()
        {
            Component Result = this;
            return Result;
        }
        Component IIWBaseComponent.InterfaceInstance()
        {
            return InterfaceInstance();
        }
        /// <summary>
        /// Whether the control supports submit and input is decided by the implementation.
        /// </summary>
        protected internal bool SupportsSubmit()
        {
            bool Result = BaseHTMLControlImplementation.SupportsSubmit();
            return Result;
        }
        bool IIWBaseComponent.SupportsSubmit()
        {
            return SupportsSubmit();
        }
        protected internal virtual bool SupportsInput()
        {
            bool Result = BaseHTMLControlImplementation.SupportsInput();
            return Result;
        }
        bool IIWBaseComponent.SupportsInput()
        {
            return SupportsInput();
        }
        /// <summary>
        /// The implementation keeps the free notifiers; add and remove only forward to it.
        /// </summary>
        protected internal void AddFreeNotifier(object AObject)
        {
            this.BaseHTMLControlImplementation.AddFreeNotifier(AObject);
        }
        void IIWBaseComponent.AddFreeNotifier(object AObject)
        {
            AddFreeNotifier(AObject);
        }
        protected internal void RemoveFreeNotifier(object AObject)
        {
            this.BaseHTMLControlImplementation.RemoveFreeNotifier(AObject);
        }
        void IIWBaseComponent.RemoveFreeNotifier(object AObject)
        {
            RemoveFreeNotifier(AObject);
        }
        /// <summary>
        /// Virtual; null here means no context type is given.
        /// </summary>
        protected internal virtual Type ComponentContextClass()
        {
            Type Result = null;
            return Result;
        }
        Type IIWBaseComponent.ComponentContextClass()
        {
            return ComponentContextClass();
        }
        protected internal bool NeedsFormTag()
        {
            bool Result = FNeedsFormTag;
            return Result;
        }
        bool IIWBaseHTMLComponent.NeedsFormTag()
        {
            return NeedsFormTag();
        }
        /// <summary>
        /// Override to supply a subclass of the implementation; InitControl calls it once, before
        /// base initialization.
        /// </summary>
        protected internal virtual TIWBaseHTMLControlImplementation InitializeImplementation()
        {
            TIWBaseHTMLControlImplementation Result = new TIWBaseHTMLControlImplementation(this);
            return Result;
        }
        /// <summary>
        /// Frees the implementation and sets the field to null; after this, members that delegate
        /// to BaseHTMLControlImplementation have nothing to call, so this belongs only at teardown.
        /// </summary>
        protected internal void ReleaseImplementation()
        {
            FIWBaseHTMLControlImplementation = FIWBaseHTMLControlImplementation.As<TIWBaseHTMLControlImplementation>().FreeAndNilAs<TIWBaseHTMLControlImplementation>(ref FIWBaseHTMLControlImplementation).As<TIWBaseHTMLControlImplementation>();
        }
        protected internal TIWBaseHTMLControlImplementation BaseHTMLControlImplementation
        {
            get
            {
                return FIWBaseHTMLControlImplementation;
            }
        }
        /// <summary>
        /// Width and height come from the implementation and are virtual, so a subclass can report
        /// a rendered size that differs from the VCL bounds.
        /// </summary>
        protected internal virtual int get_HTMLWidth()
        {
            int Result = BaseHTMLControlImplementation.getHTMLWidth();
            return Result;
        }
        protected internal virtual int get_HTMLHeight()
        {
            int Result = BaseHTMLControlImplementation.getHTMLHeight();
            return Result;
        }
        /// <summary>
        /// Order matters: the tab order goes onto the tag first so the implementation emits it with
        /// the tag, and then any PostRender text from this control's component context is written
        /// after the tag.
        /// </summary>
        protected internal void MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer)
        {
            if ((this is IIWTabOrder) && IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface(this).HasTabOrder && ShouldRenderTabOrder)
                RenderTabOrder(ATag);
            BaseHTMLControlImplementation.MakeHTMLTag(ATag, ABuffer);
            // A control with no component context in its parent container writes nothing extra.
            if (this.ParentContainer().ContainerContext.get_ComponentContext(Name) != null)
                ABuffer.WriteString(this.ParentContainer().ContainerContext.get_ComponentContext(Name).PostRender);
        }
        void IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag, TIWRenderStream ABuffer)
        {
            MakeHTMLTag(ATag, ABuffer);
        }
        /// <summary>
        /// Renders into a temporary stream and returns its text; the finally block frees the stream
        /// even if rendering throws.
        /// </summary>
        protected internal string MakeHTMLTag(TIWHTMLTag ATag)
        {
            TIWRenderStream LTempBufferStream = new TIWRenderStream();
            try
            {
                MakeHTMLTag(ATag, LTempBufferStream);
                return LTempBufferStream.Extract();
            }
            finally
            {
                LTempBufferStream.Free();
            }
        }
        string IIWBaseHTMLComponent.MakeHTMLTag(TIWHTMLTag ATag)
        {
            return MakeHTMLTag(ATag);
        }
        protected internal void DoHTMLTag(TIWHTMLTag ATag)
        {
            BaseHTMLControlImplementation.DoHTMLTag(ATag);
        }
        void IIWBaseHTMLComponent.DoHTMLTag(TIWHTMLTag ATag)
        {
            DoHTMLTag(ATag);
        }
        /// <summary>
        /// Colour, text, font and extra-parameter changes each just call Invalidate so the control
        /// repaints.
        /// </summary>
        protected internal override void ColorChanged()
        {
            Invalidate();
        }
        protected internal override void TextChangedNotification()
        {
            Invalidate();
        }
        protected internal void FontChanged(object ASender)
        {
            Invalidate();
        }
        protected internal void ExtraTagParamsChanged(object Sender)
        {
            Invalidate();
        }
        protected internal override void InitDesignTime()
        {
            base.InitDesignTime();
            // The font change handler is attached only in design mode, so font edits at run time
            // do not invalidate through this path.
            if (IsDesignMode)
                WebFont.OnChange += new TNotifyEvent(FontChanged);
        }
        protected internal override void InitControl()
        {
            // The HTML implementation is created before base.InitControl runs, so it already
            // exists during base initialization; the tab position then starts at -1, meaning
            // unassigned.
            FIWBaseHTMLControlImplementation = InitializeImplementation();
            base.InitControl();
            AutoSize = true;
            Editable = true;
            NonEditableAsLabel = true;
            FControlEncode = TIWControlEncode.ceNone;
            base.ShowHint = true;
            // At run time, edits to the extra tag parameters invalidate the control; in design
            // mode no handler is attached here.
            if (!IsDesignMode)
                ExtraTagParams.OnChange = new TNotifyEvent(ExtraTagParamsChanged);
            FTabOrder = (TTabOrder)(-1);
        }
        protected internal bool Editable
        {
            get
            {
                bool Result = FEditable;
                return Result;
            }
            set
            {
                FEditable = value;
            }
        }
        protected internal bool NonEditableAsLabel
        {
            get
            {
                bool Result = FNonEditableAsLabel;
                return Result;
            }
            set
            {
                FNonEditableAsLabel = value;
            }
        }
        protected internal TColor WebColor
        {
            get
            {
                TColor Result = BaseHTMLControlImplementation.getIWColor();
                return Result;
            }
            set
            {
                // The colour is stored in the implementation first, and ColorChanged then
                // invalidates the control.
                BaseHTMLControlImplementation.setIWColor(value);
                ColorChanged();
            }
        }
        protected internal TIWFont WebFont
        {
            get
            {
                TIWFont Result = BaseHTMLControlImplementation.getFont();
                return Result;
            }
            set
            {
                BaseHTMLControlImplementation.setFont(value);
            }
        }
        static TIWBaseHTMLControl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
        }
        public TIWBaseHTMLControl(Component AOwner)
            : base(AOwner)
        {
        }
        protected internal override TTabOrder getTabOrder()
        {
            // An owning frame takes priority over the form. The position is the control's index in
            // that container's TabOrderList, and FTabOrder is used only when neither a frame nor a
            // form exists.
            TIWContainer Container = OwnerFrame() ?? (TIWContainer)(OwnerForm());
            TTabOrder Result = Container != null ? (TTabOrder)Container.TabOrderList.IndexOf(this) : FTabOrder;
            return Result;
        }
        protected internal override void setTabOrder(TTabOrder AValue)
        {
            // Moves this control within the owning container's TabOrderList. With [A, B, C],
            // setting C to 0 first removes C, giving [A, B]; since 0 < 2, C is then inserted at 0,
            // giving [C, A, B].
            TIWContainer Container = OwnerFrame() != null ? OwnerFrame() : OwnerForm() != null ? OwnerForm() : null;
            if (this is IIWTabOrder)
                if (IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface(this).HasTabOrder)
                {
                    if (Container != null)
                    {
                        int LIndex = Container.TabOrderList.IndexOf(this);
                        if (LIndex >= 0)
                            Container.TabOrderList.Delete(LIndex);
                        // During loading, for -1, or for a position past the end, the control is
                        // appended and FTabOrder takes the appended index. A value of 5 with two
                        // entries appends at index 2, but the step below then sets FTabOrder to 5.
                        if (!isLoading && ((int)AValue != -1) && ((int)AValue < Container.TabOrderList.Count))
                            Container.TabOrderList.Insert((Int32)(AValue), this);
                        else
                        {
                            Container.TabOrderList.Add(this);
                            FTabOrder = (TTabOrder)Container.TabOrderList.IndexOf(this);
                        }
                    }
                    // An explicit value is kept in FTabOrder even when the list placement differs;
                    // -1 leaves whatever value the append set.
                    if ((int)AValue != -1)
                        FTabOrder = AValue;
                }
                else
                    FTabOrder = (TTabOrder)(-1);
            else
                FTabOrder = (TTabOrder)(-1);
        }
        public TTabOrder get_TabOrder()
        {
            TTabOrder Result = base.TabOrder;
            return Result;
        }
        public void set_TabOrder(TTabOrder AValue)
        {
            base.TabOrder = AValue;
        }
        /// <summary>
        /// Virtual switch read by MakeHTMLTag; it is true here, so tab order is rendered whenever
        /// HasTabOrder is also true.
        /// </summary>
        protected internal virtual bool ShouldRenderTabOrder
        {
            get
            {
                bool Result = true;
                return Result;
            }
        }
        protected internal TTabOrder get_RealTabOrder()
        {
            // Only a TIWForm owner with a RealTabOrderList gives a position; every other case
            // yields -1.
            TIWContainer LOwnerForm = OwnerForm();
            TTabOrder Result = (TTabOrder)(-1);
            if ((LOwnerForm != null) && (LOwnerForm is TIWForm) && (((TIWForm)(LOwnerForm)).RealTabOrderList != null))
                Result = (TTabOrder)((TIWForm)(LOwnerForm)).RealTabOrderList.IndexOf(this);
            return Result;
        }
        protected internal override void AfterParentChanging(System.ComponentModel.Component AOldParent, System.ComponentModel.Component AParent)
        {
            base.AfterParentChanging(AOldParent, AParent);
            // Moving into or out of a frame, or getting a first parent, re-registers the control
            // with -1, which appends it to the tab list of the container it now has.
            if ((AParent is TFrame) || (AOldParent is TFrame))
                setTabOrder((TTabOrder)(-1));
            if ((AOldParent == null) && (AParent != null))
                setTabOrder((TTabOrder)(-1));
        }
        /// <summary>
        /// Virtual; true here, so every control takes part in tab ordering unless a subclass
        /// returns false, in which case setTabOrder forces -1.
        /// </summary>
        public virtual bool HasTabOrder
        {
            get
            {
                bool Result = true;
                return Result;
            }
        }
        [Browsable(false)]
        public TTabOrder InternalTabOrder
        {
            get
            {
                TTabOrder Result = FTabOrder;
                return Result;
            }
        }
        public TIWBaseForm OwnerForm()
        {
            // Looks through at most one frame. A form parent is returned directly, an HTML
            // container parent delegates to its own OwnerForm, and a frame is looked through to
            // its parent form or container; any other parent gives null.
            TIWBaseForm Result = null;
            if (Parent is TIWBaseForm)
                Result = Parent as TIWBaseForm;
            else
                if (Parent is TIWHTMLContainer)
                    Result = (Parent as TIWHTMLContainer).OwnerForm();
                else
                    if ((Parent is TFrame) && (((TFrame)Parent).Parent is TIWBaseForm))
                        Result = ((TFrame)Parent).Parent as TIWBaseForm;
                    else
                        if ((Parent is TFrame) && (((TFrame)Parent).Parent is TIWHTMLContainer))
                            Result = ((TFrame)Parent).Parent.As<TIWHTMLContainer>().OwnerForm();
            return Result;
        }
        public TIWHTMLContainer OwnerFrame()
        {
            // Only an HTML container parent can yield a frame, through its OwnerFrame; any other
            // parent gives null.
            TIWHTMLContainer Result = null;
            if (Parent is TIWHTMLContainer)
                Result = (Parent as TIWHTMLContainer).OwnerFrame();
            return Result;
        }
        public virtual string HTMLName
        {
            get
            {
                string Result = BaseHTMLControlImplementation.getHTMLName();
                return Result;
            }
        }
        public static string TextToJSStringLiteral(TIWBaseHTMLControl Self, [In] string AText)
        {
            // Escapes text for a JavaScript string literal by editing a copy: J_ is the 1-based
            // position in Result of source character I_. It advances by 2 after a two-character
            // escape and by 1 otherwise.
            string Result = AText;
            char vch = '\0';
            int J_ = 1;
            for (int I_ = 1; I_ <= (AText != null ? AText.Length : 0); ++I_)
            {
                vch = AText[I_ - 1];
                switch (vch)
                {
                    case '"':
                        // Example: for a, double quote, b, at I_ = 2 and J_ = 2 the copy becomes
                        // a, backslash, double quote, b, and J_ moves to 4, which points at b.
                        Result = (string)(Result.Substring(1 - 1, J_ - 1)) + (string)("\\\"") + (string)(Result.Substring(J_ + 1 - 1));
                        J_ += 2;
                        continue;
                    case '\'':
                        Result = (string)(Result.Substring(1 - 1, J_ - 1)) + (string)("\\\'") + (string)(Result.Substring(J_ + 1 - 1));
                        J_ += 2;
                        continue;
                    // Carriage returns are dropped and J_ stays put, because the next character
                    // has shifted into that position; so CR LF becomes the two characters
                    // backslash and n.
                    case '\r':
                        Result = (string)(Result.Substring(1 - 1, J_ - 1)) + (string)(Result.Substring(J_ + 1 - 1));
                        continue;
                    case '\n':
                        Result = (string)(Result.Substring(1 - 1, J_ - 1)) + (string)("\\n") + (string)(Result.Substring(J_ + 1 - 1));
                        J_ += 2;
                        continue;
                    // Angle brackets get a leading backslash, so the literal holds no raw
                    // less-than or greater-than character.
                    case '<':
                        Result = (string)(Result.Substring(1 - 1, J_ - 1)) + (string)("\\<") + (string)(Result.Substring(J_ + 1 - 1));
                        J_ += 2;
                        continue;
                    case '>':
                        Result = (string)(Result.Substring(1 - 1, J_ - 1)) + (string)("\\>") + (string)(Result.Substring(J_ + 1 - 1));
                        J_ += 2;
                        continue;
                    case '\\':
                        Result = (string)(Result.Substring(1 - 1, J_ - 1)) + (string)("\\\\") + (string)(Result.Substring(J_ + 1 - 1));
                        J_ += 2;
                        continue;
                    default:
                        ++J_;
                        continue;
                }
            }
            return Result;
        }
        /// <summary>
        /// Base rendering returns null, and RenderMarkupLanguageTag then skips the style step;
        /// subclasses override this to build their tag.
        /// </summary>
        public virtual IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag Result = null;
            return Result;
        }
        [Browsable(false)]
        public TIWControlEncode ControlEncode
        {
            get
            {
                TIWControlEncode Result = FControlEncode;
                return Result;
            }
            set
            {
                FControlEncode = value;
            }
        }
        /// <summary>
        /// Always HTML-escapes ampersand, less-than, greater-than, double quote and single quote;
        /// line breaks and spaces are converted only when requested. With the defaults, a&lt;b
        /// followed by CR LF and c gives a&amp;lt;b&lt;br&gt;c, since CR adds nothing and LF adds
        /// &lt;br&gt;.
        /// </summary>
        public static string TextToHTML(TIWBaseHTMLControl Self, [In] string AText, [In][DefaultParameterValue(true)] bool AConvertEOLs/*= true*/, [In][DefaultParameterValue(false)] bool AConvertSpaces/*= false*/)
        {
            StringBuilder LResultStringBuilder = new StringBuilder();
            for (int I_ = 1; I_ <= (AText != null ? AText.Length : 0); ++I_)
                switch (AText[I_ - 1])
                {
                    case '&':
                        LResultStringBuilder.Append("&amp;");
                        break;
                    case '<':
                        LResultStringBuilder.Append("&lt;");
                        break;
                    case '>':
                        LResultStringBuilder.Append("&gt;");
                        break;
                    case '"':
                        LResultStringBuilder.Append("&quot;");
                        break;
                    case '\'':
                        LResultStringBuilder.Append("&#39;");
                        break;
                    default:
                        // With AConvertEOLs false, CR and LF are copied unchanged; a space becomes
                        // &nbsp; only when AConvertSpaces is true.
                        if ((AText[I_ - 1] == '\n') || (AText[I_ - 1] == '\r'))
                            if (AConvertEOLs)
                                switch (AText[I_ - 1])
                                {
                                    case '\n':
                                        LResultStringBuilder.Append("<br>");
                                        break;
                                    case '\r':
                                        LResultStringBuilder.Append("");
                                        break;
                                }
                            else
                                LResultStringBuilder.Append(AText[I_ - 1]);
                        else
                            if ((AText[I_ - 1] == ' ') & AConvertSpaces)
                                LResultStringBuilder.Append("&nbsp;");
                            else
                                LResultStringBuilder.Append(AText[I_ - 1]);
                        break;
                }
            string Result = LResultStringBuilder.ToString();
            return Result;
        }
        [TCaption]
        public string Caption
        {
            get
            {
                string Result = base.Caption;
                return Result;
            }
            set
            {
                base.Caption = value;
            }
        }
        public bool stored_Caption()
        {
            bool Result = base.stored_Caption();
            return Result;
        }
        [Browsable(false)][TCaption]
        public string Text
        {
            get
            {
                string Result = base.Text;
                return Result;
            }
            set
            {
                base.Text = value;
            }
        }
        public override bool get_Visible()
        {
            // Visibility is read from the implementation, while the setter updates both the VCL
            // base and the implementation so they stay in step.
            bool Result = BaseHTMLControlImplementation.GetVisible();
            return Result;
        }
        public override void set_Visible(bool Value)
        {
            base.set_Visible(Value);
            BaseHTMLControlImplementation.SetVisible(Value);
        }
        public virtual TStringList ExtraTagParams
        {
            get
            {
                TStringList Result = BaseHTMLControlImplementation.ExtraTagParams;
                return Result;
            }
            set
            {
                // Assigning a list hooks its OnChange at run time so later edits invalidate the
                // control; a null list is stored without a hook.
                BaseHTMLControlImplementation.ExtraTagParams = value;
                if ((value != null) && (!IsDesignMode))
                    value.OnChange = new TNotifyEvent(ExtraTagParamsChanged);
            }
        }
        public TIWOnHTMLTag get_OnHTMLTag()
        {
            TIWOnHTMLTag Result = BaseHTMLControlImplementation.get_OnHTMLTag();
            return Result;
        }
        public void set_OnHTMLTag(TIWOnHTMLTag AValue)
        {
            BaseHTMLControlImplementation.setOnHTMLTag(AValue);
        }
        /// <summary>
        /// Only one handler is held: add replaces any earlier handler, and remove clears it
        /// whatever delegate is passed.
        /// </summary>
        public event TIWOnHTMLTag OnHTMLTag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnHTMLTag(value);
            }
            remove
            {
                set_OnHTMLTag(null);
            }
        }
    }
}
