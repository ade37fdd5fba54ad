/*
 * Data link that reloads the picture of its TIWDBImage from a blob field when the link's active
 * state changes, and only while the image reports design mode. Blob data beginning with the JPEG
 * start-of-image bytes is decoded with the JPEG class. Any other blob is assigned to the picture
 * directly from the field.
 */
using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWDBExtCtrls
{
	[TUnitName("IWDBExtCtrls")]
	public partial class TIWImageDataLink : IWDBStdCtrls.TIWDataLink
	{
		static TIWImageDataLink()
		{
			RuntimeHelpers.RunClassConstructor((typeof(IWDBExtCtrls.Units.IWDBExtCtrls).TypeHandle));
		}
		/// <summary>
		/// Clears the picture first, so a missing or non-blob field leaves it empty.
		/// </summary>
		internal void CheckAndUpdateImage()
		{
			TIWDBImage LImage;
			TField LField = null;
			TMemoryStream LStream;
			IWNETJpeg.TJpegImage LJpeg;
			byte[] LHeader = new byte[2];
			if (Control != null)
			{
				LImage = Control as TIWDBImage;
				if (LImage.IsDesignMode)
				{
					LImage.Picture.Graphic = null;
					if (IWDBCommon.Units.IWDBCommon.CheckDataSource(LImage.FDataSource, LImage.DataField, ref LField))
					{
						if (LField.IsBlob())
						{
							LStream = new TMemoryStream();
							try
							{
								(LField as TBlobField).SaveToStream(LStream);
								LStream.Position = 0;
								// Reads two header bytes, then rewinds so that the JPEG loader
								// sees the whole stream.
								LStream.Read(ref LHeader, 2);
								LStream.Position = 0;
								if ((LHeader[0] == 0xff) && (LHeader[1] == 0xd8))
								{
									LJpeg = new IWNETJpeg.TJpegImage();
									try
									{
										LJpeg.LoadFromStream(LStream);
										LImage.Picture.Assign(LJpeg);
									}
									finally
									{
										Object LJpegObject = LJpeg;
										SysUtils.FreeAndNil(ref LJpegObject);
										LJpeg = LJpegObject as IWNETJpeg.TJpegImage;
									}
								}
								else
								{
									LImage.Picture.Assign(LField);
								}
							}
							finally
							{
								// Frees the stream in every case, whichever branch handled the
								// data.
								Object LStreamObject = LStream;
								SysUtils.FreeAndNil(ref LStreamObject);
								LStream = LStreamObject as TMemoryStream;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Refreshes the image before the base link processes the state change.
		/// </summary>
		protected internal override void ActiveChanged()
		{
			CheckAndUpdateImage();
			base.ActiveChanged();
		}
		protected internal override void DataEvent(TDataEvent Event, object Info)
		{
			base.DataEvent(Event, Info);
		}
		public TIWImageDataLink(IWBaseControl.TIWBaseControl AControl) : base(AControl)
		{
		}
	}
}
