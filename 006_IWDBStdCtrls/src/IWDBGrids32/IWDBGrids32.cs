using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWBaseLayoutComponent;
using IWBaseRenderContext;
using IWCompCheckbox;
using IWCompControlIterator;
using IWCompEdit;
using IWCompMemo;
using IWCompTextHTML;
using IWControl;
using IWControl32;
using IWControlHTMLRender;
using IWControlHTMLRenderInfo;
using IWControlRenderInfo;
using IWExtCtrls32;
using IWGridCommon;
using IWGrids32;
using IWHTMLTag;
using IWLocale;
using IWMarkupLanguageTag;
using IWMiscConsts;
using IWModuleController;
using IWNETFileParser;
using IWRenderContext;
using IWRenderer;
using IWSchedTaskDefs;
using IWSchedTasks;
using IWServerSchedTasks;
using IWServerSessionSchedTasks;
using IWStyleRenderUtils;
using IWTypes;
using IWUtils;
using IWViewControl;
using IWVwExtCtrls32;
using IWDBCommon.Units;
using IWDBGrids32.Units;
namespace IWDBGrids32
{
    [TUnitName("IWDBGrids32")]
    public class TIWDBGridColumn32 : TIWGridCell32
    {
        static TIWDBGridColumn32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids32.Units.IWDBGrids32).TypeHandle);
        }
        
        /// <summary>
        /// The FDataField variable is <see langword="protected"/>
        /// </summary>
        protected internal string FDataField;
        
        /// <summary>
        /// The FRawText variable is <see langword="protected"/>
        /// </summary>
        protected internal bool FRawText;
        
        /// <summary>
        /// The FTitle variable is <see langword="protected"/>
        /// </summary>
        protected internal TIWGridCell32 FTitle;
        
        /// <summary>
        /// The FBlobCharLimit variable is <see langword="protected"/>
        /// </summary>
        protected internal int FBlobCharLimit;
        
        /// <summary>
        /// The SetDataField method is <see langword="protected"/>
        /// </summary>
        protected internal void SetDataField([In] string AValue)
        {
            FDataField = AValue;
            if (((Title.Text == null) ? 0 : Title.Text.Length) == 0 || string.Compare(Title.Text, AValue) == 0)
            {
                Title.Text = AValue;
            }
        }
        
        /// <summary>
        /// The SetTitle method is <see langword="protected"/>
        /// </summary>
        protected internal void SetTitle([In] TIWGridCell32 AValue)
        {
            FTitle.Assign(AValue);
        }
        
        /// <summary>
        /// The GetDisplayName method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override string GetDisplayName()
        {
            string Result = "";
            
            if (((FDataField == null) ? 0 : FDataField.Length) > 0)
            {
                Result = FDataField;
            }
            else
            {
                Result = base.GetDisplayName();
            }
            return Result;
        }
        
        /// <summary>
        /// The AssignTo method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject ADest)
        {
            if (ADest is TIWDBGridColumn32)
            {
                ((TIWDBGridColumn32)(ADest)).DataField = DataField;
                ((TIWDBGridColumn32)(ADest)).RawText = RawText;
                ((TIWDBGridColumn32)(ADest)).Title = Title;
                ((TIWDBGridColumn32)(ADest)).Grid = base.Grid;
            }
            base.AssignTo(ADest);
        }
        
        /// <summary>
        /// The Create method is <see langword="public"/> and <see langword="constructor"/>
        /// </summary>
        public TIWDBGridColumn32(TCollection ACollection) : 
                base(ACollection)
        {
            FTitle = new TIWGridCell32(null);
            FTitle.Alignment = TAlignment.taCenter;
            FDataField = "";
            if (ACollection is TIWDBGridColumns32)
            {
                base.Grid = ((TIWCustomGrid32)(((TIWDBGridColumns32)(ACollection)).FGrid));
            }
        }
        
        /// <summary>
        /// The Destroy method is <see langword="public"/> and <see langword="override"/>
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object LTitle = FTitle;
                SysUtils.FreeAndNil(ref LTitle);
                FTitle = LTitle as TIWGridCell32;

                base.Destroy();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// The RenderSelf method is <see langword="public"/> and <see langword="override"/>
        /// </summary>
        public override TIWHTMLTag RenderSelf(TIWCustomGrid32 AGrid, [In] int ARow, [In] int AColumn, TIWComponent32Context AContext, [DefaultParameterValue("")] string AText)
        {
            TIWHTMLTag ResultValue = default(TIWHTMLTag);
            TIWCustomControl32 LControl = default(TIWCustomControl32);
            
            LControl = base.Control;
            if (!(AGrid as TIWDBGrid32).RowIsCurrent)
            {
                base.Control = null;
            }
            ResultValue = base.RenderSelf(AGrid, ARow, AColumn, AContext, AText);
            base.Control = LControl;
            return ResultValue;
        }
        
        /// <summary>
        /// The DataField property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string ResultValue = FDataField;
                return ResultValue;
            }
            [param: In]
            set
            {
                SetDataField(value);
            }
        }
        
        /// <summary>
        /// The RawText property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public bool RawText
        {
            get
            {
                bool ResultValue = FRawText;
                return ResultValue;
            }
            set
            {
                FRawText = value;
            }
        }
        
        /// <summary>
        /// The Title property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TIWGridCell32 Title
        {
            get
            {
                TIWGridCell32 ResultValue = FTitle;
                return ResultValue;
            }
            [param: In]
            set
            {
                SetTitle(value);
            }
        }
        
        /// <summary>
        /// The BlobCharLimit property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public int BlobCharLimit
        {
            get
            {
                int ResultValue = FBlobCharLimit;
                return ResultValue;
            }
            set
            {
                FBlobCharLimit = value;
            }
        }
    }
    
    /// <summary>
    /// Provides a data-aware version of the TIWGrid component: The DataSource
    /// property specifies the name of the data source component that connects
    /// the grid to a database table.The Columns
    /// property specifies which columns of the table will be displayed in the
    /// grid, and which column will provide the field of data to display in
    /// each of the grid's columns. (Note that the column name for each column
    /// can be changed for each of the individual columns by adjusting the
    /// Title property)
    /// </summary>
    [TUnitName("IWDBGrids32")]
    public partial class TIWDBGrid32 : TIWCustomGrid32, IIWSubmitControl
    {
        static TIWDBGrid32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids32.Units.IWDBGrids32).TypeHandle);
        }
        
        /// <summary>
        /// The FScrollToCurrentRow variable is <see langword="protected"/>
        /// </summary>
        protected internal bool FScrollToCurrentRow;
        
        /// <summary>
        /// The FSubmitParam variable is <see langword="protected"/>
        /// </summary>
        protected internal string FSubmitParam;
        
        /// <summary>
        /// The FCurrentField variable is <see langword="protected"/>
        /// </summary>
        protected internal TField FCurrentField;
        
        /// <summary>
        /// The FDataSource variable is <see langword="protected"/>
        /// </summary>
        protected internal TDataSource FDataSource;
        
        /// <summary>
        /// The FFooterRowCount variable is <see langword="protected"/>
        /// </summary>
        protected internal int FFooterRowCount;
        
        /// <summary>
        /// The FFromStart variable is <see langword="protected"/>
        /// </summary>
        protected internal bool FFromStart;
        
        /// <summary>
        /// The FOptions variable is <see langword="protected"/>
        /// </summary>
        protected internal TIWDBGridOptions FOptions;
        
        /// <summary>
        /// The FRecordCount variable is <see langword="protected"/>
        /// </summary>
        protected internal int FRecordCount;
        
        /// <summary>
        /// The FRenderBuffer variable is <see langword="protected"/>
        /// </summary>
        protected internal TIWMarkupLanguageTagCollection FRenderBuffer;
        
        /// <summary>
        /// The FRowIsCurrent variable is <see langword="protected"/>
        /// </summary>
        protected internal bool FRowIsCurrent;
        
        /// <summary>
        /// The FRowLimit variable is <see langword="protected"/>
        /// </summary>
        protected internal int FRowLimit;
        
        /// <summary>
        /// The FRowClick variable is <see langword="protected"/>
        /// </summary>
        protected internal bool FRowClick;
        
        /// <summary>
        /// The FRefreshMode variable is <see langword="protected"/>
        /// </summary>
        protected internal TIWDBGridRefreshMode FRefreshMode;
        
        /// <summary>
        /// The Loaded method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void Loaded()
        {
            int I = 0;
            
            base.Loaded();
            int LLastColumn = Columns.Count - 1;
            for (I = 0; I <= LLastColumn; I++)
            {
                if (FDataSource != null && FDataSource.DataSet != null && (FDataSource.DataSet.FindField((Columns.get_Items(I) as TIWDBGridColumn32).DataField) != null) && string.Compare((Columns.get_Items(I) as TIWDBGridColumn32).Title.Text, "") == 0)
                {
                    (Columns.get_Items(I) as TIWDBGridColumn32).Title.Text = FDataSource.DataSet.FieldByName((Columns.get_Items(I) as TIWDBGridColumn32).DataField).DisplayName;
                }
            }
        }
        
        /// <summary>
        /// The InitControl method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FScrollToCurrentRow = false;
            FFromStart = true;
            FOptions = TIWDBGridOptions.dgShowTitles;
            FColumns = new TIWDBGridColumns32(this, TIWDBGridColumn32.MetaClass.Instance);
            FColumns.Grid = this;
            FRenderBuffer = null;
        }
        
        /// <summary>
        /// The SetColumns method is <see langword="protected"/>
        /// </summary>
        protected internal void SetColumns([In] TIWDBGridColumns32 Value)
        {
            FColumns = Value;
        }
        
        /// <summary>
        /// The RenderCells method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void RenderCells(TIWComponent32Context AContext, TIWHTMLTag AGridTag)
        {
            RefreshData(AContext, AGridTag);
        }
        
        /// <summary>
        /// The IsValidCell method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override bool IsValidCell(TIWGridCell32 ACell)
        {
            bool ResultValue = false;
            TCollectionItem LItem = default(TCollectionItem);
            
            LItem = FColumns.FindItemID(ACell.ID);
            ResultValue = object.Equals(LItem, ACell);
            return ResultValue;
        }
        
        /// <summary>
        /// The CreateImplicitColumns method is <see langword="public"/>
        /// </summary>
        public void CreateImplicitColumns()
        {
            int I = 0;
            TField LField = default(TField);
            TIWDBGridColumn32 LColumn = default(TIWDBGridColumn32);
            
            if (Columns.Count == 0)
            {
                int LLastField = FDataSource.DataSet.FieldList.Count - 1;
                for (I = 0; I <= LLastField; I++)
                {
                    LField = FDataSource.DataSet.Fields.get_Fields(I);
                    if (LField.Visible)
                    {
                        LColumn = Columns.Add() as TIWDBGridColumn32;
                        LColumn.DataField = LField.FieldName;
                        LColumn.Grid = ((TIWCustomGrid32)(this));
                    }
                }
            }
        }
        
        /// <summary>
        /// The Destroy method is <see langword="public"/> and <see langword="override"/>
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object LRenderBuffer = FRenderBuffer;
                SysUtils.FreeAndNil(ref LRenderBuffer);
                FRenderBuffer = LRenderBuffer as TIWMarkupLanguageTagCollection;

                object LColumns = FColumns;
                SysUtils.FreeAndNil(ref LColumns);
                FColumns = LColumns as TIWDBGridColumns32;

                base.Destroy();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// The RefreshData method is <see langword="public"/>
        /// </summary>
        public void RefreshData(TIWComponent32Context AContext, TIWHTMLTag AGridTag)
        {
            int X = 0;
            int I = 0;
            int RowLimit_temp = 0;
            int RowCounter = 0;
            int J = 0;
            TIWDBGridColumn32 LCol = default(TIWDBGridColumn32);
            TDataSet LDataSet = default(TDataSet);
            TIWDBGridColumn32 LColNoData = default(TIWDBGridColumn32);
            
            if (FRenderBuffer != null)
            {
                FRenderBuffer.Clear();
            }
            else
            {
                FRenderBuffer = new TIWMarkupLanguageTagCollection(null, IWHTMLTag.TIWHTMLTag.MetaClass.Instance);
            }
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource))
            {
                CreateImplicitColumns();
                if ((Options & TIWDBGridOptions.dgShowTitles) != 0)
                {
                    IWMarkupLanguageTag.TIWMarkupLanguageTag LRowTag = FRenderBuffer.AddTag("tr", false);
                    int LLastHeader = FColumns.Count - 1;
                    for (X = 0; X <= LLastHeader; X++)
                    {
                        IWMarkupLanguageTag.TIWMarkupLanguageTag LCellTag = LRowTag.Contents.AddTag("th", false);
                        LCellTag.Contents.AddText((Columns.get_Items(X) as TIWDBGridColumn32).Title.Text, false);
                    }
                }
                LDataSet = FDataSource.DataSet;
                LDataSet.First();
                if (FRowLimit == 0)
                {
                    RowLimit_temp = int.MaxValue;
                }
                else
                {
                    RowLimit_temp = FRowLimit;
                }
                bool LDataSetEof = false;
                int LLastRow = RowLimit_temp;
                for (I = 1; I <= LLastRow; I++)
                {
                    if (LDataSetEof)
                    {
                        break;
                    }
                    IWMarkupLanguageTag.TIWMarkupLanguageTag LRowTag = FRenderBuffer.AddTag("tr", false);
                    RowCounter = 0;
                    int LLastColumn = FColumns.Count - 1;
                    for (J = 0; J <= LLastColumn; J++)
                    {
                        LCol = FColumns.get_Items(J) as TIWDBGridColumn32;
                        if (LCol.Visible)
                        {
                            LColNoData = new TIWDBGridColumn32(null);
                            try
                            {
                                LColNoData.Grid = ((TIWCustomGrid32)(this));
                                LCol.AssignTo(LColNoData);
                                FCurrentField = null;
                                if (((LCol.DataField == null) ? 0 : LCol.DataField.Length) > 0)
                                {
                                    FCurrentField = LDataSet.FieldByName(LCol.DataField);
                                }
                                if (FCurrentField != null)
                                {
                                    TFieldType LFieldType = CurrentField.DataType;
                                    if ((object.Equals(LFieldType, TFieldType.ftBlob) || object.Equals(LFieldType, TFieldType.ftMemo)))
                                    {
                                        string LStr = "";
                                        TStringStream S = new TStringStream("");
                                        try
                                        {
                                            ((TBlobField)(CurrentField)).SaveToStream(S);
                                            LStr = S.DataString;
                                        }
                                        finally
                                        {
                                            S.Free();
                                        }
                                        if (LCol.BlobCharLimit > 0)
                                        {
                                            if (((LStr == null) ? 0 : LStr.Length) > LCol.BlobCharLimit)
                                            {
                                                LStr = Borland.Delphi.Units.System.Copy(LStr, 1, LCol.BlobCharLimit) + "...";
                                            }
                                        }
                                        if (!LColNoData.RawText)
                                        {
                                            LColNoData.Text = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWDBGrid32.MetaClass, LStr, true, false);
                                        }
                                        else
                                        {
                                            LColNoData.Text = LStr;
                                        }
                                    }
                                    else if (object.Equals(CurrentField.DataType, TFieldType.ftGraphic))
                                    {
                                        LColNoData.Text = "";
                                    }
                                    else if (!LColNoData.RawText)
                                    {
                                        LColNoData.Text = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWDBGrid32.MetaClass, CurrentField.DisplayText, true, false);
                                    }
                                    else
                                    {
                                        LColNoData.Text = CurrentField.DisplayText;
                                    }
                                }
                                LRowTag.Contents.AddTagAsObject(LColNoData.RenderSelf(((TIWCustomGrid32)(this)), J, RowCounter, AContext, ""), false);
                                RowCounter++;
                            }
                            finally
                            {
                                object LColumnObject = LColNoData;
                                SysUtils.FreeAndNil(ref LColumnObject);
                                LColNoData = LColumnObject as TIWDBGridColumn32;
                            }
                        }
                    }
                    LDataSet.Next();
                    LDataSetEof = LDataSet.Eof;
                }
            }
            if (FRenderBuffer != null)
            {
                AGridTag.Contents.AddTagCollection(FRenderBuffer, false, false);
            }
        }
        
        /// <summary>
        /// The GetSubmitParam method is <see langword="public"/>
        /// </summary>
        public string GetSubmitParam()
        {
            string ResultValue = FSubmitParam;
            return ResultValue;
        }
        
        /// <summary>
        /// The CurrentField property is <see langword="public"/>
        /// </summary>
        [BrowsableAttribute(false)]
        public TField CurrentField
        {
            get
            {
                TField ResultValue = FCurrentField;
                return ResultValue;
            }
        }
        
        /// <summary>
        /// The RecordCount property is <see langword="public"/>
        /// </summary>
        [BrowsableAttribute(false)]
        public int RecordCount
        {
            get
            {
                int ResultValue = FRecordCount;
                return ResultValue;
            }
        }
        
        /// <summary>
        /// The RowIsCurrent property is <see langword="public"/>
        /// </summary>
        [BrowsableAttribute(false)]
        public bool RowIsCurrent
        {
            get
            {
                bool ResultValue = FRowIsCurrent;
                return ResultValue;
            }
        }
        
        /// <summary>
        /// The Columns property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TIWDBGridColumns32 Columns
        {
            get
            {
                TIWDBGridColumns32 ResultValue = FColumns;
                return ResultValue;
            }
            [param: In]
            set
            {
                SetColumns(value);
            }
        }
        
        /// <summary>
        /// The DataSource property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource ResultValue = FDataSource;
                return ResultValue;
            }
            set
            {
                FDataSource = value;
            }
        }
        
        /// <summary>
        /// The FooterRowCount property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public int FooterRowCount
        {
            get
            {
                int ResultValue = FFooterRowCount;
                return ResultValue;
            }
            set
            {
                FFooterRowCount = value;
            }
        }
        
        /// <summary>
        /// The FromStart property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public bool FromStart
        {
            get
            {
                bool ResultValue = FFromStart;
                return ResultValue;
            }
            set
            {
                FFromStart = value;
            }
        }
        
        /// <summary>
        /// The Options property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TIWDBGridOptions Options
        {
            get
            {
                TIWDBGridOptions ResultValue = FOptions;
                return ResultValue;
            }
            set
            {
                FOptions = value;
            }
        }
        
        /// <summary>
        /// The RefreshMode property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TIWDBGridRefreshMode RefreshMode
        {
            get
            {
                TIWDBGridRefreshMode ResultValue = FRefreshMode;
                return ResultValue;
            }
            set
            {
                FRefreshMode = value;
            }
        }
        
        /// <summary>
        /// The RowLimit property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public int RowLimit
        {
            get
            {
                int ResultValue = FRowLimit;
                return ResultValue;
            }
            set
            {
                FRowLimit = value;
            }
        }
        
        /// <summary>
        /// The RowClick property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public bool RowClick
        {
            get
            {
                bool ResultValue = FRowClick;
                return ResultValue;
            }
            set
            {
                FRowClick = value;
            }
        }
        
        /// <summary>
        /// The TabOrder property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TTabOrder TabOrder
        {
            get
            {
                TTabOrder ResultValue = base.TabOrder;
                return ResultValue;
            }
            set
            {
                base.TabOrder = value;
            }
        }
        
        /// <summary>
        /// The Create method is <see langword="public"/> and <see langword="constructor"/>
        /// </summary>
        public TIWDBGrid32(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        /// <summary>
        /// The Submit method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void Submit([In] string AValue)
        {
            base.Submit(AValue);
        }
        
        /// <summary>
        /// The getSubmitProc method is <see langword="protected"/>
        /// </summary>
        protected internal TSubmitProc getSubmitProc()
        {
            TSubmitProc ResultValue = base.getSubmitProc();
            return ResultValue;
        }
        TSubmitProc IIWSubmitControl.getSubmitProc()
        {
            return this.getSubmitProc();
        }
    }
}
