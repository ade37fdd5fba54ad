/*
 * A text-input control for WAP pages that keeps its mask, maximum length, password and required
 * settings in fields and turns them into an input tag each time it is rendered. RenderWAP picks
 * one of two attribute sets from the page's output tag type, and only the WML set carries title,
 * emptyok and format. Value changes made through the input-control interface go through the
 * virtual SetValue, which notifies the parent before it stores the text and invalidates the
 * control. TIWEditWAP adds no behaviour of its own: it declares the inherited settings again as
 * browsable so a designer lists them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWCompEditWAP
{
	[TUnitNameAttribute("IWCompEditWAP")]
	public partial class TIWCustomEditWAP : IWControlWAP.TIWCustomControlWAP, IWBaseInterfaces.IIWInputControl
	{
		/// <summary>
		/// Input format written as the WML format attribute; a null or empty mask leaves the
		/// attribute out, and non-WML output never uses it.
		/// </summary>
		internal string FMask;
		/// <summary>
		/// Zero means no limit: RenderWAP writes maxlength only for non-zero values, so 0 gives no
		/// attribute and 10 gives maxlength 10.
		/// </summary>
		internal int FMaxLength;
		internal bool FPasswordPrompt;
		/// <summary>
		/// Drives the WML emptyok attribute: true writes emptyok false, false writes emptyok true;
		/// non-WML output ignores it.
		/// </summary>
		internal bool FRequired;
        /// <summary>
        /// The parent is notified first and receives the new value while Text still holds the old
        /// one, so the receiver can compare the two. Only then is the text stored and the control
        /// invalidated so it is rendered again. Because the method is virtual, an override also
        /// takes effect for calls made through the input-control interface.
        /// </summary>
        protected internal virtual void SetValue([In] string AValue) 
		{
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(base.Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(base.Parent).NotifyUpdate(this, AValue);
			}
			this.Text = AValue;
			((IWBaseControl.TIWBaseControl)((object)this)).Invalidate();
		}

        /// <summary>
        /// Explicit interface member that forwards to the virtual SetValue, so a caller holding
        /// only the interface still reaches any override.
        /// </summary>
        void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
        {
            this.SetValue(AValue);
        }

        protected internal override void InitControl()
        {
            base.InitControl();
            // Runs after the base initialisation so this default size replaces whatever size the
            // base assigned: 21 high and 121 wide.
            this.Height = 0x15;
            this.Width = 0x79;
        }

        /// <summary>
        /// Builds a new input tag on every call and hands ownership to the caller. If adding any
        /// attribute throws, the partly built tag is freed and the exception is rethrown, so a
        /// half-filled tag is never returned.
        /// </summary>
        public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
        {
            IWWapTag.TIWWAPTag tag;
            // WML output gets the full attribute set; every other tag type falls through to the
            // shorter set below.
            if (AContext.PageContext.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
            {
                tag = new IWWapTag.TIWWAPTag("input", (IWMarkupLanguageTag.TIWCloseTag)((byte)3), null, (IWWapTag.TIWWAPTagCreateMarker)((byte)0));
                try
                {
                    tag.AddStringParam("name", base.Name);
                    if (!string.IsNullOrEmpty(this.Title))
                    {
                        tag.AddStringParam("title", this.Title);
                    }
                    if (this.FRequired)
                    {
                        tag.AddStringParam("emptyok", "false");
                    }
                    else
                    {
                        tag.AddStringParam("emptyok", "true");
                    }
                    if (this.FPasswordPrompt)
                    {
                        tag.AddStringParam("type", "password");
                    }
                    // In both branches the text passes through TextToWML before it becomes the
                    // value attribute.
                    tag.AddStringParam("value", IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Borland.Delphi.Units.System.GetMetaFromObject(this) as IWBaseWAPControl.TIWBaseWAPControl.MetaTIWBaseWAPControl, this.Text, true, false));
                    if (this.FMaxLength != 0)
                    {
                        tag.AddIntegerParam("maxlength", this.FMaxLength);
                    }
                    // A tab order of -1 is the unset marker, which matches the default of
                    // TIWEditWAP.TabOrder, and it leaves tabindex out.
                    if (this.TabOrder != (TTabOrder)(-1))
                    {
                        tag.AddIntegerParam("tabindex", (int)this.TabOrder);
                    }
                    if (!string.IsNullOrEmpty(this.FMask))
                    {
                        tag.AddStringParam("format", this.FMask);
                    }
                    return tag;
                }
                catch (Exception exception)
                {
                    // A thrown object that is not an Exception arrives wrapped, so it is unwrapped
                    // before being recorded as the current exception object.
                    object obj3 = (exception is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)exception).WrappedException : exception;
                    Borland.Delphi.Units.System.ExceptObject = obj3;
                    object local2 = tag;
                    // FreeAndNil takes an object reference, which is why the tag is copied through
                    // local2 and cast back afterwards.
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref local2);
                    tag = local2 as IWWapTag.TIWWAPTag;
                    throw;
                }
            }
            // Non-WML branch: it writes only name, value, maxlength, type and tabindex, so Title,
            // Required and Mask have no effect here.
            tag = new IWWapTag.TIWWAPTag("input", (IWMarkupLanguageTag.TIWCloseTag)((byte)2), null, (IWWapTag.TIWWAPTagCreateMarker)((byte)0));
            try
            {
                tag.AddStringParam("name", base.Name);
                tag.AddStringParam("value", IWBaseWAPControl.TIWBaseWAPControl.TextToWML(Borland.Delphi.Units.System.GetMetaFromObject(this) as IWBaseWAPControl.TIWBaseWAPControl.MetaTIWBaseWAPControl, this.Text, true, false));
                if (this.FMaxLength != 0)
                {
                    tag.AddIntegerParam("maxlength", this.FMaxLength);
                }
                if (this.FPasswordPrompt)
                {
                    tag.AddStringParam("type", "password");
                }
                if (this.TabOrder != (TTabOrder)(-1))
                {
                    tag.AddIntegerParam("tabindex", (int)this.TabOrder);
                }
                return tag;
            }
            catch (Exception exception2)
            {
                object obj2 = (exception2 is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)exception2).WrappedException : exception2;
                Borland.Delphi.Units.System.ExceptObject = obj2;
                object local = tag;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref local);
                tag = local as IWWapTag.TIWWAPTag;
                throw;
            }
        }

		/// <summary>
		/// Hidden from the designer at this level; TIWEditWAP declares it again as browsable.
		/// </summary>
		[Browsable(false)]
		public string Mask
		{
			get
			{
				string FMask = this.FMask;
				return FMask;
			}
			set
			{
				this.FMask = value;
			}
		}

		[Browsable(false)]
		public int MaxLength
		{
			get
			{
				int FMaxLength = this.FMaxLength;
				return FMaxLength;
			}
			set
			{
				this.FMaxLength = value;
			}
		}

		[Browsable(false)]
		public bool PasswordPrompt
		{
			get
			{
				bool FPasswordPrompt = this.FPasswordPrompt;
				return FPasswordPrompt;
			}
			set
			{
				this.FPasswordPrompt = value;
			}
		}

		[Browsable(false)]
		public bool Required
		{
			get
			{
				bool FRequired = this.FRequired;
				return FRequired;
			}
			set
			{
				this.FRequired = value;
			}
		}

		/// <summary>
		/// Runs the unit's static constructor before this type is used, so unit-level
		/// initialisation is always finished first.
		/// </summary>
		static TIWCustomEditWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompEditWAP.Units.IWCompEditWAP).TypeHandle);
		}

		public TIWCustomEditWAP(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

        /// <summary>
        /// This and the accessor pairs below pass straight through to the base members; the
        /// explicit interface properties at the end of the class are built on them.
        /// </summary>
        protected internal IWTypes.TIWControlEncode get_ControlEncode()
        {
            IWTypes.TIWControlEncode ControlEncode = base.ControlEncode;
            return ControlEncode;
        }

        protected internal void set_ControlEncode(IWTypes.TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }

        protected internal void SetFileValue(IWNETFileParser.THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }

        void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
        {
            this.SetFileValue(AFile);
        }

        protected internal bool get_Editable()
        {
            bool Editable = base.Editable;
            return Editable;
        }

        protected internal virtual void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }

        protected internal bool get_NonEditableAsLabel()
        {
            bool NonEditableAsLabel = base.NonEditableAsLabel;
            return NonEditableAsLabel;
        }

        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }

        protected internal void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }

        void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames)
        {
            this.GetInputControlNames(ANames);
        }

        /// <summary>
        /// Leaves the name match to the base control; the explicit member below exposes it through
        /// the interface.
        /// </summary>
        protected internal bool IsForThisControl(string AName)
        {
            bool isForThisControl = base.IsForThisControl(AName);
            return isForThisControl;
        }

        bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
        {
            return this.IsForThisControl(AName);
        }
        /// <summary>
        /// Explicit interface properties built on the accessor methods above. Because set_Editable
        /// is virtual, an override also changes what writes through the interface do.
        /// </summary>
        IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
        bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
        bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
    }

    /// <summary>
    /// Concrete edit control. Each member only forwards to the base and is declared again with
    /// Browsable(true), so the designer lists the settings that the base hides.
    /// </summary>
    [TUnitNameAttribute("IWCompEditWAP")]
    public class TIWEditWAP : TIWCustomEditWAP
    {
        [Browsable(true)]
        public string Mask
        {
            get
            {
                string Mask = base.Mask;
                return Mask;
            }
            set
            {
                base.Mask = value;
            }
        }

        [Browsable(true)]
        public int MaxLength
        {
            get
            {
                int MaxLength = base.MaxLength;
                return MaxLength;
            }
            set
            {
                base.MaxLength = value;
            }
        }

        [Browsable(true)]
        public bool PasswordPrompt
        {
            get
            {
                bool PasswordPrompt = base.PasswordPrompt;
                return PasswordPrompt;
            }
            set
            {
                base.PasswordPrompt = value;
            }
        }

        [Browsable(true)]
        public bool Required
        {
            get
            {
                bool Required = base.Required;
                return Required;
            }
            set
            {
                base.Required = value;
            }
        }

        [Browsable(true), TCaption]
        public string Text
        {
            [return: TCaption]
            get
            {
                string Text = base.Text;
                return Text;
            }
            [param: In, TCaption]
            set
            {
                base.Text = value;
            }
        }

        [Browsable(true)]
        public string Title
        {
            get
            {
                string Title = base.Title;
                return Title;
            }
            set
            {
                base.Title = value;
            }
        }

        /// <summary>
        /// The default of -1 is the value RenderWAP treats as unset, so a control left at its
        /// default is rendered without tabindex.
        /// </summary>
        [Browsable(true), DefaultValue((short)(-1))]
        public TTabOrder TabOrder
        {
            get
            {
                TTabOrder TabOrder = base.TabOrder;
                return TabOrder;
            }
            set
            {
                base.TabOrder = value;
            }
        }

        /// <summary>
        /// Same unit initialisation as in the base class, and it still runs when this type is the
        /// first one touched.
        /// </summary>
        static TIWEditWAP()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompEditWAP.Units.IWCompEditWAP).TypeHandle);
        }

        public TIWEditWAP(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
