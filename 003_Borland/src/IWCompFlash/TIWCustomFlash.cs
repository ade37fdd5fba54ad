/*
 * Builds a web control that embeds a movie player object through the base object control.
 * InitControl sets the playback defaults and the object class id, codebase and plug-in page, and
 * it creates the file reference that the control owns. RenderHTML rebuilds the parameter list from
 * the current property values on every render, then hands off to the base render. TIWCustomFlash
 * hides its properties from the property browser, and TIWFlash re-declares them with
 * Browsable(true) so they show in the designer. The file reference lives from InitControl until
 * Dispose frees it.
 */
namespace IWCompFlash
{
	using System;
	using System.Runtime.InteropServices;
	
	[Borland.Delphi.TUnitNameAttribute("IWCompFlash")]
	public class TIWCustomFlash : IWCompObject.TIWCustomObject
	{
		/// <summary>
		/// Created in InitControl, updated in place by SetFlashFile and freed in Dispose, so it is
		/// non-null between those calls.
		/// </summary>
		protected internal IWFileReference.TIWFileReference FFlashFile;
		protected internal IWCompFlash.TIWFlashAlign FAlign;
		protected internal bool FAutoPlay;
		protected internal Borland.Vcl.TColor FBGColor;
		protected internal bool FEnableMenu;
		protected internal bool FLoop;
		protected internal IWCompFlash.TIWFlashQuality FQuality;
		protected internal IWCompFlash.TIWFlashSAlign FSAlign;
		protected internal IWCompFlash.TIWFlashScale FScale;
		protected internal bool FSWLiveConnect;
		
		/// <summary>
		/// Passes AValue to Assign on the existing instance and never stores the caller's
		/// reference, so the field keeps pointing at the object that Dispose frees.
		/// </summary>
		protected internal void SetFlashFile([System.Runtime.InteropServices.In()] IWFileReference.TIWFileReference AValue)
		{
			FFlashFile.Assign(AValue);
		}
		
