/*
 * Renders hyperlink and Java applet controls as HTML tag trees for web pages.
 * TIWCustomURL.RenderHTML reads the URL, the enabled state, the target options and the alignment,
 * then builds a SPAN, an A, or an A wrapped in a DIV. TIWURL publishes the inherited URL, caption
 * and other settings to the designer. TIWApplet turns its settings and its name=value parameter
 * list into an APPLET tag with nested param children. Each RenderHTML frees its partly built tag
 * and rethrows if building fails, so callers only ever receive a finished tag.
 */
namespace IWHTMLControls
{
    using IWRenderContext;
    using IWHTMLTag;
    using SWSystem.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWBaseEvents;
    using IWBaseHTMLControl;
    using IWGlobal.Units;
    using IWMarkupLanguageTag;
    using IWScriptEvents;
    using IWSystem;
    using IWVCLBaseControl;
    using IWControl;
    
    /// <summary>
    /// Web link used within web applications
    /// </summary>
    [TUnitName("IWHTMLControls")]
    public partial class TIWCustomURL : TIWLinkBase
    {
        /// <summary>
        /// When true, the rendered click handler routes the link through close.aspx for the current
        /// application ID instead of navigating to the URL directly.
        /// </summary>
        protected internal bool FTerminateApp;
        /// <summary>
        /// When true, the rendered click handler opens the URL in a new window with window.open,
        /// using the features held in TargetOptions.
        /// </summary>
        protected internal bool FUseTarget;
        /// <summary>
        /// Raw link target; InitControl sets it to an empty string, so rendering starts from a
        /// non-null value unless the URL property is later set to null.
        /// </summary>
        protected internal string FURL;
        
        /// <summary>
        /// Keeps TerminateApp and UseTarget from both being true: setting this to true clears
        /// FUseTarget, while setting it to false leaves FUseTarget as it is.
        /// </summary>
        protected internal void SetTerminateApp([In] bool AValue)
        {
            this.FTerminateApp = AValue;
            
            if (AValue == true)
            {
                this.FUseTarget = false;
            }
        }
        
        /// <summary>
        /// Mirror of SetTerminateApp: setting this to true clears FTerminateApp, and false leaves
        /// it unchanged, so the last flag set to true wins.
        /// </summary>
        protected internal void SetUseTarget([In] bool AValue)
        {
            this.FUseTarget = AValue;
            
            if (AValue == true)
            {
                this.FTerminateApp = false;
            }
        }
        
        /// <summary>
        /// One-based substring helper that returns an empty string instead of throwing. A null
        /// string, a non-positive count or a start past the end yields "", and an index below 1 is
        /// treated as 1. For example, CopyText("mailto:x", 1, 7) gives "mailto:".
        /// </summary>
        private static string CopyText(string AValue, int AIndex, int ACount)
        {
            if (AValue == null || ACount <= 0)
            {
                return "";
            }
            
            int start = Math.Max(AIndex, 1) - 1;
            
            if (start >= AValue.Length)
            {
                return "";
            }
            
            // Clamping the count to the remaining length keeps a count of int.MaxValue from
            // overflowing; CopyText(",a=1", 2, int.MaxValue) gives "a=1".
            return AValue.Substring(start, Math.Min(ACount, AValue.Length - start));
        }
        
        /// <summary>
        /// One-based in-place delete that leaves the string unchanged when it is null, the count is
        /// non-positive or the index falls outside 1..Length. For example, deleting 7 characters
        /// from index 1 of "MAILTO:a@b" leaves "a@b".
        /// </summary>
        private static void DeleteText(ref string AValue, int AIndex, int ACount)
        {
            if (AValue == null || ACount <= 0 || AIndex < 1 || AIndex > AValue.Length)
            {
                return;
            }
            
            AValue = AValue.Remove(AIndex - 1, Math.Min(ACount, AValue.Length - AIndex + 1));
        }
        
        protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
        {
            base.HookEvents(AContext, AScriptEvents);
        }
        
        protected internal override void InitControl()
        {
            base.InitControl();
            // Each control owns its own TIWURLTarget, which Dispose releases.
            this.FTargetOptions = new TIWURLTarget();
            this.FURL = "";
        }
        
        protected override void Dispose(bool ADispose)
        {
            // FreeAndNil takes an object reference, so the field is copied to a local, freed, and
            // the nulled local is cast back to clear the field before the base class disposes.
            object local1 = this.FTargetOptions;
            SysUtils.FreeAndNil(ref local1);
            this.FTargetOptions = local1 as TIWURLTarget;
            base.Dispose(ADispose);
        }
        
