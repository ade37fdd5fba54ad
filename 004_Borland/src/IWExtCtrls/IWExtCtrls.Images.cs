using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
using IWBaseControl;
using IWControl;
using IWGIF;
using IWGlobal;
using IWFileReference;
using IWGraphicUtils;
using IWJpegOptions;
using IWStringList;
using IWUtils;
using SWSystem;
using Borland.Vcl.Units;
using SWStrings;
namespace IWExtCtrls
{
	[Borland.Delphi.TUnitName("IWExtCtrls")]
	public class TIWDynamicImageFile : TIWDynamicImage
	{
		protected internal void SetImageFile([In]TIWFileReference AValue)
		{
			FImageFile.Assign(AValue);
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			FImageFile = new TIWFileReference();
			OutputType = TIWImageOutput.ioGIF;
			AutoSize = false;
			Picture.Graphic = new TBitmap();
			(Picture.Graphic as TBitmap).Width = Width;
			(Picture.Graphic as TBitmap).Height = Height;
			FTransparentColor = TColor.clWhite;
		}

		protected internal override void Submit([In]string AValue)
		{
			FSubmitParam = AValue;
			if (OnMouseDown != null)
			{
				int X;
				int Y;
				string Rest = AValue;
				X = Borland.Vcl.Units.SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref Rest, ",", true, true));
				Y = Borland.Vcl.Units.SysUtils.StrToInt(Rest);
				OnMouseDown(this, X, Y);
			}
			else
			{
				DoClick();
			}
		}

		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
			if (Picture.Graphic is TBitmap)
			{
				(Picture.Graphic as TBitmap).Width = Width;
				(Picture.Graphic as TBitmap).Height = Height;
			}
		}

		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag BaseImg;
			IWHTMLTag.TIWHTMLTag Img;
			string CacheFileName;
			BaseImg = new IWHTMLTag.TIWHTMLTag("SPAN", null);
			BaseImg.AddStringParam("ID", HTMLName);
			BaseImg.AddStringParam("visibility", "visible");
			if ((Picture.Graphic != null) && (!FPicture.Graphic.Empty))
			{
				IWHTMLTag.TIWHTMLTag CachedImg;
				CacheFileName = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.TCacheKind.ckUser, "gif", true);
				IWGIF.Units.IWGIF.ToGifFile(FPicture.Graphic, CacheFileName, TransparentColor);
				CachedImg = ImageHTML(AContext, IWGlobal.Units.IWGlobal.GServerController.UserCacheURL + Borland.Vcl.Units.SysUtils.ExtractFileName(CacheFileName));
				CachedImg.AddIntegerParam("Width", Width);
				CachedImg.AddIntegerParam("Height", Height);
				CachedImg.AddStringParam("style", ("position:relative;left:0;top:0;height:" + Borland.Vcl.Units.SysUtils.IntToStr(Height) + ";width:" + Borland.Vcl.Units.SysUtils.IntToStr(Width) + ";z-index:" + Borland.Vcl.Units.SysUtils.IntToStr(ZIndex + 5) + ";"));
				BaseImg.Contents.AddTagAsObject(CachedImg);
			}
			Img = BaseImg.Contents.AddTag("img");
			Img.AddStringParam("src", ImageFile.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL));
			Img.AddIntegerParam("border", BorderOptions.Width);
			Img.AddStringParam("style", ("position:relative;left:0;top:-" + Borland.Vcl.Units.SysUtils.IntToStr(Height) + ";z-index:" + Borland.Vcl.Units.SysUtils.IntToStr(ZIndex) + ";"));
			return BaseImg;
		}
		[System.ComponentModel.Browsable(true)]
		public new TPicture Picture
		{
			get
			{
				TPicture Result = base.Picture;
				return Result;
			}
			set
			{
				base.Picture = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				string Result = base.FriendlyName;
				return Result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new TColor TransparentColor
		{
			get
			{
				TColor Result = base.TransparentColor;
				return Result;
			}
			set
			{
				base.TransparentColor = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public TIWFileReference ImageFile
		{
			get
			{
				TIWFileReference Result = FImageFile;
				return Result;
			}
			[param: In]
			set
			{
				SetImageFile(value);
			}
		}
		public TIWDynamicImageFile(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	[Borland.Delphi.TUnitName("IWExtCtrls")]
	public class TIWImage : TIWDynamicImage
	{
		public new event IWControl.TIWAsyncEvent OnAsyncClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncClick += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncClick -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseDown += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseDown -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseMove
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseMove += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseMove -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseOver += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseOver -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseOut
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseOut += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseOut -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseUp += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseUp -= value; }
		}
		[System.ComponentModel.Browsable(true)]
		public new TPicture Picture
		{
			get
			{
				TPicture Result = base.Picture;
				return Result;
			}
			set
			{
				base.Picture = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				string Result = base.FriendlyName;
				return Result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new TColor TransparentColor
		{
			get
			{
				TColor Result = base.TransparentColor;
				return Result;
			}
			set
			{
				base.TransparentColor = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new IWJpegOptions.TIWJpegOptions JpegOptions
		{
			get
			{
				IWJpegOptions.TIWJpegOptions Result = base.JpegOptions;
				return Result;
			}
			[param: In]
			set
			{
				base.JpegOptions = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new TIWImageOutput OutputType
		{
			get
			{
				TIWImageOutput Result = base.OutputType;
				return Result;
			}
			set
			{
				base.OutputType = value;
			}
		}
		public TIWImage(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	[Borland.Delphi.TUnitName("IWExtCtrls")]
	public class TIWImageFile : TIWCustomImage
	{
		protected internal bool FCacheable;

		protected override void Dispose(bool ADispose)
		{
			object LImageFile = FImageFile;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LImageFile);
			FImageFile = LImageFile as TIWFileReference;
			base.Dispose(ADispose);
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			FCacheable = true;
			FImageFile = new TIWFileReference();
			FImageFile.OnChange = new Borland.Vcl.TNotifyEvent(ReferenceChanged);
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			if (IsDesignMode)
			{
				if ((AutoSize) && (Picture.Width > 0) && (Picture.Height > 0))
				{
					SetBounds(Left, Top, Picture.Width, Picture.Height);
				}
				Invalidate();
			}
		}

		protected internal void ReferenceChanged(object ASender)
		{
			if (IsDesignMode)
			{
				if (Borland.Vcl.Units.SysUtils.FileExists(ImageFile.Filename))
				{
					try
					{
						Picture.LoadFromFile(ImageFile.Filename);
					}
					catch (EInvalidGraphic)
					{
						TBitmap B = new TBitmap();
						try
						{
							B.Width = Width;
							B.Height = Height;
							B.Canvas.Font.Color = TColor.clRed;
							B.Canvas.TextOut(5, 5, "IWImage");
							B.Canvas.TextOut(5, 20, "Invalid/Missing");
							B.Canvas.TextOut(5, 35, "Image File");
							Picture.Bitmap = B;
						}
						finally
						{
							object LBitmap = B;
							Borland.Vcl.Units.SysUtils.FreeAndNil(ref LBitmap);
							B = LBitmap as TBitmap;
						}
					}
				}
				else
				{
					Picture.Graphic = null;
				}
				Invalidate();
			}
			else
			{
				if ((AutoSize) && (FPicture != null) && (FPicture.Graphic.Width > 0) && (FPicture.Graphic.Height > 0))
				{
					Width = FPicture.Graphic.Width;
					Height = FPicture.Graphic.Height;
				}
				DoRefreshControl = true;
			}
		}

		protected internal void SetImageFile([In]TIWFileReference AValue)
		{
			FImageFile.Assign(AValue);
		}

		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWXMLTag.TIWXMLTag Result;
			IWMarkupLanguageTag.TIWMarkupLanguageTag img;
			Result = new IWXMLTag.TIWXMLTag("control", null);
			try
			{
				Result.AddStringParam("id", HTMLName);
				Result.AddStringParam("type", "IWIMAGEFILE");
				Cacheable = ((Borland.Delphi.Units.System.Pos("HTTP", Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.URL)) == 0) && (Borland.Delphi.Units.System.Pos(IWGlobal.Units.IWGlobal.HTML_BACK, Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.Filename)) == 0));
				img = Result.Contents.AddTag("src");
				string url = ImageFile.Location(SWSystem.Units.SWSystem.iif(Cacheable, IWGlobal.Units.IWGlobal.GServerController.FilesURL, IWGlobal.Units.IWGlobal.GServerController.FilesNCURL));
				img.Contents.AddText(url);
				RenderAsyncCommonProperties(AContext, Result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (Exception)
			{
				object LResult = Result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LResult);
				Result = LResult as IWXMLTag.TIWXMLTag;
			}
			return Result;
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				object LImageFile = FImageFile;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LImageFile);
				FImageFile = LImageFile as TIWFileReference;
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result;
			Cacheable = ((Borland.Delphi.Units.System.Pos("HTTP", Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.URL)) == 0) && (Borland.Delphi.Units.System.Pos(IWGlobal.Units.IWGlobal.HTML_BACK, Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.Filename)) == 0));
			Result = ImageHTML(AContext, ImageFile.Location(SWSystem.Units.SWSystem.iif(Cacheable, IWGlobal.Units.IWGlobal.GServerController.FilesURL, IWGlobal.Units.IWGlobal.GServerController.FilesNCURL)));
			return Result;
		}
		public new event IWControl.TIWAsyncEvent OnAsyncClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncClick += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncClick -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseDown += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseDown -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseMove
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseMove += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseMove -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseOver += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseOver -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseOut
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseOut += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseOut -= value; }
		}
		public new event IWControl.TIWAsyncEvent OnAsyncMouseUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnAsyncMouseUp += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnAsyncMouseUp -= value; }
		}
		[System.ComponentModel.Browsable(true)]
		public bool Cacheable
		{
			get
			{
				bool Result = FCacheable;
				return Result;
			}
			set
			{
				FCacheable = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				string Result = base.FriendlyName;
				return Result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public TIWFileReference ImageFile
		{
			get
			{
				TIWFileReference Result = FImageFile;
				return Result;
			}
			[param: In]
			set
			{
				SetImageFile(value);
			}
		}
		public TIWImageFile(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
