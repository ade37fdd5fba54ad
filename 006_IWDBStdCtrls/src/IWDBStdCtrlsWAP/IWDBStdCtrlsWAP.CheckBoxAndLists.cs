/*
 * Data-aware WAP controls (a check box, a list box, a combo box, a lookup combo box and a lookup
 * list box) tie a rendered input to one field of a TDataSource dataset. Each RenderWap reads the
 * bound field before calling the base class, setting the state that the base then renders
 * (FChecked or FItemIndex). Each SetValue lets the base class take the posted value, turns that
 * state back into field text, and calls Edit on the data source only when the text would change.
 * The lookup variants refill Items and a parallel FKeyItems list from ListSource on every render,
 * showing ListField text but storing KeyField text. Notification drops references to data sources
 * being removed, and the Bridge regions forward input-control members to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWDBStdCtrlsWAP
{
	//----------------------------------------------------------------------------------------------------------------------
	/// <remarks>
	/// <para>
	/// Properties:</para>
	/// <para>
	/// <seealso cref="">/DataField</seealso></para>
	/// <para>
	/// <seealso cref="">/DataSource</seealso></para>
	/// <para>
	/// <seealso cref="">/ValueChecked</seealso></para>
	/// <para>
	/// <seealso cref="">/ValueUnchecked</seealso></para>
	/// </remarks>
	[Borland.Delphi.TUnitNameAttribute("IWDBStdCtrlsWAP")]	public class TIWDBCheckBoxWAP : IWCompCheckBoxWAP.TIWCustomCheckBoxWAP, IWBaseInterfaces.IIWInputControl
	{
		/// <summary>
		/// Name of the field in FDataSource's dataset that the check box reads and writes;
		/// InitControl starts it as an empty string.
		/// </summary>
		protected internal string FDataField;
		/// <summary>
		/// Data source holding the bound field; Notification sets it to null when that component is
		/// removed, and CheckDataSource is given it on every read and write.
		/// </summary>
		protected internal Borland.Vcl.TDataSource FDataSource;
		/// <summary>
		/// Field text that means checked: RenderWap compares the field against it, and SetValue
		/// writes it when FChecked is true.
		/// </summary>
		protected internal string FValueChecked;
		protected internal string FValueUnchecked;

		/// <summary>
		/// Runs the base handling first, then forgets FDataSource if that exact component is the
		/// one being removed, so later RenderWap and SetValue calls don't use a reference to a
		/// removed component.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.Equals(this.FDataSource, AComponent))
				this.FDataSource = null;
		}

		/// <summary>
		/// Unlike the DataField setters of the other classes here, this one also calls Invalidate
		/// after storing the name.
		/// </summary>
		protected internal void SetDataField([In] string AValue)
		{
			this.FDataField = AValue;
			this.Invalidate();
		}

		/// <summary>
		/// Runs after the base class has taken the posted value and updated FChecked, then writes
		/// the matching ValueChecked or ValueUnchecked text into the bound field.
		/// </summary>
		protected internal override void SetValue([In] string AValue)
		{
			base.SetValue(AValue);
			string vStr = null;
			Borland.Vcl.TField vField = null;
			// Everything below runs only when CheckDataSource returns true and fills vField;
			// otherwise the posted value stays in the control and the dataset is untouched.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField))
			{
				// iif picks between the two text values according to FChecked, which the base
				// SetValue has just updated.
				vStr = SWSystem.Units.SWSystem.iif(this.FChecked, this.ValueChecked, this.ValueUnchecked);
				// The comparison ignores case, so with ValueChecked set to Y and field text y
				// nothing is written and the dataset is not put into edit mode.
				if (!Borland.Vcl.Units.SysUtils.AnsiSameText(IWDBCommon.Units.IWDBCommon.GetFieldText(vField), vStr))
				{
					// Edit must come before the assignment to vField.Text, because the dataset has
					// to be in an editable state to accept the new text.
					this.FDataSource.Edit();
					vField.Text = vStr;
				}
			}
		}

		/// <summary>
		/// Sets defaults after the base initialisation; the two value strings come from
		/// e23215fe1cb1024a calls and are interned.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.ValueChecked = string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 98140635));
			this.ValueUnchecked = string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1709639963));
			this.FDataField = "";
		}

		/// <summary>
		/// The Disposed_ flag makes any repeated Destroy call a no-op, so the base Destroy runs at
		/// most once.
		/// </summary>
		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				base.Destroy();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Derives FChecked from the bound field before the base class renders, so the output
		/// always shows the current record rather than the last posted value.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWap(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag Result = null;
			Borland.Vcl.TField vField = null;
			// The check is case-insensitive: with ValueChecked Y and field text y, FChecked
			// becomes true; any other text, including ValueUnchecked, gives false, and no usable
			// field also gives false.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField))
				this.FChecked = Borland.Vcl.Units.SysUtils.AnsiSameText(this.ValueChecked, IWDBCommon.Units.IWDBCommon.GetFieldText(vField));
			else
				this.FChecked = false;
			Result = base.RenderWap(AContext);
			return Result;
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataField"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				string Result = this.FDataField;
				return Result;
			}
			[param: In]
			set
			{
				// Routed through SetDataField so that the Invalidate call happens on every
				// assignment.
				this.SetDataField(value);
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataSource"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				Borland.Vcl.TDataSource Result = this.FDataSource;
				return Result;
			}
			set
			{
				// Stores the reference only; no Invalidate is called, and Notification clears it
				// again if the component is removed.
				this.FDataSource = value;
			}
		}


		/// <summary>
		/// <para>
		/// <seealso cref="FValueChecked"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string ValueChecked
		{
			get
			{
				string Result = this.FValueChecked;
				return Result;
			}
			set
			{
				this.FValueChecked = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FValueUnchecked"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string ValueUnchecked
		{
			get
			{
				string Result = this.FValueUnchecked;
				return Result;
			}
			set
			{
				this.FValueUnchecked = value;
			}
		}

		#region Bridge
		/// <summary>
		/// Forces the static constructor of the IWDBStdCtrlsWAP unit class to run before this type
		/// is first used.
		/// </summary>
		static TIWDBCheckBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
		}

		/// <summary>
		/// Only passes the owner on; field defaults are set in InitControl.
		/// </summary>
		public TIWDBCheckBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{}

		/// <summary>
		/// Bridge accessors with new hide the base members and simply read or write the base
		/// ControlEncode.
		/// </summary>
		protected internal new IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = base.ControlEncode;
			return Result;
		}

		protected internal new void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal new void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		/// <summary>
		/// Explicit interface implementations forward to the public members with the same names,
		/// which in turn call the base class.
		/// </summary>
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}

		protected internal new bool get_Editable()
		{
			bool Result = base.Editable;
			return Result;
		}

		/// <summary>
		/// Overrides the base setter and just assigns the base Editable property.
		/// </summary>
		protected internal override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		protected internal new bool get_NonEditableAsLabel()
		{
			bool Result = base.NonEditableAsLabel;
			return Result;
		}

		protected internal new void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}

		protected internal new void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}

		protected internal new bool IsForThisControl(string AName)
		{
			bool Result = base.IsForThisControl(AName);
			return Result;
		}

		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
		#endregion
	}
	//----------------------------------------------------------------------------------------------------------------------
	/// <remarks>
	/// <para>
	/// Properties:</para>
	/// <para>
	/// <seealso cref="">/DataField</seealso></para>
	/// <para>
	/// <seealso cref="">/DataSource</seealso></para>
	/// <para>
	/// <seealso cref="">/Items</seealso></para>
	/// <para>
	/// <seealso cref="">/ItemIndex</seealso></para>
	/// </remarks>
	[Borland.Delphi.TUnitNameAttribute("IWDBStdCtrlsWAP")]	public class TIWDBListBoxWAP : IWCompListBoxWAP.TIWCustomListBoxWAP, IWBaseInterfaces.IIWInputControl
	{
		/// <summary>
		/// Field in FDataSource whose text is matched against Items to pick the selected row.
		/// </summary>
		protected internal string FDataField;
		protected internal Borland.Vcl.TDataSource FDataSource;
		/// <summary>
		/// Selected row index, with -1 for none; RenderWap derives it from the field, and SetValue
		/// reads it to find the text to store.
		/// </summary>
		internal int FItemIndex;

		/// <summary>
		/// Same removal handling as the check box: FDataSource is cleared only when the removed
		/// component is that data source.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.Equals(this.FDataSource, AComponent))
				this.FDataSource = null;
		}

		/// <summary>
		/// Converts the selected row into field text after the base class has processed the posted
		/// value.
		/// </summary>
		protected internal override void SetValue([In] string AValue)
		{
			base.SetValue(AValue);
			Borland.Vcl.TStringList vItems = null;
			string vStr = null;
			Borland.Vcl.TField vField = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField))
			{
				// Any index of -1 or below stores an empty string, so choosing nothing writes
				// empty text into the field.
				if (this.FItemIndex > -1)
				{
					vItems = this.Items;
					// With ItemsHaveValues, an item like R=Red is read by name, so get_Names gives
					// R and get_Values(R) gives Red, which is what gets stored; without it the
					// whole item text is stored.
					if (this.ItemsHaveValues)
						vStr = vItems.get_Values(vItems.get_Names(this.FItemIndex));
					else
						vStr = this.Items.get_Strings(this.FItemIndex);
				}
				else
					vStr = "";
				// CompStr is a case-sensitive comparison, so a change in letter case alone is
				// written back, unlike the check box.
				if (Borland.Delphi.Units.System.CompStr(IWDBCommon.Units.IWDBCommon.GetFieldText(vField), vStr)!=(int)0)
				{
					this.FDataSource.Edit();
					vField.Text = vStr;
				}
			}
		}

		/// <summary>
		/// Leaves FItemIndex at its default and sets only the data field name.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FDataField = "";
		}

		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				base.Destroy();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Selects the item whose whole text equals the field text before the base class renders.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWap(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag Result = null;
			Borland.Vcl.TField vField = null;
			// IndexOf searches the whole item text: with Items Red and Green and field text Green
			// the index is 1; text Blue gives -1, and an unusable field also gives -1.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField))
				this.FItemIndex = this.Items.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(vField));
			else
				this.FItemIndex = -1;
			Result = base.RenderWap(AContext);
			return Result;
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataField"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				string Result = this.FDataField;
				return Result;
			}
			set
			{
				this.FDataField = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataSource"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				Borland.Vcl.TDataSource Result = this.FDataSource;
				return Result;
			}
			set
			{
				this.FDataSource = value;
			}
		}

		/// <summary>
		/// Wraps the base Items list so that it appears as a browsable property of this class.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TStringList Items
		{
			get
			{
				Borland.Vcl.TStringList Result = base.Items;
				return Result;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FItemIndex"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public int ItemIndex
		{
			get
			{
				int Result = this.FItemIndex;
				return Result;
			}
			// Assigning here sets only the local field; the next RenderWap overwrites it from the
			// bound field.
			set
			{
				this.FItemIndex = value;
			}
		}

		#region Bridge
		static TIWDBListBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
		}

		public TIWDBListBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{}

		protected internal new IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = base.ControlEncode;
			return Result;
		}

		protected internal new void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal new void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}

		/// <summary>
		/// Public accessors over the base Editable property, unlike the protected versions in the
		/// check box.
		/// </summary>
		public bool get_Editable()
		{
			bool Result = base.Editable;
			return Result;
		}

		public override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		protected internal new bool get_NonEditableAsLabel()
		{
			bool Result = base.NonEditableAsLabel;
			return Result;
		}

		protected internal new void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}

		protected internal new void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}

		protected internal new bool IsForThisControl(string AName)
		{
			bool Result = base.IsForThisControl(AName);
			return Result;
		}

		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
		#endregion
	}
	//----------------------------------------------------------------------------------------------------------------------
	/// <remarks>
	/// <para>
	/// Properties:</para>
	/// <para>
	/// <seealso cref="">/DataField</seealso></para>
	/// <para>
	/// <seealso cref="">/DataSource</seealso></para>
	/// <para>
	/// <seealso cref="">/ItemIndex</seealso></para>
	/// <para>
	/// <seealso cref="">/Items</seealso></para>
	/// </remarks>
	[Borland.Delphi.TUnitNameAttribute("IWDBStdCtrlsWAP")]	public class TIWDBComboBoxWAP : IWCompListBoxWAP.TIWCustomComboBoxWAP, IWBaseInterfaces.IIWInputControl
	{
		protected internal string FDataField;
		protected internal Borland.Vcl.TDataSource FDataSource;
		/// <summary>
		/// Selected row index, with -1 for none; set by RenderWap from the field text and read by
		/// SetValue.
		/// </summary>
		internal int FItemIndex;

		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.Equals(this.FDataSource, AComponent))
				this.FDataSource = null;
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			this.FDataField = "";
		}

		/// <summary>
		/// Same flow as the list box, except that an empty result is never written.
		/// </summary>
		protected internal override void SetValue([In] string AValue)
		{
			base.SetValue(AValue);
			Borland.Vcl.TStringList vItems = null;
			string vStr = null;
			Borland.Vcl.TField vField = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField))
			{
				if (this.FItemIndex > -1)
				{
					vItems = this.Items;
					if (this.ItemsHaveValues)
						vStr = vItems.get_Values(vItems.get_Names(this.FItemIndex));
					else
						vStr = this.Items.get_Strings(this.FItemIndex);
				}
				else
					vStr = "";
				// The second test skips writing when the text to store is empty, so selecting
				// nothing (FItemIndex -1) leaves the current field value as it is.
				if (Borland.Delphi.Units.System.CompStr(IWDBCommon.Units.IWDBCommon.GetFieldText(vField), vStr)!=(int)0 && Borland.Delphi.Units.System.CompStr(vStr, "")!=(int)0)
				{
					this.FDataSource.Edit();
					vField.Text = vStr;
				}
			}
		}

		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				base.Destroy();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Picks the item whose full text equals the field text, giving -1 when there is no match
		/// or no usable field.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWap(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag Result = null;
			Borland.Vcl.TField vField = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField))
				this.FItemIndex = this.Items.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(vField));
			else
				this.FItemIndex = -1;
			Result = base.RenderWap(AContext);
			return Result;
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataField"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				string Result = this.FDataField;
				return Result;
			}
			set
			{
				this.FDataField = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataSource"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				Borland.Vcl.TDataSource Result = this.FDataSource;
				return Result;
			}
			set
			{
				this.FDataSource = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FItemIndex"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public int ItemIndex
		{
			get
			{
				int Result = this.FItemIndex;
				return Result;
			}
			set
			{
				this.FItemIndex = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TStringList Items
		{
			get
			{
				Borland.Vcl.TStringList Result = base.Items;
				return Result;
			}
			[param: In]
			set
			{
				base.Items = value;
			}
		}

		#region Bridge
		static TIWDBComboBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
		}

		public TIWDBComboBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{}

		protected internal new IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = base.ControlEncode;
			return Result;
		}

		protected internal new void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal new void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}

		public bool get_Editable()
		{
			bool Result = base.Editable;
			return Result;
		}

		public override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		protected internal new bool get_NonEditableAsLabel()
		{
			bool Result = base.NonEditableAsLabel;
			return Result;
		}

		protected internal new void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}

		protected internal new void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}

		protected internal new bool IsForThisControl(string AName)
		{
			bool Result = base.IsForThisControl(AName);
			return Result;
		}

		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
		#endregion
	}
	//----------------------------------------------------------------------------------------------------------------------
	/// <remarks>
	/// <para>
	/// Properties:</para>
	/// <para>
	/// <seealso cref="">/DataField</seealso></para>
	/// <para>
	/// <seealso cref="">/DataSource</seealso></para>
	/// <para>
	/// <seealso cref="">/KeyField</seealso></para>
	/// <para>
	/// <seealso cref="">/ListField</seealso></para>
	/// <para>
	/// <seealso cref="">/ListSource</seealso></para>
	/// </remarks>
	[Borland.Delphi.TUnitNameAttribute("IWDBStdCtrlsWAP")]	public class TIWDBLookupComboBoxWAP : IWCompListBoxWAP.TIWCustomComboBoxWAP, IWBaseInterfaces.IIWInputControl
	{
		/// <summary>
		/// Field in FDataSource that receives the key of the chosen row.
		/// </summary>
		protected internal string FDataField;
		protected internal Borland.Vcl.TDataSource FDataSource;
		/// <summary>
		/// Field in ListSource whose text is stored into DataField when a row is chosen.
		/// </summary>
		protected internal string FKeyField;
		/// <summary>
		/// Key texts kept in step with Items: entry i is the KeyField text of the row whose
		/// ListField text is Items entry i. The control creates and frees this list itself.
		/// </summary>
		protected internal Borland.Vcl.TStrings FKeyItems;
		/// <summary>
		/// Field in ListSource whose text is shown as each list entry.
		/// </summary>
		protected internal string FListField;
		/// <summary>
		/// Data source that supplies the rows offered in the list; separate from FDataSource.
		/// </summary>
		protected internal Borland.Vcl.TDataSource FListSource;

		/// <summary>
		/// Creates the key list and starts with no selection, using the FItemIndex inherited from
		/// the base class.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FKeyItems = new Borland.Vcl.TStringList();
			this.FItemIndex = -1;
			this.FDataField = "";
			this.FKeyField = "";
			this.FListField = "";
		}

		/// <summary>
		/// Both data source references are checked, because this control can refer to two different
		/// components.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove)
			{
				if (object.Equals(this.FDataSource, AComponent))
					this.FDataSource = null;
				if (object.Equals(this.FListSource, AComponent))
					this.FListSource = null;
			}
		}

		/// <summary>
		/// Maps the selected row to its key text and writes that key into the bound field, or
		/// clears the field.
		/// </summary>
		protected internal override void SetValue([In] string AValue)
		{
			base.SetValue(AValue);
			string vStr = null;
			Borland.Vcl.TField vField = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField))
			{
				// With no selection, vStr takes a fixed string from e23215fe1cb1024a; otherwise it
				// is the key at the same index as the chosen item.
				if (this.ItemIndex == -1)
					vStr = string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1013098147));
				else
					vStr = this.FKeyItems.get_Strings(this.ItemIndex);
				// Edits when the field is null and vStr differs from another fixed string, or when
				// the field text differs from vStr by a case-sensitive comparison.
				if ((vField.IsNull && Borland.Delphi.Units.System.CompStr(vStr, string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1890503069)))!=(int)0) || (Borland.Delphi.Units.System.CompStr(IWDBCommon.Units.IWDBCommon.GetFieldText(vField), vStr)!=(int)0))
				{
					this.FDataSource.Edit();
					// If vStr equals a third fixed string the field is set to null through Clear;
					// any other text is assigned as the field text.
					if (Borland.Delphi.Units.System.CompStr(vStr, string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1419123646)))==(int)0)
						vField.Clear();
					else
						vField.Text = vStr;
				}
			}
		}

		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				// FreeAndNil takes an object reference, so the list goes through a local variable
				// and the nulled result is cast back into FKeyItems.
				object vKeyItems = this.FKeyItems;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref vKeyItems);
				this.FKeyItems = vKeyItems as Borland.Vcl.TStrings;
				base.Destroy();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Rebuilds the list from ListSource and then finds the key of the bound field, so the
		/// rendered choices and the selection reflect the data at render time.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWap(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag Result = null;
			Borland.Vcl.TField vFld = null;
			Borland.Vcl.TField vKey = null;
			// Both lists are emptied together, which keeps their indexes matched even when
			// ListSource cannot be used and nothing is added.
			this.Items.Clear();
			this.FKeyItems.Clear();
			// Both ListField and KeyField must resolve in ListSource; if either fails, the list
			// stays empty.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FListSource, this.ListField, ref vFld) && IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FListSource, this.KeyField, ref vKey))
			{
				// Walks every row from the first; afterwards the ListSource cursor is left at Eof.
				// With rows (1, Apple) and (2, Pear), Items becomes Apple, Pear and FKeyItems
				// becomes 1, 2.
				this.FListSource.DataSet.First();
				while(!this.FListSource.DataSet.Eof)
				{
					this.Items.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(vFld));
					this.FKeyItems.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(vKey));
					this.FListSource.DataSet.Next();
				}
			}
			// If the data field cannot be used, FItemIndex keeps its previous value here, unlike
			// the non-lookup controls, which reset it to -1.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vFld))
			{
				// A null field gives no selection; otherwise the index comes from the key list, so
				// with the rows above field text 2 selects index 1 (Pear) and text 3 gives -1.
				if (vFld.IsNull)
					this.FItemIndex = -1;
				else
					this.FItemIndex = this.FKeyItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(vFld));
			}
			Result = base.RenderWap(AContext);
			return Result;
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataField"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				string Result = this.FDataField;
				return Result;
			}
			set
			{
				this.FDataField = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataSource"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				Borland.Vcl.TDataSource Result = this.FDataSource;
				return Result;
			}
			set
			{
				this.FDataSource = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FKeyField"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string KeyField
		{
			get
			{
				string Result = this.FKeyField;
				return Result;
			}
			set
			{
				this.FKeyField = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FListField"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string ListField
		{
			get
			{
				string Result = this.FListField;
				return Result;
			}
			set
			{
				this.FListField = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FListSource"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TDataSource ListSource
		{
			get
			{
				Borland.Vcl.TDataSource Result = this.FListSource;
				return Result;
			}
			set
			{
				this.FListSource = value;
			}
		}

		#region Bridge
		static TIWDBLookupComboBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
		}

		public TIWDBLookupComboBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{}

		protected internal new IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = base.ControlEncode;
			return Result;
		}

		protected internal new void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal new void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}

		public bool get_Editable()
		{
			bool Result = base.Editable;
			return Result;
		}

		public override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		protected internal new bool get_NonEditableAsLabel()
		{
			bool Result = base.NonEditableAsLabel;
			return Result;
		}

		protected internal new void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}

		protected internal new void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}

		protected internal new bool IsForThisControl(string AName)
		{
			bool Result = base.IsForThisControl(AName);
			return Result;
		}

		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
		#endregion
	}

	//----------------------------------------------------------------------------------------------------------------------
	/// <remarks>
	/// <para>
	/// Properties:</para>
	/// <para>
	/// <seealso cref="">/DataField</seealso></para>
	/// <para>
	/// <seealso cref="">/DataSource</seealso></para>
	/// <para>
	/// <seealso cref="">/KeyField</seealso></para>
	/// <para>
	/// <seealso cref="">/ListField</seealso></para>
	/// <para>
	/// <seealso cref="">/ListSource</seealso></para>
	/// </remarks>
	[Borland.Delphi.TUnitNameAttribute("IWDBStdCtrlsWAP")]	public class TIWDBLookupListBoxWAP : IWCompListBoxWAP.TIWCustomListBoxWAP, IWBaseInterfaces.IIWInputControl
	{
		protected internal string FDataField;
		protected internal Borland.Vcl.TDataSource FDataSource;
		protected internal string FKeyField;
		protected internal Borland.Vcl.TStrings FKeyItems;
		protected internal string FListField;
		protected internal Borland.Vcl.TDataSource FListSource;

		/// <summary>
		/// Same setup as the lookup combo box, except that FItemIndex is not set to -1 here.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FKeyItems = new Borland.Vcl.TStringList();
			this.FDataField = "";
			this.FKeyField = "";
			this.FListField = "";
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove)
			{
				if (object.Equals(this.FDataSource, AComponent))
					this.FDataSource = null;
				if (object.Equals(this.FListSource, AComponent))
					this.FListSource = null;
			}
		}

		/// <summary>
		/// Same key write-back as the lookup combo box, but reading FItemIndex directly instead of
		/// the ItemIndex property.
		/// </summary>
		protected internal override void SetValue([In] string AValue)
		{
			base.SetValue(AValue);
			string vStr = null;
			Borland.Vcl.TField vField = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vField))
			{
				// With no selection, vStr is a fixed string from e23215fe1cb1024a; otherwise it is
				// the key stored at the selected index.
				if (this.FItemIndex == -1)
					vStr = string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1945390257));
				else
					vStr = this.FKeyItems.get_Strings(this.FItemIndex);
				// Edits when the field is null and vStr differs from a fixed string, or when the
				// field text and vStr differ by a case-sensitive comparison.
				if ((vField.IsNull && Borland.Delphi.Units.System.CompStr(vStr, string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1708494808)))!=(int)0) || (Borland.Delphi.Units.System.CompStr(IWDBCommon.Units.IWDBCommon.GetFieldText(vField), vStr)!=(int)0))
				{
					this.FDataSource.Edit();
					// Matching this fixed string clears the field to null; otherwise the key text
					// is assigned.
					if (Borland.Delphi.Units.System.CompStr(vStr, string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 692853807)))==(int)0)
						vField.Clear();
					else
						vField.Text = vStr;
				}
			}
		}

		/// <summary>
		/// Frees the owned key list exactly once, guarded by Disposed_, before the base
		/// destruction.
		/// </summary>
		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				object vKeyItems = this.FKeyItems;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref vKeyItems);
				this.FKeyItems = vKeyItems as Borland.Vcl.TStrings;
				base.Destroy();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Refills the displayed texts and the parallel keys from ListSource, then selects the row
		/// whose key matches the bound field.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWap(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag Result = null;
			Borland.Vcl.TField vFld = null;
			Borland.Vcl.TField vKey = null;
			this.Items.Clear();
			this.FKeyItems.Clear();
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FListSource, this.ListField, ref vFld) && IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FListSource, this.KeyField, ref vKey))
			{
				this.FListSource.DataSet.First();
				while(!this.FListSource.DataSet.Eof)
				{
					this.Items.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(vFld));
					this.FKeyItems.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(vKey));
					this.FListSource.DataSet.Next();
				}
			}
			// When the data field is unavailable, the previous FItemIndex is kept and passed to
			// the base render.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref vFld))
			{
				if (vFld.IsNull)
					this.FItemIndex = -1;
				else
					this.FItemIndex = this.FKeyItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(vFld));
			}
			Result = base.RenderWap(AContext);
			return Result;
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataField"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				string Result = this.FDataField;
				return Result;
			}
			set
			{
				this.FDataField = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FDataSource"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				Borland.Vcl.TDataSource Result = this.FDataSource;
				return Result;
			}
			set
			{
				this.FDataSource = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FKeyField"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string KeyField
		{
			get
			{
				string Result = this.FKeyField;
				return Result;
			}
			set
			{
				this.FKeyField = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FListField"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string ListField
		{
			get
			{
				string Result = this.FListField;
				return Result;
			}
			set
			{
				this.FListField = value;
			}
		}

		/// <summary>
		/// <para>
		/// <seealso cref="FListSource"/>
		/// </para>
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TDataSource ListSource
		{
			get
			{
				Borland.Vcl.TDataSource Result = this.FListSource;
				return Result;
			}
			set
			{
				this.FListSource = value;
			}
		}

		#region Bridge
		/// <summary>
		/// Makes sure the unit class's static constructor has run before this control type is used.
		/// </summary>
		static TIWDBLookupListBoxWAP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
		}

		public TIWDBLookupListBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{}

		protected internal new IWTypes.TIWControlEncode get_ControlEncode()
		{
			IWTypes.TIWControlEncode Result = base.ControlEncode;
			return Result;
		}

		protected internal new void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal new void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}

		public bool get_Editable()
		{
			bool Result = base.Editable;
			return Result;
		}

		public override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		protected internal new bool get_NonEditableAsLabel()
		{
			bool Result = base.NonEditableAsLabel;
			return Result;
		}

		protected internal new void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}

		protected internal new void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}

		protected internal new bool IsForThisControl(string AName)
		{
			bool Result = base.IsForThisControl(AName);
			return Result;
		}

		/// <summary>
		/// Routes the interface call through the hiding method, which defers to the base
		/// IsForThisControl.
		/// </summary>
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
		#endregion
	}
}
