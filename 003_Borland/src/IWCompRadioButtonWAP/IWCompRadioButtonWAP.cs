/*
 * Implements a radio button for WAP pages: XHTML-MP gets a native radio input, WML gets a one-item
 * select list, and a posted string is parsed back into FChecked. SetValue notifies a parent that
 * asks for update notice and then sets FChecked. SetChecked and the Checked property set the state
 * directly, and each change calls Invalidate. RenderWAP does not change FChecked, so the state
 * stays across renders until SetValue or SetChecked changes it. TIWRadioButtonWAP republishes
 * Caption and Checked, and the other members forward the input-control interface to the base
 * control.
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
using IWCompRadioButtonWAP;
using IWCompRadioButtonWAP.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web.UI;

namespace IWCompRadioButtonWAP
{
	/// <summary>
	///  Class TIWCustomRadioButtonWAP
	/// </summary>
	[TUnitName("IWCompRadioButtonWAP")]
	public class TIWCustomRadioButtonWAP: TIWCustomControlWAP, IWBaseInterfaces.IIWInputControl
	{
		/// <summary>
		/// Written by SetValue and SetChecked; read by RenderWAP and by the Checked getter.
		/// </summary>
		protected internal bool FChecked;

		protected internal virtual void SetValue([In] string AValue)
		{
			// A parent that asks for update notice receives the raw string before the state
			// changes.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			// As for the check box: "checked", "on" (what an XHTML-MP browser posts for the input,
			// which has no value) and "0" (the index the WML select posts) mean checked.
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
			// The defaults of 121 by 21 are applied after the base control's defaults and replace
			// them.
			Height = 21;
			Width = 121;
		}

		/// <summary>
		/// XHTML-MP renders a native radio input. WML has no radio button, so, as for the check
		/// box, a one-item select list is rendered, preselected when the button is checked.
		/// </summary>
		public override TIWWAPTag RenderWAP(TIWBaseWAPComponentContext AContext)
		{
			TIWWAPTag Result = null;

			// Special case rendering for XHTMLMP which has native
			// unstyled radio input tags.
			if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP)
			{
				Result = new TIWWAPTag("input", null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
				try
				{
					Result.AddStringParam("type", "radio");
					Result.AddStringParam("title", TextToXHTMLMP(Borland.Delphi.Units.System.GetMetaFromObject(this) as IWBaseWAPControl.TIWBaseWAPControl.MetaTIWBaseWAPControl, Caption, true, false));
					Result.AddStringParam("name", Name);
					if (FChecked)
					{
						Result.AddStringParam("checked", "checked");
					}
				}
				catch
				{
					// If building the tag throws, the partial tag is freed through FreeAndNil, the
					// nil is copied back into Result, and the exception is rethrown.
					object TagObject = Result;
					SysUtils.FreeAndNil(ref TagObject);
					Result = (TIWWAPTag)TagObject;
					throw;
				}
			}
			else
			{
				// The temporary list box is owned by this control and freed in finally, so it
				// exists only for this call.
				IWCompListBoxWAP.TIWCustomListBoxWAP AListbox = new IWCompListBoxWAP.TIWCustomListBoxWAP(this);
				try
				{
					AListbox.Name = Name;
					AListbox.Items.Add(Caption);
					AListbox.RequireSelection = true;
					if (FChecked)
					{
						// Preselecting index 0 ties the select to the "0" value that SetValue
						// reads back as checked.
						AListbox.ItemIndex = 0;
					}
					// The WML select is rendered with the same check-box select type that the
					// check box uses.
					Result = AListbox.RenderWML(AContext, TSelectControlType.sctCheckBox);
				}
				finally
				{
					AListbox.Free();
				}
			}
			// FChecked is left as it is, so the rendered state carries into the next render.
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
		/// Runs the unit's static constructor before this type is used, so unit-level setup is in
		/// place.
		/// </summary>
		static TIWCustomRadioButtonWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButtonWAP.Units.IWCompRadioButtonWAP).TypeHandle);
		}

		public TIWCustomRadioButtonWAP(Component AOwner): base(AOwner)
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
		/// Interface properties route through the protected accessors to the base control's own
		/// properties.
		/// </summary>
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
	}

	/// <summary>
	///  Class TIWRadioButtonWAP
	/// </summary>
	[TUnitName("IWCompRadioButtonWAP")]
	public class TIWRadioButtonWAP: TIWCustomRadioButtonWAP
	{
		/// <exclude/>
		[System.Runtime.CompilerServices.SpecialName]
		[return: TCaption]
		public string get_Caption()
		{
			// The caption accessors publish the inherited caption, and stored_Caption defers to
			// the base to decide whether the caption is saved.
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
			// Redeclared to make Checked visible in the designer; a new value still goes through
			// SetChecked and Invalidate.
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
		static TIWRadioButtonWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompRadioButtonWAP.Units.IWCompRadioButtonWAP).TypeHandle);
		}

		/// <exclude/>
		public TIWRadioButtonWAP(Component AOwner): base(AOwner)
		{
		}
	}
}
