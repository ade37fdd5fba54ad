/*
 * Provides a memo input control whose text lives in an owned TStringList. Any change to the list
 * invalidates the control through its OnChange handler. SetValue, also reachable through
 * IIWInputControl, first notifies the parent when the parent asks for updates. It then replaces
 * the lines and Text and records whether the value ended with a line break. Most other members
 * forward to the base class so the interface can be implemented explicitly. TIWMemo32 republishes
 * Font and makes Lines browsable.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompMemo32
{
    [TUnitName("IWCompMemo32")]
    public partial class TIWCustomMemo32 : IWControl32.TIWCustomControl32, IWBaseInterfaces.IIWInputControl
    {
        /// <summary>
        /// Owned by the control: it is created in InitControl, freed in Dispose and never replaced,
        /// since SetLines copies into it.
        /// </summary>
        protected internal TStringList FLines;
        protected internal bool FReadOnly;
        protected internal bool FRequired;
        /// <summary>
        /// True at start and after SetLines; SetValue recomputes it from the posted text.
        /// </summary>
        protected internal bool FEndsWithCRLF;
        protected internal bool FWantReturns;
        /// <summary>
        /// Stored without range checks and, unlike Lines, without invalidating the control.
        /// </summary>
        protected internal int FColumCount;
        protected internal int FRowCount;
        /// <summary>
        /// OnChange handler of FLines, so edits made through Lines mark the control for repaint.
        /// </summary>
        internal void LinesChanged(object ASender)
        {
            this.Invalidate();
            return;
        }
        protected internal void SetColumCount([In]int Value)
        {
            FColumCount = Value;
            return;
        }
        protected internal void SetRowCount([In]int Value)
        {
            FRowCount = Value;
            return;
        }
        /// <summary>
        /// Assign copies the caller's lines into the owned list. FEndsWithCRLF is then forced true,
        /// because list-built text always ends with a line break.
        /// </summary>
        protected internal void SetLines([In]TStringList AValue)
        {
            ((TStrings)FLines).Assign(AValue);
            FEndsWithCRLF = true;
            this.Invalidate();
            return;
        }
        protected internal virtual void SetValue([In]string AValue)
        {
            // The parent is notified before the lines change, so at that moment the control still
            // holds its previous content.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
            {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
            }
            ((TStrings)FLines).Text = AValue;
            // TStrings.Text ends every line with a line break. So "a\r\nb" reads back as
            // "a\r\nb\r\n" and the flag becomes false, while "a\r\nb\r\n" reads back unchanged and
            // the flag stays true.
            FEndsWithCRLF = (Borland.Delphi.Units.System.CompStr(((TStrings)FLines).Text, AValue) == 0);
            // Text keeps the posted string as received, alongside the split lines.
            Text = AValue;
            this.Invalidate();
            return;
        }
        /// <summary>
        /// Explicit interface entry that routes to the virtual SetValue, so overrides also apply to
        /// interface calls.
        /// </summary>
        void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
        {
            SetValue(AValue);
            return;
        }
        protected internal override void InitControl()
        {
            base.InitControl();
            FLines = new TStringList();
            // Hooked right after creation, so every later list change, including those from
            // SetValue and SetLines, calls Invalidate.
            FLines.OnChange = LinesChanged;
            FNeedsFormTag = true;
            base.Height = 121;
            base.Width = 121;
            FEndsWithCRLF = true;
            return;
        }
        /// <summary>
        /// The list is freed before base disposal; FreeAndNil takes an object by reference, so the
        /// field goes through a local and ends up null.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            object c;
            c = FLines;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
            FLines = c as TStringList;
            base.Dispose(ADispose);
            return;
        }
        /// <summary>
        /// Empties only the lines; Text and FEndsWithCRLF keep their current values.
        /// </summary>
        public virtual void Clear()
        {
            Lines.Clear();
            return;
        }
        /// <summary>
        /// Hidden from the designer here; TIWMemo32 republishes the same list as browsable.
        /// </summary>
        [Browsable(false)]
        public TStringList Lines
        {
            get
            {
                TStringList c;
                c = FLines;
                return c;
            }

            [param: In]set
            {
                SetLines(value);
            }
        }

        /// <summary>
        /// The Editable, ControlEncode and NonEditableAsLabel accessor methods exist so the
        /// explicit IIWInputControl members below can map onto the base-class properties.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public bool get_Editable()
        {
            bool c;
            c = base.Editable;
            return c;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public virtual void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }

        [Browsable(true)]
        public override TStringList ExtraTagParams
        {
            get
            {
                TStringList c;
                c = base.ExtraTagParams;
                return c;
            }

            [param: In]set
            {
                base.ExtraTagParams = value;
            }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                bool c;
                c = FReadOnly;
                return c;
            }

            set
            {
                FReadOnly = value;
            }
        }

        [Browsable(true)]
        public int RowCount
        {
            get
            {
                int c;
                c = FRowCount;
                return c;
            }

            [param: In]set
            {
                SetRowCount(value);
            }
        }

        [Browsable(true)]
        public int ColumCount
        {
            get
            {
                int c;
                c = FColumCount;
                return c;
            }

            [param: In]set
            {
                SetColumCount(value);
            }
        }

        [Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                TTabOrder c;
                c = base.TabOrder;
                return c;
            }

            set
            {
                base.TabOrder = value;
            }
        }

        [Browsable(true)]
        public bool WantReturns
        {
            get
            {
                bool c;
                c = FWantReturns;
                return c;
            }

            set
            {
                FWantReturns = value;
            }
        }

        static TIWCustomMemo32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo32.Units.IWCompMemo32).TypeHandle);
            return;
        }

        public TIWCustomMemo32(Component AOwner) : base(AOwner)
        {
            return;
        }

        public IWTypes.TIWControlEncode get_ControlEncode()
        {
            IWTypes.TIWControlEncode c;
            c = base.ControlEncode;
            return c;
        }

        public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }

        /// <summary>
        /// Only forwards to the base class, so a posted file is handled there.
        /// </summary>
        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
        {
            base.SetFileValue(AFile);
            return;
        }

        protected internal bool get_NonEditableAsLabel()
        {
            bool c;
            c = base.NonEditableAsLabel;
            return c;
        }

        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }

        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
            return;
        }

        protected internal override bool IsForThisControl(string AName)
        {
            bool c;
            c = base.IsForThisControl(AName);
            return c;
        }
        /// <summary>
        /// Each explicit IIWInputControl member calls the matching method or accessor of this
        /// class, which in turn reaches the base implementation.
        /// </summary>
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
        void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
    }

    [TUnitName("IWCompMemo32")]
    public partial class TIWMemo32 : TIWCustomMemo32
    {
        [System.Runtime.CompilerServices.SpecialName]
        public TFont get_Font()
        {
            TFont c;
            c = base.Font;
            return c;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Font(TFont Value)
        {
            base.Font = Value;
        }

        /// <summary>
        /// Forwards the base decision on whether Font is stored.
        /// </summary>
        public bool stored_Font()
        {
            bool c;
            c = base.stored_Font();
            return c;
        }

        /// <summary>
        /// Same list as the base Lines, now visible in the designer; reads and writes go through
        /// the base property.
        /// </summary>
        [Browsable(true)]
        public TStringList Lines
        {
            get
            {
                TStringList c;
                c = base.Lines;
                return c;
            }

            [param: In]set
            {
                base.Lines = value;
            }
        }

        static TIWMemo32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMemo32.Units.IWCompMemo32).TypeHandle);
            return;
        }

        public TIWMemo32(Component AOwner) : base(AOwner)
        {
            return;
        }
    }
}
