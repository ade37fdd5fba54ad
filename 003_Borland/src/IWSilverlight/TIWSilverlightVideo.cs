/*
 * Renders a Silverlight video player. RenderHTML writes a XAML canvas holding a MediaElement, with
 * attributes taken from AutoPlay, Muted, Volume and Stretch. When ShowControls is set, it also
 * adds stop, pause and play buttons. The XAML is saved to a .xaml cache file, and the page gets
 * Silverlight.js, the button handlers, and a DIV whose inline script creates the Silverlight
 * object from that file. The buttons call handlers by name, and RenderVideoControlsJS defines
 * those handlers against the element named HTMLName plus "media". Volume is kept on a 0–10 scale
 * and written out as 0.0–1.0.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using System.Drawing;
using IWHTMLTag;
using IWRenderContext;
using IWFileReference;
using IWMarkupLanguageTag;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using IWGlobal.Units;
using IWServerControllerBase;

namespace IWSilverlight
{
	[TUnitName("IWSilverlight")]
	public  class TIWSilverlightVideo : TIWBaseSilverlight
	{
		internal Boolean FAutoPlay;
		internal Boolean FIsMuted;
		internal TIWSilverlightVideoStretch FStretch;
		/// <summary>
		/// Volume on a 0–10 scale; 5 is the default and causes no attribute to be written.
		/// </summary>
		internal Int32 FVolume;
		internal Boolean FShowControls;

		internal void SetMedia([In] TIWFileReference Value)
		{
			// Calls Assign on the existing FMedia object instead of replacing the field, so the
			// object created in InitControl is kept.
			this.FMedia.Assign(Value);
		}

		// Renders a simple set of Silverlight controls which stop, pause and play the video that is being played by Silverlight
		internal String RenderShowControls(TStringList AContents)
		{
			// Each button is a canvas whose MouseLeftButtonDown names a handler from
			// RenderVideoControlsJS; the buttons sit at fixed positions (left 10, 70 and 130, top
			// 265) whatever Width and Height are.
			AContents.Add("<Canvas MouseLeftButtonDown=\"media_stop\"");
			AContents.Add("Canvas.Left=\"10\" Canvas.Top=\"265\">");
			AContents.Add("<Rectangle Stroke=\"Black\"");
			AContents.Add("Height=\"30\" Width=\"55\" RadiusX=\"5\" RadiusY=\"5\">");
			AContents.Add("<Rectangle.Fill>");
			AContents.Add("<RadialGradientBrush GradientOrigin=\"0.75,0.25\">");
			AContents.Add("<GradientStop Color=\"Orange\" Offset=\"0.0\" />");
			AContents.Add("<GradientStop Color=\"Red\" Offset=\"1.0\" />");
			AContents.Add("</RadialGradientBrush>");
			AContents.Add("</Rectangle.Fill>");
			AContents.Add("</Rectangle>");
			AContents.Add("<TextBlock Canvas.Left=\"5\" Canvas.Top=\"5\">stop</TextBlock>");
			AContents.Add("</Canvas>");
			AContents.Add("<Canvas MouseLeftButtonDown=\"media_pause\"");
			AContents.Add("Canvas.Left=\"70\" Canvas.Top=\"265\">");
			AContents.Add("<Rectangle Stroke=\"Black\"");
			AContents.Add("Height=\"30\" Width=\"55\" RadiusX=\"5\" RadiusY=\"5\">");
			AContents.Add("<Rectangle.Fill>");
			AContents.Add("<RadialGradientBrush GradientOrigin=\"0.75,0.25\">");
			AContents.Add("<GradientStop Color=\"Yellow\" Offset=\"0.0\" />");
			AContents.Add("<GradientStop Color=\"Orange\" Offset=\"1.0\" />");
			AContents.Add("</RadialGradientBrush>");
			AContents.Add("</Rectangle.Fill>");
			AContents.Add("</Rectangle>");
			AContents.Add("<TextBlock Canvas.Left=\"5\" Canvas.Top=\"5\">pause</TextBlock>");
			AContents.Add("</Canvas>");
			AContents.Add("<Canvas MouseLeftButtonDown=\"media_begin\"");
			AContents.Add("Canvas.Left=\"130\" Canvas.Top=\"265\">");
			AContents.Add("<Rectangle Stroke=\"Black\" RadiusX=\"5\" RadiusY=\"5\"");
			AContents.Add("Height=\"30\" Width=\"55\">");
			AContents.Add("<Rectangle.Fill>");
			AContents.Add("<RadialGradientBrush GradientOrigin=\"0.75,0.25\">");
			AContents.Add("<GradientStop Color=\"LimeGreen\" Offset=\"0.0\" />");
			AContents.Add("<GradientStop Color=\"Green\" Offset=\"1.0\" />");
			AContents.Add("</RadialGradientBrush>");
			AContents.Add("</Rectangle.Fill>");
			AContents.Add("</Rectangle>");
			AContents.Add("<TextBlock Canvas.Left=\"5\" Canvas.Top=\"5\">play</TextBlock>");
			AContents.Add("</Canvas>");

			return null;
		}

		internal String RenderVideoControlsJS(String AControl)
		{
			// Builds three handlers that find the media element by name with findName and call
			// stop, pause or play; if AControl is "IWVIDEO1media", each handler looks up that
			// name.
			return (("function media_stop(sender, args) {sender.findName(\"" + AControl) + "\").stop();" 
                + "} function media_pause(sender, args) { sender.findName(\"") + AControl
                + "\").pause();" + "} function media_begin(sender, args) { sender.findName(\"" + AControl
                + "\").play();}";
		}

		static TIWSilverlightVideo()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWSilverlight.Units.IWSilverlight).TypeHandle);
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FAutoPlay = true;
			FIsMuted = false;
			// Set directly here, without the range check in SetVolume.
			FVolume = 5;
			FStretch = TIWSilverlightVideoStretch.stretchFill;
			FMedia = new TIWFileReference();
		}

		protected internal void SetVolume([In]Int32 Value)
		{
			// Values outside 0–10 are ignored and the previous volume is kept, so -1 or 11 changes
			// nothing.
			if (Value >= 0 && Value <= 10) {
				FVolume = Value;
			}
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag Result;
            String XamlFile;

            // The string list is freed in the finally block whether or not building and saving the
            // XAML succeeds.
            TStringList Contents = new TStringList();
			try {
				Contents.Add("<Canvas xmlns=\"http://schemas.microsoft.com/client/2007\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
                Contents.Add(" Width=\"" + SysUtils.IntToStr(Width) + "\" Height=\"" + SysUtils.IntToStr(Height) + "\">");
				// The name HTMLName + "media" must match the name used in RenderVideoControlsJS,
				// and Source is resolved against the server's FilesURL.
				Contents.Add("<MediaElement x:Name=\"" + HTMLName + "media\" Source=\"" + Media.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL) 
                    + "\" Width=\"" + SysUtils.IntToStr(Width) + "\" Height=\"" + SysUtils.IntToStr(Height) + "\"");
				// Only values that differ from the defaults written here are output: AutoPlay only
				// when false, IsMuted only when true.
				if (AutoPlay == false) {
					Contents.Add("AutoPlay=\"false\"");
				}
				if (Muted == true) {
					Contents.Add("IsMuted=\"true\"");
				}
				if (Volume != 5) {
					// Volume 7 is written as "0.7"; the invariant culture keeps a '.' decimal
					// separator whatever the server's locale.
					Contents.Add("Volume=\"" + (Volume / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"");
				}
				// Any value not listed writes no attribute, which leaves the element's
				// default stretch in place.
				switch (Stretch) {
					case TIWSilverlightVideoStretch.stretchFill:
						Contents.Add("Stretch=\"Fill\"");
						break;
					case TIWSilverlightVideoStretch.stretchNone:
						Contents.Add("Stretch=\"None\"");
						break;
					case TIWSilverlightVideoStretch.stretchUniform:
						Contents.Add("Stretch=\"Uniform\"");
						break;
					case TIWSilverlightVideoStretch.stretchUniformToFill:
						Contents.Add("Stretch=\"UniformToFill\"");
						break;
				}
				// Closes the MediaElement tag; any buttons follow it inside the same canvas.
				Contents.Add("/>");
				if (ShowControls == true) {
					RenderShowControls(Contents);
				}
				Contents.Add("</Canvas>");
				// Asks the server controller for a new cache file name with the "SVIDEO" prefix;
				// the extension is changed to .xaml before saving.
				XamlFile = TIWServerControllerBase.NewCacheFile(
                    Borland.Delphi.Units.System.GetMetaFromObject(IWGlobal.Units.IWGlobal.GServerController) as TIWServerControllerBase.MetaTIWServerControllerBase,
                    "SVIDEO", true);
                XamlFile = SysUtils.ChangeFileExt(XamlFile, ".xaml");
				Contents.SaveToFile(XamlFile);
                // Only the bare file name is passed on to RenderCreateSilverLightJS.
                XamlFile = SysUtils.ExtractFileName(XamlFile);
			} finally {
                Object ContentsObj = Contents;
                SysUtils.FreeAndNil(ref ContentsObj);
                Contents = ContentsObj as TStringList;
			}
            ((TIWComponent40Context)AContext).AddScriptFile("/js/Silverlight.js");
            ((TIWComponent40Context)AContext).AddToJavaScriptOnce(RenderVideoControlsJS(HTMLName + "media"));
			// The DIV holds an inline script that defines createSilverlight and then calls it.
			Result = new TIWHTMLTag("DIV");
			try {
               Result.Contents.AddText("<script type=\"text/javascript\">" + RenderCreateSilverLightJS(XamlFile) 
                   + ";createSilverlight();</script>", false);
			} catch {
				Object ResultObj = Result;
				SysUtils.FreeAndNil(ref ResultObj);
				Result = ResultObj as TIWHTMLTag;
				throw;
			}
			return Result;
		}

		[Browsable(true)]
		public Boolean AutoPlay
		{
			get
			{
				Boolean Result = FAutoPlay;
				return Result;
			}
			set
			{
				FAutoPlay = value;	
			}
		}

		[Browsable(true)]
		public Boolean Muted
		{
			get
			{
				Boolean Result = FIsMuted;
				return Result;
			}
			set
			{
				FIsMuted = value;	
			}
		}

		[Browsable(true)]
		public TIWSilverlightVideoStretch Stretch
		{
			get
			{
				TIWSilverlightVideoStretch Result = FStretch;
				return Result;
			}
			set
			{
				FStretch = value;	
			}
		}

		[Browsable(true)]
		public Int32 Volume
		{
			get
			{
				Int32 Result = FVolume;
				return Result;
			}
			// The setter goes through SetVolume, so out-of-range values are dropped.
			[param: In]
			set
			{
				SetVolume(value);	
			}
		}

		[Browsable(true)]
		public TIWFileReference Media
		{
			get
			{
				TIWFileReference Result = FMedia;
				return Result;
			}
			[param: In]
			set
			{
				SetMedia(value);	
			}
		}

		/// <summary>
		/// InitControl does not set this, so the buttons are off until it is set.
		/// </summary>
		[Browsable(true)]
		public Boolean ShowControls
		{
			get
			{
				Boolean Result = FShowControls;
				return Result;
			}
			set
			{
				FShowControls = value;	
			}
		}

		public TIWSilverlightVideo(Component AOwner)
			: base(AOwner)
		{
		}
	}
}
