/*
 * Provides a base web control that renders itself as HTML and keeps most of its state (color,
 * font, visibility, extra tag parameters, HTML name, size and the OnHTMLTag handler) in a separate
 * implementation object created by InitControl. Every explicit interface member forwards to a
 * protected or public member of the same name, which in turn usually forwards to that
 * implementation object, so InitControl must run before any of them is used. The control's tab
 * position is kept in its owning frame's or form's TabOrderList: setTabOrder moves the control
 * inside that list and getTabOrder reads its index back, with FTabOrder as the fallback when there
 * is no owner. Rendering goes through RenderMarkupLanguageTag, which calls the overridable
 * RenderHTML, and through MakeHTMLTag, which adds tabindex, lets the implementation write the tag
 * and then appends any post-render text. Two static helpers escape text, one for JavaScript string
 * literals and one for HTML.
 */
using System;
using System.Text;
using Borland.Vcl;

    namespace IWBaseHTMLControl
    {
        [Borland.Delphi.TUnitNameAttribute("IWBaseHTMLControl")]
        public partial class TIWBaseHTMLControl : IWBaseControl.TIWBaseControl, IWBaseInterfaces.IIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent, IWBaseHTMLInterfaces.IIWBaseHTMLControl, IWBaseInterfaces.IIWTabOrder
        {
            /// <summary>
            /// Set to true by InitControl and only read and written through the Editable property.
            /// </summary>
            internal bool FEditable = false;
            /// <summary>
            /// Set to true by InitControl and only read and written through the NonEditableAsLabel
            /// property.
            /// </summary>
            internal bool FNonEditableAsLabel = false;
            /// <summary>
            /// Starts as ceNone after InitControl and is exposed unchanged through ControlEncode.
            /// </summary>
            internal IWTypes.TIWControlEncode FControlEncode;
            /// <summary>
            /// Created in InitControl and set to null by ReleaseImplementation; every member that
            /// forwards to BaseHTMLControlImplementation depends on it being non-null at that
            /// moment.
            /// </summary>
            internal TIWBaseHTMLControlImplementation FBaseHTMLControlImplementation = null;
            /// <summary>
            /// Returned as is by NeedsFormTag.
            /// </summary>
            protected internal bool FNeedsFormTag;
            /// <summary>
            /// Fallback tab position used by getTabOrder when the control has no owning frame or
            /// form; -1 means no position.
            /// </summary>
            protected internal Borland.Vcl.TTabOrder FTabOrder;
            /// <summary>
            /// Builds the tag through RenderHTML and, during a partial update, appends the style
            /// text of the implementation's control to the tag's existing class parameter.
            /// </summary>
            protected internal IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext)
            {
                // The "as" cast passes null to RenderHTML when the context is not an HTML
                // component context.
                IWMarkupLanguageTag.TIWMarkupLanguageTag Result = this.RenderHTML(AContext as IWRenderContext.TIWBaseHTMLComponentContext);
                // The style is only merged on partial updates and only when a tag was produced.
                if ((IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().IsPartialUpdate) && (Result != null)) {
                    Borland.Vcl.TControl iFrm = this.BaseHTMLControlImplementation.Control;
                    // The style is added only when the implementation's control supports the HTML
                    // 4.0 component interface, because RenderStyle is reached through that
                    // interface.
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(iFrm, typeof(IWHTML40Interfaces.IIWHTML40Component).TypeHandle)) {
                        Result.AddStringParam("class", Result.Params["class"] + IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(this.BaseHTMLControlImplementation.Control).RenderStyle(AContext as IWRenderContext.TIWBaseHTMLComponentContext));
                    };
                };
                return Result;
            }

            /// <summary>
            /// This explicit interface member and the ones like it below forward to the class
            /// member of the same name, so interface callers and subclass overrides share one code
            /// path.
            /// </summary>
            IWMarkupLanguageTag.TIWMarkupLanguageTag IWBaseInterfaces.IIWBaseComponent.RenderMarkupLanguageTag(IWBaseRenderContext.TIWBaseComponentContext AContext) { return this.RenderMarkupLanguageTag(AContext); }

            /// <summary>
            /// Returns false unless a subclass overrides it.
            /// </summary>
            protected internal virtual bool RequiresRefresh()
            {
                return false;
            }

            /// <summary>
            /// Reports the HTML name supplied by the implementation object.
            /// </summary>
            protected internal System.String ComponentName { get
            {
                return this.HTMLName;
            } }

            /// <summary>
            /// Returns the control itself as the component behind the interface.
            /// </summary>
            protected internal System.ComponentModel.Component InterfaceInstance()
            {
                return this;
            }

            System.ComponentModel.Component IWBaseInterfaces.IIWBaseComponent.InterfaceInstance() { return this.InterfaceInstance(); }

            /// <summary>
            /// Answered by the implementation object.
            /// </summary>
            protected internal bool SupportsSubmit()
            {
                return this.BaseHTMLControlImplementation.SupportsSubmit();
            }

            bool IWBaseInterfaces.IIWBaseComponent.SupportsSubmit() { return this.SupportsSubmit(); }

            /// <summary>
            /// Virtual so a subclass can answer differently from the implementation object.
            /// </summary>
            protected internal virtual bool SupportsInput()
            {
                return this.BaseHTMLControlImplementation.SupportsInput();
            }

            bool IWBaseInterfaces.IIWBaseComponent.SupportsInput() { return this.SupportsInput(); }

            /// <summary>
            /// Registration is kept by the implementation object, which must therefore exist.
            /// </summary>
            protected internal void AddFreeNotifier(System.Object AObject)
            {
                this.BaseHTMLControlImplementation.AddFreeNotifier(AObject);
            }

            void IWBaseInterfaces.IIWBaseComponent.AddFreeNotifier(System.Object AObject) { this.AddFreeNotifier(AObject); }

            protected internal void RemoveFreeNotifier(System.Object AObject)
            {
                this.BaseHTMLControlImplementation.RemoveFreeNotifier(AObject);
            }

            void IWBaseInterfaces.IIWBaseComponent.RemoveFreeNotifier(System.Object AObject) { this.RemoveFreeNotifier(AObject); }

            /// <summary>
            /// Returns null here; a subclass that needs its own context class overrides it.
            /// </summary>
            protected internal virtual IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass()
            {
                return null;
            }

            IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext IWBaseInterfaces.IIWBaseComponent.ComponentContextClass() { return this.ComponentContextClass(); }

            protected internal bool NeedsFormTag()
            {
                return this.FNeedsFormTag;
            }

            bool IWBaseHTMLInterfaces.IIWBaseHTMLComponent.NeedsFormTag() { return this.NeedsFormTag(); }

            /// <summary>
            /// Factory called by InitControl; a subclass overrides it to supply a derived
            /// implementation object.
            /// </summary>
            protected internal virtual TIWBaseHTMLControlImplementation InitializeImplementation()
            {
                return new TIWBaseHTMLControlImplementation(this);
            }

            /// <summary>
            /// FreeAndNil takes a ref to Object, so the field is copied into a local, freed and set
            /// to null there, and the null is written back to the field.
            /// </summary>
            protected internal void ReleaseImplementation()
            {
                System.Object o = FBaseHTMLControlImplementation;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref o);
                FBaseHTMLControlImplementation = (o as TIWBaseHTMLControlImplementation);
            }

            protected internal TIWBaseHTMLControlImplementation BaseHTMLControlImplementation
            {
                get
                {
                    return FBaseHTMLControlImplementation;
                }
            }

            /// <summary>
            /// Width and height come from the implementation object; both are virtual so a subclass
            /// can report other sizes.
            /// </summary>
            protected internal virtual System.Int32 get_HTMLWidth()
            {
                return this.BaseHTMLControlImplementation.HTMLWidth;
            }

            protected internal virtual System.Int32 get_HTMLHeight()
            {
                return this.BaseHTMLControlImplementation.HTMLHeight;
            }

            /// <summary>
            /// Writes the control's place in its form's tab order as the tag's tabindex.
            /// </summary>
            protected internal virtual void RenderTabOrder(IWHTMLTag.TIWHTMLTag ATag)
            {
                // getTabOrder gives the position in the owning container's TabOrderList, so
                // tabindex follows list order; with no container it gives FTabOrder, and -1 when
                // the control is missing from the list.
                ATag.AddIntegerParam("tabindex", (int)this.getTabOrder());
            }

            /// <summary>
            /// Writes the full tag into ABuffer: optional tabindex first, then the tag itself
            /// through the implementation, then any post-render text registered for this control in
            /// its parent container.
            /// </summary>
            protected internal void MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer)
            {
                // tabindex is only added when the control takes part in tab order and does not
                // suppress it through ShouldRenderTabOrder; it must be added before the
                // implementation writes the tag or it would be left out.
                if ((IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this, typeof(IWBaseInterfaces.IIWTabOrder).TypeHandle)) && IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface(this).HasTabOrder && this.ShouldRenderTabOrder) {
                    this.RenderTabOrder(ATag);
                };
                this.BaseHTMLControlImplementation.MakeHTMLTag(ATag, ABuffer);
                // The component context is looked up by the control's Name; when none is
                // registered nothing is appended after the tag.
                if (this.ParentContainer().ContainerContext.get_ComponentContext(base.Name) != null) {
                    ABuffer.WriteString((this.ParentContainer().ContainerContext.get_ComponentContext(base.Name)).PostRender);
                }
            }

            void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag, IWStreams.TIWRenderStream ABuffer) { this.MakeHTMLTag(ATag, ABuffer); }

            /// <summary>
            /// Renders into a temporary stream and returns its text; the finally block frees the
            /// stream even when rendering throws, in which case the exception propagates and
            /// nothing is returned.
            /// </summary>
            protected internal System.String MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
            {
                System.String Result = null;
                IWStreams.TIWRenderStream b = new IWStreams.TIWRenderStream();
                try {
                    this.MakeHTMLTag(ATag, b);
                    Result = b.Extract();
                }
                finally {
                    b.Free();
                };
                return Result;
            }

            System.String IWBaseHTMLInterfaces.IIWBaseHTMLComponent.MakeHTMLTag(IWHTMLTag.TIWHTMLTag ATag) { return this.MakeHTMLTag(ATag); }

            /// <summary>
            /// Lets the implementation object process the tag.
            /// </summary>
            protected internal void DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag)
            {
                this.BaseHTMLControlImplementation.DoHTMLTag(ATag);
            }

            void IWBaseHTMLInterfaces.IIWBaseHTMLComponent.DoHTMLTag(IWHTMLTag.TIWHTMLTag ATag) { this.DoHTMLTag(ATag); }

            /// <summary>
            /// Color, text, font and extra-parameter changes all go to the same Invalidate call on
            /// the base control.
            /// </summary>
            protected internal override void ColorChanged()
            {
                ((IWBaseControl.TIWBaseControl)(this)).Invalidate();
            }

            protected internal override void TextChangedNotification()
            {
                ((IWBaseControl.TIWBaseControl)(this)).Invalidate();
            }

            protected internal void FontChanged(System.Object ASender)
            {
                ((IWBaseControl.TIWBaseControl)(this)).Invalidate();
            }

            protected internal void ExtraTagParamsChanged(System.Object Sender)
            {
                ((IWBaseControl.TIWBaseControl)(this)).Invalidate();
            }

            /// <summary>
            /// The font change handler is attached only in design mode; at run time a font change
            /// does not reach FontChanged through this hook.
            /// </summary>
            protected internal override void InitDesignTime()
            {
                base.InitDesignTime();
                if (this.IsDesignMode) {
                    this.WebFont.OnChange += new Borland.Vcl.TNotifyEvent(this.FontChanged);
                }
            }

            /// <summary>
            /// Creates the implementation object first, because later steps such as reading
            /// ExtraTagParams forward to it.
            /// </summary>
            protected internal override void InitControl()
            {
                FBaseHTMLControlImplementation = this.InitializeImplementation();
                base.InitControl();
                // Defaults: auto size, editable, shown as a label when not editable, no encoding
                // and hints shown.
                this.AutoSize = true;
                this.Editable = true;
                this.NonEditableAsLabel = true;
                FControlEncode = IWTypes.TIWControlEncode.ceNone;
                base.ShowHint = true;
                // At run time any edit of the extra tag parameter list invalidates the control;
                // OnChange is assigned, so any handler already on the list is replaced.
                if (!this.IsDesignMode) {
                    this.ExtraTagParams.OnChange = new Borland.Vcl.TNotifyEvent(this.ExtraTagParamsChanged);
                }
                ;
                // No tab position is known until setTabOrder runs.
                FTabOrder = (Borland.Vcl.TTabOrder)(-1);
            }

            /// <summary>
            /// Plain stored flag; nothing in this class acts on it.
            /// </summary>
            protected internal bool Editable
            {
                get
                {
                    return FEditable;
                }
                set
                {
                    FEditable = value;
                }
            }

            /// <summary>
            /// Plain stored flag; nothing in this class acts on it.
            /// </summary>
            protected internal bool NonEditableAsLabel
            {
                get
                {
                    return FNonEditableAsLabel;
                }
                set
                {
                    FNonEditableAsLabel = value;
                }
            }

            /// <summary>
            /// The color is stored in the implementation object before ColorChanged runs, so the
            /// invalidation happens after the new value is in place.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            protected internal void set_WebColor(Borland.Vcl.TColor Value)
            {
                this.BaseHTMLControlImplementation.setIWColor(Value);
                this.ColorChanged();
            }

            [System.Runtime.CompilerServices.SpecialName]
            protected internal Borland.Vcl.TColor get_WebColor()
            {
                return this.BaseHTMLControlImplementation.getIWColor();
            }

            /// <summary>
            /// The font lives in the implementation object; unlike set_WebColor, this setter does
            /// not call Invalidate itself.
            /// </summary>
            protected internal IWFont.TIWFont WebFont { [System.Runtime.CompilerServices.SpecialName] get
            {
                return this.BaseHTMLControlImplementation.Font;
            }

            [System.Runtime.CompilerServices.SpecialName] set
            {
                this.BaseHTMLControlImplementation.SetFont(value);
            } }

            /// <summary>
            /// The frame is checked before the form, so inside a frame the index comes from the
            /// frame's list. Example: the third entry in the list gives 2, and a control not in the
            /// list gives -1 from IndexOf.
            /// </summary>
            protected internal override Borland.Vcl.TTabOrder getTabOrder()
            {
                Borland.Vcl.TTabOrder Result;
                IWContainer.TIWContainer iCont = this.OwnerFrame();
                if (iCont == null) {
                    iCont = this.OwnerForm();
                }
                ;
                if (iCont != null) {
                    System.Int32 TabOrderOrRealIndex = iCont.TabOrderList.IndexOf(this);
                    Result = (Borland.Vcl.TTabOrder)TabOrderOrRealIndex;
                }
                else {
                    Result = FTabOrder;
                }
                ;
                return Result;
            }

            /// <summary>
            /// Removes the control from its owner's TabOrderList and puts it back at AValue, or at
            /// the end, then records the position in FTabOrder. Example: with the list [A, B, C,
            /// this] and AValue 1, removal leaves three entries, 1 is below 3, so the list becomes
            /// [A, this, B, C] and FTabOrder is 1.
            /// </summary>
            protected internal override void setTabOrder(Borland.Vcl.TTabOrder AValue)
            {
                // A frame owner takes precedence over a form owner, matching getTabOrder.
                IWContainer.TIWContainer iFrm = null;
                if (OwnerFrame() != null) {
                    iFrm = this.OwnerFrame();
                }
                else if (this.OwnerForm() != null) {
                    iFrm = this.OwnerForm();
                }
                else {
                    iFrm = null;
                }
                ;
                if ((IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this, typeof(IWBaseInterfaces.IIWTabOrder).TypeHandle))) {
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface(this).HasTabOrder) {
                        if (iFrm != null) {
                            System.Int32 iIdx = iFrm.TabOrderList.IndexOf(this);
                            // The control is removed first so that the following insert or add
                            // never leaves it in the list twice.
                            if (iIdx >= 0) {
                                iFrm.TabOrderList.Delete(iIdx);
                            };
                            // During loading, for -1, or for a position at or past the end after
                            // removal, the control is appended instead. Example: AValue -1 on the
                            // list [A, B, C] appends it at index 3 and FTabOrder becomes 3.
                            if (!(this.isLoading) && ((System.Int32)AValue != -1) && ((System.Int32)AValue < iFrm.TabOrderList.Count)) {
                                iFrm.TabOrderList.Insert((System.Int32)AValue, this);
                            }
                            else {
                                iFrm.TabOrderList.Add(this);
                                FTabOrder = (Borland.Vcl.TTabOrder)iFrm.TabOrderList.IndexOf(this);
                            }
                            ;
                        }
                        ;
                        // An explicit position overrides the appended index; with three other
                        // entries and AValue 10 the control is appended at index 3 but FTabOrder
                        // is 10.
                        if ((System.Int32)AValue != -1) {
                            FTabOrder = AValue;
                        }
                        ;
                    }
                    else {
                        FTabOrder = (Borland.Vcl.TTabOrder)(-1);
                    }
                    ;
                }
                else {
                    FTabOrder = (Borland.Vcl.TTabOrder)(-1);
                }
                ;
            }

            /// <summary>
            /// Returns true; a subclass can return false to keep its place in the tab order list
            /// but render no tabindex.
            /// </summary>
            protected internal virtual bool ShouldRenderTabOrder { [System.Runtime.CompilerServices.SpecialName] get
            {
                return true;
            } }

            /// <summary>
            /// Index in the owning form's RealTabOrderList, looked up only through OwnerForm and
            /// only when the owner is a TIWForm with that list set; otherwise -1.
            /// </summary>
            protected internal Borland.Vcl.TTabOrder RealTabOrder { get
            {
                Borland.Vcl.TTabOrder Result = (Borland.Vcl.TTabOrder)(-1);
                IWContainer.TIWContainer iCont = this.OwnerForm();
                if ((iCont != null) && (iCont is IWForm.TIWForm) && ((iCont as IWForm.TIWForm).RealTabOrderList != null)) {
                    System.Int32 TabOrderOrRealIndex = (iCont as IWForm.TIWForm).RealTabOrderList.IndexOf(this);
                    Result = (Borland.Vcl.TTabOrder)TabOrderOrRealIndex;
                }
                ;
                return Result;
            } }

            /// <summary>
            /// Entering or leaving a frame, or getting a parent for the first time, re-registers
            /// the control with setTabOrder(-1), which moves it to the end of its new owner's list.
            /// Going from no parent straight into a frame meets both conditions, and the second
            /// call again removes and appends, so the control still ends up last.
            /// </summary>
            protected internal override void AfterParentChanging(System.ComponentModel.Component AOldParent, System.ComponentModel.Component AParent)
            {
                base.AfterParentChanging(AOldParent, AParent);
                if ((AParent is Borland.Vcl.TFrame) || (AOldParent is Borland.Vcl.TFrame)) {
                    this.setTabOrder((Borland.Vcl.TTabOrder)(-1));
                };
                if ((AOldParent == null) && (AParent != null)) {
                    this.setTabOrder((Borland.Vcl.TTabOrder)(-1));
                };
            }

            /// <summary>
            /// Returns true; a subclass returns false to stay out of tab order, which makes
            /// setTabOrder store -1.
            /// </summary>
            public virtual bool HasTabOrder { [System.Runtime.CompilerServices.SpecialName] get
            {
                return true;
            } }

            /// <summary>
            /// The stored FTabOrder, which can differ from getTabOrder's list index while the
            /// control has an owner.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public Borland.Vcl.TTabOrder InternalTabOrder
            {
                get
                {
                    return this.FTabOrder;
                }
            }

            /// <summary>
            /// Looks at the direct parent only: a form is returned, an HTML container is asked for
            /// its own form, and a frame is searched one level further up in the same way; any
            /// other parent gives null.
            /// </summary>
            public IWBaseForm.TIWBaseForm OwnerForm()
            {
                IWBaseForm.TIWBaseForm Result = null;
                if (base.Parent is IWBaseForm.TIWBaseForm) {
                    Result = base.Parent as IWBaseForm.TIWBaseForm;
                }
                else if (base.Parent is IWHTMLContainer.TIWHTMLContainer) {
                    Result = (base.Parent as IWHTMLContainer.TIWHTMLContainer).OwnerForm();
                }
                else if (base.Parent is Borland.Vcl.TFrame) {
                    if (((Borland.Vcl.TFrame)(base.Parent)).Parent is IWBaseForm.TIWBaseForm) {
                        Result = ((Borland.Vcl.TFrame)(base.Parent)).Parent as IWBaseForm.TIWBaseForm;
                    }
                    else if (((Borland.Vcl.TFrame)(base.Parent)).Parent is IWHTMLContainer.TIWHTMLContainer) {
                        Result = (((Borland.Vcl.TFrame)(base.Parent)).Parent as IWHTMLContainer.TIWHTMLContainer).OwnerForm();
                    }
                    ;
                }
                ;
                return Result;
            }

            /// <summary>
            /// Only an HTML container parent is asked; any other parent, including a frame, gives
            /// null, so getTabOrder and setTabOrder then fall back to OwnerForm.
            /// </summary>
            public IWHTMLContainer.TIWHTMLContainer OwnerFrame()
            {
                IWHTMLContainer.TIWHTMLContainer Result = null;
                if (base.Parent is IWHTMLContainer.TIWHTMLContainer) {
                    Result = (base.Parent as IWHTMLContainer.TIWHTMLContainer).OwnerFrame();
                }
                ;
                return Result;
            }

            /// <summary>
            /// Supplied by the implementation object; ComponentName reports this same value.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public virtual System.String HTMLName { get
            {
                return this.BaseHTMLControlImplementation.HTMLName;
            } }

            /// <summary>
            /// Escapes text for a JavaScript string literal by editing a copy in place.
            /// iInitialBegin is the 1-based position in Result of the original character being
            /// read, since each replacement changes the length. Example: a"b becomes a\"b; after a
            /// the position is 2, the quote there is replaced by two characters and the position
            /// moves to 4, so b is next read at 5. A null input returns null and an empty one
            /// returns it unchanged.
            /// </summary>
            [Borland.Delphi.TMethodAttribute(4u)]
            public static System.String TextToJSStringLiteral(TIWBaseHTMLControl.MetaTIWBaseHTMLControl Self, [System.Runtime.InteropServices.In]
            System.String AText)
            {
                System.String Result = "";
                System.Int32 iInitialBegin = 0;
                System.Int32 iLength = 0;
                System.Int32 iIndex = 0;
                System.Char c = '\0';
                Result = AText;
                iInitialBegin = 1;
                iLength = AText == null?0:AText.Length;
                for (iIndex = 1; iIndex <= iLength; iIndex ++) {
                    c = AText[iIndex - 1];
                    switch (c) {
                        case '\r':
                            {
                                // A carriage return is cut out and the position stays put, because
                                // the next character slides into this slot; so a CR LF pair ends
                                // up as the two characters backslash and n.
                                Result = System.String.Concat(Borland.Delphi.Units.System.Copy(Result, 1, iInitialBegin - 1), Borland.Delphi.Units.System.Copy(Result, iInitialBegin + 1, System.Int32.MaxValue));
                                break;
                            }
                        // Each escape case from here on replaces the single character at
                        // iInitialBegin with a backslash pair and moves past both characters.
                        case '\n':
                            {
                                Result = System.String.Concat(Borland.Delphi.Units.System.Copy(Result, 1, iInitialBegin - 1), "\\n", Borland.Delphi.Units.System.Copy(Result, iInitialBegin + 1, System.Int32.MaxValue));
                                (iInitialBegin) += 2;
                                break;
                            }
                        case '\"':
                            {
                                Result = System.String.Concat(Borland.Delphi.Units.System.Copy(Result, 1, iInitialBegin - 1), "\\\"", Borland.Delphi.Units.System.Copy(Result, iInitialBegin + 1, System.Int32.MaxValue));
                                (iInitialBegin) += 2;
                                break;
                            }
                        case '\'':
                            {
                                Result = System.String.Concat(Borland.Delphi.Units.System.Copy(Result, 1, iInitialBegin - 1), "\\\'", Borland.Delphi.Units.System.Copy(Result, iInitialBegin + 1, System.Int32.MaxValue));
                                (iInitialBegin) += 2;
                                break;
                            }
                        case '\\':
                            {
                                Result = System.String.Concat(Borland.Delphi.Units.System.Copy(Result, 1, iInitialBegin - 1), "\\\\", Borland.Delphi.Units.System.Copy(Result, iInitialBegin + 1, System.Int32.MaxValue));
                                (iInitialBegin) += 2;
                                break;
                            }
                        case '<':
                            {
                                Result = System.String.Concat(Borland.Delphi.Units.System.Copy(Result, 1, iInitialBegin - 1), "\\<", Borland.Delphi.Units.System.Copy(Result, iInitialBegin + 1, System.Int32.MaxValue));
                                (iInitialBegin) += 2;
                                break;
                            }
                        case '>':
                            {
                                Result = System.String.Concat(Borland.Delphi.Units.System.Copy(Result, 1, iInitialBegin - 1), "\\>", Borland.Delphi.Units.System.Copy(Result, iInitialBegin + 1, System.Int32.MaxValue));
                                (iInitialBegin) += 2;
                                break;
                            }
                        default:
                            (iInitialBegin) += 1;
                            break;
                    }
                };
                return Result;
            }

            /// <summary>
            /// Returns null here; subclasses build the tag, and a null result makes
            /// RenderMarkupLanguageTag skip its partial-update step.
            /// </summary>
            public virtual IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
            {
                return null;
            }

            /// <summary>
            /// Stored value only; starts as ceNone after InitControl.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public IWTypes.TIWControlEncode ControlEncode
            {
                get
                {
                    return FControlEncode;
                }
                set
                {
                    FControlEncode = value;
                }
            }

            /// <summary>
            /// Encodes text for HTML in one pass, so each input character is encoded once and an
            /// existing entity such as &amp;lt; in the input becomes &amp;amp;lt;. Example with the
            /// defaults (EOLs on, spaces off): a&lt;b, CR, LF, c d gives a&amp;lt;b&lt;br/&gt;c d.
            /// A null input gives an empty string.
            /// </summary>
            [Borland.Delphi.TMethodAttribute(4u)]
            public static System.String TextToHTML(TIWBaseHTMLControl.MetaTIWBaseHTMLControl Self, [System.Runtime.InteropServices.In]
            System.String AText, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)]
            System.Boolean AConvertEOLs, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)]
            System.Boolean AConvertSpaces)
            {
                System.String Result = "";
                System.Int32 iIndex = 0;
                System.Text.StringBuilder m = new System.Text.StringBuilder();
                for (iIndex = 1; iIndex <= (AText == null?0:AText.Length); iIndex ++) {
                    switch (AText[iIndex - 1]) {
                        case '<':
                            {
                                m.Append("&lt;");
                                break;
                            }
                        case '>':
                            {
                                m.Append("&gt;");
                                break;
                            }
                        case '\"':
                            {
                                m.Append("&quot;");
                                break;
                            }
                        case '\'':
                            {
                                m.Append("&#39;");
                                break;
                            }
                        case '&':
                            {
                                m.Append("&amp;");
                                break;
                            }
                        default:
                            // With AConvertEOLs each LF becomes a br tag and each CR is dropped,
                            // so CR LF, a lone LF and a lone CR give one, one and no line break;
                            // without it both characters pass through unchanged.
                            if ((AText[iIndex - 1] == '\n') || (AText[iIndex - 1] == '\r')) {
                                if (AConvertEOLs) {
                                    switch (AText[iIndex - 1]) {
                                        case '\n':
                                            m.Append("<br/>");
                                            break;
                                        case '\r':
                                            m.Append("");
                                            break;
                                    }
                                }
                                else {
                                    m.Append(AText[iIndex - 1]);
                                };
                            }
                            else if ((AText[iIndex - 1] == ' ') && AConvertSpaces) {
                                m.Append("&nbsp;");
                            }
                            else {
                                m.Append(AText[iIndex - 1]);
                            };
                            break;
                    }
                };
                Result = m.ToString();
                return Result;
            }

            /// <summary>
            /// Caption and Text are passed straight to the base control.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            [return: TCaption]
            public System.String get_Caption()
            {
                return base.Caption;
            }

            [System.Runtime.CompilerServices.SpecialName]
            public void set_Caption([System.Runtime.InteropServices.In]
            [TCaption]
            System.String Value)
            {
                base.Caption = Value;
            }

            public System.Boolean stored_Caption()
            {
                return base.stored_Caption();
            }

            [System.ComponentModel.Browsable(false)]
            public System.String Text
            {
                [return: TCaption]
                get
                {
                    return base.Text;
                }
                [param: System.Runtime.InteropServices.In]
                [param: TCaption]
                set
                {
                    base.Text = value;
                }
            }

            /// <summary>
            /// Reads come only from the implementation object; a write updates the base control and
            /// then the implementation object, so both agree after each set.
            /// </summary>
            public override bool Visible
            {
            get
            {
                return this.BaseHTMLControlImplementation.GetVisible();
            }
            set
            {
                base.Visible = value;
                this.BaseHTMLControlImplementation.SetVisible(value);
            }
            }


            /// <summary>
            /// The list lives in the implementation object; a new list gets the invalidation
            /// handler at run time, while null is stored without one.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public virtual Borland.Vcl.TStringList ExtraTagParams
            {
            get
            {
                return this.BaseHTMLControlImplementation.ExtraTagParams;
            }
            set
            {
                this.BaseHTMLControlImplementation.ExtraTagParams = value;
                if ((value != null) && !(this.IsDesignMode)) {
                    value.OnChange = new Borland.Vcl.TNotifyEvent(this.ExtraTagParamsChanged);
                }
                ;
            }
            }

            /// <summary>
            /// The handler is stored in the implementation object.
            /// </summary>
            public IWBaseHTMLInterfaces.TIWOnHTMLTag get_OnHTMLTag()
            {
                return this.BaseHTMLControlImplementation.get_OnHTMLTag();
            }

            public void set_OnHTMLTag(IWBaseHTMLInterfaces.TIWOnHTMLTag AValue)
            {
                this.BaseHTMLControlImplementation.setOnHTMLTag(AValue);
            }

            /// <summary>
            /// Holds a single handler: add replaces any earlier one instead of chaining, and remove
            /// clears it only when the given delegate equals the stored one. Both accessors are
            /// synchronized on the instance.
            /// </summary>
            public event IWBaseHTMLInterfaces.TIWOnHTMLTag OnHTMLTag
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.set_OnHTMLTag(value);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    if (this.get_OnHTMLTag() == value) {
                        this.set_OnHTMLTag(null);
                    }
                    ;
                }
            }
            /// <summary>
            /// Forces the unit's class constructor to run before this type is first used.
            /// </summary>
            static TIWBaseHTMLControl()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            }

            /// <summary>
            /// Only passes the owner on; the implementation object is created later by InitControl.
            /// </summary>
            public TIWBaseHTMLControl(System.ComponentModel.Component AOwner) : base(AOwner)
            {
            }
            /// <summary>
            /// The IIWTabOrder.TabOrder property goes through these two methods to the base
            /// TabOrder.
            /// </summary>
            public Borland.Vcl.TTabOrder get_TabOrder()
            {
                return base.TabOrder;
            }

            public void set_TabOrder(Borland.Vcl.TTabOrder AValue)
            {
                base.TabOrder = AValue;
            }


            /// <summary>
            /// Explicit interface properties mapping the interfaces onto the class members above.
            /// </summary>
            bool IWBaseInterfaces.IIWTabOrder.HasTabOrder { get { return this.HasTabOrder; } }
            System.String IWBaseHTMLInterfaces.IIWBaseHTMLComponent.HTMLName { get { return this.HTMLName; } }
            Borland.Vcl.TStringList IWBaseInterfaces.IIWBaseComponent.ExtraTagParams { get { return this.ExtraTagParams; } set { this.ExtraTagParams = value; } }
            Borland.Vcl.TTabOrder IWBaseInterfaces.IIWTabOrder.TabOrder { get { return this.get_TabOrder(); } set { this.set_TabOrder(value); } }
            System.Int32 IWBaseHTMLInterfaces.IIWBaseHTMLControl.HTMLHeight { get { return this.get_HTMLHeight(); } }
            System.Int32 IWBaseHTMLInterfaces.IIWBaseHTMLControl.HTMLWidth { get { return this.get_HTMLWidth(); } }
            Borland.Vcl.TColor IWBaseHTMLInterfaces.IIWBaseHTMLControl.WebColor { get { return this.get_WebColor(); } set { this.set_WebColor(value); } }
            Borland.Vcl.TTabOrder IWBaseInterfaces.IIWTabOrder.RealTabOrder { get { return this.RealTabOrder; } }
            bool IWBaseInterfaces.IIWTabOrder.ShouldRenderTabOrder { get { return this.ShouldRenderTabOrder; } }
            System.String IWBaseInterfaces.IIWBaseComponent.ComponentName { get { return this.ComponentName; } }
        }
    }
