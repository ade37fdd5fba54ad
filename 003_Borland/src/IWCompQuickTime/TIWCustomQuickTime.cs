/*
 * Builds a web control that embeds a movie player object through the base object control.
 * InitControl sets the class id, codebase and plug-in page, turns on EMBED output and creates the
 * owned MovFile reference. RenderHTML clears the parameter list and adds one named parameter per
 * property, sixteen in all, then hands off to the base render. SetMovFile and DoFileReferenceChage
 * both derive file locations from the server's files URL. TIWCustomQuickTime keeps its properties
 * hidden from the property browser, and TIWQuickTime re-exposes them with Browsable(true).
 */
namespace IWCompQuickTime
{
	using System;
	using System.Runtime.InteropServices;
	
	[Borland.Delphi.TUnitNameAttribute("IWCompQuickTime")]
	public class TIWCustomQuickTime : IWCompObject.TIWCustomObject
	{
		protected internal bool FAutoPlay;
		protected internal Borland.Vcl.TColor FBGColor;
		protected internal bool FCache;
		protected internal bool FController;
		protected internal int FHeight;
		protected internal bool FHidden;
		/// <summary>
		/// Stored as plain strings and passed through RenderHTML unchanged; InitControl starts all
		/// three at empty.
		/// </summary>
		protected internal string FHRef;
		protected internal bool FKioskMode;
		protected internal bool FLoop;
		protected internal string FMovieName;
		protected internal int FPan;
		protected internal bool FPlayEveryFrame;
		protected internal string FScale;
		protected internal int FVolume;
		protected internal int FWidth;
		
		/// <summary>
		/// Updates the owned MovFile in place with Assign, then records the value's location
		/// resolved against the files URL in FFileReference.
		/// </summary>
		protected internal void SetMovFile([System.Runtime.InteropServices.In()] IWFileReference.TIWFileReference Value)
		{
			this.FMovFile.Assign(Value);
			this.FFileReference = Value.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
		}
		
		/// <summary>
		/// Outside design mode, rebuilds CodeBase and Data from the files URL and the movie's file
		/// name. Traced for FilesURL "/Files/" and Filename "clip.mov": "/Files/" loses its leading
		/// slash to give "Files/". Pos finds no leading "../", so the result is "/../Files/". Data
		/// then becomes "/../Files/clip.mov".
		/// </summary>
		protected internal void DoFileReferenceChage(System.Object Sender)
		{
			// At design time the server controller's files URL is not used, so nothing is changed.
			if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0)
			{
				this.CodeBase = IWGlobal.Units.IWGlobal.GServerController.FilesURL;
				// An empty files URL falls back to "/Files/", which also keeps the index-0 check
				// below safe.
				if (string.IsNullOrEmpty(this.CodeBase))
					this.CodeBase = "/Files/";
				if (this.CodeBase[0] == '/')
					this.CodeBase = this.CodeBase.Substring(1, this.CodeBase.Length - 1);
				// Pos is one-based, so it returns 1 only when the text starts with "../"; any
				// other result gets the "/../" prefix.
				if (Borland.Delphi.Units.System.Pos("../", this.CodeBase) != 1)
					this.CodeBase = "/../" + this.CodeBase;
				// Only the file name part of Filename is kept; any directory in it is dropped.
				this.Data = this.CodeBase + Borland.Vcl.Units.SysUtils.ExtractFileName(this.MovFile.Filename);
			}
		}
		
