/*
 * Defines a grid column bound to a dataset field by name. It has its own title cell, settings for
 * a comparison highlight, a blob character limit and single-handler click events. The title text
 * follows DataField until it is given text of its own, and DataField doubles as the display name.
 * The grid is taken from an owning TIWDBGridColumns collection. During rendering, the cell's
 * embedded control is hidden on every row except the grid's current row. AssignTo copies every
 * column setting onto another column and then runs the base copy.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWDBGrids
{
    [Borland.Delphi.TUnitName(@"IWDBGrids")]
    public class TIWDBGridColumn : IWGrids.TIWGridCell
    {
        protected internal int FBlobCharLimit;
        protected internal string FCompareValue;
        protected internal THighlightCompare FCompareHighlight;
        protected internal string FDataField;
        protected internal string FLinkField;
        protected internal bool FRawText;
        protected internal IWControl.TIWOnClickWithValue FOnClick;
        protected internal TNotifyEvent FOnTitleClick;
        /// <summary>
        /// Title cell that the column owns. It is created in the constructor and freed in Destroy,
        /// and the Title setter copies into it rather than replacing it.
        /// </summary>
        protected internal IWGrids.TIWGridCell FTitle;
        /// <summary>
        /// The title follows the field while it is empty or still equal to the old field name. For
        /// example, with title Name and field Name, setting FullName changes the title to FullName,
        /// but a title of Customer is kept.
        /// </summary>
        protected internal void SetDataField([In] string AValue)
        {
            string vOldField = FDataField;
            FDataField = AValue;
            if (string.IsNullOrEmpty(Title.Text) || string.CompareOrdinal(Title.Text, vOldField) == 0)
            {
                Title.Text = AValue;
            }

        }

        /// <summary>
        /// Copies the cell's settings with Assign, so the column never takes ownership of AValue.
        /// </summary>
        protected internal void SetTitle([In] IWGrids.TIWGridCell AValue)
        {
            FTitle.Assign(AValue);
        }

        /// <summary>
        /// Returns DataField when it has at least one character, and the base display name when it
        /// is null or empty.
        /// </summary>
        protected internal override string GetDisplayName()
        {
            string Result = default(string);
            string S;
            S = FDataField;
            if ((S?.Length ?? 0) > 0)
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
        /// Copies settings only when ADest is a column. Title goes through the setter, so the
        /// destination gets its own copy, while the click handlers and Grid are shared by
        /// reference. The base AssignTo is called whatever the type of ADest.
        /// </summary>
        protected internal override void AssignTo(System.MarshalByRefObject ADest)
        {
            TIWDBGridColumn vDest;
            if (ADest is TIWDBGridColumn)
            {
                vDest = (TIWDBGridColumn)(ADest);
                vDest.set_OnClick(get_OnClick());
                vDest.BlobCharLimit = BlobCharLimit;
                vDest.CompareValue = CompareValue;
                vDest.CompareHighlight = CompareHighlight;
                vDest.DataField = DataField;
                vDest.LinkField = LinkField;
                vDest.RawText = RawText;
                vDest.set_OnTitleClick(get_OnTitleClick());
                vDest.Title = Title;
                vDest.Grid = Grid;
            }

            base.AssignTo(ADest);
        }

        /// <summary>
        /// The title is centred, there is no background colour and no highlight, and both field
        /// names start empty. Grid is set only when the owning collection is a TIWDBGridColumns.
        /// </summary>
        public TIWDBGridColumn(TCollection ACollection) : base(ACollection)
        {
            FBGColor = TColor.clNone;
            FTitle = new IWGrids.TIWGridCell(null);
            FTitle.Alignment = TAlignment.taCenter;
            FCompareHighlight = THighlightCompare.hcNone;
            FDataField = "";
            FLinkField = "";
            if (ACollection is TIWDBGridColumns)
            {
                Grid = ((TIWDBGridColumns)(ACollection)).FGrid;
            }

        }

        /// <summary>
        /// The Disposed_ guard makes a second call do nothing. The title cell is freed before the
        /// base teardown.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object vTitleObject = FTitle;
                SysUtils.FreeAndNil(ref vTitleObject);
                FTitle = vTitleObject as IWGrids.TIWGridCell;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Hides the control for one call: Control is set to null when the row is not current, the
        /// base renders, and the saved control is put back. As a result, only the current row
        /// renders an embedded control.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderSelf(IWGrids.TIWCustomGrid AGrid, [In] int ARow, [In] int AColumn, IWRenderContext.TIWComponent40Context AContext, [DefaultParameterValue("")] string AText)
        {
            var Result = default(IWHTMLTag.TIWHTMLTag);
            var vControl = default(IWControl.TIWCustomControl);
            vControl = Control;
            // AGrid must be a TIWDBGrid; the cast does not check.
            if (!((TIWDBGrid)(AGrid)).RowIsCurrent)
            {
                Control = null;
            }

            Result = base.RenderSelf(AGrid, ARow, AColumn, AContext, AText);
            Control = vControl;
            return Result;
        }

        [Browsable(true)]
        public int BlobCharLimit
        {
            get
            {
                var Result = FBlobCharLimit;
                return Result;
            }
            set
            {
                FBlobCharLimit = value;
            }

        }
        [Browsable(true)]
        public string CompareValue
        {
            get
            {
                var Result = FCompareValue;
                return Result;
            }
            set
            {
                FCompareValue = value;
            }

        }
        [Browsable(true)]
        public THighlightCompare CompareHighlight
        {
            get
            {
                var Result = FCompareHighlight;
                return Result;
            }
            set
            {
                FCompareHighlight = value;
            }

        }
        [Browsable(true)]
        public string DataField
        {
            get
            {
                var Result = FDataField;
                return Result;
            }
            set
            {
                SetDataField(value);
            }

        }
        [Browsable(true)]
        public string LinkField
        {
            get
            {
                var Result = FLinkField;
                return Result;
            }
            set
            {
                FLinkField = value;
            }

        }
        [Browsable(true)]
        public bool RawText
        {
            get
            {
                var Result = FRawText;
                return Result;
            }
            set
            {
                FRawText = value;
            }

        }
        /// <summary>
        /// Synchronized takes a lock on the column instance, so reads and writes of the handler do
        /// not overlap across threads.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWOnClickWithValue get_OnClick()
        {
            var Result = FOnClick;
            return Result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClick(IWControl.TIWOnClickWithValue Value)
        {
            FOnClick = Value;
        }

        /// <summary>
        /// Holds one handler, like OnTitleClick. Adding a handler replaces the current one, and
        /// removing a handler that does not match leaves the current one in place.
        /// </summary>
        public event IWControl.TIWOnClickWithValue OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnClick(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (object.Equals(get_OnClick(), value))
                {
                    set_OnClick(null);
                }

            }

        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnTitleClick()
        {
            var Result = FOnTitleClick;
            return Result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnTitleClick(TNotifyEvent Value)
        {
            FOnTitleClick = Value;
        }

        /// <summary>
        /// Single-handler event. Adding replaces the current handler, and removing clears it only
        /// when the handler matches.
        /// </summary>
        public event TNotifyEvent OnTitleClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnTitleClick(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (object.Equals(get_OnTitleClick(), value))
                {
                    set_OnTitleClick(null);
                }

            }

        }
        [Browsable(true)]
        public IWGrids.TIWGridCell Title
        {
            get
            {
                var Result = FTitle;
                return Result;
            }
            set
            {
                SetTitle(value);
            }

        }
        static TIWDBGridColumn()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids.Units.IWDBGrids).TypeHandle);
        }
    }
}
