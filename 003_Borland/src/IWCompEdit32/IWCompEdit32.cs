/*
 * Provides two form input controls, a single-line text edit and a file upload field, each rendered
 * as an HTML INPUT tag. Both take submitted values through SetValue, which IIWInputControl also
 * reaches; it notifies an update-notified parent before storing the value. The edit keeps its text
 * in Text and uses PasswordPrompt to choose TEXT or PASSWORD as its TYPE. The upload field keeps
 * the client file name in FFileName and its own copy of the uploaded file in FFile; SetFileValue
 * replaces that copy and Dispose frees it. Rendering the upload field also sets the page form's
 * ENCTYPE to multipart/form-data.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl;
using IWBaseHTMLControl;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWColor;
using IWFont;
using IWHTMLTag;
using IWControl32;
using IWBaseInterfaces;
using IWNETFileParser;
using IWTypes;
using System.Runtime.CompilerServices;

namespace IWCompEdit32
{
    [TUnitName("IWCompEdit32")]
    public partial class TIWCustomEdit32 : TIWCustomControl32, IIWInputControl
    {
        /// <summary>
        /// Mirrors the PasswordPrompt property; SetPasswordPrompt keeps it in step with FTagType.
        /// </summary>
        protected internal bool FPasswordPrompt;
        /// <summary>
        /// Written as the INPUT TYPE attribute. InitControl sets it to "TEXT", and
        /// SetPasswordPrompt sets it to "PASSWORD" or "TEXT".
        /// </summary>
        protected internal string FTagType;
        /// <summary>
        /// The parent is notified before Text changes, so during NotifyUpdate the control still
        /// holds the previous text.
        /// </summary>
        protected internal virtual void SetValue([In] string AValue)
        {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent))
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
            Text = AValue;
            this.Invalidate();
        }
        
        void IIWInputControl.SetValue(string AValue)
        {
            this.SetValue(AValue);
        }
        
        protected internal void SetPasswordPrompt([In] bool AValue)
        {
            // The tag type follows the flag: true gives "PASSWORD", false gives "TEXT".
            FTagType = SWSystem.Units.SWSystem.iif(AValue, "PASSWORD", "TEXT");
            FPasswordPrompt = AValue;
        }
        
        /// <summary>
        /// FTagType must be set here so that a control rendered before PasswordPrompt is ever
        /// assigned still emits TYPE="TEXT".
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            this.Height = 21;
            this.Width = 121;
            FTagType = "TEXT";
        }
        /// <summary>
        /// Maximum input length; zero or a negative value means RenderHTML writes no MAXLENGTH
        /// attribute.
        /// </summary>
        protected internal int FMaxLength;
        protected internal int MaxLength
        {
            get
            {
                return FMaxLength;
            }
            
            set
            {
                FMaxLength = value;
            }
        }

        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag Result = null;
            // The tag is created before the try, so the catch block always has a tag to free.
            Result = new TIWHTMLTag("INPUT", (TIWMarkupLanguageElement)null, 0);
            try
            {
                Result.AddStringParam("TYPE", FTagType);
                Result.AddStringParam("NAME", HTMLName);
                // Only a positive limit is emitted, so the default of zero renders no length
                // limit.
                if (MaxLength > 0)
                    Result.AddIntegerParam("MAXLENGTH", MaxLength);
                // The visible width in characters comes from the pixel width by integer division
                // by 7. The default width of 121 gives SIZE 17, and a width of 300 gives 42.
                Result.AddIntegerParam("SIZE", this.Width/7);
                // The current text passes through TextToHTML before it becomes the VALUE
                // attribute.
                Result.AddStringParam("VALUE", TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(this) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, Text, true, false));
                return Result;
            }
            catch (Exception)
            {
                // On failure the partial tag is freed and the exception rethrown, so no half-built
                // tag escapes.
                object Obj = Result;
                SysUtils.FreeAndNil(ref Obj);
                throw;
            }
        }
        /// <summary>
        /// Hidden in the designer here; TIWEdit32 republishes it.
        /// </summary>
        [Browsable(false)]
        public bool PasswordPrompt
        {
            get
            {
                return FPasswordPrompt;
            }
            
            [param: In]
            set
            {
                SetPasswordPrompt(value);
            }
        }
        /// <summary>
        /// Forces the unit class's static constructor to run before this type is first used.
        /// </summary>
        static TIWCustomEdit32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompEdit32.Units.IWCompEdit32).TypeHandle);
        }
        
        public TIWCustomEdit32(Component AOwner)
            : base(AOwner)
        {
        }
        
        /// <summary>
        /// These accessors forward to inherited members; the explicit IIWInputControl
        /// implementations below call them.
        /// </summary>
        public TIWControlEncode get_ControlEncode()
        {
            return this.ControlEncode;
        }
        
        public void set_ControlEncode(TIWControlEncode AValue)
        {
            this.ControlEncode = AValue;
        }
        
        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }
        
        protected internal bool get_Editable()
        {
            return this.Editable;
        }
        
        protected internal virtual void set_Editable(bool aValue)
        {
            this.Editable = aValue;
        }
        
        protected internal bool get_NonEditableAsLabel()
        {
            return this.NonEditableAsLabel;
        }
        
        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            this.NonEditableAsLabel = AValue;
        }
        
        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        
        protected internal override bool IsForThisControl(string AName)
        {
            return base.IsForThisControl(AName);
        }
        /// <summary>
        /// The explicit interface members map IIWInputControl onto the accessor methods above.
        /// </summary>
        TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
    }

    /// <summary>
    /// Concrete edit that adds Clear and republishes PasswordPrompt, MaxLength, Text and WebFont
    /// for the designer.
    /// </summary>
    [TUnitName("IWCompEdit32")]
    public class TIWEdit32 : TIWCustomEdit32
    {
        /// <summary>
        /// Assigns Text directly, so unlike SetValue it sends no parent notification and does not
        /// invalidate.
        /// </summary>
        public void Clear()
        {
            Text = "";
        }
        [Browsable(true)]
        public bool PasswordPrompt
        {
            get
            {
                return base.PasswordPrompt;
            }
            
            [param: In]
            set
            {
                base.PasswordPrompt = value;
            }
        }
        [Browsable(true)]
        public int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            
            set
            {
                base.MaxLength = value;
            }
        }
        [TCaption]
        [Browsable(true)]
        public string Text
        {
            [return: TCaption]
            get
            {
                return base.Text;
            }
            
            [param: In]
            [param: TCaption]
            set
            {
                base.Text = value;
            }
        }
        [Browsable(true)]
        public TIWFont WebFont
        {
            get
            {
                return ((TIWBaseHTMLControl)this).WebFont;
            }
            
            set
            {
                ((TIWBaseHTMLControl)this).WebFont = value;
            }
        }
        static TIWEdit32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompEdit32.Units.IWCompEdit32).TypeHandle);
        }
        
        public TIWEdit32(Component AOwner)
            : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Upload field with three separate inputs: the file content arrives through SetFileValue, the
    /// client file name through SetValue, and a raw submitted string through Submit.
    /// </summary>
    [TUnitName("IWCompEdit32")]
    public class TIWCustomFile32 : TIWCustomControl32, IIWInputControl
    {
        /// <summary>
        /// Holds the last string passed to Submit; GetSubmitParam returns it.
        /// </summary>
        protected internal string FSubmitParam;
        /// <summary>
        /// Background color, which starts as the IWColor conversion of clNone.
        /// </summary>
        protected internal TColor FBGColor;
        protected internal string FContentType;
        protected internal string FFileName;
        /// <summary>
        /// This control's own copy of the uploaded file, or null when none was received. It is
        /// freed when replaced and on disposal.
        /// </summary>
        protected internal THTTPFile FFile;
        /// <summary>
        /// Returns an empty string when no file is held.
        /// </summary>
        protected internal string GetContentType()
        {
            string Result = "";
            if (FFile != null)
                Result = FFile.ContentType;
            return Result;
        }
        
        /// <summary>
        /// Returns the stream length in bytes, or 0 when no file is held.
        /// </summary>
        protected internal int GetSize()
        {
            int Result = 0;
            if (FFile != null)
            {
                long Size = FFile.Stream.Size;
                // The 64-bit stream size must fit an int. A 3,000,000,000-byte upload exceeds
                // int.MaxValue (2,147,483,647) and throws OverflowException instead of wrapping to
                // a negative number.
                if (Size < int.MinValue || Size > int.MaxValue)
                    throw new OverflowException();
                Result = (int)Size;
            }
            return Result;
        }
        
        /// <summary>
        /// Stores only the client file name; the file content comes separately through
        /// SetFileValue. Unlike the edit and checkbox, this control does not invalidate here.
        /// </summary>
        protected internal virtual void SetValue([In] string AValue)
        {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent))
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
            FFileName = AValue;
        }
        
        void IIWInputControl.SetValue(string AValue)
        {
            this.SetValue(AValue);
        }
        
        /// <summary>
        /// The old file is freed first, then FFile becomes a new THTTPFile built from AFile. A null
        /// AFile leaves FFile null, which GetSize, SaveToFile and SaveToStream treat as no upload.
        /// </summary>
        protected internal override void SetFileValue(THTTPFile AFile)
        {
            object Obj = FFile;
            SysUtils.FreeAndNil(ref Obj);
            // FreeAndNil clears the local reference, so this line sets FFile to null before any
            // new copy is made.
            FFile = Obj as THTTPFile;
            if (AFile != null)
                FFile = new THTTPFile(AFile);
        }
        
        /// <summary>
        /// Defaults are a size of 260 by 80, no file, ControlEncode set to ceMPFormData, and a
        /// background of clNone.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            this.Width = 260;
            this.Height = 80;
            FFile = null;
            this.ControlEncode = TIWControlEncode.ceMPFormData;
            FBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
        }
        
        /// <summary>
        /// Only records the value for GetSubmitParam; nothing else here reacts to it.
        /// </summary>
        protected internal override void Submit([In] string AValue)
        {
            FSubmitParam = AValue;
        }
        
        /// <summary>
        /// Invalidates only when the color really changes, so assigning the same color causes no
        /// redraw.
        /// </summary>
        protected internal void SetBGColor([In] TColor Value)
        {
            if (FBGColor!=Value)
            {
                FBGColor = Value;
                this.Invalidate();
            }
        }
        
        protected override void Dispose(bool ADispose)
        {
            // The finalizer's call (ADispose false) leaves the upload alone: the file parser's
            // counters may be gone by then.
            if (ADispose)
            {
                object Obj = FFile;
                SysUtils.FreeAndNil(ref Obj);
                FFile = Obj as THTTPFile;
            }
            // The base class is disposed whether or not the upload was freed.
            base.Dispose(ADispose);
        }
        
        /// <summary>
        /// Rendering changes the page as well as the control, since it adds ENCTYPE
        /// multipart/form-data to the page form tag. The page context must be a TIWPageContext32:
        /// otherwise the as-cast yields null and reading FormTag throws.
        /// </summary>
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag Result = new TIWHTMLTag("INPUT", (TIWMarkupLanguageElement)null, 0);
            try
            {
                // A disabled control gets DISABLED as a boolean parameter here. The check below
                // adds it again as a bare attribute, and also covers design mode.
                if (!this.Enabled)
                    Result.AddBoolParam("DISABLED", true);
                Result.AddStringParam("type", "file");
                Result.AddStringParam("name", HTMLName);
                if (this.IsDesignMode || !this.Enabled)
                    Result.Add("DISABLED");
                (AContext.BasePageContext as TIWPageContext32).FormTag.AddStringParam("ENCTYPE", "multipart/form-data");
                return Result;
            }
            catch (Exception)
            {
                object Obj = Result;
                SysUtils.FreeAndNil(ref Obj);
                throw;
            }
        }
        
        /// <summary>
        /// Returns null until Submit has been called.
        /// </summary>
        public string GetSubmitParam()
        {
            return FSubmitParam;
        }
        
        /// <summary>
        /// An empty or null name falls back to the file-name part of the submitted client file name. When no file was
        /// received, nothing is written.
        /// </summary>
        public void SaveToFile([DefaultParameterValue("")] string AFilename)
        {
            if (string.IsNullOrEmpty(AFilename))
                AFilename = System.IO.Path.GetFileName(Filename);
            if (FFile != null)
                FFile.SaveToFile(AFilename);
        }
        
        /// <summary>
        /// Writes nothing when no file was received.
        /// </summary>
        public void SaveToStream(TStream AStream)
        {
            if (FFile != null)
                FFile.SaveToStream(AStream);
        }
        /// <summary>
        /// Read-only. Gives an empty string without a file.
        /// </summary>
        [Browsable(false)]
        public string ContentType
        {
            get
            {
                return GetContentType();
            }
        }
        /// <summary>
        /// The client-side name stored by SetValue, not a server path.
        /// </summary>
        [Browsable(false)]
        public string Filename
        {
            get
            {
                return FFileName;
            }
        }
        /// <summary>
        /// Hidden here; TIWFile32 republishes it.
        /// </summary>
        [Browsable(false)]
        public TColor BGColor
        {
            get
            {
                return FBGColor;
            }
            
            [param: In]
            set
            {
                SetBGColor(value);
            }
        }
        [Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                return base.TabOrder;
            }
            
            set
            {
                base.TabOrder = value;
            }
        }
        /// <summary>
        /// Forces the unit class's static constructor to run before this type is first used.
        /// </summary>
        static TIWCustomFile32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompEdit32.Units.IWCompEdit32).TypeHandle);
        }
        
        public TIWCustomFile32(Component AOwner)
            : base(AOwner)
        {
        }
        
        /// <summary>
        /// These accessors forward to inherited members; the explicit IIWInputControl
        /// implementations below call them.
        /// </summary>
        public TIWControlEncode get_ControlEncode()
        {
            return this.ControlEncode;
        }
        
        public void set_ControlEncode(TIWControlEncode AValue)
        {
            this.ControlEncode = AValue;
        }
        
        protected internal bool get_Editable()
        {
            return this.Editable;
        }
        
        protected internal virtual void set_Editable(bool aValue)
        {
            this.Editable = aValue;
        }
        
        protected internal bool get_NonEditableAsLabel()
        {
            return this.NonEditableAsLabel;
        }
        
        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            this.NonEditableAsLabel = AValue;
        }
        
        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        
        protected internal override bool IsForThisControl(string AName)
        {
            return base.IsForThisControl(AName);
        }
        /// <summary>
        /// The explicit IIWInputControl members forward to the accessors above; SetValue has its
        /// own explicit implementation earlier in the class.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
        TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }

    /// <summary>
    /// Concrete upload field that republishes Enabled, WebFont and BGColor for the designer.
    /// </summary>
    [TUnitName("IWCompEdit32")]
    public class TIWFile32 : TIWCustomFile32
    {
        /// <summary>
        /// The Enabled accessors and stored_Enabled forward to the inherited members.
        /// </summary>
        public bool get_Enabled()
        {
            return base.Enabled;
        }

        public void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }

        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        [Browsable(true)]
        public TIWFont WebFont
        {
            get
            {
                return ((TIWBaseHTMLControl)this).WebFont;
            }
            
            set
            {
                ((TIWBaseHTMLControl)this).WebFont = value;
            }
        }
        [Browsable(true)]
        public TColor BGColor
        {
            get
            {
                return base.BGColor;
            }
            
            [param: In]
            set
            {
                base.BGColor = value;
            }
        }
        static TIWFile32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompEdit32.Units.IWCompEdit32).TypeHandle);
        }
        
        public TIWFile32(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
