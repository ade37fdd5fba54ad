/*
 * An image list component that republishes the inherited image-list settings with designer
 * defaults and can export one of its images as a JPEG into the server's per-user cache folder.
 * ExtractImageToCache writes the file and returns its path made relative to the server cache root,
 * using forward slashes. Every property and the OnChange accessors only pass values through to the
 * base image list. The static constructor initialises the unit's class before this type is used.
 */
namespace IWImageList
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Web.UI;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	[Borland.Delphi.TUnitName("IWImageList")]
	public class TIWImageList : Borland.Vcl.TImageList
	{
		/// <summary>
		/// Returns "" when the index is outside 0..Count-1, including when the list is empty.
		/// Otherwise it copies the image into a temporary bitmap, saves it as a JPEG, and returns
		/// the saved path with the CacheDir part removed. The bitmap is freed in the finally block
		/// even if saving throws, and the exception then propagates.
		/// </summary>
		public string ExtractImageToCache(int AImageIndex)
		{
			string Result = default(string);
			Borland.Vcl.TBitmap Bmp = new Borland.Vcl.TBitmap();
			try
			{
				Result = "";
				// Example: with Count = 3, index 2 passes and index 3 or -1 yields "".
				if ( ( Count > 0 ) && ( AImageIndex > - 1 ) && ( AImageIndex < Count ) )
				{
					GetBitmap(AImageIndex, Bmp);
					// The file name combines the owner's name, this list's name and the index. For
					// owner "Form1", list "Images" and index 2 the file is "Form1_Images_2.jpg"
					// inside UserCacheDir. A trailing delimiter is ensured on UserCacheDir, so the
					// separator is never doubled or missing.
					Result = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(IWGlobal.Units.IWGlobal.GServerController.UserCacheDir) + TComponentHelper.get_Name((Component) Owner) + "_" + Name + "_" + SysUtils.IntToStr(AImageIndex) + ".jpg";
					IWJpegOptions.Units.IWJpegOptions.ToJPEGFile(Bmp, Result, null);
					// Every occurrence of CacheDir is stripped, leaving a path relative to the
					// cache root rather than an absolute disk path.
					Result = SysUtils.StringReplace(Result, IWGlobal.Units.IWGlobal.GServerController.CacheDir, "", TReplaceFlags.rfReplaceAll);
					// Backslashes become forward slashes so the result can be used as part of a
					// URL.
					Result = SysUtils.StringReplace(Result, "\\", "/", TReplaceFlags.rfReplaceAll);
				} // if
			}
			finally
			{
				((TGraphic) (Bmp)).Free();
			} // end try
			return Result;
		}
		
		/// <summary>
		/// Each republished property reads and writes the inherited value unchanged. DefaultValue
		/// only tells the designer and serializer which value counts as the default.
		/// </summary>
		[System.ComponentModel.DefaultValue(4)]
		[System.ComponentModel.Browsable(true)]
		public int AllocBy
		{
			get
			{
				int Result = 0;
				Result = base.AllocBy;
				return Result;
			}
			set
			{
				base.AllocBy = value;
			}
		} // AllocBy
		[System.ComponentModel.DefaultValue(TColor.clNone)]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor BlendColor
		{
			get
			{
				Borland.Vcl.TColor Result = default(Borland.Vcl.TColor);
				Result = base.BlendColor;
				return Result;
			}
			set
			{
				base.BlendColor = value;
			}
		} // BlendColor
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(TDrawingStyle.dsNormal)]
		public Borland.Vcl.TDrawingStyle DrawingStyle
		{
			get
			{
				Borland.Vcl.TDrawingStyle Result = default(Borland.Vcl.TDrawingStyle);
				Result = base.DrawingStyle;
				return Result;
			}
			set
			{
				base.DrawingStyle = value;
			}
		} // DrawingStyle
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(TImageType.itImage)]
		public Borland.Vcl.TImageType ImageType
		{
			get
			{
				Borland.Vcl.TImageType Result = default(Borland.Vcl.TImageType);
				Result = base.ImageType;
				return Result;
			}
			set
			{
				base.ImageType = value;
			}
		} // ImageType
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Browsable(true)]
		public bool ShareImages
		{
			get
			{
				bool Result = false;
				Result = base.ShareImages;
				return Result;
			}
			set
			{
				base.ShareImages = value;
			}
		} // ShareImages
		
		[System.ComponentModel.DefaultValue(TColor.clNone)]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor BkColor
		{
			get
			{
				Borland.Vcl.TColor Result = default(Borland.Vcl.TColor);
				Result = base.BkColor;
				return Result;
			}
			set
			{
				base.BkColor = value;
			}
		} // BkColor
		[System.ComponentModel.DefaultValue(16)]
		[System.ComponentModel.Browsable(true)]
		public int Height
		{
			get
			{
				int Result = 0;
				Result = base.Height;
				return Result;
			}
			set
			{
				base.Height = value;
			}
		} // Height
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Browsable(true)]
		public bool Masked
		{
			get
			{
				bool Result = false;
				Result = base.Masked;
				return Result;
			}
			set
			{
				base.Masked = value;
			}
		} // Masked
		/// <summary>
		/// The OnChange handler accessors are synchronized on the instance and forward to the base
		/// event field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnChange()
		{
			Borland.Vcl.TNotifyEvent Result = default(Borland.Vcl.TNotifyEvent);
			Result = base.OnChange;
			return Result;
		} // get_OnChange
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			base.OnChange = (Borland.Vcl.TNotifyEvent) Value;
		} // set_OnChange
		[System.ComponentModel.DefaultValue(16)]
		[System.ComponentModel.Browsable(true)]
		public int Width
		{
			get
			{
				int Result = 0;
				Result = base.Width;
				return Result;
			}
			set
			{
				base.Width = value;
			}
		} // Width
		static TIWImageList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWImageList.Units.IWImageList).TypeHandle);
		}
		
		public TIWImageList(System.ComponentModel.Component AOwner): base(AOwner)
		{
		}
		
		/// <summary>
		/// Creates a list sized AWidth by AHeight with the given colour depth, passed straight to
		/// the base constructor.
		/// </summary>
		[Borland.Delphi.TIdentifier("CreateSize")]
		public TIWImageList(int AWidth, int AHeight, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomImageList.TColorDepth))] TCustomImageList.TColorDepth AColors): base(AWidth, AHeight, AColors)
		{
		}
	}

}
