// Stand-in for the VCL Db unit: data sets, fields, data sources, data links and bookmarks, handing on to
// System.Data - a data set's records are the rows of a DataTable the caller fills (TDataSet.Table); moving, editing,
// inserting, posting, cancelling and deleting work on that table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    public enum TFieldType
    {
        ftUnknown, ftString, ftSmallint, ftInteger, ftWord, ftBoolean, ftFloat, ftCurrency, ftBCD, ftDate, ftTime, ftDateTime,
        ftBytes, ftVarBytes, ftAutoInc, ftBlob, ftMemo, ftGraphic, ftFmtMemo, ftParadoxOle, ftDBaseOle, ftTypedBinary, ftCursor,
        ftFixedChar, ftWideString, ftLargeint, ftADT, ftArray, ftReference, ftDataSet, ftOraBlob, ftOraClob, ftVariant, ftInterface,
        ftIDispatch, ftGuid, ftTimeStamp, ftFMTBcd,
    }

    public enum TDataSetState { dsInactive, dsBrowse, dsEdit, dsInsert, dsSetKey, dsCalcFields, dsFilter, dsNewValue, dsOldValue, dsCurValue, dsBlockRead, dsInternalCalc, dsOpening }

    public enum TDataEvent
    {
        deFieldChange, deRecordChange, deDataSetChange, deDataSetScroll, deLayoutChange, deUpdateRecord, deUpdateState,
        deCheckBrowseMode, dePropertyChange, deFieldListChange, deFocusControl, deParentScroll, deConnectChange, deReconcileError, deDisabledStateChange,
    }

    public delegate void TFieldGetTextEvent(TField Sender, ref string Text, bool DisplayText);
    public delegate void TFieldNotifyEvent(TField Sender);
    public delegate void TDataChangeEvent(object Sender, TField Field);
    public delegate void TDataSetNotifyEvent(TDataSet DataSet);

    public class EDatabaseError : Exception { public EDatabaseError(string Msg) : base(Msg) { } }

    /// <summary>One column of a data set: reads and writes the current record's value.</summary>
    public class TField : Component
    {
        /// <summary>"class of TField".</summary>
        public class MetaTField : TClassReference
        {
            public static MetaTField Instance = new MetaTField();
            public MetaTField() { FInstanceTypeHandle = typeof(TField).TypeHandle; }
            /// <summary>True when the referenced class is a blob field class.</summary>
            public virtual bool IsBlob() { return typeof(TBlobField).IsAssignableFrom(InstanceType); }
        }

        TDataSet FDataSet;
        string FFieldName = string.Empty;
        string FDisplayLabel;
        TFieldType FDataType;
        public int Size;
        public bool Visible = true;
        public bool ReadOnly;
        public bool Required;
        public TAlignment Alignment = TAlignment.taLeftJustify;
        public TFieldGetTextEvent OnGetText;
        public TFieldNotifyEvent OnChange;
        public TFieldNotifyEvent OnValidate;

        public TField(Component AOwner) { TComponentHelper.Create(this, AOwner); }

        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.set_Name(this, value); } }
        /// <summary>
        /// The setter moves the field between data sets whatever their state. The VCL raises an
        /// error when either data set is open.
        /// </summary>
        public TDataSet DataSet { get { return FDataSet; } set { if (FDataSet != null) FDataSet.Fields.Remove(this); FDataSet = value; if (value != null) value.Fields.Add(this); } }
        internal void SetDataSetField(TDataSet D) { FDataSet = D; }
        public string FieldName { get { return FFieldName; } set { FFieldName = value ?? string.Empty; } }
        public TFieldType DataType { get { return FDataType; } }
        protected internal void SetDataType(TFieldType Value) { FDataType = Value; }
        public string DisplayLabel { get { return string.IsNullOrEmpty(FDisplayLabel) ? FFieldName : FDisplayLabel; } set { FDisplayLabel = value; } }
        public string DisplayName { get { return DisplayLabel; } }
        public int Index { get { return FDataSet == null ? -1 : FDataSet.Fields.IndexOf(this); } }
        public virtual bool IsBlob() { return false; }

        /// <summary>The value in the current record (null when there is none or it is NULL).</summary>
        public object Value
        {
            // With no data set the getter gives null. The VCL raises its 'has no dataset' error
            // for reads too, as this setter does.
            get { object v = FDataSet == null ? null : FDataSet.GetFieldValue(this); return v is DBNull ? null : v; }
            set
            {
                if (FDataSet == null) throw new EDatabaseError("Field '" + FFieldName + "' has no dataset");
                if (OnValidate != null) OnValidate(this);
                FDataSet.SetFieldValue(this, value == null ? (object)DBNull.Value : ConvertIn(value));
                if (OnChange != null) OnChange(this);
            }
        }

        protected virtual object ConvertIn(object V) { return V; }

        public bool IsNull { get { return Value == null; } }
        public void Clear() { Value = null; }

        public virtual string AsString
        {
            get { object v = Value; return v == null ? string.Empty : Convert.ToString(v, CultureInfo.CurrentCulture); }
            set { Value = value; }
        }
        public int AsInteger { get { object v = Value; return v == null ? 0 : Convert.ToInt32(v, CultureInfo.CurrentCulture); } set { Value = value; } }
        public long AsLargeInt { get { object v = Value; return v == null ? 0 : Convert.ToInt64(v, CultureInfo.CurrentCulture); } set { Value = value; } }
        public double AsFloat { get { object v = Value; return v == null ? 0 : Convert.ToDouble(v, CultureInfo.CurrentCulture); } set { Value = value; } }
        public bool AsBoolean { get { object v = Value; return v != null && Convert.ToBoolean(v, CultureInfo.CurrentCulture); } set { Value = value; } }
        /// <summary>
        /// A null value gives DateTime.MinValue here. The VCL gives a zero TDateTime.
        /// </summary>
        public DateTime AsDateTime { get { object v = Value; return v == null ? DateTime.MinValue : Convert.ToDateTime(v, CultureInfo.CurrentCulture); } set { Value = value; } }

        protected virtual string GetText(bool ADisplayText) { return AsString; }

        string TextOf(bool Display)
        {
            string s = GetText(Display);
            if (OnGetText != null) OnGetText(this, ref s, Display);
            return s;
        }

        public string Text { get { return TextOf(false); } set { AsString = value; } }
        public string DisplayText { get { return TextOf(true); } }
    }

    /// <summary>The class reference of a field class T ("class of T", a TFieldClass): each field class below names its own, so
    /// the class of a field object is a TFieldClass (IsBlob...).</summary>
    public class TFieldClassOf<T> : TField.MetaTField where T : TField
    {
        public TFieldClassOf() { FInstanceTypeHandle = typeof(T).TypeHandle; }
    }

    public class TStringField : TField { public class Meta : TFieldClassOf<TStringField> { } public TStringField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftString); Size = 20; } }
    public class TNumericField : TField { public class Meta : TFieldClassOf<TNumericField> { } public string DisplayFormat = string.Empty; public TNumericField(Component AOwner) : base(AOwner) { Alignment = TAlignment.taRightJustify; } }
    public class TIntegerField : TNumericField { public class Meta : TFieldClassOf<TIntegerField> { } public TIntegerField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftInteger); } protected override object ConvertIn(object V) { return Convert.ToInt32(V, CultureInfo.CurrentCulture); } }
    public class TSmallintField : TIntegerField { public class Meta : TFieldClassOf<TSmallintField> { } public TSmallintField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftSmallint); } }
    public class TWordField : TIntegerField { public class Meta : TFieldClassOf<TWordField> { } public TWordField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftWord); } }
    public class TAutoIncField : TIntegerField { public class Meta : TFieldClassOf<TAutoIncField> { } public TAutoIncField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftAutoInc); } }
    public class TLargeintField : TNumericField { public class Meta : TFieldClassOf<TLargeintField> { } public TLargeintField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftLargeint); } protected override object ConvertIn(object V) { return Convert.ToInt64(V, CultureInfo.CurrentCulture); } }
    public class TFloatField : TNumericField
    {
        public class Meta : TFieldClassOf<TFloatField> { }
        public TFloatField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftFloat); }
        protected override object ConvertIn(object V) { return Convert.ToDouble(V, CultureInfo.CurrentCulture); }
        protected override string GetText(bool ADisplayText)
        {
            object v = Value;
            if (v == null) return string.Empty;
            double d = Convert.ToDouble(v, CultureInfo.CurrentCulture);
            return ADisplayText && !string.IsNullOrEmpty(DisplayFormat) ? d.ToString(DisplayFormat.Replace("#,##", "#,##"), CultureInfo.CurrentCulture) : d.ToString(CultureInfo.CurrentCulture);
        }
    }
    public class TBCDField : TNumericField { public class Meta : TFieldClassOf<TBCDField> { } public TBCDField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftBCD); } protected override object ConvertIn(object V) { return Convert.ToDecimal(V, CultureInfo.CurrentCulture); } }
    public class TBooleanField : TField
    {
        public class Meta : TFieldClassOf<TBooleanField> { }
        public string DisplayValues = "True;False";
        public TBooleanField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftBoolean); }
        protected override object ConvertIn(object V)
        {
            string s = V as string;
            if (s != null) { string[] dv = DisplayValues.Split(';'); if (string.Equals(s, dv[0], StringComparison.OrdinalIgnoreCase)) return true; if (dv.Length > 1 && string.Equals(s, dv[1], StringComparison.OrdinalIgnoreCase)) return false; }
            return Convert.ToBoolean(V, CultureInfo.CurrentCulture);
        }
        protected override string GetText(bool ADisplayText)
        {
            object v = Value; if (v == null) return string.Empty;
            string[] dv = DisplayValues.Split(';');
            return Convert.ToBoolean(v, CultureInfo.CurrentCulture) ? dv[0] : (dv.Length > 1 ? dv[1] : string.Empty);
        }
    }
    public class TDateTimeField : TField
    {
        public class Meta : TFieldClassOf<TDateTimeField> { }
        public string DisplayFormat = string.Empty;
        public TDateTimeField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftDateTime); }
        protected override object ConvertIn(object V) { return V is string ? DateTime.Parse((string)V, CultureInfo.CurrentCulture) : Convert.ToDateTime(V, CultureInfo.CurrentCulture); }
        protected virtual string DefaultFormat { get { return "G"; } }
        protected override string GetText(bool ADisplayText)
        {
            object v = Value; if (v == null) return string.Empty;
            DateTime d = Convert.ToDateTime(v, CultureInfo.CurrentCulture);
            return d.ToString(ADisplayText && !string.IsNullOrEmpty(DisplayFormat) ? DisplayFormat : DefaultFormat, CultureInfo.CurrentCulture);
        }
    }
    public class TTimeField : TDateTimeField { public class Meta : TFieldClassOf<TTimeField> { } public TTimeField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftTime); } protected override string DefaultFormat { get { return "T"; } } }
    public class TGuidField : TStringField { public class Meta : TFieldClassOf<TGuidField> { } public TGuidField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftGuid); Size = 38; } }
    public class TVariantField : TField { public class Meta : TFieldClassOf<TVariantField> { } public TVariantField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftVariant); } }

    /// <summary>A large binary or text value.</summary>
    public class TBlobField : TField, IAssignable
    {
        public class Meta : TFieldClassOf<TBlobField> { }
        /// <summary>Assigning a blob field to a picture (Picture.Assign(Field)) loads the image its bytes hold; an empty
        /// field leaves the picture empty.</summary>
        void IAssignable.AssignTo(MarshalByRefObject Dest)
        {
            TPicture p = Dest as TPicture;
            if (p == null) { TPersistentHelper.AssignTo(this, Dest); return; }
            byte[] b = AsBytes;
            if (b.Length == 0) { p.Graphic = null; return; }
            TBitmap g = new TBitmap();
            g.LoadFromClr(new System.IO.MemoryStream(b));
            p.Graphic = g;
        }
        void IAssignable.DefineProperties(TFiler Filer) { }
        MarshalByRefObject IAssignable.GetOwner() { return DataSet; }
        public TBlobField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftBlob); }
        public override bool IsBlob() { return true; }
        public byte[] AsBytes
        {
            get { object v = Value; if (v == null) return new byte[0]; byte[] b = v as byte[]; return b ?? System.Text.Encoding.Default.GetBytes(Convert.ToString(v, CultureInfo.CurrentCulture)); }
            set { Value = value; }
        }
        public override string AsString
        {
            get { object v = Value; if (v == null) return string.Empty; byte[] b = v as byte[]; return b != null ? System.Text.Encoding.Default.GetString(b) : Convert.ToString(v, CultureInfo.CurrentCulture); }
            set { Value = DataType == TFieldType.ftMemo || DataType == TFieldType.ftFmtMemo ? (object)value : System.Text.Encoding.Default.GetBytes(value ?? string.Empty); }
        }
        public void SaveToStream(TStream Stream) { byte[] b = AsBytes; Stream.Write(b, 0, b.Length); }
    }
    public class TMemoField : TBlobField { public class Meta : TFieldClassOf<TMemoField> { } public TMemoField(Component AOwner) : base(AOwner) { SetDataType(TFieldType.ftMemo); } }

    /// <summary>The fields of a data set.</summary>
    public class TFields : MarshalByRefObject, IEnumerable
    {
        readonly List<TField> FList = new List<TField>();
        readonly TDataSet FDataSet;
        public TFields(TDataSet ADataSet) { FDataSet = ADataSet; }
        public int Count { get { return FList.Count; } }
        public TField get_Fields(int Index) { return FList[Index]; }
        /// <summary>
        /// Adding the same field object twice is ignored, and two fields with the same FieldName
        /// are accepted. The VCL's TFields.Add raises a duplicate field name error.
        /// </summary>
        public void Add(TField Field) { if (!FList.Contains(Field)) { FList.Add(Field); Field.SetDataSetField(FDataSet); } }
        public void Remove(TField Field) { if (FList.Remove(Field)) Field.SetDataSetField(null); }
        public int IndexOf(TField Field) { return FList.IndexOf(Field); }
        public TField FindField(string FieldName) { foreach (TField f in FList) if (string.Equals(f.FieldName, FieldName, StringComparison.OrdinalIgnoreCase)) return f; return null; }
        public TField FieldByName(string FieldName) { TField f = FindField(FieldName); if (f == null) throw new EDatabaseError("Field '" + FieldName + "' not found"); return f; }
        public void GetFieldNames(TStrings List) { foreach (TField f in FList) List.Add(f.FieldName); }
        public IEnumerator GetEnumerator() { return FList.GetEnumerator(); }
    }

    /// <summary>
    /// A set of records. The records are the rows of Table (a DataTable the caller fills); Fields are made from its columns
    /// when the data set opens. The current record moves with First/Next/...; Edit/Insert/Append work on a buffer that Post
    /// writes into the table (Cancel drops it).
    /// </summary>
    public class TDataSet : Component
    {
        readonly TFields FFields;
        readonly List<TDataSource> FDataSources = new List<TDataSource>();
        readonly List<TDataSet> FDetails = new List<TDataSet>();
        DataTable FTable;
        TDataSetState FState;
        int FRecNo = -1;
        bool FBof, FEof = true;
        object[] FBuffer;
        int FInsertAt = -1;
        int FDisableCount;
        public TDataSetNotifyEvent BeforeOpen, AfterOpen, BeforeClose, AfterClose, BeforePost, AfterPost, BeforeEdit, AfterEdit,
            BeforeInsert, AfterInsert, BeforeCancel, AfterCancel, BeforeDelete, AfterDelete, BeforeScroll, AfterScroll, OnNewRecord;

        public TDataSet(Component AOwner) { TComponentHelper.Create(this, AOwner); FFields = new TFields(this); }

        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.set_Name(this, value); } }

        /// <summary>The table holding the records (made empty on first use; the caller adds columns and rows).</summary>
        public DataTable Table
        {
            get { if (FTable == null) FTable = new DataTable(Name); return FTable; }
            set { bool a = Active; if (a) Close(); FTable = value; if (a) Open(); }
        }

        public TFields Fields { get { return FFields; } }
        public TFields FieldList { get { return FFields; } }
        public int FieldCount { get { return FFields.Count; } }
        public TDataSetState State { get { return FState; } }
        public bool Active { get { return FState != TDataSetState.dsInactive; } set { if (value) Open(); else Close(); } }
        public bool Bof { get { return FBof; } }
        public bool Eof { get { return FEof; } }
        /// <summary>
        /// Modified is true whenever an edit or insert buffer exists, from the moment Edit or
        /// Insert starts. In the VCL it becomes true only after a field is changed. So here
        /// CheckBrowseMode posts an unchanged edit rather than cancelling it.
        /// </summary>
        public bool Modified { get { return FBuffer != null; } }
        public virtual bool CanModify { get { return true; } }
        public bool IsEmpty() { return RecordCount == 0; }
        public int RecordCount { get { return FTable == null ? 0 : Rows().Count; } }
        List<DataRow> Rows()
        {
            List<DataRow> l = new List<DataRow>();
            if (FTable != null) foreach (DataRow r in FTable.Rows) if (r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached) l.Add(r);
            return l;
        }

        static TField MakeField(DataColumn C)
        {
            Type t = C.DataType;
            TField f;
            if (t == typeof(string)) f = C.MaxLength > 8000 || C.MaxLength < 0 && false ? (TField)new TMemoField(null) : new TStringField(null) { Size = C.MaxLength > 0 ? C.MaxLength : 255 };
            else if (t == typeof(int)) f = C.AutoIncrement ? new TAutoIncField(null) : new TIntegerField(null);
            else if (t == typeof(short) || t == typeof(sbyte) || t == typeof(byte)) f = new TSmallintField(null);
            else if (t == typeof(ushort)) f = new TWordField(null);
            else if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) f = new TLargeintField(null);
            else if (t == typeof(double) || t == typeof(float)) f = new TFloatField(null);
            else if (t == typeof(decimal)) f = new TBCDField(null);
            else if (t == typeof(bool)) f = new TBooleanField(null);
            else if (t == typeof(DateTime)) f = new TDateTimeField(null);
            else if (t == typeof(TimeSpan)) f = new TTimeField(null);
            else if (t == typeof(Guid)) f = new TGuidField(null);
            else if (t == typeof(byte[])) f = new TBlobField(null);
            else f = new TVariantField(null);
            f.FieldName = C.ColumnName;
            f.ReadOnly = C.ReadOnly;
            f.Required = !C.AllowDBNull;
            if (!string.IsNullOrEmpty(C.Caption) && C.Caption != C.ColumnName) f.DisplayLabel = C.Caption;
            return f;
        }

        public void Open()
        {
            if (Active) return;
            if (BeforeOpen != null) BeforeOpen(this);
            // Fields made from the columns on the first Open are kept after Close. A later Open,
            // including the one the Table setter performs, reuses them even if the new table's
            // columns differ. The VCL destroys such default fields when the data set closes.
            if (FFields.Count == 0)
                foreach (DataColumn c in Table.Columns) FFields.Add(MakeField(c));
            FState = TDataSetState.dsBrowse;
            FRecNo = RecordCount > 0 ? 0 : -1;
            FBof = true; FEof = RecordCount == 0;
            DataEvent(TDataEvent.deUpdateState, null);
            DataEvent(TDataEvent.deLayoutChange, null);
            if (AfterOpen != null) AfterOpen(this);
        }

        public void Close()
        {
            if (!Active) return;
            if (BeforeClose != null) BeforeClose(this);
            FBuffer = null;
            FState = TDataSetState.dsInactive;
            FRecNo = -1; FBof = false; FEof = true;
            DataEvent(TDataEvent.deUpdateState, null);
            if (AfterClose != null) AfterClose(this);
        }

        public void Refresh() { CheckBrowseMode(); Resync(); }
        void Resync() { int n = RecordCount; if (FRecNo >= n) FRecNo = n - 1; if (n > 0 && FRecNo < 0) FRecNo = 0; DataEvent(TDataEvent.deDataSetChange, null); }

        void CheckActive() { if (!Active) throw new EDatabaseError("Cannot perform this operation on a closed dataset"); }

        public void CheckBrowseMode()
        {
            CheckActive();
            DataEvent(TDataEvent.deCheckBrowseMode, null);
            if (FState == TDataSetState.dsEdit || FState == TDataSetState.dsInsert) { DataEvent(TDataEvent.deUpdateRecord, null); if (Modified) Post(); else Cancel(); }
        }

        void Scrolled(int Distance)
        {
            if (AfterScroll != null) AfterScroll(this);
            DataEvent(TDataEvent.deDataSetScroll, Distance);
        }

        public void First() { CheckBrowseMode(); if (BeforeScroll != null) BeforeScroll(this); int old = FRecNo; FRecNo = RecordCount > 0 ? 0 : -1; FBof = true; FEof = RecordCount == 0; Scrolled(FRecNo - old); }
        public void Last() { CheckBrowseMode(); if (BeforeScroll != null) BeforeScroll(this); int old = FRecNo; FRecNo = RecordCount - 1; FEof = true; FBof = RecordCount == 0; Scrolled(FRecNo - old); }
        public void Next() { MoveBy(1); }
        public void Prior() { MoveBy(-1); }

        /// <summary>Moves Distance records; returns how many it moved. Bof/Eof tell whether it hit an end.</summary>
        public int MoveBy(int Distance)
        {
            CheckBrowseMode();
            int n = RecordCount;
            if (Distance == 0) return 0;
            FBof = false; FEof = false;
            if (BeforeScroll != null) BeforeScroll(this);
            int target = FRecNo + Distance;
            if (target >= n) { target = n - 1; FEof = true; }
            if (target < 0) { target = n > 0 ? 0 : -1; FBof = true; }
            if (n == 0) { FBof = true; FEof = true; }
            int moved = target - FRecNo;
            FRecNo = target;
            Scrolled(moved);
            return moved;
        }

        /// <summary>1-based number of the current record (0 when there is none).</summary>
        public int RecNo
        {
            get { return FState == TDataSetState.dsInsert ? FInsertAt + 1 : FRecNo + 1; }
            set { MoveBy(value - 1 - FRecNo); }
        }

        /// <summary>Marks the current record: its position in the table as text.</summary>
        public string Bookmark
        {
            get { DataRow r = CurrentRow(); return r == null ? string.Empty : FTable.Rows.IndexOf(r).ToString(CultureInfo.InvariantCulture); }
            set
            {
                int i;
                if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) || FTable == null || i < 0 || i >= FTable.Rows.Count) throw new EDatabaseError("Record not found");
                int idx = Rows().IndexOf(FTable.Rows[i]);
                if (idx < 0) throw new EDatabaseError("Record not found");
                MoveBy(idx - FRecNo);
            }
        }

        public bool BookmarkValid(string Bookmark) { int i; return int.TryParse(Bookmark, out i) && FTable != null && i >= 0 && i < FTable.Rows.Count && FTable.Rows[i].RowState != DataRowState.Deleted; }

        // TBookmark (IntPtr): the table position of the record plus one; zero is no bookmark.
        static string BookmarkText(IntPtr Bookmark) { return ((long)Bookmark - 1).ToString(CultureInfo.InvariantCulture); }
        /// <summary>A bookmark of the current record (zero when there is none).</summary>
        public IntPtr GetBookmark() { int i; return int.TryParse(Bookmark, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? new IntPtr(i + 1) : IntPtr.Zero; }
        public bool BookmarkValid(IntPtr Bookmark) { return Bookmark != IntPtr.Zero && BookmarkValid(BookmarkText(Bookmark)); }
        public void GotoBookmark(IntPtr Bookmark) { this.Bookmark = BookmarkText(Bookmark); }

        DataRow CurrentRow() { List<DataRow> l = Rows(); return FRecNo >= 0 && FRecNo < l.Count ? l[FRecNo] : null; }

        internal object GetFieldValue(TField F)
        {
            if (!Active) return null;
            int col = FTable == null ? -1 : FTable.Columns.IndexOf(F.FieldName);
            if (col < 0) return null;
            if (FBuffer != null) return FBuffer[col];
            DataRow r = CurrentRow();
            return r == null ? null : r[col];
        }

        internal void SetFieldValue(TField F, object V)
        {
            CheckActive();
            if (F.ReadOnly) throw new EDatabaseError("Field '" + F.DisplayName + "' cannot be modified");
            if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert) Edit();
            int col = FTable.Columns.IndexOf(F.FieldName);
            if (col < 0) throw new EDatabaseError("Field '" + F.FieldName + "' has no column");
            FBuffer[col] = V;
            DataEvent(TDataEvent.deFieldChange, F);
        }

        public void Edit()
        {
            CheckActive();
            if (FState == TDataSetState.dsEdit || FState == TDataSetState.dsInsert) return;
            DataRow r = CurrentRow();
            if (r == null) { Insert(); return; }
            if (BeforeEdit != null) BeforeEdit(this);
            FBuffer = r.ItemArray;
            FState = TDataSetState.dsEdit;
            DataEvent(TDataEvent.deUpdateState, null);
            if (AfterEdit != null) AfterEdit(this);
        }

        void StartInsert(int At)
        {
            CheckBrowseMode();
            if (BeforeInsert != null) BeforeInsert(this);
            FBuffer = new object[FTable.Columns.Count];
            for (int i = 0; i < FBuffer.Length; i++) { DataColumn c = FTable.Columns[i]; FBuffer[i] = c.DefaultValue ?? DBNull.Value; }
            FInsertAt = At;
            FState = TDataSetState.dsInsert;
            if (OnNewRecord != null) OnNewRecord(this);
            DataEvent(TDataEvent.deUpdateState, null);
            if (AfterInsert != null) AfterInsert(this);
        }

        public void Insert() { StartInsert(Math.Max(0, FRecNo)); }

        public void Post()
        {
            CheckActive();
            // Outside edit and insert states Post simply returns here. The VCL raises a 'not in
            // edit or insert mode' database error instead.
            if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert) return;
            DataEvent(TDataEvent.deUpdateRecord, null);
            if (BeforePost != null) BeforePost(this);
            foreach (TField f in FFields)
                if (f.Required && FBuffer[FTable.Columns.IndexOf(f.FieldName)] is DBNull && !(f is TAutoIncField))
                    throw new EDatabaseError("Field '" + f.DisplayName + "' must have a value");
            if (FState == TDataSetState.dsEdit)
            {
                DataRow r = CurrentRow();
                r.ItemArray = FBuffer;
            }
            else
            {
                DataRow r = FTable.NewRow();
                for (int i = 0; i < FBuffer.Length; i++) if (!FTable.Columns[i].AutoIncrement || !(FBuffer[i] is DBNull)) r[i] = FBuffer[i];
                List<DataRow> l = Rows();
                int at = Math.Min(FInsertAt, l.Count);
                int tableIndex = at < l.Count ? FTable.Rows.IndexOf(l[at]) : FTable.Rows.Count;
                FTable.Rows.InsertAt(r, tableIndex);
                FRecNo = Rows().IndexOf(r);
            }
            FBuffer = null;
            FState = TDataSetState.dsBrowse;
            FBof = false; FEof = false;
            DataEvent(TDataEvent.deUpdateState, null);
            DataEvent(TDataEvent.deDataSetChange, null);
            if (AfterPost != null) AfterPost(this);
        }

        public void Cancel()
        {
            if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert) return;
            if (BeforeCancel != null) BeforeCancel(this);
            FBuffer = null;
            FState = TDataSetState.dsBrowse;
            DataEvent(TDataEvent.deUpdateState, null);
            DataEvent(TDataEvent.deDataSetChange, null);
            if (AfterCancel != null) AfterCancel(this);
        }

        public void Delete()
        {
            CheckActive();
            if (FState == TDataSetState.dsInsert) { Cancel(); return; }
            DataRow r = CurrentRow();
            if (r == null) throw new EDatabaseError("Cannot perform this operation on an empty dataset");
            if (BeforeDelete != null) BeforeDelete(this);
            FBuffer = null; FState = TDataSetState.dsBrowse;
            FTable.Rows.Remove(r);
            int n = RecordCount;
            if (FRecNo >= n) FRecNo = n - 1;
            FEof = n == 0; FBof = n == 0;
            DataEvent(TDataEvent.deDataSetChange, null);
            if (AfterDelete != null) AfterDelete(this);
        }

        public TField FindField(string FieldName) { return FFields.FindField(FieldName); }
        public TField FieldByName(string FieldName) { return FFields.FieldByName(FieldName); }
        public void GetFieldNames(TStrings List)
        {
            List.Clear();
            if (FFields.Count > 0) FFields.GetFieldNames(List);
            else foreach (DataColumn c in Table.Columns) List.Add(c.ColumnName);
        }

        /// <summary>Adds to List the data sets whose master is this one.</summary>
        public virtual void GetDetailDataSets(TList List) { foreach (TDataSet d in FDetails) List.Add(d); }

        public void DisableControls() { FDisableCount++; }
        public void EnableControls() { if (FDisableCount > 0 && --FDisableCount == 0) DataEvent(TDataEvent.deDataSetChange, null); }

        internal void AddDataSource(TDataSource S) { if (!FDataSources.Contains(S)) FDataSources.Add(S); }
        internal void RemoveDataSource(TDataSource S) { FDataSources.Remove(S); }

        /// <summary>Tells every data source (and through it every data link) of a change.</summary>
        public void DataEvent(TDataEvent Event, object Info)
        {
            if (FDisableCount > 0 && Event != TDataEvent.deUpdateState && Event != TDataEvent.deCheckBrowseMode && Event != TDataEvent.deUpdateRecord) return;
            foreach (TDataSource s in FDataSources.ToArray()) s.DataEvent(Event, Info);
        }
    }

    /// <summary>Connects data-aware controls (through data links) to a data set.</summary>
    public class TDataSource : Component
    {
        TDataSet FDataSet;
        bool FEnabled = true;
        readonly List<TDataLink> FLinks = new List<TDataLink>();
        public bool AutoEdit = true;
        public TDataChangeEvent OnDataChange;
        public TNotifyEvent OnStateChange;
        public TNotifyEvent OnUpdateData;

        public TDataSource(Component AOwner) { TComponentHelper.Create(this, AOwner); }

        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.set_Name(this, value); } }
        public void FreeNotification(Component AComponent) { TComponentHelper.FreeNotification(this, AComponent); }
        public void RemoveFreeNotification(Component AComponent) { TComponentHelper.RemoveFreeNotification(this, AComponent); }

        public TDataSet DataSet
        {
            get { return FDataSet; }
            set
            {
                if (FDataSet == value) return;
                if (FDataSet != null) FDataSet.RemoveDataSource(this);
                FDataSet = value;
                if (value != null) value.AddDataSource(this);
                NotifyLinks(l => l.ActiveChangedInternal());
            }
        }

        public bool Enabled { get { return FEnabled; } set { FEnabled = value; NotifyLinks(l => l.ActiveChangedInternal()); } }
        public TDataSetState State { get { return FDataSet == null || !FEnabled ? TDataSetState.dsInactive : FDataSet.State; } }

        public void Edit() { if (AutoEdit && State == TDataSetState.dsBrowse) FDataSet.Edit(); }

        internal void AddLink(TDataLink L) { if (!FLinks.Contains(L)) FLinks.Add(L); }
        internal void RemoveLink(TDataLink L) { FLinks.Remove(L); }
        void NotifyLinks(Action<TDataLink> A) { foreach (TDataLink l in FLinks.ToArray()) A(l); }

        internal void DataEvent(TDataEvent Event, object Info)
        {
            if (Event == TDataEvent.deUpdateState) { if (OnStateChange != null) OnStateChange(this); NotifyLinks(l => l.ActiveChangedInternal()); }
            else if ((Event == TDataEvent.deFieldChange || Event == TDataEvent.deRecordChange || Event == TDataEvent.deDataSetChange || Event == TDataEvent.deDataSetScroll || Event == TDataEvent.deLayoutChange) && OnDataChange != null)
                OnDataChange(this, Event == TDataEvent.deFieldChange ? Info as TField : null);
            else if (Event == TDataEvent.deUpdateRecord && OnUpdateData != null) OnUpdateData(this);
            if (!FEnabled) return;
            NotifyLinks(l => l.DataEvent(Event, Info));
        }
    }

    /// <summary>A link from a control to a data source: it is told of data events and keeps the control in step.</summary>
    public class TDataLink : MarshalByRefObject, IDisposable
    {
        /// <summary>"class of TDataLink".</summary>
        public class MetaTDataLink : TClassReference
        {
            public static MetaTDataLink Instance = new MetaTDataLink();
            public MetaTDataLink() { FInstanceTypeHandle = typeof(TDataLink).TypeHandle; }
        }

        TDataSource FDataSource;
        bool FActive;
        bool FEditing;
        bool FReadOnly;
        bool FUpdating;
        protected bool Disposed_;

        public TDataLink() { }

        public TDataSource DataSource
        {
            get { return FDataSource; }
            set
            {
                if (FDataSource == value) return;
                if (FDataSource != null) FDataSource.RemoveLink(this);
                FDataSource = value;
                if (value != null) value.AddLink(this);
                ActiveChangedInternal();
            }
        }

        public bool ReadOnly { get { return FReadOnly; } set { FReadOnly = value; UpdateEditing(); } }

        internal void ActiveChangedInternal()
        {
            bool a = FDataSource != null && FDataSource.State != TDataSetState.dsInactive;
            if (a != FActive) { FActive = a; ActiveChanged(); }
            UpdateEditing();
        }

        void UpdateEditing()
        {
            TDataSetState s = FDataSource == null ? TDataSetState.dsInactive : FDataSource.State;
            bool e = !FReadOnly && (s == TDataSetState.dsEdit || s == TDataSetState.dsInsert);
            if (e != FEditing) { FEditing = e; EditingChanged(); }
        }

        public void UpdateRecord()
        {
            FUpdating = true;
            try { UpdateData(); } finally { FUpdating = false; }
        }

        protected internal virtual void ActiveChanged() { }
        protected internal virtual void EditingChanged() { }
        protected internal virtual void CheckBrowseMode() { }
        protected internal virtual void DataSetChanged() { RecordChanged(null); }
        protected internal virtual void DataSetScrolled(int Distance) { DataSetChanged(); }
        protected internal virtual void LayoutChanged() { DataSetChanged(); }
        protected internal virtual void RecordChanged(TField Field) { }
        protected internal virtual void UpdateData() { }
        protected internal virtual void FocusControl(TField Field) { }

        /// <summary>Dispatches a data event to the matching virtual method.</summary>
        protected internal virtual void DataEvent(TDataEvent Event, object Info)
        {
            switch (Event)
            {
                case TDataEvent.deFieldChange: case TDataEvent.deRecordChange: if (!FUpdating) RecordChanged(Info as TField); break;
                case TDataEvent.deDataSetChange: DataSetChanged(); break;
                case TDataEvent.deDataSetScroll: DataSetScrolled(Info is int ? (int)Info : 0); break;
                case TDataEvent.deLayoutChange: LayoutChanged(); break;
                case TDataEvent.deUpdateRecord: UpdateRecord(); break;
                case TDataEvent.deUpdateState: UpdateEditing(); break;
                case TDataEvent.deCheckBrowseMode: CheckBrowseMode(); break;
                case TDataEvent.deFocusControl: FocusControl(Info as TField); break;
            }
        }

        public virtual void Destroy() { if (Disposed_) return; Disposed_ = true; DataSource = null; }
        public void Dispose() { Destroy(); }
    }
}

namespace Borland.Vcl.Units
{
    using Borland.Vcl;

    /// <summary>Routines of the Db unit.</summary>
    public static class Db
    {
    }
}