        /// <summary>
        /// A disabled link renders as a SPAN holding only the caption. An enabled one renders as an
        /// A whose href or onclick depends on the URL's prefix and on the UseTarget and
        /// TerminateApp flags. When RenderSize is set and the alignment is not left, the A is
        /// wrapped in an aligned DIV.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag tag;
            
            if (this.Enabled == false)
            {
                tag = new IWHTMLTag.TIWHTMLTag("SPAN", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
                
                try
                {
                    // Unless RawText is set, the caption goes through TextToHTML before insertion;
                    // with RawText the caption is inserted exactly as written.
                    if (!this.FRawText)
                    {
                        tag.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as IWHTMLControls.TIWCustomURL.ub, this.Caption, true, false), false);
                    }
                    else
                    {
                        tag.Contents.AddText(this.Caption, false);
                    }
                }
                catch
                {
                    // Frees the half-built tag before rethrowing so a failed render does not leave
                    // it behind.
                    object lTag = tag;
                    SysUtils.FreeAndNil(ref lTag);
                    tag = lTag as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
            }
            else
            {
                tag = new IWHTMLTag.TIWHTMLTag(string.Intern("A"), (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
                
                try
                {
                    // Prefix checks are case-insensitive and use CopyText, so a URL shorter than a
                    // prefix just fails the comparison. Only when none of the listed tests hold
                    // does the link get a plain href; otherwise it gets an id of "IWCId" plus
                    // HTMLName and a script onclick.
                    if (!SysUtils.AnsiSameText(CopyText(this.FURL, 1, 7), string.Intern("MAILTO:")) && !SysUtils.AnsiSameText(CopyText(this.FURL, 1, 8), string.Intern("NEWARG:")) && CopyText(this.FURL, 1, 1) != string.Intern("/") && CopyText(this.FURL, 1, 1) != string.Intern("\\"))
                    {
                        tag.AddStringParam(string.Intern("href"), this.FURL);
                    }
                    else
                    {
                        tag.AddStringParam(string.Intern("id"), string.Concat(string.Intern("IWCId"), this.HTMLName));
                        
                        if (this.UseTarget == true)
                        {
                            // Each window feature is appended with a leading comma, and
                            // CopyText(hints, 2, ...) later drops the first one. With AddressBar
                            // on, the other switches off and Left = 10, the features are
                            // "location=yes,menubar=no,resizable=no,toolbar=no,scrollbars=no,left=10".
                            string hints = "";
                            TIWURLTarget TO = this.TargetOptions;
                            hints = string.Concat(hints, ",location=", SWSystem.iif(TO.AddressBar, "yes", "no"));
                            hints = string.Concat(hints, ",menubar=", SWSystem.iif(TO.Menu, "yes", "no"));
                            hints = string.Concat(hints, ",resizable=", SWSystem.iif(TO.Resizable, "yes", "no"));
                            hints = string.Concat(hints, ",toolbar=", SWSystem.iif(TO.Toolbar, "yes", "no"));
                            hints = string.Concat(hints, ",scrollbars=", SWSystem.iif(TO.Scrollbars, "yes", "no"));
                            
                            // A position or size of -1 or less is left out of the feature list, so
                            // the browser picks that value.
                            if (TO.Left > -1)
                            {
                                hints = string.Concat(hints, string.Intern(",left="), SysUtils.IntToStr(TO.Left));
                            }
                            
                            if (TO.Top > -1)
                            {
                                hints = string.Concat(hints, string.Intern(",top="), SysUtils.IntToStr(TO.Top));
                            }
                            
                            if (TO.Width > -1)
                            {
                                hints = string.Concat(hints, string.Intern(",width="), SysUtils.IntToStr(TO.Width));
                            }
                            
                            if (TO.Height > -1)
                            {
                                hints = string.Concat(hints, string.Intern(",height="), SysUtils.IntToStr(TO.Height));
                            }
                            
                            // The URL, window name and features are placed between single quotes
                            // without escaping, so a quote in any of them changes the generated
                            // script.
                            tag.AddStringParam(string.Intern("onclick"), string.Concat(new string[]
                                                                                       {
                                                                                           string.Intern("window.open('"), 
                                                                                           this.FURL, 
                                                                                           string.Intern("', '"), 
                                                                                           this.TargetOptions.WindowName, 
                                                                                           string.Intern("', '"), 
                                                                                           CopyText(hints, 2, int.MaxValue), 
                                                                                           string.Intern("', '200'); return(false);")
                                                                                       }));
                        }
                        else
                        {
                            // The script branch works on a copy, so FURL itself is never changed
                            // by the prefix stripping below.
                            string lURL = this.FURL;
                            
                            if (this.TerminateApp == true)
                            {
                                if (SysUtils.AnsiSameText(CopyText(lURL, 1, 7), string.Intern("MAILTO:")))
                                {
                                    DeleteText(ref lURL, 1, 7);
                                }
                                else if (SysUtils.AnsiSameText(CopyText(lURL, 1, 8), string.Intern("TARGET:")))
                                {
                                    DeleteText(ref lURL, 1, 8);
                                    lURL = string.Concat(string.Intern("_self"), lURL);
                                }
                                
                                // With an AppID of "abc", "page.html" becomes
                                // "close.aspx/abc?URL=page.html", so the click goes through
                                // close.aspx before reaching the destination.
                                lURL = string.Concat(string.Intern("close.aspx/"), AContext.WebApplication.AppID, string.Intern("?URL="), lURL);
                            }
                            
                            tag.AddStringParam(string.Intern("onclick"), string.Concat(string.Intern("return(IWClickLink(\""), lURL, string.Intern("\"));")));
                        }
                    }
                    
                    // Rendering writes to Hint: an empty hint is set to the URL, and later renders
                    // keep that value even if the URL changes.
                    if (string.IsNullOrEmpty(this.Hint))
                    {
                        this.Hint = this.FURL;
                    }
                    
                    this.HintEvents(tag);
                    
                    if (!this.FRawText)
                    {
                        tag.Contents.AddText(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as IWHTMLControls.TIWCustomURL.ub, this.Caption, true, false), false);
                    }
                    else
                    {
                        tag.Contents.AddText(this.Caption, false);
                    }
                }
                catch
                {
                    object lTag = tag;
                    SysUtils.FreeAndNil(ref lTag);
                    tag = lTag as IWHTMLTag.TIWHTMLTag;
                    throw;
                }
                
                // The DIV wrapper applies only to enabled links, and only right and center
                // alignment add an align attribute.
                if (this.RenderSize == true)
                {
                    if (this.Alignment != TAlignment.taLeftJustify)
                    {
                        // Keeps the finished A tag so it can be nested inside the new DIV, which
                        // becomes the returned tag.
                        IWHTMLTag.TIWHTMLTag lRetVal = tag;
                        tag = new IWHTMLTag.TIWHTMLTag(string.Intern("DIV"), (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
                        
                        try
                        {
                            switch (this.Alignment)
                            {
                                case TAlignment.taRightJustify:
                                    tag.AddStringParam(string.Intern("align"), string.Intern("right"));
                                    break;
                                case TAlignment.taCenter:
                                    tag.AddStringParam(string.Intern("align"), string.Intern("center"));
                                    break;
                            }
                            
                            tag.Contents.AddTagAsObject(lRetVal, false);
                        }
                        catch
                        {
                            // Only the DIV is freed here; the inner A tag held in lRetVal is not
                            // released by this handler.
                            object lTag = tag;
                            SysUtils.FreeAndNil(ref lTag);
                            tag = lTag as IWHTMLTag.TIWHTMLTag;
                            throw;
                        }
                    }
                }
            }
            
            return tag;
        }
        
        /// <summary>
        /// The setter stores the given object reference directly, while Dispose frees whatever
        /// object the field holds at that time.
        /// </summary>
        [Browsable(true)]
        public TIWURLTarget TargetOptions
        {
            get
            {
                
                TIWURLTarget result = this.FTargetOptions;
                return result;
            }
            set
            {
                this.FTargetOptions = value;
            }
        }
        
        [Browsable(true)]
        public bool TerminateApp
        {
            get
            {
                
                bool result = this.FTerminateApp;
                return result;
            }
            [param: In]
            set
            {
                this.SetTerminateApp(value);
            }
        }
        
        [Browsable(true)]
        public bool UseTarget
        {
            get
            {
                
                bool result = this.FUseTarget;
                return result;
            }
            [param: In]
            set
            {
                this.SetUseTarget(value);
            }
        }
        
        /// <summary>
        /// Forces the class constructor of the IWHTMLControls unit type to run before this class is
        /// first used, so unit-level setup is in place.
        /// </summary>
        static TIWCustomURL()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
        }
        
        /// <summary>
        /// Field defaults are set in InitControl, not in this constructor.
        /// </summary>
        public TIWCustomURL(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    /// Web link used within web applications
    /// </summary>
    [TUnitName("IWHTMLControls")]
    public class TIWURL : TIWCustomURL
    {
        /// <summary>
        /// Exposes the inherited FriendlyName in the designer without changing its behaviour.
        /// </summary>
        [Browsable(true)]
        public string FriendlyName
        {
            get
            {
                
                string result = base.FriendlyName;
                return result;
            }
            set
            {
                base.FriendlyName = value;
            }
        }
        
        /// <summary>
        /// Reads and writes FURL directly, with no checking; the value is used as written at render
        /// time.
        /// </summary>
        [Browsable(true)]
        public string URL
        {
            get
            {
                
                string result = this.FURL;
                return result;
            }
            set
            {
                this.FURL = value;
            }
        }
        
        [Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                TTabOrder result = base.TabOrder;
                return result;
            }
            set
            {
                base.TabOrder = value;
            }
        }
        
        [Browsable(true)]
        public bool RawText
        {
            get
            {
                
                bool result = base.RawText;
                return result;
            }
            set
            {
                base.RawText = value;
            }
        }
        
        /// <summary>
        /// Explicit accessor pair that forwards to the inherited Caption, carrying the TCaption
        /// attribute on the value.
        /// </summary>
        [SpecialName]
        [return: TCaption]
        public string get_Caption()
        {
            string result = base.Caption;
            return result;
        }
        
        [SpecialName]
        public void set_Caption([In] [TCaption] string Value)
        {
            base.Caption = Value;
        }
        
        /// <summary>
        /// Forwards the designer's decision on whether Caption is saved to the base class.
        /// </summary>
        public bool stored_Caption()
        {
            bool result = base.stored_Caption();
            return result;
        }
        
        static TIWURL()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
        }
        
        public TIWURL(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
    
    /// <summary>
    /// Java applet embedded in a web page
    /// </summary>
    [TUnitName("IWHTMLControls")]
    public class TIWApplet : IWControl.TIWCustomControl
    {
        /// <summary>
        /// Mapped to the APPLET align attribute in RenderHTML; top, middle, bottom, left and right
        /// are the values that get a string.
        /// </summary>
        protected internal TIWAppletAlignment FAlignment;
        protected internal string FAltText;
        protected internal string FAppletName;
        protected internal string FArchive;
        protected internal string FClassFile;
        protected internal string FCodeBase;
        protected internal int FHorizSpace;
        /// <summary>
        /// Owned list of name=value lines; each line becomes a nested param element when the applet
        /// is rendered.
        /// </summary>
        protected internal TStringList FParams;
        protected internal int FVertSpace;
        
        /// <summary>
        /// Assign copies the caller's lines into the control's own list, so the control keeps its
        /// own instance and the caller keeps ownership of the argument.
        /// </summary>
        protected internal void SetParams([In] TStringList AValue)
        {
            this.FParams.Assign(AValue);
        }
        
        protected internal override void InitControl()
        {
            base.InitControl();
            this.FParams = new TStringList();
            // New applets start at 200 by 200 pixels, and those sizes are written as the height
            // and width attributes.
            this.Height = 200;
            this.Width = 200;
            this.FAltText = "";
            this.FAppletName = "";
            this.FArchive = "";
            this.FClassFile = "";
            this.FCodeBase = "";
        }
        
        protected override void Dispose(bool ADispose)
        {
            // Same free-and-clear pattern as TIWCustomURL.Dispose, applied to the owned parameter
            // list.
            object local1 = this.FParams;
            SysUtils.FreeAndNil(ref local1);
            this.FParams = local1 as TStringList;
            base.Dispose(ADispose);
        }
        
        /// <summary>
        /// Builds one APPLET tag: code, height, width, align and codebase are added as attributes,
        /// and the optional attributes are appended as raw text fragments. A child param tag is
        /// then added for each line of Params.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            // Stays null when the alignment matches none of the listed cases, and that null is
            // passed to AddStringParam as the align value.
            string lAlign = null;
            
            switch (this.Alignment)
            {
                case TIWAppletAlignment.aaTop:
                    lAlign = string.Intern("top");
                    break;
                case TIWAppletAlignment.aaMiddle:
                    lAlign = string.Intern("middle");
                    break;
                case TIWAppletAlignment.aaBottom:
                    lAlign = string.Intern("bottom");
                    break;
                case TIWAppletAlignment.aaLeft:
                    lAlign = string.Intern("left");
                    break;
                case TIWAppletAlignment.aaRight:
                    lAlign = string.Intern("right");
                    break;
            }
            
            IWHTMLTag.TIWHTMLTag lTag = new IWHTMLTag.TIWHTMLTag(string.Intern("APPLET"), (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
            
            try
            {
                lTag.AddStringParam(string.Intern("code"), this.ClassFile);
                lTag.AddIntegerParam(string.Intern("height"), this.Height);
                lTag.AddIntegerParam(string.Intern("width"), this.Width);
                lTag.AddStringParam(string.Intern("align"), lAlign);
                // The codebase comes from either the CodeBase property or the server controller's
                // FilesURL, chosen through iif on the CodeBase string.
                lTag.AddStringParam(string.Intern("codebase"), SWSystem.iif(this.CodeBase, this.CodeBase, IWGlobal.GServerController.FilesURL));
                lTag.Add(SWSystem.iif(this.AppletName, string.Concat(string.Intern(" name="), this.AppletName), ""));
                // hspace is written only when Width is positive, and vspace only when Height is
                // positive. The values written are HorizSpace and VertSpace.
                lTag.Add(SWSystem.iif((this.Width > 0), string.Concat(string.Intern(" hspace="), SysUtils.IntToStr(this.HorizSpace)), ""));
                lTag.Add(SWSystem.iif((this.Height > 0), string.Concat(string.Intern(" vspace="), SysUtils.IntToStr(this.VertSpace)), ""));
                // These fragments are appended as raw text with no quoting around the value.
                lTag.Add(SWSystem.iif(this.AltText, string.Concat(string.Intern(" alt="), this.AltText, ""), ""));
                lTag.Add(SWSystem.iif(this.Archive, string.Concat(string.Intern(" archive="), this.Archive, ""), ""));
                
                // Each line's name is read by index, and its value is then looked up by that name.
                // For lines "a=1" and "b=2" this produces param a=1 and param b=2; if two lines
                // share a name, both children get the value of the first.
                for (int lCount = 0; lCount < this.Params.Count; lCount++)
                {
                    IWHTMLTag.TIWHTMLTag lParam = lTag.Contents.AddTag(string.Intern("param"), false);
                    lParam.AddStringParam(string.Intern("name"), this.Params.get_Names(lCount));
                    lParam.AddStringParam(string.Intern("value"), this.Params.get_Values(this.Params.get_Names(lCount)));
                }
            }
            catch
            {
                // Frees the partly built APPLET tag, including any param children already added,
                // before rethrowing.
                object lFree = lTag;
                SysUtils.FreeAndNil(ref lFree);
                lTag = lFree as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            
            return lTag;
        }
        
        [Browsable(true)]
        public TIWAppletAlignment Alignment
        {
            get
            {
                
                TIWAppletAlignment result = this.FAlignment;
                return result;
            }
            set
            {
                this.FAlignment = value;
            }
        }
        
        [Browsable(true)]
        public string AltText
        {
            get
            {
                
                string result = this.FAltText;
                return result;
            }
            set
            {
                this.FAltText = value;
            }
        }
        
        [Browsable(true)]
        public string AppletName
        {
            get
            {
                
                string result = this.FAppletName;
                return result;
            }
            set
            {
                this.FAppletName = value;
            }
        }
        
        [Browsable(true)]
        public string Archive
        {
            get
            {
                
                string result = this.FArchive;
                return result;
            }
            set
            {
                this.FArchive = value;
            }
        }
        
        [Browsable(true)]
        public string ClassFile
        {
            get
            {
                
                string result = this.FClassFile;
                return result;
            }
            set
            {
                this.FClassFile = value;
            }
        }
        
        [Browsable(true)]
        public string CodeBase
        {
            get
            {
                
                string result = this.FCodeBase;
                return result;
            }
            set
            {
                this.FCodeBase = value;
            }
        }
        
        [Browsable(true)]
        public string FriendlyName
        {
            get
            {
                
                string result = base.FriendlyName;
                return result;
            }
            set
            {
                base.FriendlyName = value;
            }
        }
        
        [Browsable(true)]
        public int HorizSpace
        {
            get
            {
                
                int result = this.FHorizSpace;
                return result;
            }
            set
            {
                this.FHorizSpace = value;
            }
        }
        
        /// <summary>
        /// The setter goes through SetParams, so assigning a list copies its lines rather than
        /// replacing the owned instance.
        /// </summary>
        [Browsable(true)]
        public TStringList Params
        {
            get
            {
                
                TStringList result = this.FParams;
                return result;
            }
            [param: In]
            set
            {
                this.SetParams(value);
            }
        }
        
        [Browsable(true)]
        public int VertSpace
        {
            get
            {
                
                int result = this.FVertSpace;
                return result;
            }
            set
            {
                this.FVertSpace = value;
            }
        }
        
        /// <summary>
        /// Runs the IWHTMLControls unit's class constructor before this type is first used, the
        /// same as the two URL classes.
        /// </summary>
        static TIWApplet()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLControls.Units.IWHTMLControls).TypeHandle);
        }
        
        public TIWApplet(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
