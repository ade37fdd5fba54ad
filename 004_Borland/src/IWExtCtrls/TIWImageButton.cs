/*
 * Image button rendered as an HTML INPUT of type image, which submits to the server on click only
 * when a click handler is assigned. It owns a second file reference for a hover image, created in
 * InitControl and freed once in Destroy. When that reference has a URL or file name, RenderHTML
 * hooks mouse-over and mouse-out scripts that swap the element's src between the two images. Both
 * images are served from either the cached or the non-cached files URL, chosen by whether the main
 * image's URL or file name contains NEW:.
 */
using System.ComponentModel;
using Borland.Delphi;


namespace IWExtCtrls
{
	[TUnitName("IWExtCtrls")]
	public class TIWImageButton : TIWImageFile
	{
		protected internal string FHotKey;
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FHotImageFile = new IWFileReference.TIWFileReference();
			return;
		}
		
		protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
		{
			base.HookEvents(AContext, AScriptEvents);
			// With no click handler, the onClick hook receives an empty script.
			AScriptEvents.HookEvent("onClick", (this.HasOnClick() ? this.SubmitHandler("", "", false) : ""));
			return;
		}
		
		public override void Destroy()
		{
			// Disposed_ turns repeated calls into no-ops, so the hot image reference is freed only
			// once.
			if ( !base.Disposed_ )
			{
				object hotImageFile = this.FHotImageFile;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref hotImageFile);
				this.FHotImageFile = hotImageFile as IWFileReference.TIWFileReference;
				base.Destroy();
				base.Disposed_ = true;
			}
			
			return;
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// The search is case-insensitive: a URL such as "new:pic.gif" uppercases to
			// "NEW:PIC.GIF", Pos returns 1, Cacheable becomes false and the non-cached files URL
			// is used.
			this.Cacheable = ((Borland.Delphi.Units.System.Pos("NEW:", Borland.Vcl.Units.SysUtils.UpperCase(this.FImageFile.URL)) == 0) && (Borland.Delphi.Units.System.Pos("NEW:", Borland.Vcl.Units.SysUtils.UpperCase(this.FImageFile.Filename)) == 0));
			IWHTMLTag.TIWHTMLTag result = default(IWHTMLTag.TIWHTMLTag);
			string cacheUrl = this.ImageFile.Location(this.Cacheable ? IWGlobal.Units.IWGlobal.GServerController.FilesURL : IWGlobal.Units.IWGlobal.GServerController.FilesNCURL);
			result = new IWHTMLTag.TIWHTMLTag("INPUT", (IWMarkupLanguageTag.TIWMarkupLanguageElement) null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try
			{
				result.AddStringParam("type", "image");
				result.AddStringParam("src", cacheUrl);
				result.AddStringParam("name", this.HTMLName);
				if ( !string.IsNullOrEmpty(this.FHotKey) )
				{
					result.AddStringParam("accesskey", this.FHotKey);
				}
				
				if ( !this.Enabled )
				{
					result.Add("disabled");
				}
				
				if ( !string.IsNullOrEmpty(this.FHotImageFile.URL) || !string.IsNullOrEmpty(this.FHotImageFile.Filename) )
				{
					// The mouse-out handler restores the main image URL computed above; the hot
					// image URL is then built from the same cached or non-cached base.
					this.ScriptEvents.HookEvent("onMouseOut", this.HTMLName + "IWCL.src=\"" + cacheUrl + "\";");
					cacheUrl = this.HotImageFile.Location(this.Cacheable ? IWGlobal.Units.IWGlobal.GServerController.FilesURL : IWGlobal.Units.IWGlobal.GServerController.FilesNCURL);
					this.ScriptEvents.HookEvent("onMouseOver", this.HTMLName + "IWCL.src=\"" + cacheUrl + "\";");
				}
				
			}
			catch
			{
				{
					object tag = result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
					result = tag as IWHTMLTag.TIWHTMLTag;
				}
				
				throw;
			}
			
			return result;
		}
		
		[Browsable(true)]
		public string HotKey
		{
			get
			{
				return this.FHotKey;
			}
			set
			{
				this.FHotKey = value;
			}
			
		}
		
		[Browsable(true)]
		public IWFileReference.TIWFileReference HotImageFile
		{
			get
			{
				return this.FHotImageFile;
			}
			// Destroy frees whichever reference is held at that time.
			set
			{
				this.FHotImageFile = value;
			}
			
		}
		public TIWImageButton(Component AOwner) : base(AOwner)
		{
		}
	}
}
