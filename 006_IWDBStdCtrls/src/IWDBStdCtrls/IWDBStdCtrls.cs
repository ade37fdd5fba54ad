/*
 * Binds IntraWeb label, list box, lookup combo box and lookup list box controls to dataset fields
 * through a data source. Each control keeps its own data link and data source reference, and
 * clears that reference when it is told the data source is being removed. Before each HTML or
 * async render, CheckData pulls the current field value into the caption or selection. When the
 * browser posts a selection, SetValue writes the chosen value or key back into the field, putting
 * the dataset into edit mode only when the text differs. The lookup controls also keep a key list
 * that runs in parallel with the displayed items, so an item index maps to a key.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWCompLabel;
using IWCompListbox;
using IWControl;
using IWDBCommon;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWXMLTag;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBStdCtrls
{
	internal static class StringCompare
	{
		/// <summary>
		/// Ordinal comparison in which null counts as an empty string, so comparing null with ""
		/// gives 0. Callers here only test the result for equality with zero, never its sign.
		/// </summary>
		internal static int Compare(string Left, string Right)
		{
			return string.CompareOrdinal(Left ?? "", Right ?? "");
		}
	}

	[TUnitName("IWDBStdCtrls")]
	public class TIWDBLabel : TIWCustomLabel
	{
		/// <summary>
		/// Created in InitControl and freed in Destroy; DataSource_Write keeps its DataSource equal
		/// to FDataSource.
		/// </summary>
		internal TIWDataLink FDataLink;

		protected internal string FDataField;

		protected internal TDataSource FDataSource;

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool AutoSize
		{
			get
			{
				bool result = base.AutoSize;
				return result;
			}
			set
			{
				base.AutoSize = value;
			}
		}

		[Browsable(true)]
		public string DataField
		{
			get
			{
				string result = FDataField;
				return result;
			}
			set
			{
				FDataField = value;
			}
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource result = FDataSource;
				return result;
			}
			[param: In]
			set
			{
				DataSource_Write(value);
			}
		}

		[Browsable(true)]
		public new string FriendlyName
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
		/// MethodImplOptions.Synchronized makes each of these event accessors lock the instance
		/// while it reads or replaces the inherited async handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncClick()
		{
			TIWAsyncEvent result = base.OnAsyncClick;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncClick(TIWAsyncEvent Value)
		{
			base.OnAsyncClick = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseDown()
		{
			TIWAsyncEvent result = base.OnAsyncMouseDown;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseDown(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseDown = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseMove()
		{
			TIWAsyncEvent result = base.OnAsyncMouseMove;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseMove(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseMove = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseOver()
		{
			TIWAsyncEvent result = base.OnAsyncMouseOver;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseOver(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseOver = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseOut()
		{
			TIWAsyncEvent result = base.OnAsyncMouseOut;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseOut(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseOut = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncMouseUp()
		{
			TIWAsyncEvent result = base.OnAsyncMouseUp;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseUp(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseUp = Value;
		}

		/// <summary>
		/// Updates the stored reference and the data link together so they always point at the same
		/// data source.
		/// </summary>
		internal void DataSource_Write([In] TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}

		protected override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			// Drops the reference when the bound data source is removed, so later CheckData calls
			// see no data source rather than a removed component.
			if (AOperation == TOperation.opRemove && object.Equals((object)FDataSource, (object)AComponent))
			{
				FDataSource = null;
			}
		}

		/// <summary>
		/// Painting shows the DataField name, or the component Name when no field is set, instead
		/// of field data; the dataset is not read here.
		/// </summary>
		protected override void Paint()
		{
			if (StringCompare.Compare(DataField, "") == 0)
			{
				base.Caption = base.Name;
			}
			else
			{
				base.Caption = DataField;
			}
			base.Paint();
		}

		/// <summary>
		/// The data link is created after base initialisation and holds this control as its owner;
		/// DataField starts empty, so CheckData finds no field until one is assigned.
		/// </summary>
		protected override void InitControl()
		{
			base.InitControl();
			FDataLink = new TIWDataLink(this);
			FDataField = "";
		}

		/// <summary>
		/// Fills the caption from the field's DisplayText when the data source and field resolve,
		/// otherwise blanks the caption, so an unbound label renders empty.
		/// </summary>
		protected internal virtual void CheckData()
		{
			TField field = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref field))
			{
				base.Caption = field.DisplayText;
			}
			else
			{
				base.Caption = "";
			}
		}

		/// <summary>
		/// Disposed_ makes repeated calls no-ops. FreeAndNil works through an object local because
		/// its ref parameter is untyped, and the cast back leaves FDataLink null; the link is freed
		/// before the base class is destroyed.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object obj = FDataLink;
				SysUtils.FreeAndNil(ref obj);
				FDataLink = (obj as TIWDataLink);
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// CheckData runs first so the rendered caption reflects the dataset's current record at
		/// render time.
		/// </summary>
		public override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			TIWXMLTag result = base.RenderAsync(AContext);
			return result;
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			TIWHTMLTag result = base.RenderHTML(AContext);
			return result;
		}

		public TIWDBLabel(Component AOwner)
			: base(AOwner)
		{
		}
	}
	[TUnitName("IWDBStdCtrls")]
	public class TIWDBListbox : TIWCustomListbox
	{
		internal TIWDataLink FDataLink;

		/// <summary>
		/// Defaults to true in InitControl; when set, the field text is trimmed before it is
		/// matched against the items.
		/// </summary>
		protected internal bool FTrimValues;

		protected internal bool FAutoEditable;

		protected internal string FDataField;

		protected internal TDataSource FDataSource;

		[Browsable(true)]
		public bool TrimValues
		{
			get
			{
				bool result = FTrimValues;
				return result;
			}
			set
			{
				FTrimValues = value;
			}
		}

		[Browsable(true)]
		public bool AutoEditable
		{
			get
			{
				bool result = FAutoEditable;
				return result;
			}
			set
			{
				FAutoEditable = value;
			}
		}

		[Browsable(true)]
		public string DataField
		{
			get
			{
				string result = FDataField;
				return result;
			}
			set
			{
				FDataField = value;
			}
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource result = FDataSource;
				return result;
			}
			[param: In]
			set
			{
				DataSource_Write(value);
			}
		}

		[Browsable(true)]
		public new string FriendlyName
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
		public new TStringList Items
		{
			get
			{
				TStringList result = base.Items;
				return result;
			}
			set
			{
				base.Items = value;
			}
		}

		[Browsable(true)]
		public new int ItemIndex
		{
			get
			{
				int result = base.ItemIndex;
				return result;
			}
			set
			{
				base.ItemIndex = value;
			}
		}

		[Browsable(true)]
		public new bool Sorted
		{
			get
			{
				bool result = base.Sorted;
				return result;
			}
			set
			{
				base.Sorted = value;
			}
		}

		internal void DataSource_Write([In] TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}

		protected override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == TOperation.opRemove && object.Equals((object)FDataSource, (object)AComponent))
			{
				FDataSource = null;
			}
		}

		/// <summary>
		/// After the base class applies the posted value, the selected entry is read back: the
		/// value part when items are name=value pairs, otherwise the whole string, and "" when
		/// nothing is selected. For example, with Items "Red=1","Blue=2" and index 1 selected, the
		/// result is "2". The field is put into edit and written only when its text differs, so
		/// reposting the same selection leaves the dataset untouched.
		/// </summary>
		protected override void SetValue([In] string AValue)
		{
			base.SetValue(AValue);
			string result;
			TField field = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref field))
			{
				if (FItemIndex > -1)
				{
					TStringList items = Items;
					result = (base.ItemsHaveValues ? items.get_Values(items.get_Names(FItemIndex)) : ((TStrings)Items).get_Strings(FItemIndex));
				}
				else
				{
					result = "";
				}
				if (StringCompare.Compare(IWDBCommon.Units.IWDBCommon.GetFieldText(field), result) != 0)
				{
					FDataSource.Edit();
					field.Text = result;
				}
			}
		}

		protected override void InitControl()
		{
			base.InitControl();
			// TrimValues defaults to true, so field text with surrounding spaces still matches an
			// item.
			FTrimValues = true;
			FDataLink = new TIWDataLink(this);
			FDataField = "";
		}

		/// <summary>
		/// Maps the field value to a selected index, which becomes -1 when nothing matches or the
		/// field cannot be resolved.
		/// </summary>
		protected internal virtual void CheckData()
		{
			TField field = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref field))
			{
				// With name=value items, the loop scans entries in order and stops at the first
				// whose value part equals the (optionally trimmed) field text. For Items
				// "Red=1","Blue=2" and field text " 2 " with TrimValues on, the text becomes "2"
				// and index 1 is chosen. An empty item list skips the loop and leaves -1.
				if (base.ItemsHaveValues)
				{
					FItemIndex = -1;
					string str = SWSystem.Units.SWSystem.iif(TrimValues, SysUtils.Trim(IWDBCommon.Units.IWDBCommon.GetFieldText(field)), IWDBCommon.Units.IWDBCommon.GetFieldText(field));
					int arg = checked(((TStrings)Items).Count - 1);
					int num = 0;
					if (arg >= num)
					{
						arg = checked(arg + 1);
						TStringList items = default(TStringList);
						do
						{
							items = Items;
							if (StringCompare.Compare(((TStrings)items).get_Values(((TStrings)items).get_Names(num)), str) == 0)
							{
								FItemIndex = num;
								break;
							}
							num = checked(num + 1);
						}
						while (num != arg);
					}
				}
				else
				{
					// Without pairs, the whole item string is matched through IndexOf, which
					// yields -1 when the text is absent. Editable follows the dataset's edit mode
					// only on this path when AutoEditable is set.
					FItemIndex = ((TStrings)Items).IndexOf(SWSystem.Units.SWSystem.iif(TrimValues, SysUtils.Trim(IWDBCommon.Units.IWDBCommon.GetFieldText(field)), IWDBCommon.Units.IWDBCommon.GetFieldText(field)));
					if (FAutoEditable)
					{
						base.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
					}
				}
			}
			else
			{
				// An unresolved data source or field clears the selection, and with AutoEditable
				// the control becomes read-only.
				FItemIndex = -1;
				if (FAutoEditable)
				{
					base.Editable = false;
				}
			}
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				object obj = FDataLink;
				SysUtils.FreeAndNil(ref obj);
				FDataLink = (obj as TIWDataLink);
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			TIWXMLTag result = base.RenderAsync(AContext);
			return result;
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			TIWHTMLTag result = base.RenderHTML(AContext);
			return result;
		}

		public TIWDBListbox(Component AOwner)
			: base(AOwner)
		{
		}
	}
	[TUnitName("IWDBStdCtrls")]
	public partial class TIWDBLookupComboBox : TIWCustomComboBox
	{
		internal TIWDataLink FDataLink;

		protected internal bool FAutoEditable;

		protected internal string FDataField;

		protected internal TDataSource FDataSource;

		protected internal bool FDisableWhenEmpty;

		protected internal string FKeyField;

		/// <summary>
		/// Key strings parallel to the displayed items: the key at position i belongs to the item
		/// at position i. KeyValue and SetValue translate between index and key through it.
		/// </summary>
		protected internal TStrings FKeyItems;

		protected internal string FListField;

		protected internal TDataSource FListSource;

		/// <summary>
		/// Holds a key value assigned through KeyValue while the control is not bound to a
		/// resolvable data field.
		/// </summary>
		protected internal object FKeyValue;

		[Browsable(false)]
		public object KeyValue
		{
			[return: Variant]
			get
			{
				object result = KeyValue_Read();
				return result;
			}
			[param: In]
			[param: Variant]
			set
			{
				KeyValue_Write(value);
			}
		}

		[Browsable(true)]
		public bool AutoEditable
		{
			get
			{
				bool result = FAutoEditable;
				return result;
			}
			set
			{
				FAutoEditable = value;
			}
		}

		[Browsable(true)]
		public string DataField
		{
			get
			{
				string result = FDataField;
				return result;
			}
			set
			{
				FDataField = value;
			}
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource result = FDataSource;
				return result;
			}
			[param: In]
			set
			{
				DataSource_Write(value);
			}
		}

		[Browsable(true)]
		public new string FriendlyName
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
		public string KeyField
		{
			get
			{
				string result = FKeyField;
				return result;
			}
			set
			{
				FKeyField = value;
			}
		}

		[Browsable(true)]
		public string ListField
		{
			get
			{
				string result = FListField;
				return result;
			}
			set
			{
				FListField = value;
			}
		}

		[Browsable(true)]
		public TDataSource ListSource
		{
			get
			{
				TDataSource result = FListSource;
				return result;
			}
			set
			{
				FListSource = value;
			}
		}

		[Browsable(true)]
		public bool DisableWhenEmpty
		{
			get
			{
				bool result = FDisableWhenEmpty;
				return result;
			}
			[param: In]
			set
			{
				DisableWhenEmpty_Write(value);
			}
		}

		internal void DataSource_Write([In] TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}

		/// <summary>
		/// Returns the key string of the selected item, or -1 (as a small integer) when the key
		/// list is shorter than the index. With no selection it returns a null variant if the data
		/// field resolves, or else the stored FKeyValue.
		/// </summary>
		[return: Variant]
		internal object KeyValue_Read()
		{
			object result;
			TField field = null;
			if (FItemIndex != -1)
			{
				result = (FKeyItems.Count > FItemIndex) ? ((object)FKeyItems.get_Strings(FItemIndex)) : ((object)(sbyte)(-1));
			}
			else if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref field))
			{
				result = Borland.Vcl.Units.Variants.Null();
			}
			else
			{
				result = FKeyValue;
			}
			return result;
		}

		/// <summary>
		/// Selects the item whose key equals the value's string form, which gives -1 when there is
		/// no such key. For keys "10","20", assigning 20 selects index 1. The raw value is kept in
		/// FKeyValue only when no data field resolves.
		/// </summary>
		internal void KeyValue_Write([In][Variant] object Value)
		{
			FItemIndex = FKeyItems.IndexOf(Convert.ToString(Value));
			TField field = null;
			if (!IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref field))
			{
				FKeyValue = Value;
			}
		}

		/// <summary>
		/// Invalidates only on an actual change, so setting the same value twice triggers no
		/// redraw.
		/// </summary>
		internal void DisableWhenEmpty_Write([In] bool Value)
		{
			if (FDisableWhenEmpty != Value)
			{
				FDisableWhenEmpty = Value;
				Invalidate();
			}
		}

		protected override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			// Either reference can point at the removed component, so both are checked
			// independently.
			if (AOperation == TOperation.opRemove)
			{
				if (object.Equals((object)FDataSource, (object)AComponent))
				{
					FDataSource = null;
				}
				if (object.Equals((object)FListSource, (object)AComponent))
				{
					FListSource = null;
				}
			}
		}

		/// <summary>
		/// The index is captured before the base class applies the post, so the unbound branch can
		/// detect a change from a selection to none.
		/// </summary>
		protected override void SetValue([In] string AValue)
		{
			int itemIndex = base.ItemIndex;
			// When a data source is assigned, a post is ignored unless its dataset is being edited
			// or inserted or the control is Editable; the selection then stays as it was.
			if ((object)FDataSource != null)
			{
				TDataSetState state = FDataSource.State;
				if (state != TDataSetState.dsEdit && state != TDataSetState.dsInsert && !base.Editable)
				{
					return;
				}
			}
			base.SetValue(AValue);
			TField field = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref field))
			{
				// Looks up the key of the newly selected item, or "" when nothing is selected.
				string text = base.ItemIndex == -1 ? "" : FKeyItems.get_Strings(base.ItemIndex);
				// Compare treats null as "", so the first test is true for a null field with a
				// non-empty key. The field is written when that holds or when its text differs
				// from the key. An empty key clears the field to null rather than storing an empty
				// string.
				if ((field.IsNull && StringCompare.Compare(text, (string)null) != 0) || StringCompare.Compare(IWDBCommon.Units.IWDBCommon.GetFieldText(field), text) != 0)
				{
					FDataSource.Edit();
					if (StringCompare.Compare(text, "") == 0)
					{
						field.Clear();
					}
					else
					{
						field.Text = text;
					}
				}
			}
			else if (base.ItemIndex != itemIndex && base.ItemIndex == -1)
			{
				FKeyValue = Borland.Vcl.Units.Variants.Null();
			}
		}

		protected override void InitControl()
		{
			base.InitControl();
			FDataLink = new TIWDataLink(this);
			FKeyItems = new TStringList();
			FItemIndex = -1;
			FDataField = "";
			FKeyField = "";
			// DisableWhenEmpty defaults to true, so an empty list renders disabled unless this is
			// changed.
			FDisableWhenEmpty = true;
			FListField = "";
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				object obj = FDataLink;
				SysUtils.FreeAndNil(ref obj);
				FDataLink = (obj as TIWDataLink);
				obj = FKeyItems;
				SysUtils.FreeAndNil(ref obj);
				FKeyItems = (obj as TStrings);
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// CheckData runs before the item count is tested, so the decision uses the list as it
		/// stands for this render.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			TIWHTMLTag result;
			if (((TStrings)base.Items).Count == 0)
			{
				// Enabled is switched off only for this render and then set back to its saved
				// value, so the property keeps its value after rendering.
				if (FDisableWhenEmpty)
				{
					bool saveEnabled = base.Enabled;
					base.Enabled = false;
					result = base.RenderHTML(AContext);
					base.Enabled = saveEnabled;
				}
				else
				{
					// When the list is empty and not disabled, a single selected OPTION with VALUE
					// -1 and the no-selection text is appended, so the rendered select still
					// offers one entry.
					result = base.RenderHTML(AContext);
					TIWHTMLTag obj = result.Contents.AddTag("OPTION", false);
					((TIWMarkupLanguageTag)obj).Add("SELECTED");
					((TIWMarkupLanguageTag)obj).AddIntegerParam("VALUE", -1);
					((TIWMarkupLanguageTagCollection)obj.Contents).AddText(FNoSelectionText, false);
				}
			}
			else
			{
				result = base.RenderHTML(AContext);
			}
			return result;
		}

		public override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			TIWXMLTag result = base.RenderAsync(AContext);
			return result;
		}

		public TIWDBLookupComboBox(Component AOwner)
			: base(AOwner)
		{
		}
	}
	[TUnitName("IWDBStdCtrls")]
	public class TIWDBLookupListBox : TIWCustomListbox
	{
		internal TIWDataLink FDataLink;

		protected internal bool FAutoEditable;

		protected internal string FDataField;

		protected internal TDataSource FDataSource;

		protected internal string FKeyField;

		protected internal TStrings FKeyItems;

		protected internal string FListField;

		protected internal TDataSource FListSource;

		[Browsable(true)]
		public bool AutoEditable
		{
			get
			{
				bool result = FAutoEditable;
				return result;
			}
			set
			{
				FAutoEditable = value;
			}
		}

		[Browsable(true)]
		public string DataField
		{
			get
			{
				string result = FDataField;
				return result;
			}
			set
			{
				FDataField = value;
			}
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource result = FDataSource;
				return result;
			}
			[param: In]
			set
			{
				DataSource_Write(value);
			}
		}

		[Browsable(true)]
		public new string FriendlyName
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
		public string KeyField
		{
			get
			{
				string result = FKeyField;
				return result;
			}
			set
			{
				FKeyField = value;
			}
		}

		[Browsable(true)]
		public string ListField
		{
			get
			{
				string result = FListField;
				return result;
			}
			set
			{
				FListField = value;
			}
		}

		[Browsable(true)]
		public TDataSource ListSource
		{
			get
			{
				TDataSource result = FListSource;
				return result;
			}
			set
			{
				FListSource = value;
			}
		}

		internal void DataSource_Write([In] TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}

		protected override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == TOperation.opRemove)
			{
				if (object.Equals((object)FDataSource, (object)AComponent))
				{
					FDataSource = null;
				}
				if (object.Equals((object)FListSource, (object)AComponent))
				{
					FListSource = null;
				}
			}
		}

		/// <summary>
		/// Uses the selected index to look up the key in FKeyItems, giving "" when nothing is
		/// selected. It writes the key to the field only when the field is null with a non-empty
		/// key or its text differs, and clears the field for an empty key.
		/// </summary>
		protected override void SetValue([In] string AValue)
		{
			base.SetValue(AValue);
			TField field = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref field))
			{
				string text = FItemIndex == -1 ? "" : FKeyItems.get_Strings(FItemIndex);
				if ((field.IsNull && StringCompare.Compare(text, (string)null) != 0) || StringCompare.Compare(IWDBCommon.Units.IWDBCommon.GetFieldText(field), text) != 0)
				{
					FDataSource.Edit();
					if (StringCompare.Compare(text, "") == 0)
					{
						field.Clear();
					}
					else
					{
						field.Text = text;
					}
				}
			}
		}

		protected override void InitControl()
		{
			base.InitControl();
			FDataLink = new TIWDataLink(this);
			FKeyItems = new TStringList();
			FDataField = "";
			FKeyField = "";
			FListField = "";
		}

		/// <summary>
		/// Rebuilds the displayed items and the parallel key list from scratch on every call, so
		/// both lists always match the list source at render time.
		/// </summary>
		protected internal virtual void CheckData()
		{
			base.Items.Clear();
			FKeyItems.Clear();
			TField field = null;
			TField field2 = null;
			// Both the list field and the key field must resolve on the list source; if either
			// fails, the lists stay empty.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, ListField, ref field) && IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, KeyField, ref field2))
			{
				// Walks the list dataset from its first record to Eof, adding the display text and
				// the key text for each row, so the lists stay index-aligned. The walk moves the
				// list dataset's cursor, which is left at the end.
				FListSource.DataSet.First();
				while (!FListSource.DataSet.Eof)
				{
					((TStrings)base.Items).Add(IWDBCommon.Units.IWDBCommon.GetFieldText(field));
					FKeyItems.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(field2));
					FListSource.DataSet.Next();
				}
			}
			TField field3 = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref field3))
			{
				// A null data field gives no selection; otherwise the field text is searched for
				// among the keys. For list rows (1,"Alpha") and (2,"Beta") and a data field
				// holding 2, the key "2" is at index 1, so "Beta" is selected.
				FItemIndex = field3.IsNull ? (-1) : FKeyItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(field3));
				if (FAutoEditable)
				{
					base.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
				}
			}
			else if (FAutoEditable)
			{
				base.Editable = false;
			}
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				object obj = FDataLink;
				SysUtils.FreeAndNil(ref obj);
				FDataLink = (obj as TIWDataLink);
				obj = FKeyItems;
				SysUtils.FreeAndNil(ref obj);
				FKeyItems = (obj as TStrings);
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// CheckData runs before each render, so items, keys and selection are reloaded from both
		/// data sources every time.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			TIWHTMLTag result = base.RenderHTML(AContext);
			return result;
		}

		public override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			TIWXMLTag result = base.RenderAsync(AContext);
			return result;
		}

		public TIWDBLookupListBox(Component AOwner)
			: base(AOwner)
		{
		}
	}
}
