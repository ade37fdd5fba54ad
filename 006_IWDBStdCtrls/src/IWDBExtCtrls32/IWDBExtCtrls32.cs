/*
 * Shows an image read from a database field as part of a rendered web page. The control keeps a
 * data source and a field name. When a page is rendered, RenderHTML asks
 * IWDBCommon.CheckDataSource for the current field. If that field is a blob, it copies the bytes
 * into the inherited picture before the base class renders the tag. Notification drops the data
 * source reference once that component is removed.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWExtCtrls32;
using IWHTMLTag;
using IWNETJpeg;
using IWRenderContext;
using System.ComponentModel;

namespace IWDBExtCtrls32
{
    [TUnitName("IWDBExtCtrls32")]
    public class TIWDBImage32 : TIWDynamicImage32
    {
        protected internal string FDataField;
        protected internal TDataSource FDataSource;
        /// <summary>
        /// Clears FDataSource when that data source is removed, so a later RenderHTML does not
        /// reach a component that no longer exists.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove && object.Equals((object)FDataSource, (object)AComponent))
            {
                FDataSource = null;
            }
        }

        protected internal override void InitControl()
        {
            base.InitControl();
            FDataField = "";
        }

        override public void Destroy()
        {
            // The Disposed_ flag makes repeat calls skip base.Destroy, so the base teardown runs
            // only once.
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }
        override public TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag xresult;
            TField xfield = null;
            TMemoryStream xvar0;
            TJpegImage xbmp;
            byte[] xsign = new byte[2];
            ((TIWCustomImage32)this).FPicture.Graphic = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xfield) && xfield is TBlobField)
            {
                xvar0 = new TMemoryStream();
                try
                {
                    (xfield as TBlobField).SaveToStream((TStream)xvar0);
                    // The first two bytes are read, then Position is set back to 0 so either
                    // loader reads the stream from its start.
                    xvar0.Position = 0;
                    xvar0.Read(ref xsign, 2);
                    xvar0.Position = 0;
                    // If the bytes are 255 then 216, the stream is decoded by TJpegImage; any
                    // other content is assigned straight from the field.
                    if (xsign[0] == 255 && xsign[1] == 216)
                    {
                        xbmp = new TJpegImage();
                        try
                        {

                            ((TBitmap)xbmp).LoadFromStream((TStream)xvar0);
                            ((TIWCustomImage32)this).FPicture.Assign(xbmp);
                        }
                        finally
                        {
                            // FreeAndNil takes an object ref, so the image goes through an object
                            // temporary and the null result is copied back.
                            object xtmp = xbmp;
                            SysUtils.FreeAndNil(ref xtmp);
                            xbmp = xtmp as TJpegImage; ;
                        }
                    }
                    else
                    {
                        ((TIWCustomImage32)this).FPicture.Assign(xfield);
                    }
                }
                finally
                {
                    object xtmp = xvar0;
                    SysUtils.FreeAndNil(ref xtmp);
                    xvar0 = xtmp as TMemoryStream; ;
                }
            }
            // The base class renders whatever the picture now holds, which may be nothing.
            xresult = base.RenderHTML(AContext);
            return xresult;
        }


        [BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string xresult = FDataField;
                return xresult;
            }
            set
            {
                FDataField = value;
            }
        }
        [BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource xresult = FDataSource;
                return xresult;
            }
            set
            {
                FDataSource = value;
            }
        }


        static TIWDBImage32()
        {
            // Runs the type initializer of the companion Units class before this control's type is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrls32.Units.IWDBExtCtrls32).TypeHandle);
        }

        public TIWDBImage32(Component AOwner) : base(AOwner)
        {
        }
    }

    namespace Units
    {
        public class IWDBExtCtrls32
        {
        }
    }
}
