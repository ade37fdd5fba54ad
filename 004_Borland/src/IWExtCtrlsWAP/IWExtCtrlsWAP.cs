/*
 * Provides WAP image controls that hold a picture and a set of image attributes. They render as an
 * img tag for WML output or an image tag for other output. TIWCustomImageWAP stores the
 * attributes, resizes itself to the picture when AutoSize is on, and builds the tag in ImageWAP
 * from whatever source URL it is given. TIWDynamicImageWAP creates the picture and JPEG options in
 * InitControl. When rendering, it writes the picture to a JPEG in the user cache and points the
 * tag at that file.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace IWExtCtrlsWAP
{
	/// <summary>
	/// Image base class; it does not create FPicture itself, so a subclass must call CreatePicture,
	/// as TIWDynamicImageWAP does in InitControl, before Picture, SetPicture or PictureChanged are
	/// used.
	/// </summary>
	[TUnitName("IWExtCtrlsWAP")]
	public class TIWCustomImageWAP : IWControlWAP.TIWCustomControlWAP
	{
		protected internal string FAltText;
		/// <summary>
		/// Owned picture, freed in Dispose; once CreatePicture has run, its OnChange handler is
		/// PictureChanged.
		/// </summary>
		protected internal TPicture FPicture;
		protected internal bool FUseSize;
		protected internal string FVSpace;
		protected internal string FHSpace;
		protected internal string FLocalsrc;
		protected internal TWAPImgAlign FAlign;
		/// <summary>
		/// Allows auto-sizing only at run time, with AutoSize on and a picture of positive width
		/// and height; the new size arguments are left as passed.
		/// </summary>
		protected internal override bool CanAutoSize(ref int VNewWidth, ref int VNewHeight)
		{
			bool ExpectedAutoSize = true;
			bool Result = false;
			if (FPicture != null && !IsDesignMode && AutoSize == ExpectedAutoSize && FPicture.Width > 0 && FPicture.Height > 0)
			{
				Result = true;
			}
			return Result;
		}
		protected internal void CreatePicture()
		{
			FPicture = new TPicture();
			FPicture.OnChange = PictureChanged;
		}
		/// <summary>
		/// Builds the tag for source ASrc. WML gets an img with src, localsrc, alt, optional size
		/// and spacing, and align; other output gets an image with src, alt and optional width and
		/// height only.
		/// </summary>
		protected internal IWWapTag.TIWWAPTag ImageWAP([In] string ASrc, IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			IWWapTag.TIWWAPTag Result = default(IWWapTag.TIWWAPTag);
			if (AContext.PageContext.OutputTagType == IWGlobal.TIWOutputTagType.otWML)
			{
				Result = new IWWapTag.TIWWAPTag("img", null, IWMarkupLanguageTag.TIWXmlMode.xmStrict);
				try
				{
					Result.AddStringParam("src", ASrc);
					Result.AddStringParam("localsrc", Localsrc);
					// An empty AltText is replaced by imagetext and stored back in the property,
					// so later renders keep that text.
					if (string.IsNullOrEmpty(AltText))
					{
						AltText = "imagetext";
					}
					Result.AddStringParam("alt", AltText);
					if (UseSize)
					{
						Result.AddIntegerParam("width", Width);
						Result.AddIntegerParam("height", Height);
						Result.AddStringParam("vspace", VSpace);
						Result.AddStringParam("hspace", HSpace);
					}
					// Only top, bottom and middle write an align attribute; any other value leaves
					// it out.
					switch (Align)
					{
						case TWAPImgAlign.twiaTop:
							Result.AddStringParam("align", "top");
							break;
						case TWAPImgAlign.twiaBottom:
							Result.AddStringParam("align", "bottom");
							break;
						case TWAPImgAlign.twiaMiddle:
							Result.AddStringParam("align", "middle");
							break;
					}
				}
				catch
				{
					// The half-built tag is freed before rethrowing.
					object StackTempObject13 = Result;
					SysUtils.FreeAndNil(ref StackTempObject13);
					Result = StackTempObject13 as IWWapTag.TIWWAPTag;
					throw;
				}
			}
			else
			{
				Result = new IWWapTag.TIWWAPTag("image", null, IWMarkupLanguageTag.TIWXmlMode.xmStrict);
				try
				{
					Result.AddStringParam("src", ASrc);
					if (string.IsNullOrEmpty(AltText))
					{
						AltText = "imagetext";
					}
					Result.AddStringParam("alt", AltText);
					if (UseSize)
					{
						Result.AddIntegerParam("width", Width);
						Result.AddIntegerParam("height", Height);
					}
				}
				catch
				{
					object StackTempObject21 = Result;
					SysUtils.FreeAndNil(ref StackTempObject21);
					Result = StackTempObject21 as IWWapTag.TIWWAPTag;
					throw;
				}
			}
			return Result;
		}
		/// <summary>
		/// With AutoSize on and a non-empty picture, the control takes the picture's pixel size at
		/// the same Left and Top; a 200 by 150 picture gives bounds of 200 by 150.
		/// </summary>
		protected internal void PictureChanged(object ASender)
		{
			if (AutoSize && FPicture.Width > 0 && FPicture.Height > 0)
			{
				SetBounds(Left, Top, FPicture.Width, FPicture.Height);
			}
			Invalidate();
		}
		/// <summary>
		/// Copies the given picture into the owned FPicture rather than keeping the caller's
		/// object.
		/// </summary>
		protected internal void SetPicture(TPicture AValue)
		{
			FPicture.Assign(AValue);
		}
		/// <summary>
		/// Sets the defaults: auto-size and size attributes on, 89 by 112 pixels, bottom alignment,
		/// and empty alt and spacing strings; FLocalsrc is not set here.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			AutoSize = true;
			FUseSize = true;
			Width = 89;
			Height = 112;
			FAlign = TWAPImgAlign.twiaBottom;
			FAltText = "";
			FVSpace = "";
			FHSpace = "";
		}
		/// <summary>
		/// The spacing and localsrc setters only store the value; unlike SetAlign, they do not call
		/// Invalidate.
		/// </summary>
		protected internal void SetVSpace(string AValue)
		{
			if (FVSpace != AValue)
			{
				FVSpace = AValue;
			}
		}
		protected internal void SetHSpace(string AValue)
		{
			if (FHSpace != AValue)
			{
				FHSpace = AValue;
			}
		}
		protected internal void SetLocalSrc(string AValue)
		{
			if (FLocalsrc != AValue)
			{
				FLocalsrc = AValue;
			}
		}
		/// <summary>
		/// Invalidates only when the alignment actually changes.
		/// </summary>
		protected internal void SetAlign([In] TWAPImgAlign Value)
		{
			if (FAlign != Value)
			{
				FAlign = Value;
				Invalidate();
			}
		}
		/// <summary>
		/// Frees the picture before the base disposes.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object StackTempObject15 = FPicture;
			SysUtils.FreeAndNil(ref StackTempObject15);
			FPicture = StackTempObject15 as TPicture;
			base.Dispose(ADispose);
		}
		[BrowsableAttribute(false)]
		public TPicture Picture
		{
			get
			{
				TPicture TempResult = default(TPicture);
				TempResult = FPicture;
				return TempResult;
			}
			set
			{
				SetPicture(value);
			}
		}
		[BrowsableAttribute(false)]
		public string Localsrc
		{
			get
			{
				string TempResult = default(string);
				TempResult = FLocalsrc;
				return TempResult;
			}
			set
			{
				SetLocalSrc(value);
			}
		}
		[BrowsableAttribute(true)]
		public string AltText
		{
			get
			{
				string TempResult = default(string);
				TempResult = FAltText;
				return TempResult;
			}
			set
			{
				FAltText = value;
			}
		}
		[BrowsableAttribute(true)]
		public string VSpace
		{
			get
			{
				string TempResult = default(string);
				TempResult = FVSpace;
				return TempResult;
			}
			set
			{
				SetVSpace(value);
			}
		}
		[BrowsableAttribute(true)]
		public string HSpace
		{
			get
			{
				string TempResult = default(string);
				TempResult = FHSpace;
				return TempResult;
			}
			set
			{
				SetHSpace(value);
			}
		}
		[BrowsableAttribute(true)]
		public TWAPImgAlign Align
		{
			get
			{
				TWAPImgAlign TempResult = default(TWAPImgAlign);
				TempResult = FAlign;
				return TempResult;
			}
			[param: In]
			set
			{
				SetAlign(value);
			}
		}
		[DefaultValueAttribute((short)-1)]
		[BrowsableAttribute(true)]
		public new bool AutoSize
		{
			get
			{
				bool TempResult = default(bool);
				TempResult = base.AutoSize;
				return TempResult;
			}
			set
			{
				base.AutoSize = value;
			}
		}
		[BrowsableAttribute(true)]
		public override TStringList ExtraTagParams
		{
			get
			{
				TStringList TempResult = default(TStringList);
				TempResult = base.ExtraTagParams;
				return TempResult;
			}
			[param: In]
			set
			{
				base.ExtraTagParams = value;
			}
		}
		/// <summary>
		/// When false, ImageWAP emits no width, height or spacing attributes.
		/// </summary>
		[BrowsableAttribute(true)]
		public bool UseSize
		{
			get
			{
				bool TempResult = default(bool);
				TempResult = FUseSize;
				return TempResult;
			}
			set
			{
				FUseSize = value;
			}
		}
		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TIWCustomImageWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrlsWAP.Units.IWExtCtrlsWAP).TypeHandle);
		}
		public TIWCustomImageWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	[TUnitName("IWExtCtrlsWAP")]
	public partial class TIWDynamicImageWAP : TIWCustomImageWAP
	{
		/// <summary>
		/// Copies the options into the existing FJpegOptions, so the control keeps its own
		/// instance.
		/// </summary>
		protected internal void SetJpegOptions([In] IWJpegOptions.TIWJpegOptions AValue)
		{
			FJpegOptions.Assign(AValue);
		}
		/// <summary>
		/// Creates the picture after the base defaults, so PictureChanged is hooked before any
		/// picture is assigned.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			CreatePicture();
			FJpegOptions = new IWJpegOptions.TIWJpegOptions();
		}
		protected override void Dispose(bool ADispose)
		{
			object StackTempObject23 = FJpegOptions;
			SysUtils.FreeAndNil(ref StackTempObject23);
			FJpegOptions = StackTempObject23 as IWJpegOptions.TIWJpegOptions;
			base.Dispose(ADispose);
		}
		/// <summary>
		/// A user-cache file name with a jpg extension is requested first, on every call.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			int TempResult;
			IWWapTag.TIWWAPTag Result = null;
			string TempFileName = "";
			TempFileName = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.TIWTmpDir.tdUserCache, "jpg", true);
			// TempResult is 1 when the picture holds a non-empty graphic and 0 otherwise.
			if (FPicture.Graphic == null || FPicture.Graphic.Empty)
			{
				TempResult = 0;
			}
			else
			{
				TempResult = 1;
			}
			// There are three outcomes. A graphic is saved as a JPEG and referenced through the
			// cache URL. With no graphic but a non-blank Localsrc, the tag is built with an empty
			// src. With neither, null is returned and no tag is rendered.
			if (TempResult != 0 || !string.IsNullOrEmpty(SysUtils.Trim(Localsrc)))
			{
				if (TempResult != 0)
				{
					IWJpegOptions.Units.IWJpegOptions.ToJPEGFile(FPicture.Graphic, TempFileName, FJpegOptions);
					// ExtractFileName drops the directory, so only the file name is appended to
					// the user cache URL.
					Result = ImageWAP(IWGlobal.Units.IWGlobal.GServerController.UserCacheURL + SysUtils.ExtractFileName(TempFileName), AContext);
				}
				else
				{
					Result = ImageWAP("", AContext);
				}
			}
			return Result;
		}
		[BrowsableAttribute(true)]
		public IWJpegOptions.TIWJpegOptions JpegOptions
		{
			get
			{
				IWJpegOptions.TIWJpegOptions TempResult = default(IWJpegOptions.TIWJpegOptions);
				TempResult = FJpegOptions;
				return TempResult;
			}
			[param: In]
			set
			{
				SetJpegOptions(value);
			}
		}
		static TIWDynamicImageWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrlsWAP.Units.IWExtCtrlsWAP).TypeHandle);
		}
		public TIWDynamicImageWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	/// <summary>
	/// Image control that makes Picture and Localsrc visible in the designer; rendering is
	/// inherited.
	/// </summary>
	[TUnitName("IWExtCtrlsWAP")]
	public class TIWImageWAP : TIWDynamicImageWAP
	{
		[BrowsableAttribute(true)]
		public new TPicture Picture
		{
			get
			{
				TPicture TempResult = default(TPicture);
				TempResult = base.Picture;
				return TempResult;
			}
			set
			{
				base.Picture = value;
			}
		}
		[BrowsableAttribute(true)]
		public new string Localsrc
		{
			get
			{
				string TempResult = default(string);
				TempResult = base.Localsrc;
				return TempResult;
			}
			set
			{
				base.Localsrc = value;
			}
		}
		static TIWImageWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrlsWAP.Units.IWExtCtrlsWAP).TypeHandle);
		}
		public TIWImageWAP(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
