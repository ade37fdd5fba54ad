/*
 * Renders a WAP checkbox control and keeps its checked state, with a subclass that republishes
 * Caption and Checked for the designer. A posted value arrives through SetValue, which notifies
 * the parent when the parent asks for updates and then sets FChecked from a case-insensitive
 * string match. For XHTML-MP output, RenderWAP writes one input tag. For any other output type it
 * builds a one-item list box and renders it as a WML checkbox select. Each successful render
 * clears FChecked afterwards, so the state shown on one page lasts only until the next SetValue or
 * Checked assignment. The remaining members pass IIWInputControl calls through to the base
 * control.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWTypes;
using IWWapTag;
using IWCompListBoxWAP;
namespace IWCompCheckBoxWAP
{
	#region Class TIWCustomCheckBoxWAP
	public class TIWCustomCheckBoxWAP : IWControlWAP.TIWCustomControlWAP, IWBaseInterfaces.IIWInputControl
	{
		#region Variables
		/// <summary>
		/// Backing store for Checked. SetValue and SetChecked write it, and it is reset to false at
		/// the end of every RenderWAP that completes.
		/// </summary>
		protected internal bool FChecked;
		#endregion //VARIABLES
		#region Method SetValue
		protected internal virtual void SetValue([In]String AValue)
		{
			// The parent hears about the raw incoming string before FChecked changes, so a
			// listener sees the value as posted rather than the parsed boolean.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			// There are three accepted strings, compared without regard to letter case. Any other
			// value, including an empty one, leaves the box unchecked, and a value that differs
			// from an accepted string only in case still counts as checked.
			FChecked = SysUtils.AnsiSameText(AValue, fa42545ec325a54d.e23215fe1cb1024a("", 121528454)) || SysUtils.AnsiSameText(AValue, fa42545ec325a54d.e23215fe1cb1024a("", 1624637425)) || SysUtils.AnsiSameText(AValue, fa42545ec325a54d.e23215fe1cb1024a("", 599676434));
			// Marks the control for redraw, since its state may have changed.
			Invalidate();
		} // SetValue
		//---------------------------------------------------------------------
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			// Routes the interface call to the virtual method, so a subclass override of SetValue
			// is also reached through IIWInputControl.
			SetValue(AValue);
		} // SetValue
		//---------------------------------------------------------------------
		#endregion //Method SetValue
		#region Method SetChecked
		protected internal void SetChecked([In]Boolean AValue)
		{
			// Sets the state directly and notifies no parent, unlike SetValue.
			FChecked = AValue;
			Invalidate();
		} // SetChecked
		//---------------------------------------------------------------------
		#endregion //Method SetChecked
		#region Method Init
		protected internal override void InitControl()
		{
			base.InitControl();
			// Applied after the base initialisation, so this default size of 21 by 121 wins over
			// anything the base sets.
			Height = 21;
			Width = 121;
		} // InitControl
		//---------------------------------------------------------------------
		#endregion //Method Init
		#region Method RenderWAP
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			TIWWAPTag Result;
			TIWCustomListBoxWAP MyListBox;
			// Only XHTML-MP output gets a direct input tag; every other output type takes the
			// list-box path below.
			if (AContext.PageContext.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP)
			{
				Result = new TIWWAPTag(fa42545ec325a54d.e23215fe1cb1024a("", 542346492));
				try
				{
					// Setting the input type as checkbox
					Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1192918981), fa42545ec325a54d.e23215fe1cb1024a("", 1615473319));
					// Setting the value to the caption
					Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 581770642), (this as TIWCustomCheckBoxWAP).TextToXHTMLMP(Caption, true));
					// Setting the name
					Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 1032022180), Name);
					// Check if it is checked
					if (Checked)
						Result.AddStringParam(fa42545ec325a54d.e23215fe1cb1024a("", 755549829), fa42545ec325a54d.e23215fe1cb1024a("", 1599754456));
				}
				catch (Exception)
				{
					// If adding any parameter fails, the half-built tag is freed and the exception
					// rethrown, so the caller never receives a partial tag.
					object FreedTag = Result;
					SysUtils.FreeAndNil(ref FreedTag);
					throw;
				}
			}
			else
			{
				// A temporary list box owned by this control stands in for the checkbox. It has
				// one item holding the caption, and that item is selected when the box is checked.
				MyListBox = new TIWCustomListBoxWAP(this);
				try
				{
					// Gives the list box the same name as this control, so the rendered select
					// carries this control's name.
					MyListBox.Name = Name;
					MyListBox.Items.Add(Caption);
					MyListBox.RequireSelection = true;
					// Index 0 is the only item, so selecting it is how the checked state reaches
					// the WML output.
					if (FChecked)
						MyListBox.ItemIndex = 0;
					Result = MyListBox.RenderWML(AContext, IWCompListBoxWAP.TSelectControlType.sctCheckBox);
				}
				finally
				{
					// The list box is freed whether or not rendering succeeds; only the returned
					// tag outlives this method.
					MyListBox.Free();
				}
			}
			// Clears the state after either branch has built its tag. A later page shows the box
			// ticked only if SetValue or the Checked setter sets it again first. If building the
			// tag threw, this line is never reached and the state is kept.
			SetChecked(false);
			return Result;
		} // RenderWAP
		//---------------------------------------------------------------------
		#endregion //Method RenderWAP
		#region Property Checked
		[Browsable(false)]
		public Boolean Checked
		{
			get
			{
				return FChecked;
			}
			[param: In]
			set
			{
				// Goes through SetChecked, so every assignment also invalidates the control.
				SetChecked(value);
			}
		} // Checked
		//---------------------------------------------------------------------
		#endregion //PROPERTY Checked
		#region Constructor Create
		public TIWCustomCheckBoxWAP(Component AOwner)
			:base(AOwner)
		{
		} // Create
		//---------------------------------------------------------------------
		#endregion //Constructor Create
		#region Property IIWInputControl.ControlEncode
		protected internal TIWControlEncode ControlEncode
		{
			get
			{
				// A plain pass-through to the base property; Editable and NonEditableAsLabel below
				// follow the same pattern.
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
			// A pass-through to the base control; the explicit interface member below forwards
			// here.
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
	} // TIWCustomCheckBoxWAP
	//------------------------------------------------------------------------
	#endregion //CLASS TIWCustomCheckBoxWAP
	#region Class TIWCheckBoxWAP
	public class TIWCheckBoxWAP : TIWCustomCheckBoxWAP
	{
		#region Property stored_Caption
		/// <summary>
		/// Caption is republished on the concrete class, and reads and writes go straight to the
		/// base property.
		/// </summary>
		public new String Caption
		{
			[return: TCaption]
			get
			{
				return base.Caption;
			}
			[param: In]
			[param: TCaption]
			set
			{
				base.Caption = value;
			}
		} // Caption
		//---------------------------------------------------------------------
		public new bool stored_Caption()
		{
			// Leaves the decision on whether Caption is stored to the base implementation.
			return base.stored_Caption();
		} // stored_Caption
		//---------------------------------------------------------------------
		#endregion //PROPERTY stored_Caption
		#region Property Checked
		[Browsable(true)]
		public new Boolean Checked
		{
			// Checked is re-declared only to make it browsable in the designer. Both accessors
			// forward, so the setter still invalidates and RenderWAP still resets the value.
			get
			{
				return base.Checked;
			}
			[param: In]
			set
			{
				base.Checked = value;
			}
		} // Checked
		//---------------------------------------------------------------------
		#endregion //PROPERTY Checked
		#region Constructor Create
		public TIWCheckBoxWAP(Component AOwner)
			:base(AOwner)
		{
		} // Create
		//---------------------------------------------------------------------
		#endregion //Constructor Create
	} // TIWCheckBoxWAP
	//------------------------------------------------------------------------
	#endregion //CLASS TIWCheckBoxWAP
} // IWCompCheckBoxWAP
