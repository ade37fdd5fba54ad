/*
 * Renders a picture by encoding it into a new cache file and pointing the image at that file's
 * URL. Both RenderHTML for a full page and RenderAsync for an async update pick a file extension
 * from OutputType, write the graphic as JPEG with JpegOptions or as GIF with TransparentColor, and
 * then build the tag, with RenderHTML delegating to the inherited ImageHTML. The JPEG options
 * object is created in InitControl and freed in Dispose.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;

namespace IWExtCtrls
{
	[TUnitName("IWExtCtrls")]
	public class TIWDynamicImage : TIWCustomImage
	{
		/// <summary>
		/// Passed to the GIF encoder; InitControl sets it to 536870911.
		/// </summary>
		protected internal Borland.Vcl.TColor FTransparentColor;

		/// <summary>
		/// Frees only the JPEG options here; the base Dispose that follows frees the picture and
		/// border options.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object local = this.FJpegOptions;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref local);
			this.FJpegOptions = (IWJpegOptions.TIWJpegOptions)local;
			base.Dispose(ADispose);
		}

		protected internal void SetJpegOptions([In] IWJpegOptions.TIWJpegOptions AValue)
		{
			// Copies settings into the owned options object instead of replacing it.
			this.FJpegOptions.Assign(AValue);
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			this.FJpegOptions = new IWJpegOptions.TIWJpegOptions();
			this.FTransparentColor = (Borland.Vcl.TColor)536870911;
		}

		/// <summary>
		/// Produces a control element with id, element type IMAGE, a src child that holds the full
		/// URL of a newly written cache file, and the common properties flagged below. A failure
		/// anywhere frees the partial element and rethrows.
		/// </summary>
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWMarkupLanguageTag.TIWMarkupLanguageTag urlTag;
			IWXMLTag.TIWXMLTag result = new IWXMLTag.TIWXMLTag("control", null, (IWXMLTag.xq)0);
			try
			{
				result.AddStringParam(string.Intern("id"), this.HTMLName);
				result.AddStringParam(string.Intern("elementType"), "IMAGE");
				string extension;
				// The extension is chosen first, so an unsupported OutputType throws before any
				// cache file is requested.
				switch (this.OutputType)
				{
				case TIWImageOutput.ioJPEG:
					extension = string.Intern("jpg");
					break;
				case TIWImageOutput.ioGIF:
					extension = "gif";
					break;
				default:
					throw new Exception("Unknown Image Output Type");
				}
				// Each render asks for a new cache file name, so every async update writes a
				// separate file.
				string url = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.gr.bjw, extension, true);
				switch (this.OutputType)
				{
				case TIWImageOutput.ioJPEG:
					IWJpegOptions.Units.IWJpegOptions.ToJPEGFile(this.FPicture.Graphic, url, this.FJpegOptions);
					break;
				case TIWImageOutput.ioGIF:
					IWGIF.Units.IWGIF.ToGifFile(this.FPicture.Graphic, url, this.TransparentColor);
					break;
				}
				urlTag = result.Contents.AddTag(string.Intern("src"), false);
				// The URL is the application URL, then the user cache URL, then only the file name
				// taken from the cache path; RenderHTML uses the same form without the application
				// URL.
				urlTag.Contents.AddText(string.Concat(AContext.WebApplication.ApplicationURL, IWGlobal.Units.IWGlobal.GServerController.UserCacheURL, Borland.Vcl.Units.SysUtils.ExtractFileName(url)), false);
				base.RenderAsyncCommonProperties(AContext, result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch (Exception)
			{
				object local2 = result;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref local2);
				result = (IWXMLTag.TIWXMLTag)local2;
				throw;
			}
			return result;
		}

		/// <summary>
		/// Has three outcomes: no graphic gives a bare img tag, an empty graphic gives an empty
		/// div, and otherwise the graphic is written to a new cache file whose URL goes to
		/// ImageHTML.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result;
			// Reading through Picture creates FPicture if needed, so the direct field reads below
			// see an existing object.
			if (this.Picture.Graphic != null)
			{
				if (!this.FPicture.Graphic.Empty)
				{
					TIWImageOutput outputType = this.OutputType;
					string extension;
					switch (outputType)
					{
					case TIWImageOutput.ioJPEG:
						extension = string.Intern("jpg");
						break;
					case TIWImageOutput.ioGIF:
						extension = "gif";
						break;
					default:
						throw new Exception("Unknown Image Output Type");
					}
					string text = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(IWServerControllerBase.TIWServerControllerBase.gr.bjw, extension, true);
					switch (this.OutputType)
					{
					case TIWImageOutput.ioJPEG:
						IWJpegOptions.Units.IWJpegOptions.ToJPEGFile(this.FPicture.Graphic, text, this.FJpegOptions);
						break;
					case TIWImageOutput.ioGIF:
						IWGIF.Units.IWGIF.ToGifFile(this.FPicture.Graphic, text, this.TransparentColor);
						break;
					}
					result = this.ImageHTML(AContext, IWGlobal.Units.IWGlobal.GServerController.UserCacheURL + Borland.Vcl.Units.SysUtils.ExtractFileName(text));
				}
				else
				{
					result = new IWHTMLTag.TIWHTMLTag(string.Intern("div"), null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)0);
				}
			}
			else
			{
				result = new IWHTMLTag.TIWHTMLTag(string.Intern("img"), null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)0);
			}
			return result;
		}

		public TIWDynamicImage(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		static TIWDynamicImage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
		}

		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TColor TransparentColor
		{
			get
			{
				Borland.Vcl.TColor result = this.FTransparentColor;
				return result;
			}
			set
			{
				this.FTransparentColor = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public IWJpegOptions.TIWJpegOptions JpegOptions
		{
			get
			{
				IWJpegOptions.TIWJpegOptions result = this.FJpegOptions;
				return result;
			}
			set
			{
				this.SetJpegOptions(value);
			}
		}
	}
}
