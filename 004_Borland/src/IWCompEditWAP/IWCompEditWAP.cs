/*
 * Renders a WAP text entry field and stores what the user typed, with a subclass that republishes
 * its settings for the designer. SetValue takes a posted string, notifies the parent when the
 * parent asks for updates, and copies the string into Text unchanged. RenderWAP builds one tag
 * from Name, Text and the Mask, MaxLength, PasswordPrompt, Required, Title and TabOrder settings.
 * XHTML-MP output gets the fuller parameter set. Every other output type gets a tag with only the
 * name, value, length, password and tab order. A setting adds no parameter when it holds its
 * sentinel value: Title or Mask equal to the empty string, MaxLength 0, or TabOrder -1.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWTypes;
using IWWapTag;
using IWMarkupLanguageTag;
namespace IWCompEditWAP
{
	#region Class TIWCustomEditWAP
	public class TIWCustomEditWAP : IWControlWAP.TIWCustomControlWAP, IWBaseInterfaces.IIWInputControl
	{
		#region Variables
		/// <summary>
		/// Written as-is into the XHTML-MP tag when it differs from the empty string; the WML
		/// branch never reads it.
		/// </summary>
		internal string FMask;
		/// <summary>
		/// 0 means no length parameter is written. Any other value, negative included, is emitted
		/// exactly as given.
		/// </summary>
		internal int FMaxLength;
		/// <summary>
		/// When true, both render branches add a password parameter.
		/// </summary>
		internal bool FPasswordPrompt;
		/// <summary>
		/// Read only by the XHTML-MP branch, which uses it to pick one of two parameter pairs.
		/// </summary>
		internal bool FRequired;
		#endregion //VARIABLES
		#region Method SetValue
		protected internal virtual void SetValue([In]String AValue)
		{
			// The parent is told of the raw value before Text changes.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			// The posted string becomes Text exactly as received, with no trimming or validation;
			// an empty post leaves Text empty.
			Text = AValue;
			Invalidate();
		} // SetValue
		//---------------------------------------------------------------------
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			// Routes the interface call to the virtual method, so overrides are honoured.
			SetValue(AValue);
		} // SetValue
		//---------------------------------------------------------------------
		#endregion //METHOD SetValue
		#region Method InitControl
		protected internal override void InitControl()
		{
			base.InitControl();
			// Default size of 21 by 121, applied after the base initialisation so it takes effect.
			Height = 21;
			Width = 121;
		} // InitControl
		//---------------------------------------------------------------------
		#endregion //Method InitControl
		#region Method RenderWAP
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			TIWWAPTag Result;
			// The output type selects between two tags with different parameter sets, and the
			// choice is made once per render.
			if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP)
			{
				// This tag uses the ctIfNotEmptyElement closing rule, while the WML tag below uses
				// ctAlwaysClosed.
				Result = new TIWWAPTag(fa42545ec325a54d.e23215fe1cb1024a("", 747051206), TIWCloseTag.ctIfNotEmptyElement, null);
				try
				{
					// Setting the name
					Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1193181531), Name);
					// Title is written only when it differs from the empty string.
					if (Title != "")
						Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 2134791399), Title);
					// Required chooses between two name/value pairs, so exactly one of them is
					// written on every XHTML-MP render.
					if (Required)
						Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 903518535), fa42545ec325a54d.e23215fe1cb1024a("", 239969606));
					else
						Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 489072213), fa42545ec325a54d.e23215fe1cb1024a("", 1823210388));
					if (PasswordPrompt)
						Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1119090663), fa42545ec325a54d.e23215fe1cb1024a("", 194824999));
					// Setting the value
					Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 990124923), (this as TIWCustomEditWAP).TextToWML(Text, true));
					// Setting MaxLength
					if (MaxLength != 0)
						Result.AddIntegerParam(fa42545ec325a54d.e23215fe1cb1024a("", 662082521), MaxLength);
					// -1 is the default that TIWEditWAP declares and means no tab parameter. For
					// example, TabOrder 3 adds the integer 3.
					if (TabOrder != -1)
						Result.AddIntegerParam(fa42545ec325a54d.e23215fe1cb1024a("", 680778920), (int)TabOrder);
					// A mask equal to the empty string adds nothing; any other mask is written
					// unchanged.
					if (FMask != "")
						Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 997764570), FMask);
				}
				catch (Exception)
				{
					// Frees the partial tag and rethrows, so no half-built tag reaches the caller.
					object FreedTag = Result;
					SysUtils.FreeAndNil(ref FreedTag);
					throw;
				}
			}
			else
			{
				// The WML tag uses the same name, value, MaxLength, password and tab-order logic,
				// but writes no Title, Required or Mask.
				Result = new TIWWAPTag(fa42545ec325a54d.e23215fe1cb1024a("", 956769789), TIWCloseTag.ctAlwaysClosed, null);
				try
				{
					// Setting the name
					Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 639430458), Name);
					// Setting the value
					Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 668819663), (this as TIWCustomEditWAP).TextToWML(Text, true));
					// Setting MaxLength
					if (MaxLength != 0)
						Result.AddIntegerParam(fa42545ec325a54d.e23215fe1cb1024a("", 1172367973), MaxLength);
					// In this branch the password parameter comes after MaxLength, the reverse of
					// the XHTML-MP branch order.
					if (PasswordPrompt)
						Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 544160021), fa42545ec325a54d.e23215fe1cb1024a("", 118104295));
					if (TabOrder != -1)
						Result.AddIntegerParam(fa42545ec325a54d.e23215fe1cb1024a("", 1082098395), (int)TabOrder);
				}
				catch (Exception)
				{
					object FreedTag = Result;
					SysUtils.FreeAndNil(ref FreedTag);
					throw;
				}
			}
			return Result;
		} // RenderWAP
		//---------------------------------------------------------------------
		#endregion //Method RenderWAP
		#region Constructor Create
		public TIWCustomEditWAP(Component AOwner)
			:base(AOwner)
		{
		} // Create
		//---------------------------------------------------------------------
		#endregion //Constructor Create
		#region Property Mask
		[Browsable(false)]
		public string Mask
		{
			get
			{
				// Plain field access. The setter accepts any string without checking it, and the
				// value is first used at the next render.
				return FMask;
			}
			set
			{
				FMask = value;
			}
		} // Mask
		//---------------------------------------------------------------------
		#endregion //Property Mask
		#region Property MaxLength
		[Browsable(false)]
		public int MaxLength
		{
			get
			{
				// No range check is done here; 0 is the value that suppresses the length parameter
				// at render time.
				return FMaxLength;
			}
			set
			{
				FMaxLength = value;
			}
		} // MaxLength
		//---------------------------------------------------------------------
		#endregion //Property MaxLength
		#region Property PasswordPrompt
		[Browsable(false)]
		public bool PasswordPrompt
		{
			get
			{
				return FPasswordPrompt;
			}
			set
			{
				FPasswordPrompt = value;
			}
		} // PasswordPrompt
		//---------------------------------------------------------------------
		#endregion //Property PasswordPrompt
		#region Property Required
		[Browsable(false)]
		public bool Required
		{
			get
			{
				// This setting affects XHTML-MP output only.
				return FRequired;
			}
			set
			{
				FRequired = value;
			}
		} // Required
		//---------------------------------------------------------------------
		#endregion //Property Required
		#region Property IIWInputControl.ControlEncode
		protected internal TIWControlEncode ControlEncode
		{
			get
			{
				// A plain pass-through to the base property, like Editable and NonEditableAsLabel
				// below.
				return base.ControlEncode;
			}
			set
			{
				base.ControlEncode = value;
			}
		} // ControlEncode
		//---------------------------------------------------------------------
		#endregion //PROPERTY ControlEncode
		#region Method SetFileValue
		protected internal void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			// A pass-through to the base control; the explicit interface member forwards here.
			base.SetFileValue(AFile);
		} // SetFileValue
		//---------------------------------------------------------------------
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			SetFileValue(AFile);
		} // SetFileValue
		//---------------------------------------------------------------------
		#endregion //Method SetFileValue
		#region Property IIWInputControl.Editable
		protected internal Boolean Editable
		{
			get
			{
				return base.Editable;
			}
			set
			{
				base.Editable = value;
			}
		} // Editable
		//---------------------------------------------------------------------
		#endregion //PROPERTY Editable
		#region Property IIWInputControl.NonEditableAsLabel
		protected internal Boolean NonEditableAsLabel
		{
			get
			{
				return base.NonEditableAsLabel;
			}
			set
			{
				base.NonEditableAsLabel = value;
			}
		} // NonEditableAsLabel
		//---------------------------------------------------------------------
		#endregion //PROPERTY NonEditableAsLabel
		#region Method IIWInputControl.GetInputControlNames
		protected internal void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		} // GetInputControlNames
		//---------------------------------------------------------------------
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames)
		{
			GetInputControlNames(ANames);
		} // GetInputControlNames
		//---------------------------------------------------------------------
		#endregion //METHOD IIWInputControl.GetInputControlNames
		#region Method IIWInputControl.IsForThisControl
		protected internal bool IsForThisControl([In]String AName)
		{
			return base.IsForThisControl(AName);
		} // IsForThisControl
		//---------------------------------------------------------------------
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return IsForThisControl(AName);
		} // IsForThisControl
		//---------------------------------------------------------------------
		#endregion //METHOD IIWInputControl.IsForThisControl
	} // TIWCustomEditWAP
	//------------------------------------------------------------------------
	#endregion //CLASS TIWCustomEditWAP
	#region Class TIWEditWAP
	public class TIWEditWAP : TIWCustomEditWAP
	{
		#region Constructor Create
		/// <summary>
		/// The concrete class adds no behaviour of its own. It re-declares inherited properties as
		/// browsable so they appear in the designer, and each accessor forwards to the base.
		/// </summary>
		public TIWEditWAP(Component AOwner)
			:base(AOwner)
		{
		} // Create
		//---------------------------------------------------------------------
		#endregion //Constructor Create
		#region Property Mask
		[Browsable(true)]
		public new string Mask
		{
			get
			{
				// Forwarding keeps FMask the single store, so a value set through either class is
				// the same value.
				return base.Mask;
			}
			set
			{
				base.Mask = value;
			}
		} // Mask
		//---------------------------------------------------------------------
		#endregion //Property Mask
		#region Property MaxLength
		[Browsable(true)]
		public new int MaxLength
		{
			get
			{
				return base.MaxLength;
			}
			set
			{
				base.MaxLength = value;
			}
		} // MaxLength
		//---------------------------------------------------------------------
		#endregion //Property MaxLength
		#region Property PasswordPrompt
		[Browsable(true)]
		public new bool PasswordPrompt
		{
			get
			{
				return base.PasswordPrompt;
			}
			set
			{
				base.PasswordPrompt = value;
			}
		} // PasswordPrompt
		//---------------------------------------------------------------------
		#endregion //Property PasswordPrompt
		#region Property Required
		[Browsable(true)]
		public new bool Required
		{
			get
			{
				return base.Required;
			}
			set
			{
				base.Required = value;
			}
		} // Required
		//---------------------------------------------------------------------
		#endregion //Property Required
		#region Property Text
		[Browsable(true)]
		[TCaption]
		public new string Text
		{
			// Text is what SetValue overwrites, and it is what both render branches write as the
			// value parameter after TextToWML.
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
		} // Text
		//---------------------------------------------------------------------
		#endregion //Property Text
		#region Property Title
		[Browsable(true)]
		public new string Title
		{
			get
			{
				return base.Title;
			}
			set
			{
				base.Title = value;
			}
		} // Title
		//---------------------------------------------------------------------
		#endregion //Property Title
		#region Property TabOrder
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new TTabOrder TabOrder
		{
			// The declared default of -1 matches the sentinel RenderWAP checks, so a control left
			// at the default writes no tab parameter.
			get
			{
				return base.TabOrder;
			}
			set
			{
				base.TabOrder = value;
			}
		} // TabOrder
		//---------------------------------------------------------------------
		#endregion //Property TabOrder
	} // TIWEditWAP
	//------------------------------------------------------------------------
	#endregion //CLASS TIWEditWAP
} // IWCompEditWAP
