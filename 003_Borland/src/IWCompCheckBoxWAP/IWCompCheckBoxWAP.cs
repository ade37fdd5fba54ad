/*
 * Implements a check box for WAP pages, which renders as a native checkbox input in XHTML-MP or as
 * a one-item select list in WML, and reads back the posted value. SetValue parses a posted string
 * into FChecked after telling a parent that wants update notice. RenderWAP writes FChecked into
 * the tag and then clears it, so the next post must set it again. The Checked property and
 * SetChecked set the state directly, and every state change calls Invalidate. TIWCheckBoxWAP
 * republishes Caption and Checked for the designer, and the remaining members forward the
 * input-control interface to the base control.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl;
using IWBaseInterfaces;
using IWBaseWAPControl;
using IWCompListBoxWAP;
using IWHTMLControls;
using IWGlobal;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWTypes;
using IWTypes.Units;
using IWWapTag;
using IWWAPControls;
using IWWAPRenderContext;
using IWControlWAP;
using IWCompCheckBoxWAP;
using IWCompCheckBoxWAP.Units;
using IWCompRadioButtonWAP;
using IWCompRadioButtonWAP.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web.UI;

namespace IWCompCheckBoxWAP
{
	/// <summary>
	///  Class TIWCustomCheckBoxWAP
	/// </summary>
	[TUnitName("IWCompCheckBoxWAP")]
	public partial class TIWCustomCheckBoxWAP: TIWCustomControlWAP, IWBaseInterfaces.IIWInputControl
	{
		/// <summary>
		/// Checked state that RenderWAP reads; SetValue sets it from posted data, SetChecked sets
		/// it directly, and each completed render clears it.
		/// </summary>
		protected internal bool FChecked;

		protected internal virtual void SetValue([In] string AValue)
		{
			// The parent is told of the raw posted value before FChecked changes, so a listener
			// that reads Checked still sees the old state.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			// The comparison ignores case, so "ON" or "Checked" give true, while "1", "off" or an
			// empty string give false.
			FChecked = SysUtils.AnsiSameText(AValue, "checked") || SysUtils.AnsiSameText(AValue, "0") || SysUtils.AnsiSameText(AValue, "on");
			Invalidate();
		}
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}

		protected internal void SetChecked([In] bool AValue)
		{
			FChecked = AValue;
			Invalidate();
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// A new control defaults to 121 wide by 21 high; these are set after the base
			// defaults, so they replace them.
			Height = 21;
			Width = 121;
		}

		public override TIWWAPTag RenderWAP(TIWBaseWAPComponentContext AContext)
		{
			TIWWAPTag Result = null;

			if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP)
			{
				// XHTML-MP path: if building the input fails, the half-built tag is freed and the
				// exception is rethrown.
				Result = new TIWWAPTag("input", null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
				try
				{
					Result.AddStringParam("type", "checkbox");
					Result.AddStringParam("title", TextToXHTMLMP(Borland.Delphi.Units.System.GetMetaFromObject(this) as IWBaseWAPControl.TIWBaseWAPControl.MetaTIWBaseWAPControl, Caption, true, false));
					Result.AddStringParam("name", Name);
					if (FChecked)
					{
						Result.AddStringParam("checked", "checked");
					}
				}
				catch
				{
					object TagObject = Result;
					SysUtils.FreeAndNil(ref TagObject);
					Result = (TIWWAPTag)TagObject;
					throw;
				}
			}
			else
			{
				// WML path: a temporary list box owned by this control, whose only item is the
				// caption. Index 0 is preselected when checked, which matches the "0" that
				// SetValue accepts back as checked.
				IWCompListBoxWAP.TIWCustomListBoxWAP AListbox = new IWCompListBoxWAP.TIWCustomListBoxWAP(this);
				try
				{
					AListbox.Name = Name;
					AListbox.Items.Add(Caption);
					AListbox.RequireSelection = true;
					if (FChecked)
					{
						AListbox.ItemIndex = 0;
					}
					Result = AListbox.RenderWML(AContext, TSelectControlType.sctCheckBox);
				}
				finally
				{
					// The list box lives only for this call and is freed whether or not rendering
					// throws.
					AListbox.Free();
				}
			}
			// Because the state is cleared after each render, the box is checked on the next
			// request only if a posted value sets it again through SetValue; otherwise it reads as
			// unchecked.
			SetChecked(false);
			return Result;
		}
		
		[Browsable(false)]
		public bool Checked
		{
			get
			{
				return FChecked;
			}

			[param: In]
			set
			{
				SetChecked(value);
			}
		}

		/// <summary>
		/// Runs the unit's static constructor first, so unit-level setup is done before this type
		/// is used.
		/// </summary>
		static TIWCustomCheckBoxWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckBoxWAP.Units.IWCompCheckBoxWAP).TypeHandle);
		}

		public TIWCustomCheckBoxWAP(Component AOwner): base(AOwner)
		{
		}
		
		/// <exclude/>
		protected internal IWTypes.TIWControlEncode get_ControlEncode()
		{
			return base.ControlEncode;
		}

		/// <exclude/>
		protected internal void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		/// <exclude/>
		protected internal void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}

		/// <exclude/>
		protected internal bool get_Editable()
		{
			return base.Editable;
		}

		protected internal virtual void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		/// <exclude/>
		protected internal bool get_NonEditableAsLabel()
		{
			return base.NonEditableAsLabel;
		}

		/// <exclude/>
		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		
		/// <exclude/>
		protected internal void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}

		/// <exclude/>
		protected internal bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
		/// <summary>
		/// Interface properties go through the protected accessors, which read and write the base
		/// control's own properties.
		/// </summary>
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
	}

	/// <summary>
	///  Class TIWCheckBoxWAP
	/// </summary>
	[TUnitName("IWCompCheckBoxWAP")]
	public class TIWCheckBoxWAP: TIWCustomCheckBoxWAP
	{
		/// <exclude/>
		[System.Runtime.CompilerServices.SpecialName]
		[return: TCaption]
		public string get_Caption()
		{
			return base.Caption;
		}

		/// <exclude/>
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Caption([In] [TCaption] string Value)
		{
			base.Caption = Value;
		}
		
		/// <exclude/>
		public bool stored_Caption()
		{
			return base.stored_Caption();
		}

		/// <exclude/>
		[Browsable(true)]
		public bool Checked
		{
			// Checked is redeclared only to show it in the designer; reads and writes still go
			// through the base property and SetChecked.
			get
			{
				return base.Checked;
			}

			[param: In]
			set
			{
				base.Checked = value;
			}
		}

		/// <exclude/>
		static TIWCheckBoxWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckBoxWAP.Units.IWCompCheckBoxWAP).TypeHandle);
		}

		/// <exclude/>
		public TIWCheckBoxWAP(Component AOwner): base(AOwner)
		{
		}
	}
}
