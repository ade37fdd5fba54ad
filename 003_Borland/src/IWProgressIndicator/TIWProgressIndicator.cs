/*
 * Builds the HTML and script text for a page-wide "busy" overlay on an IntraWeb form, and wires
 * this class into the Delphi component model. The constructor sets defaults and creates a root DIV
 * tag, two script lists and a text-settings object, and Dispose frees those three objects. Render
 * either rebuilds the overlay (an optional inner box holding a loading image and text) from the
 * colour, opacity, alignment and box properties, or renders a caller-supplied RenderTag unchanged.
 * On each rebuild, Render also appends show and hide statements to PreScript and PostScript,
 * matched to the element ids it writes. The remaining members forward to TComponentHelper,
 * TPersistentHelper or TObjectHelper, and the nested metaclass creates instances from an owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using System.Xml;
using Borland.Delphi;
using IWColor.Units;
using IWForm;
using IWMarkupLanguageTag;
using IWHTMLTag;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using IWProgressIndicator.Units;
using TClass = Borland.Delphi.TClassReference;
using IWComponent = Borland.Vcl.IComponentVirtuals;
using IWPersistent = Borland.Vcl.IPersistentVirtuals;
using TIWMarkupLanguageOutput = IWMarkupLanguageTag.TIWMarkupLanguageTag.xq;
namespace IWProgressIndicator
{
    [TUnitName("IWProgressIndicator")]
    public partial class TIWProgressIndicator : System.ComponentModel.Component, System.IDisposable, IWComponent, IWPersistent
    {
        /// <summary>
        /// The colour accessors store and return values without any check; Render reads them back
        /// through the BGColor, BoxColor and BoxBorderColor properties when it builds the style
        /// strings.
        /// </summary>
        internal Borland.Vcl.TColor GetBoxColor()
        {
            Borland.Vcl.TColor result = default;
            result = FBoxColor;
            return result;
        }

        internal void SetBoxColor(Borland.Vcl.TColor Value)
        {
            FBoxColor = Value;
        }

        internal Borland.Vcl.TColor GetBGColor()
        {
            Borland.Vcl.TColor result = default;
            result = FBGColor;
            return result;
        }

        internal void SetBGColor(Borland.Vcl.TColor Value)
        {
            FBGColor = Value;
        }

        /// <summary>
        /// Copies the given tag into the existing FRenderTag with Assign rather than replacing the
        /// reference, so the DIV created in the constructor remains the object Render clears and
        /// renders.
        /// </summary>
        internal void SetDiv(IWHTMLTag.TIWHTMLTag Value)
        {
            ((IWMarkupLanguageTag.TIWMarkupLanguageTag) (FRenderTag)).Assign(Value);
        }

        /// <summary>
        /// Values outside 0..100 are ignored and the previous value stays. For example, setting 150
        /// after the default 60 leaves 60. This keeps the two-digit fraction Render builds from
        /// Opacity within range.
        /// </summary>
        internal void SetOpacity(int Value)
        {
            if ((Value >= 0) && (Value <= 100))
                FOpacity = Value;
        }

        /// <summary>
        /// Assign copies the lines into the list created in the constructor, so the component keeps
        /// owning its own list (freed in Dispose) and does not hold on to the caller's list.
        /// </summary>
        internal void SetPostScript(Borland.Vcl.TStrings Value)
        {
            FPostScript.Assign(Value);
        }

        internal void SetPreScript(Borland.Vcl.TStrings Value)
        {
            FPreScript.Assign(Value);
        }

        internal Borland.Vcl.TColor GetBoxBorderColor()
        {
            Borland.Vcl.TColor result = default;
            result = FBoxBorderColor;
            return result;
        }

        internal void SetBoxBorderColor(Borland.Vcl.TColor Value)
        {
            FBoxBorderColor = Value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TIWProgressIndicator"/> class.
        /// </summary>
        /// <param name="AOwner">The a owner.</param>
        public TIWProgressIndicator(System.ComponentModel.Component AOwner)
        {
            // Links this instance to AOwner through the component helper first; Render later reads
            // this owner back with get_Owner and requires it to be a TIWForm.
            TComponentHelper.Create(this, AOwner);
            FProgressTextSettings = new TIWProgressTextSettings();
            // The root tag is created once and reused for the component's lifetime; Render empties
            // its contents and parameters instead of building a new one.
            FRenderTag = new IWHTMLTag.TIWHTMLTag("DIV", null, TIWMarkupLanguageOutput.toHTML);
            // These colours are what the overlay background, the box fill and the box border
            // render with until the properties are changed.
            FBGColor = (Borland.Vcl.TColor) (8421504);
            FBoxColor = (Borland.Vcl.TColor) (16777215);
            FBoxBorderColor = (Borland.Vcl.TColor) 0;
            // The default of 60 renders as filter:alpha(opacity=60) and opacity:0.60 in Render.
            FOpacity = 60;
            FUserDefined = false;
            // Both script lists are owned by the component: the setters copy into them, Render
            // appends to them, and Dispose frees them.
            FPreScript = new Borland.Vcl.TStringList();
            FPostScript = new Borland.Vcl.TStringList();
            FBoxVisible = true;
        }

        public virtual void Dispose()
        {
            // The Disposed_ flag makes a second call do nothing, so the owned objects are not
            // freed twice.
            if (!Disposed_)
            {
                // FreeAndNil takes a ref object, so each field is copied into an object local,
                // freed and set to null there, and then copied back; the as-cast of null leaves
                // the field null.
                object TSFTemp1 = FProgressTextSettings;
                SysUtils.FreeAndNil(ref TSFTemp1);
                FProgressTextSettings = TSFTemp1 as TIWProgressTextSettings;
                object TSFTemp2 = FPreScript;
                SysUtils.FreeAndNil(ref TSFTemp2);
                FPreScript = TSFTemp2 as Borland.Vcl.TStrings;
                object TSFTemp3 = FPostScript;
                SysUtils.FreeAndNil(ref TSFTemp3);
                FPostScript = TSFTemp3 as Borland.Vcl.TStrings;
                // The base component is disposed only after this class has released its own
                // objects.
                base.Dispose();

                Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns the root tag as HTML. When UserDefined is false, Render first rebuilds that tag
        /// and appends visibility statements to PreScript and PostScript, and it does this on every
        /// call. When UserDefined is true, the tag is rendered exactly as the caller configured it
        /// through RenderTag.
        /// </summary>
        public string Render()
        {
            string result = default;
            IWHTMLTag.TIWHTMLTag div, table, tr, td, td2;
            string style = default, font;
            if (UserDefined == false)
            {
                // Both contents and parameters are cleared so that a repeated call starts from an
                // empty DIV and does not add a second id, class or style parameter.
                FRenderTag.Contents.Clear();
                FRenderTag.Params.Clear();
                // This id must match the string used by the getElementById statements added to
                // PreScript and PostScript below.
                FRenderTag.AddStringParam("id", "ProgressIndicator");
                FRenderTag.AddStringParam("class", "ProgressIndicator");
                // The overlay covers the page from the top-left corner and starts hidden. In the
                // format string, %% gives a literal percent sign. Opacity is split into whole and
                // hundredths parts: 60 gives "opacity:0.60", 5 gives "0.05" because %.2d pads to
                // two digits, and 100 gives "1.00". The same value is written unchanged into the
                // alpha filter.
                FRenderTag.AddStringParam("style", SysUtils.Format(
                    "position:absolute;visibility:hidden;left:0px;top:0px;height:100%%;width:100%%;z-index:50000;background-color:%s;filter:alpha(opacity=%d);opacity:%d.%.2d;",
                    new object[] { IWColor.Units.IWColor.ColorToRGBString(BGColor), Opacity, Opacity / 100, Opacity % 100 }
                ));
                if (!string.IsNullOrEmpty(Css))
                {
                    style = "";
                    font = "";
                    throw new Exception("not implemented yet");
                }

                // Turns the text alignment into a CSS keyword. For example, taCenter gives
                // "text-align:center;", which is later placed at the front of the box style.
                switch (ProgressTextSettings.TextAlignment)
                {
                    case TAlignment.taLeftJustify:
                        style = "left";
                        break;
                    case TAlignment.taRightJustify:
                        style = "right";
                        break;
                    case TAlignment.taCenter:
                        style = "center";
                        break;
                }

                // This string becomes the first %s of the box DIV style, so the alignment applies
                // to the box contents.
                style = "text-align:" + style + ";";

                // The font style depends on the browser taken from the owning form's page context.
                // If the owner is any other type, an exception is raised before the script lists
                // are touched, so PreScript and PostScript are left unchanged.
                if (TComponentHelper.get_Owner(this) is IWForm.TIWForm)
                {
                    font = ProgressTextSettings.Font.FontToStringStyle(((IWForm.TIWForm)TComponentHelper.get_Owner(this)).PageContext.Browser, null);
                }
                else
                    throw new Exception("Owner of ProgressIndicator must be a TIWForm descendant");

                // These statements are appended, not replaced. The pre-script makes the overlay
                // element visible and the post-script hides it again, both found by the id set
                // above.
                FPreScript.Add(
                    "document.getElementById('ProgressIndicator').style.visibility='visible';");
                FPostScript.Add(
                    "document.getElementById('ProgressIndicator').style.visibility='hidden';");

                // When BoxVisible is false, only the full-page overlay is produced, and no box
                // statements are added to the scripts.
                if (BoxVisible)
                {
                    // The box is a second DIV nested inside the overlay. Relative positioning with
                    // margin:auto centres it horizontally, top:25% moves it down, and its z-index
                    // is higher than the overlay's.
                    div = new IWHTMLTag.TIWHTMLTag("DIV", null, TIWMarkupLanguageOutput.toHTML);
                    div.AddStringParam("id", "ProgressIndicatorBox");
                    div.AddStringParam("class", "ProgressIndicatorBox");
                    // The alignment string comes first, followed by the positioning, the fill
                    // colour and a 3px solid border in BoxBorderColor.
                    div.AddStringParam("style", SysUtils.Format(
                        "%sposition:relative; visibility:hidden;margin:auto;top:25%%; width:20%%;height:14%%;z-index:50500;background-color:%s;border: 3px solid %s"
                        , new object[] { style, IWColor.Units.IWColor.ColorToRGBString(BoxColor),
                        IWColor.Units.IWColor.ColorToRGBString(BoxBorderColor) }));

                    // Adds a non-breaking space and a line break above the table inside the box.
                    div.Contents.AddText("&nbsp;<br>", false);
                    table = new IWHTMLTag.TIWHTMLTag("TABLE", null, TIWMarkupLanguageOutput.toHTML);
                    table.AddStringParam("style", "width:100%;height:100%");
                    // Despite its name, td holds the TR row created under TBODY; the cells below
                    // are added to this row.
                    td = table.Contents.AddTag("TBODY", false).Contents.AddTag("TR", false);
                    td2 = td.Contents.AddTag("TD", false);
                    // The first cell holds the loading image, loaded from the site-root path
                    // /gfx/loading.gif and padded on the left with spaces.
                    td2.Contents.AddText("&nbsp; &nbsp; &nbsp; &nbsp; <img src=\"/gfx/loading.gif\">", false);
                    // The text cell is added only when ProgressTextSettings.Text is non-empty, so
                    // empty text produces a row with just the image cell.
                    if (!string.IsNullOrEmpty(ProgressTextSettings.Text))
                    {
                        tr = td.Contents.AddTag("TD", false);
                        tr.AddStringParam("valign", "middle");
                        tr.Contents.AddText("&nbsp; " + ProgressTextSettings.Text, false);
                    }

                    // The table carries the ProgressText id and class. The font style is added as
                    // a further style parameter only when FontToStringStyle returned a non-empty
                    // string.
                    table.AddStringParam("id", "ProgressText");
                    table.AddStringParam("class", "ProgressText");
                    if (!string.IsNullOrEmpty(font))
                        table.AddStringParam("style", font);
                    // Nesting order: the table goes into the box DIV, and the box into the root
                    // DIV, giving DIV > DIV > TABLE > TBODY > TR > TD.
                    div.Contents.AddTagAsObject(table, false);
                    FRenderTag.Contents.AddTagAsObject(div, false);
                    // These are appended after the overlay statements, so the pre-script shows the
                    // overlay first and then the box, and the post-script hides them in that same
                    // order.
                    FPreScript.Add(
                        "document.getElementById('ProgressIndicatorBox').style.visibility='visible';");
                    FPostScript.Add(
                        "document.getElementById('ProgressIndicatorBox').style.visibility='hidden';");
                }
            }

            // With UserDefined true, this is the only step, and the output is whatever content and
            // parameters the caller put on RenderTag.
            result = FRenderTag.Render();
            return result;
        }

        #region Properties
        /// <summary>
        /// RenderTag is the base Tag of this Componenti, when set to DIV you will see the progress layer to the whole page,
        /// but you have control over all attributes of this div, you can also place this indicator in a <Form> in this case you must
        /// set the style to position:relative
        /// </summary>
        [Browsable(false)]
        public IWHTMLTag.TIWHTMLTag RenderTag
        {
            // The getter returns the live root tag, so changes made to it are what Render outputs;
            // the setter copies through SetDiv instead of swapping the object.
            get { return FRenderTag; }
            set { SetDiv(value); }
        }

        [Browsable(true)]
        public string Css
        {
            get { return FCss; }
            set { FCss = value; }
        }
        /// <summary>
        /// Is the Background Color of the indicator span, the default color is gray
        /// </summary>
        [Browsable(true)]
        public Borland.Vcl.TColor BGColor
        {
            get { return GetBGColor(); }
            set { SetBGColor(value); }
        }

        /// <summary>
        /// This is the color of the box where the progress indicator consists of,
        /// you can hide the box setting the property BoxVisible to false and create
        /// a child control, that may feet your needs
        /// </summary>
        [Browsable(true)]
        public Borland.Vcl.TColor BoxColor
        {
            get { return GetBoxColor(); }
            set { SetBoxColor(value); }
        }
        /// <summary>
        /// This is the border of the box where the progress indicator consists of,
        /// the default color is black
        /// </summary>
        [Browsable(true)]
        public Borland.Vcl.TColor BoxBorderColor 
        {
            get { return GetBoxBorderColor(); }
            set { SetBoxBorderColor(value); }
        }
        /// <summary>
        /// Opacity is the fading of the overall screen when the progress indicator is show, 
        /// Opacity must have a value between 0 and 100
        /// </summary>

        [Browsable(true)]
        public int Opacity
        {
            // Writes go through SetOpacity, so out-of-range values leave the current opacity
            // unchanged.
            get { return FOpacity; }
            set { SetOpacity(value); }
        }
        /// <summary>
        /// When UserDefined property is true then the default progress indicator won't be shown 
        /// any more you MUST create your own progress indicator
        /// </summary>
        [Browsable(true)]
        public bool UserDefined
        {
            // When true, Render skips all generation, including adding statements to the script
            // lists.
            get { return FUserDefined; }
            set { FUserDefined = value; }
        }
        [Browsable(true)]
        public bool BoxVisible
        {
            // Read by Render to decide whether the inner box and its show/hide statements are
            // generated.
            get { return FBoxVisible; }
            set { FBoxVisible = value; }
        }
        [Browsable(true)]
        public Borland.Vcl.TStrings PreScript
        {
            // The getter exposes the owned list itself, which Render appends to; the setter copies
            // lines into it.
            get { return FPreScript; }
            set { SetPreScript(value); }
        }
        [Browsable(true)]
        public Borland.Vcl.TStrings PostScript
        {
            get { return FPostScript; }
            set { SetPostScript(value); }
        }
        /// <summary>
        /// ProgressTextSettings specify the default settings of the text displayed in the progress indicator
        /// </summary>
        [Browsable(true)]
        public TIWProgressTextSettings ProgressTextSettings
        {
            // The setter replaces the reference without copying, and Dispose frees whichever
            // settings object is held at that time.
            get { return FProgressTextSettings; }
            set { FProgressTextSettings = value; }
        }
        #endregion
        #region 'Inherited Wrappers'
        /// <summary>
        /// Every wrapper in this region passes this instance to TComponentHelper or
        /// TPersistentHelper and returns that helper's result.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [return: TComponentName]
        public string get_Name()
        {
            string result = default;
            result = GetName();
            return result;
        }

        protected internal virtual void SetName([TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// Explicit interface members forward to the protected virtual methods, so an override in a
        /// subclass is also reached by callers that use the interface.
        /// </summary>
        void IWComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        public void set_Name([TComponentName] string NewName)
        {
            SetName(NewName);
        }

        public bool stored_Name()
        {
            bool result = default;
            result = TComponentHelper.stored_Name(this);
            return result;
        }

        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Tag wraps GetTag and SetTag, which store the value through TComponentHelper, and is
        /// marked as a Variant for the Delphi runtime.
        /// </summary>
        [Browsable(true)]
        [Variant]
        public object Tag
        {
            [return: Variant]
            get { return GetTag(); }
            [param: Variant]
            set { SetTag(value); }
        }

        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void IWPersistent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void IWComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            this.GetChildren(Proc, Root);
        }
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            System.ComponentModel.Component result = default;
            result = TComponentHelper.GetChildOwner(this);
            return result;
        }

        System.ComponentModel.Component IWComponent.GetChildOwner()
        {
            System.ComponentModel.Component result = default;
            result = this.GetChildOwner();
            return result;
        }
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            System.ComponentModel.Component result = default;
            result = TComponentHelper.GetChildParent(this);
            return result;
        }

        System.ComponentModel.Component IWComponent.GetChildParent()
        {
            System.ComponentModel.Component result = default;
            result = this.GetChildParent();
            return result;
        }

        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }
        System.MarshalByRefObject IWPersistent.GetOwner()
        {
            return this.GetOwner();
        }
        protected internal TComponentSite GetSiteObject()
        {
            TComponentSite result = default;
            result = TComponentHelper.GetSiteObject(this);
            return result;
        }
        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }
        void IWComponent.Loaded()
        {
            this.Loaded();
        }

        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void IWComponent.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }
        void IWComponent.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void IWComponent.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }
        /// <summary>
        /// SetChildren has a default value of true, so callers that pass only Value also apply the
        /// designing flag to children, as handled by the helper.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }
        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }
        void IWComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void IWComponent.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }
        void IWComponent.Updated()
        {
            this.Updated();
        }

        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void IWComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void IWComponent.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        void IWComponent.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void IWComponent.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        /// <summary>
        /// The public component operations below (destroying, finding and inserting components,
        /// free notifications and actions) each pass this instance to TComponentHelper.
        /// </summary>
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }
        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public virtual bool ExecuteAction(TBasicAction Action)
        {
            bool result = default;
            result = TComponentHelper.ExecuteAction(this, Action);
            return result;
        }

        public System.ComponentModel.Component FindComponent(string AName)
        {
            System.ComponentModel.Component result = default;
            result = TComponentHelper.FindComponent(this, AName);
            return result;
        }

        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public TComponentEnumerator GetEnumerator()
        {
            TComponentEnumerator result = default;
            result = TComponentHelper.GetEnumerator(this);
            return result;
        }

        public virtual System.ComponentModel.Component GetParentComponent()
        {
            System.ComponentModel.Component result = default;
            result = TComponentHelper.GetParentComponent(this);
            return result;
        }

        public virtual string GetNamePath()
        {
            string result = default;
            result = TComponentHelper.GetNamePath(this);
            return result;
        }

        public virtual bool HasParent()
        {
            bool result = default;
            result = TComponentHelper.HasParent(this);
            return result;
        }

        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public virtual bool UpdateAction(TBasicAction Action)
        {
            bool result = default;
            result = TComponentHelper.UpdateAction(this, Action);
            return result;
        }

        public bool IsImplementorOf([IInterface] object I)
        {
            bool result = default;
            result = TComponentHelper.IsImplementorOf(this, I);
            return result;
        }
        public bool ReferenceInterface([IInterface] object I,
            TOperation Operation)
        {
            bool result = default;
            result = TComponentHelper.ReferenceInterface(this, I, Operation);
            return result;
        }
        /// <summary>
        /// These two static methods act on the given Instance, not on this object.
        /// </summary>
        public static void ChangeComponentName(
    System.ComponentModel.Component Instance, string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(
    System.ComponentModel.Component Instance,
        System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// AssignTo and Assign delegate to TPersistentHelper, which takes the copy logic for both
        /// directions.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void IWPersistent.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            IDesignerNotify result = default;
            result = TPersistentHelper.GetRootDesigner(this);
            return result;
        }
        #endregion
        #region 'Delphi Stubs'

        /// <summary>
        /// Free and the class-information methods below delegate to TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            TClass result = default;
            result = TObjectHelper.ClassType(this);
            return result;
        }

        /// <summary>
        /// Class-level methods are static and take the metaclass as Self. They cast it to TClass
        /// because MetaTIWProgressIndicator derives from TClass.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(MetaTIWProgressIndicator Self)
        {
            string result = default;
            result = TObjectHelper.ClassName((TClass) (Self));

            return result;
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MetaTIWProgressIndicator Self, string Name)
        {
            bool result = default;
            result = TObjectHelper.ClassNameIs((TClass) (Self), Name);

            return result;
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTIWProgressIndicator Self)
        {
            TClass result = default;
            result = TObjectHelper.ClassParent((TClass) (Self));

            return result;
        }

        [TMethod(4u)]
        public static Type ClassInfo(MetaTIWProgressIndicator Self)
        {
            Type result = default;
            result = TObjectHelper.ClassInfo((TClass) (Self));

            return result;
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MetaTIWProgressIndicator Self, TClass AClass)
        {
            bool result = default;
            result = TObjectHelper.InheritsFrom((TClass) (Self), AClass);

            return result;
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaTIWProgressIndicator Self, string AName)
        {
            System.Reflection.MemberInfo result = default;
            result = TObjectHelper.MethodAddress((TClass) (Self), AName);

            return result;
        }

        [TMethod(4u)]
        public static string MethodName(MetaTIWProgressIndicator Self, System.Reflection.MemberInfo ACode)
        {
            string result = default;
            result = TObjectHelper.MethodName((TClass) (Self), ACode);

            return result;
        }

        /// <summary>
        /// Unlike the static methods above, FieldAddress and Dispatch act on this instance.
        /// </summary>
        public object FieldAddress(string AName)
        {
            object result = default;
            result = TObjectHelper.FieldAddress(this, AName);

            return result;
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        #endregion

        /// <summary>
        /// Initializes the <see cref="TIWProgressIndicator" /> class.
        /// </summary>
        static TIWProgressIndicator()
        {
            // Forces the static constructor of the unit class
            // IWProgressIndicator.Units.IWProgressIndicator to run before this type is first used.
            RuntimeHelpers.RunClassConstructor(typeof(IWProgressIndicator.Units.IWProgressIndicator).TypeHandle);

        }
        /// <summary>
        /// A metaclass object that describes TIWProgressIndicator and lets code create instances
        /// through a class reference.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWProgressIndicator : TClass
        {
            public MetaTIWProgressIndicator() : 
                base()
            {
                // Records the component's type handle, which ties this metaclass to
                // TIWProgressIndicator.
                FInstanceTypeHandle = typeof(TIWProgressIndicator).TypeHandle;
            }

            static MetaTIWProgressIndicator()
            {
                // Creates the shared metaclass instance in atg first, then forces the component
                // class's static constructor, which in turn runs the unit's.
                atg = new TIWProgressIndicator.MetaTIWProgressIndicator();
                RuntimeHelpers.RunClassConstructor(typeof(TIWProgressIndicator).TypeHandle);

            }
            /// <summary>
            /// Acts as a virtual constructor: it builds a new component for AOwner and returns it
            /// as object, so Render's TIWForm requirement on the owner still applies.
            /// </summary>
            public virtual object Create(System.ComponentModel.Component AOwner)
            {
                object result = default;
                result = new TIWProgressIndicator(AOwner);

                return result;
            }

            /// <summary>
            /// Passes the metaclass itself, cast to TClass, along with the register flag and both
            /// identifiers to the component helper.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, string ClassID, string ProgID)
            {
                TComponentHelper.UpdateRegistry((TClass) this, Register, ClassID, ProgID);
            }
        }

    }
}