		/// <summary>
		/// The base is initialised first so these values override its defaults. Align, SAlign,
		/// Scale and SWLiveConnect are not set here and keep their field-type defaults: zero for
		/// the enums and false for the flag.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FAutoPlay = true;
			// clNone is passed through fromTColor; RenderHTML later turns this value into the
			// BGCOLOR text with ColorToRGBString.
			this.FBGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clNone);
			this.FEnableMenu = true;
			this.FFlashFile = new IWFileReference.TIWFileReference();
			this.FLoop = true;
			this.FQuality = IWCompFlash.TIWFlashQuality.fqHigh;
			this.Width = 468;
			this.Height = 60;
			// These three strings are set in fields inherited from the base object control, which
			// uses them for the object and plug-in markup.
			this.FClassID = "clsid:D27CDB6E-AE6D-11cf-96B8-444553540000";
			this.FCodeBase = "http://active.macromedia.com/flash5/cabs/swflash.cab#version=5,0,0,0";
			this.FPluginsPage = "http://www.macromedia.com/shockwave/download/index.cgi?P1_Prod_Version=ShockwaveFlash";
		}
		
		/// <summary>
		/// The owned file reference is freed before the base class is disposed.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			{
				// FreeAndNil needs a ref to an object, so the field is copied to a local, freed,
				// and cast back, which leaves FFlashFile null.
				System.Object __this = this.FFlashFile;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref __this);
				this.FFlashFile = __this as IWFileReference.TIWFileReference;
			}
			base.Dispose(ADispose);
		}

        /// <summary>
        /// Makes the runtime run the type initializer of the IWCompFlash.Units.IWCompFlash unit
        /// class before this type is used, so that unit's static state is ready.
        /// </summary>
        static TIWCustomFlash()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompFlash.Units.IWCompFlash).TypeHandle);
        }

        /// <summary>
        /// Turns the current property values into named object parameters, then returns whatever
        /// the base render builds.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWCompObject.TIWObjectParam LParam;
			// Only brIE renders without EMBED; every other browser value sets RenderEMBED to true.
			if (AContext.Browser == IWTypes.TIWBrowser.brIE)
				this.RenderEMBED = false;
			else
				this.RenderEMBED = true;
			// The list is cleared first because it is refilled on every render; without this,
			// repeated renders would pile up duplicate parameters.
			this.FParams.Clear();
			LParam = this.FParams.Add();
			LParam.Name = "MOVIE";
			// The movie location is resolved against the server's files URL at render time, and
			// the same string is also kept in FFileReference.
			LParam.Value = FlashFile.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
			this.FFileReference = LParam.Value;
			LParam = this.FParams.Add();
			LParam.Name = "PLAY";
			// Boolean properties are written as the literal strings TRUE or FALSE.
			LParam.Value = SWSystem.Units.SWSystem.iif(this.AutoPlay, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "LOOP";
			LParam.Value = SWSystem.Units.SWSystem.iif(this.Loop, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "QUALITY";
			// Enum properties are turned into text by the unit-level helper functions, one helper
			// per enum.
			LParam.Value = IWCompFlash.Units.IWCompFlash.QualityText(this.Quality);
			LParam = this.FParams.Add();
			LParam.Name = "MENU";
			LParam.Value = SWSystem.Units.SWSystem.iif(this.EnableMenu, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "BGCOLOR";
			LParam.Value = IWColor.Units.IWColor.ColorToRGBString(this.BGColor);
			LParam = this.FParams.Add();
			LParam.Name = "ALIGN";
			LParam.Value = IWCompFlash.Units.IWCompFlash.AlignText(this.Align);
			LParam = this.FParams.Add();
			LParam.Name = "SALIGN";
			LParam.Value = IWCompFlash.Units.IWCompFlash.SAlignText(this.SAlign);
			LParam = this.FParams.Add();
			LParam.Name = "SCALE";
			LParam.Value = IWCompFlash.Units.IWCompFlash.ScaleText(this.Scale);
			LParam = this.FParams.Add();
			LParam.Name = "SWLIVECONNECT";
			LParam.Value = SWSystem.Units.SWSystem.iif(this.SWLiveConnect, "TRUE", "FALSE");
			// FParams is complete at this point, so the base render sees all ten parameters in
			// this fixed order.
			return base.RenderHTML(AContext);
		}
		/// <summary>
		/// The properties below are hidden from the property browser. Each reads or writes its
		/// field without checks, and a change shows up at the next RenderHTML.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IWCompFlash.TIWFlashAlign Align
		{
			get
			{
				return this.FAlign;
			}
			set
			{
				this.FAlign = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool AutoPlay
		{
			get
			{
				return this.FAutoPlay;
			}
			set
			{
				this.FAutoPlay = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TColor BGColor
		{
			get
			{
				return this.FBGColor;
			}
			set
			{
				this.FBGColor = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool EnableMenu
		{
			get
			{
				return this.FEnableMenu;
			}
			set
			{
				this.FEnableMenu = value;
			}
		}
		
		/// <summary>
		/// Setting goes through SetFlashFile, so the owned instance is updated and never replaced.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IWFileReference.TIWFileReference FlashFile
		{
			get
			{
				return this.FFlashFile;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetFlashFile(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool Loop
		{
			get
			{
				return this.FLoop;
			}
			set
			{
				this.FLoop = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IWCompFlash.TIWFlashQuality Quality
		{
			get
			{
				return this.FQuality;
			}
			set
			{
				this.FQuality = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IWCompFlash.TIWFlashSAlign SAlign
		{
			get
			{
				return this.FSAlign;
			}
			set
			{
				this.FSAlign = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public IWCompFlash.TIWFlashScale Scale
		{
			get
			{
				return this.FScale;
			}
			set
			{
				this.FScale = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool SWLiveConnect
		{
			get
			{
				return this.FSWLiveConnect;
			}
			set
			{
				this.FSWLiveConnect = value;
			}
		}
		
		public TIWCustomFlash(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	
	/// <summary>
	/// Adds no behaviour. Each `new` property forwards to the base member and only switches
	/// Browsable to true so the designer lists it.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("IWCompFlash")]
	public class TIWFlash : IWCompFlash.TIWCustomFlash
	{
		
		[System.ComponentModel.Browsable(true)]
		public new IWCompFlash.TIWFlashAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool AutoPlay
		{
			get
			{
				return base.AutoPlay;
			}
			set
			{
				base.AutoPlay = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TColor BGColor
		{
			get
			{
				return base.BGColor;
			}
			set
			{
				base.BGColor = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool EnableMenu
		{
			get
			{
				return base.EnableMenu;
			}
			set
			{
				base.EnableMenu = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new IWFileReference.TIWFileReference FlashFile
		{
			get
			{
				return base.FlashFile;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				base.FlashFile = value;
			}
		}
		
		/// <summary>
		/// FriendlyName, Height and Width come from further up the hierarchy and are re-exposed
		/// here the same way.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				return base.FriendlyName;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new int Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool Loop
		{
			get
			{
				return base.Loop;
			}
			set
			{
				base.Loop = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new IWCompFlash.TIWFlashQuality Quality
		{
			get
			{
				return base.Quality;
			}
			set
			{
				base.Quality = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new IWCompFlash.TIWFlashSAlign SAlign
		{
			get
			{
				return base.SAlign;
			}
			set
			{
				base.SAlign = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new IWCompFlash.TIWFlashScale Scale
		{
			get
			{
				return base.Scale;
			}
			set
			{
				base.Scale = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool SWLiveConnect
		{
			get
			{
				return base.SWLiveConnect;
			}
			set
			{
				base.SWLiveConnect = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new int Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

        /// <summary>
        /// Runs the same unit class initializer as the base class, in case this type is touched
        /// first.
        /// </summary>
        static TIWFlash()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompFlash.Units.IWCompFlash).TypeHandle);
        }

        public TIWFlash(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