		/// <summary>
		/// Unlike the Flash control, EMBED output is switched on once here and not chosen per
		/// browser at render time.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FClassID = "clsid:02BF25D5-8C17-4B23-BC80-D3488ABDDC6B";
			this.FCodeBase = "http://www.apple.com/qtactivex/qtplugin.cab";
			this.FPluginsPage = "http://www.apple.com/quicktime/download/";
			this.FMovFile = new IWFileReference.TIWFileReference();
			this.FRenderEMBED = true;
			this.FHRef = "";
			this.FMovieName = "";
			this.FScale = "";
		}
		
		/// <summary>
		/// The owned MovFile is freed and its field left null before the base class is disposed.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			{
				System.Object __this = this.FMovFile;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref __this);
				this.FMovFile = __this as IWFileReference.TIWFileReference;
			}
			base.Dispose(ADispose);
		}

        /// <summary>
        /// Runs the type initializer of the IWCompQuickTime unit class before this type is used.
        /// </summary>
        static TIWCustomQuickTime()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompQuickTime.Units.IWCompQuickTime).TypeHandle);
        }

        /// <summary>
        /// Refills the parameter list in a fixed order on each call, so repeated renders do not
        /// build up duplicates. It returns the base render's result.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag __result;
			IWCompObject.TIWObjectParam LParam;
			this.Params.Clear();
			LParam = this.FParams.Add();
			LParam.Name = "AUTOPLAY";
			// Boolean properties are written as the literal strings TRUE or FALSE.
			LParam.Value = SWSystem.Units.SWSystem.iif(this.AutoPlay, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "BGCOLOR";
			LParam.Value = IWColor.Units.IWColor.ColorToRGBString(this.BGColor);
			LParam = this.FParams.Add();
			LParam.Name = "CACHE";
			LParam.Value = SWSystem.Units.SWSystem.iif(this.Cache, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "CONTROLLER";
			LParam.Value = SWSystem.Units.SWSystem.iif(this.Controller, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "HEIGHT";
			// Height, Pan, Volume and Width are written as decimal integers with IntToStr.
			LParam.Value = Borland.Vcl.Units.SysUtils.IntToStr(this.Height);
			LParam = this.FParams.Add();
			LParam.Name = "HIDDEN";
			LParam.Value = SWSystem.Units.SWSystem.iif(this.Hidden, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "HREF";
			// HRef, MovieName and Scale are copied as they are, so an empty string gives a
			// parameter with an empty value.
			LParam.Value = this.HRef;
			LParam = this.FParams.Add();
			LParam.Name = "KIOSKMODE";
			LParam.Value = SWSystem.Units.SWSystem.iif(this.KioskMode, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "LOOP";
			LParam.Value = SWSystem.Units.SWSystem.iif(this.Loop, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "SRC";
			// SRC is resolved against the current files URL at each render and also stored in
			// FFileReference, replacing whatever SetMovFile put there.
			LParam.Value = this.MovFile.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
			this.FFileReference = LParam.Value;
			LParam = this.FParams.Add();
			LParam.Name = "MOVIENAME";
			LParam.Value = this.MovieName;
			LParam = this.FParams.Add();
			LParam.Name = "PAN";
			LParam.Value = Borland.Vcl.Units.SysUtils.IntToStr(this.Pan);
			LParam = this.FParams.Add();
			LParam.Name = "PLAYEVERYFRAME";
			LParam.Value = SWSystem.Units.SWSystem.iif(this.PlayEveryFrame, "TRUE", "FALSE");
			LParam = this.FParams.Add();
			LParam.Name = "SCALE";
			LParam.Value = this.Scale;
			LParam = this.FParams.Add();
			LParam.Name = "VOLUME";
			LParam.Value = Borland.Vcl.Units.SysUtils.IntToStr(this.Volume);
			LParam = this.FParams.Add();
			LParam.Name = "WIDTH";
			LParam.Value = Borland.Vcl.Units.SysUtils.IntToStr(this.Width);
			__result = base.RenderHTML(AContext);
			return __result;
		}
		/// <summary>
		/// The properties below are hidden from the property browser. Each reads or writes its
		/// field without checks, and a change shows up at the next RenderHTML.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool AutoPlay
		{
			get
			{
				bool __result;
				__result = this.FAutoPlay;
				return __result;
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
				Borland.Vcl.TColor __result;
				__result = this.FBGColor;
				return __result;
			}
			set
			{
				this.FBGColor = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool Cache
		{
			get
			{
				bool __result;
				__result = this.FCache;
				return __result;
			}
			set
			{
				this.FCache = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool Controller
		{
			get
			{
				bool __result;
				__result = this.FController;
				return __result;
			}
			set
			{
				this.FController = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool Hidden
		{
			get
			{
				bool __result;
				__result = this.FHidden;
				return __result;
			}
			set
			{
				this.FHidden = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string HRef
		{
			get
			{
				string __result;
				__result = this.FHRef;
				return __result;
			}
			set
			{
				this.FHRef = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool KioskMode
		{
			get
			{
				bool __result;
				__result = this.FKioskMode;
				return __result;
			}
			set
			{
				this.FKioskMode = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool Loop
		{
			get
			{
				bool __result;
				__result = this.FLoop;
				return __result;
			}
			set
			{
				this.FLoop = value;
			}
		}
		
		/// <summary>
		/// Setting goes through SetMovFile, which also refreshes FFileReference.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IWFileReference.TIWFileReference MovFile
		{
			get
			{
				IWFileReference.TIWFileReference __result;
				__result = this.FMovFile;
				return __result;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetMovFile(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string MovieName
		{
			get
			{
				string __result;
				__result = this.FMovieName;
				return __result;
			}
			set
			{
				this.FMovieName = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int Pan
		{
			get
			{
				int __result;
				__result = this.FPan;
				return __result;
			}
			set
			{
				this.FPan = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool PlayEveryFrame
		{
			get
			{
				bool __result;
				__result = this.FPlayEveryFrame;
				return __result;
			}
			set
			{
				this.FPlayEveryFrame = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string Scale
		{
			get
			{
				string __result;
				__result = this.FScale;
				return __result;
			}
			set
			{
				this.FScale = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int Volume
		{
			get
			{
				int __result;
				__result = this.FVolume;
				return __result;
			}
			set
			{
				this.FVolume = value;
			}
		}
		
		public TIWCustomQuickTime(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
	
	/// <summary>
	/// Adds no behaviour. Each `new` property forwards to the base member and only switches
	/// Browsable to true so the designer lists it.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("IWCompQuickTime")]
	public class TIWQuickTime : IWCompQuickTime.TIWCustomQuickTime
	{
		
		[System.ComponentModel.Browsable(true)]
		public new bool AutoPlay
		{
			get
			{
				bool __result;
				__result = base.AutoPlay;
				return __result;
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
				Borland.Vcl.TColor __result;
				__result = base.BGColor;
				return __result;
			}
			set
			{
				base.BGColor = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool Cache
		{
			get
			{
				bool __result;
				__result = base.Cache;
				return __result;
			}
			set
			{
				base.Cache = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool Controller
		{
			get
			{
				bool __result;
				__result = base.Controller;
				return __result;
			}
			set
			{
				base.Controller = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				string __result;
				__result = base.FriendlyName;
				return __result;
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
				int __result;
				__result = base.Height;
				return __result;
			}
			set
			{
				base.Height = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool Hidden
		{
			get
			{
				bool __result;
				__result = base.Hidden;
				return __result;
			}
			set
			{
				base.Hidden = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new string HRef
		{
			get
			{
				string __result;
				__result = base.HRef;
				return __result;
			}
			set
			{
				base.HRef = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool KioskMode
		{
			get
			{
				bool __result;
				__result = base.KioskMode;
				return __result;
			}
			set
			{
				base.KioskMode = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool Loop
		{
			get
			{
				bool __result;
				__result = base.Loop;
				return __result;
			}
			set
			{
				base.Loop = value;
			}
		}
		
		/// <summary>
		/// PluginsPage, FriendlyName, Height and Width come from further up the hierarchy and are
		/// re-exposed here the same way.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new string PluginsPage
		{
			get
			{
				string __result;
				__result = base.PluginsPage;
				return __result;
			}
			set
			{
				base.PluginsPage = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new IWFileReference.TIWFileReference MovFile
		{
			get
			{
				IWFileReference.TIWFileReference __result;
				__result = base.MovFile;
				return __result;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				base.MovFile = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new string MovieName
		{
			get
			{
				string __result;
				__result = base.MovieName;
				return __result;
			}
			set
			{
				base.MovieName = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new int Pan
		{
			get
			{
				int __result;
				__result = base.Pan;
				return __result;
			}
			set
			{
				base.Pan = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new bool PlayEveryFrame
		{
			get
			{
				bool __result;
				__result = base.PlayEveryFrame;
				return __result;
			}
			set
			{
				base.PlayEveryFrame = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new string Scale
		{
			get
			{
				string __result;
				__result = base.Scale;
				return __result;
			}
			set
			{
				base.Scale = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new int Volume
		{
			get
			{
				int __result;
				__result = base.Volume;
				return __result;
			}
			set
			{
				base.Volume = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new int Width
		{
			get
			{
				int __result;
				__result = base.Width;
				return __result;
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
        static TIWQuickTime()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompQuickTime.Units.IWCompQuickTime).TypeHandle);
        }

		public TIWQuickTime(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
