using System;
using System.ComponentModel;

namespace IWDBStdCtrls
{
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using IWRenderContext;
    using IWHTMLTag;
    using IWGlobal;
    using IWControl;
    using IWColor;
    using IWTypes;
    using IWCompLabel;
    using IWAppForm;
    using IWXMLTag;

    /// <summary>
    ///  A TIWLabel that displays the value of a database field.
    /// </summary>
    /// <remarks>
    ///  TIWDBLabel is similar to the standard IntraWeb label TIWLabel,
    ///  except the text to be displayed is taken from a database field.
    ///  If the DataSource property has been set, TIWDBLabel displays the value
    ///  of the field specified in the DataField property according to the
    ///  field type.
    /// </remarks>
    [TUnitName("IWDBStdCtrls")]
    public partial class TIWDBLabel : TIWCustomLabel
    {

        /// <summary>
        ///  Encapsulates all of the information TIWDBLabel needs to get the
        ///  value for its caption from the database.
        /// </summary>
        internal TIWDataLink FDataLink = default(TIWDataLink);

        /// <summary>
        ///  Determines if the label will size itself to contain the text.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DefaultValue(true)]
        public new bool AutoSize {
            get {
                bool Result = default(bool);
                Result = base.AutoSize;
                return Result;
            }
            set {
                base.AutoSize = value;
            }
        }

        protected internal string FDataField = default(string);

        /// <summary>
        ///  Determines which database field is displayed by the label.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string DataField {
            get {
                return FDataField;
            }
            set {
                FDataField = value;
            }
        }

        /// <summary>
        ///  Specifies the data source whose value is to be displayed by this label.
        /// </summary>
        protected internal Borland.Vcl.TDataSource FDataSource = null;

        internal void SetDataSource([In] Borland.Vcl.TDataSource Value)
        {
            FDataSource = Value;
            // Every read and every write goes through the data link, so it is kept pointing at the
            // same source as FDataSource; setting only the field would leave the link bound to the
            // old source.
            FDataLink.DataSource = FDataSource;
        }

        /// <summary>
        ///  The dataset being used for data binding must notify this control if it
        ///  is destroyed or is about to be destroyed.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            // Only the removal of the bound data source clears it; other components being removed,
            // and other operations, leave it untouched.
            if (AOperation == TOperation.opRemove && object.Equals(FDataSource, AComponent))
            {
                // Only the field is cleared here, and the data link keeps its own reference;
                // CheckData then shows an empty caption from the next render on.
                FDataSource = null;
            }
        }

        /// <summary>
        ///  to simulate a native TIWControl.PaintText the component does not set its capition
        ///  to its DataField if the DataField property is empty.
        /// </summary>
        protected internal override void Paint()
        {

            // An empty DataField makes the label show its component Name, otherwise the field name
            // itself, so a label with no live data still shows something at paint time instead of
            // nothing.
            if (string.CompareOrdinal(DataField, "") == 0)
            {
                Caption = Name;
            }
            else
            {
                Caption = DataField;
            }

            // The caption must be set before base.Paint runs, because the base class paints
            // whatever Caption holds at that moment.
            base.Paint();
        }

        /// <summary>
        ///  Initializes a new instance of the TIWDBLabel class.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            // The data link is created here, not in the constructor, and SetDataSource
            // dereferences it, so DataSource must not be assigned before InitControl has run.
            FDataLink = new TIWDataLink(this);
            // An empty string, not null, so the ordinal compare in Paint takes the Name branch on
            // a fresh label.
            FDataField = "";
        }

        /// <summary>
        ///  Requests the TDataset object to update the caption with the value based
        ///  on the DataSource and DataField properties.
        /// </summary>
        protected internal virtual void CheckData()
        {
            Borland.Vcl.TField TempField = default(Borland.Vcl.TField);
            // CheckDataSource fills TempField only when it returns true; TempField is not read on
            // the false branch.
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField))
            {
                // DisplayText applies the field's display formatting, so the label shows the
                // formatted value rather than the raw stored text.
                Caption = TempField.DisplayText;
            }
            else
            {
                // With no usable source or field the caption is blanked, so an old value never
                // survives a lost binding.
                Caption = "";
            }
        }

        /// <summary>
        ///  Frees the data link component.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                System.Object TMP_TempObj = FDataLink;
                // FreeAndNil frees the link and nils the temporary; the cast copies that null back
                // into the field, so no code after Destroy can reach the freed link.
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TMP_TempObj);
                this.FDataLink = TMP_TempObj as TIWDataLink;
                // The link is freed before base.Destroy, and the Disposed_ flag makes a second
                // call to Destroy do nothing.
                base.Destroy();
                Disposed_ = true;
            }
        }



        /// <summary>
        ///  Updates the value of the caption based on the DataSource and DataField
        ///  properties.
        /// </summary>
        protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            // The caption is refreshed from the current record on every render, so a record moved
            // in the same request is shown without any separate notification.
            CheckData();
            IWXMLTag.TIWXMLTag Result = base.RenderAsync(AContext);
            return Result;
        }

        /// <summary>
        ///  Updates the value of the caption based on the DataSource and DataField
        ///  properties.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            // Full-page renders refresh the caption the same way as async renders, so both paths
            // show the same value.
            CheckData();
            IWHTMLTag.TIWHTMLTag Result = base.RenderHTML(AContext);
            return Result;
        }

        /// <summary>
        ///  Gets or sets a string that specifies a unique name for use by other
        ///  components to identify this component.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new string FriendlyName {
            get {
                string Result = default(string);
                Result = base.FriendlyName;
                return Result;
            }
            set {
                base.FriendlyName = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TDataSource DataSource {
            get {
                return FDataSource;
            }
            [param: In]
            set {
                SetDataSource(value);
            }
        }

        public new IWControl.TIWAsyncEvent OnAsyncClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.get_OnAsyncClick();
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.set_OnAsyncClick(value);
            }
        }

        public new IWControl.TIWAsyncEvent OnAsyncMouseDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.get_OnAsyncMouseDown();
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.set_OnAsyncMouseDown(value);
            }
        }

        public new IWControl.TIWAsyncEvent OnAsyncMouseMove {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.get_OnAsyncMouseMove();
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.set_OnAsyncMouseMove(value);
            }
        }

        public new IWControl.TIWAsyncEvent OnAsyncMouseOver {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.get_OnAsyncMouseOver();
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.set_OnAsyncMouseOver(value);
            }
        }

        public new IWControl.TIWAsyncEvent OnAsyncMouseOut {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.get_OnAsyncMouseOut();
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.set_OnAsyncMouseOut(value);
            }
        }

        public new IWControl.TIWAsyncEvent OnAsyncMouseUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.get_OnAsyncMouseUp();
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.set_OnAsyncMouseUp(value);
            }
        }

        /// <summary>
        ///  Creates the label for the given owner.
        /// </summary>
        public TIWDBLabel(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

} // namespace IWDBStdCtrls
