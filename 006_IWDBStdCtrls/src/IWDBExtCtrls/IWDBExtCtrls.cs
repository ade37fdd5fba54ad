/*
 * Binds two web controls to a dataset field through a data source and a data link. TIWDBImage
 * reads a blob field into its picture every time it renders. Its TIWImageDataLink does the same
 * load when the link's active state changes, but only while the control is in design mode.
 * TIWDBRadioGroup writes the chosen item back to the bound field. It uses the parallel Values list
 * when that list has an entry for the selected index, and the item caption otherwise. Both
 * controls keep the data source in a field and on their link, create the link in InitControl, and
 * free it in Destroy.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWXMLTag;
using IWHTMLTag;
using IWNETJpeg;

namespace IWDBExtCtrls
{
    /// <summary>
    /// Data link that TIWDBImage.InitControl creates with the image as its control. It refreshes
    /// the picture when the link reports a change in its active state.
    /// </summary>
    [Borland.Delphi.TUnitName(@"IWDBExtCtrls")]
    public class TIWImageDataLink : IWDBStdCtrls.TIWDataLink
    {
        /// <summary>
        /// Follows the same steps as TIWDBImage.CheckData, but acts on the owning control and does
        /// nothing unless that control is in design mode. The control must be a TIWDBImage, because
        /// the result of the cast is used without a null check.
        /// </summary>
        internal void SetTheImage()
        {
            TIWDBImage vControl;
            TField vField = default(TField);
            TMemoryStream vStream;
            TJpegImage vJpg;
            // Two-byte buffer that holds the start of the blob for the format test below.
            byte[] vJPEGHeader = new byte[2];
            if (!object.Equals(Control, null))
            {
                vControl = Control as TIWDBImage;
                if (vControl.IsDesignMode)
                {
                    ((IWExtCtrls.TIWCustomImage)(vControl)).Picture.Graphic = null;
                    // Goes on only when CheckDataSource succeeds for the control's source and
                    // field name and fills vField, and that field is a blob. In every other case
                    // the picture stays cleared.
                    if (IWDBCommon.Units.IWDBCommon.CheckDataSource(vControl.FDataSource, vControl.DataField, ref vField) && vField is TBlobField)
                    {
                        vStream = new TMemoryStream();
                        try
                        {
                            ((TBlobField)(vField)).SaveToStream(((TStream)(vStream)));
                            ((TStream)(vStream)).Position = 0;
                            ((TStream)(vStream)).Read(ref vJPEGHeader, 2);
                            ((TStream)(vStream)).Position = 0;
                            // 0xFF 0xD8 is the JPEG start-of-image marker. The stream was rewound
                            // after this header was read, so LoadFromStream starts at byte zero
                            // rather than at byte two.
                            if ((vJPEGHeader[0] == 255 && vJPEGHeader[1] == 216))
                            {
                                vJpg = new TJpegImage();
                                try
                                {
                                    ((TBitmap)(vJpg)).LoadFromStream(((TStream)(vStream)));
                                    ((IWExtCtrls.TIWCustomImage)(vControl)).Picture.Assign(vJpg);
                                }
                                finally
                                {
                                    // FreeAndNil takes an object by reference, so the image goes
                                    // through an object variable and is cast back, which leaves
                                    // vJpg null.
                                    object vJpgObject = vJpg;
                                    SysUtils.FreeAndNil(ref vJpgObject);
                                    vJpg = vJpgObject as TJpegImage;
                                }
                            }
                            else
                            {
                                ((IWExtCtrls.TIWCustomImage)(vControl)).Picture.Assign(vField);
                            }
                        }
                        finally
                        {
                            object vStreamObject = vStream;
                            SysUtils.FreeAndNil(ref vStreamObject);
                            vStream = vStreamObject as TMemoryStream;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the image before the base class handles the change, so the base sees a picture
        /// that is already current.
        /// </summary>
        protected internal override void ActiveChanged()
        {
            SetTheImage();
            base.ActiveChanged();
        }

        /// <summary>
        /// Only forwards to the base class. No data event reloads the picture here; the image is
        /// refreshed by ActiveChanged and by rendering.
        /// </summary>
        protected internal override void DataEvent(TDataEvent Event, object Info)
        {
            base.DataEvent(Event, Info);
        }

        static TIWImageDataLink()
        {
            // Runs the class constructor of the IWDBExtCtrls unit type first, so the unit's shared
            // setup happens before this type is used. The other two classes in this file do the
            // same.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrls.Units.IWDBExtCtrls).TypeHandle);
        }

        public TIWImageDataLink(IWBaseControl.TIWBaseControl AControl) : base(AControl)
        {
        }
    }

    /// <summary>
    /// Dynamic image whose picture comes from a blob field chosen by DataSource and DataField.
    /// CheckData reloads it before each HTML or async render.
    /// </summary>
    [Borland.Delphi.TUnitName(@"IWDBExtCtrls")]
    public class TIWDBImage : IWExtCtrls.TIWDynamicImage
    {
        /// <summary>
        /// Created in InitControl with this control as its owner and freed in Destroy.
        /// SetDataSource keeps its DataSource equal to FDataSource.
        /// </summary>
        internal TIWImageDataLink FDataLink;
        protected internal string FDataField;
        protected internal TDataSource FDataSource;
        /// <summary>
        /// Sets the field and the link together so both point at the same source. Writing
        /// FDataSource directly would leave the link on the old one.
        /// </summary>
        internal void SetDataSource([In] TDataSource aValue)
        {
            FDataSource = aValue;
            FDataLink.DataSource = FDataSource;
        }

        /// <summary>
        /// When the bound data source component is removed, the reference is dropped so the control
        /// no longer holds the removed component.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove)
            {
                if (object.Equals(FDataSource, AComponent))
                {
                    FDataSource = null;
                }

            }

        }

        /// <summary>
        /// The base setup runs first and then the link is created, so the link is attached to a
        /// fully initialised control. DataField starts empty.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FDataLink = new TIWImageDataLink(this);
            FDataField = "";
        }

        /// <summary>
        /// Clears the picture first, so a missing source, an unknown field or a field that is not a
        /// blob renders no image. A blob field is copied into a memory stream and its first two
        /// bytes are tested. JPEG data is decoded through TJpegImage, and any other content is
        /// passed as the field itself to FPicture.Assign.
        /// </summary>
        protected internal virtual void CheckData()
        {
            TField vField = default(TField);
            TMemoryStream vStream;
            TJpegImage vJpg;
            byte[] vJPEGHeader = new byte[2];
            Picture.Graphic = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref vField) && vField is TBlobField)
            {
                vStream = new TMemoryStream();
                try
                {
                    ((TBlobField)(vField)).SaveToStream(((TStream)(vStream)));
                    ((TStream)(vStream)).Position = 0;
                    ((TStream)(vStream)).Read(ref vJPEGHeader, 2);
                    ((TStream)(vStream)).Position = 0;
                    if ((vJPEGHeader[0] == 255 && vJPEGHeader[1] == 216))
                    {
                        vJpg = new TJpegImage();
                        try
                        {
                            ((TBitmap)(vJpg)).LoadFromStream(((TStream)(vStream)));
                            FPicture.Assign(vJpg);
                        }
                        finally
                        {
                            object vJpgObject = vJpg;
                            SysUtils.FreeAndNil(ref vJpgObject);
                            vJpg = vJpgObject as TJpegImage;
                        }
                    }
                    else
                    {
                        FPicture.Assign(vField);
                    }
                }
                finally
                {
                    // The stream is freed even when loading or assigning throws, so a bad blob
                    // leaves no memory stream behind.
                    object vStreamObject = vStream;
                    SysUtils.FreeAndNil(ref vStreamObject);
                    vStream = vStreamObject as TMemoryStream;
                }
            }
        }

        /// <summary>
        /// The Disposed_ guard makes a second call do nothing. The data link is freed before the
        /// base teardown runs.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object vDataLinkObject = FDataLink;
                SysUtils.FreeAndNil(ref vDataLinkObject);
                FDataLink = vDataLinkObject as TIWImageDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Reloads the blob on every async render, so partial page updates show the record that is
        /// current at that moment.
        /// </summary>
        public override TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            CheckData();
            var Result = base.RenderAsync(AContext);
            return Result;
        }

        public override TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            CheckData();
            var Result = base.RenderHTML(AContext);
            return Result;
        }

        [Browsable(true)]
        public string FriendlyName
        {
            get
            {
                var Result = base.FriendlyName;
                return Result;
            }
            set
            {
                base.FriendlyName = value;
            }

        }
        /// <summary>
        /// The setter only stores the name. The picture changes at the next render, when CheckData
        /// reads the new field.
        /// </summary>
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
                FDataField = value;
            }

        }
        [Browsable(true)]
        public TDataSource DataSource
        {
            get
            {
                var Result = FDataSource;
                return Result;
            }
            set
            {
                SetDataSource(value);
            }

        }
        [Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                var Result = base.TabOrder;
                return Result;
            }
            set
            {
                base.TabOrder = value;
            }

        }
        static TIWDBImage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrls.Units.IWDBExtCtrls).TypeHandle);
        }

        public TIWDBImage(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

    [Borland.Delphi.TUnitName(@"IWDBExtCtrls")]
    public partial class TIWDBRadioGroup : IWExtCtrls.TIWCustomRadioGroup, IWBaseInterfaces.IIWInputControl, IWHTML40Interfaces.IIWInputControl40
    {
        /// <summary>
        /// Plain data link that InitControl creates with this control. SetDataSource keeps its
        /// source in step with FDataSource.
        /// </summary>
        internal IWDBStdCtrls.TIWDataLink FDataLink;
        /// <summary>
        /// Set to true in InitControl; the code shown here only stores and returns it.
        /// </summary>
        protected internal bool FTrimValues;
        protected internal bool FAutoEditable;
        protected internal string FDataField;
        protected internal TDataSource FDataSource;
        /// <summary>
        /// Stored values that sit alongside Items by index, so Values[i] is written to the field
        /// when item i is chosen. The control owns the list and frees it in Destroy.
        /// </summary>
        protected internal TStringList FValues;
        internal void SetDataSource([In] TDataSource aValue)
        {
            FDataSource = aValue;
            FDataLink.DataSource = FDataSource;
        }

        /// <summary>
        /// When the bound data source component is removed, FDataSource is cleared so later
        /// SetValue calls no longer reach it.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove)
            {
                if (object.Equals(FDataSource, AComponent))
                {
                    FDataSource = null;
                }

            }

        }

        /// <summary>
        /// Copies the contents through Assign instead of keeping the reference, so the caller keeps
        /// ownership of AValue.
        /// </summary>
        protected internal void SetValues([In] TStringList AValue)
        {
            Values.Assign(AValue);
        }

        /// <summary>
        /// Lets the base class handle the submitted value first, then reads FItemIndex to choose
        /// what to store. For example, with Items Red and Green and Values holding only R, index 0
        /// stores R, index 1 falls back to the caption Green, and index -1 stores an empty string.
        /// </summary>
        protected internal override void SetValue([In] string AValue)
        {
            string vValue;
            TField vField = default(TField);
            base.SetValue(AValue);
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref vField))
            {
                if (FItemIndex > -1)
                {
                    if (FValues.Count > FItemIndex)
                    {
                        vValue = FValues[FItemIndex];
                    }
                    else
                    {
                        vValue = Items[FItemIndex];
                    }

                }
                else
                {
                    vValue = "";
                }

                // Compares by ordinal order and treats null field text as an empty string. The
                // dataset is put into edit and the field written only when the text really
                // differs, so a submission with no change does not start an edit.
                if (string.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(vField) ?? "", vValue) != 0)
                {
                    FDataSource.Edit();
                    vField.Text = vValue;
                }

            }

        }

        /// <summary>
        /// TrimValues defaults to true and DataField to empty. The values list and data link are
        /// built after the base setup.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FTrimValues = true;
            FValues = new TStringList();
            FDataLink = new IWDBStdCtrls.TIWDataLink(this);
            FDataField = "";
        }

        /// <summary>
        /// The Disposed_ guard makes repeat calls do nothing. The link and the values list are
        /// freed before the base teardown.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object vDataLinkObject = FDataLink;
                SysUtils.FreeAndNil(ref vDataLinkObject);
                FDataLink = vDataLinkObject as IWDBStdCtrls.TIWDataLink;
                object vValuesObject = FValues;
                SysUtils.FreeAndNil(ref vValuesObject);
                FValues = vValuesObject as TStringList;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// CheckData runs before each HTML or async render, so the output reflects the bound data
        /// at render time.
        /// </summary>
        public override TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            CheckData();
            var Result = base.RenderHTML(AContext);
            return Result;
        }

        public override TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            CheckData();
            var Result = base.RenderAsync(AContext);
            return Result;
        }

        [Browsable(true)]
        public bool TrimValues
        {
            get
            {
                var Result = FTrimValues;
                return Result;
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
                var Result = FAutoEditable;
                return Result;
            }
            set
            {
                FAutoEditable = value;
            }

        }
        public bool Editable
        {
            get
            {
                var Result = base.Editable;
                return Result;
            }
            set
            {
                base.Editable = value;
            }

        }
        [Browsable(true)]
        public IWFont.TIWFont WebFont
        {
            get
            {
                var Result = base.WebFont;
                return Result;
            }
            set
            {
                base.WebFont = value;
            }

        }
        [Browsable(true)]
        public IWBaseHTMLControl.TIWRadioGroupLayout Layout
        {
            get
            {
                var Result = base.Layout;
                return Result;
            }
            set
            {
                base.Layout = value;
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
                FDataField = value;
            }

        }
        [Browsable(true)]
        public string FriendlyName
        {
            get
            {
                var Result = base.FriendlyName;
                return Result;
            }
            set
            {
                base.FriendlyName = value;
            }

        }
        [Browsable(true)]
        public TDataSource DataSource
        {
            get
            {
                var Result = FDataSource;
                return Result;
            }
            set
            {
                SetDataSource(value);
            }

        }
        [Browsable(true)]
        public TStringList Values
        {
            get
            {
                var Result = FValues;
                return Result;
            }
            set
            {
                SetValues(value);
            }

        }
        [Browsable(true)]
        public TStringList Items
        {
            get
            {
                var Result = base.Items;
                return Result;
            }
            set
            {
                base.Items = value;
            }

        }
        [Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                var Result = base.TabOrder;
                return Result;
            }
            set
            {
                base.TabOrder = value;
            }

        }
        static TIWDBRadioGroup()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrls.Units.IWDBExtCtrls).TypeHandle);
        }

        public TIWDBRadioGroup(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        public override bool SubmitOnAsyncEvent
        {
            get
            {
                var Result = base.SubmitOnAsyncEvent;
                return Result;
            }
            set
            {
                base.SubmitOnAsyncEvent = value;
            }

        }
        public IWTypes.TIWControlEncode ControlEncode
        {
            get
            {
                var Result = base.ControlEncode;
                return Result;
            }
            set
            {
                base.ControlEncode = value;
            }

        }
        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }

        protected internal bool NonEditableAsLabel
        {
            get
            {
                var Result = base.NonEditableAsLabel;
                return Result;
            }
            set
            {
                base.NonEditableAsLabel = value;
            }

        }
        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }

        protected internal override bool IsForThisControl(string AName)
        {
            var Result = base.IsForThisControl(AName);
            return Result;
        }
    }
}
