/*
 * Wraps an embedded movie player as an object control. Playback options sit in plain fields and
 * become object parameters only when RenderHTML runs. Each render clears Params, adds one
 * name/value pair per option, computes the movie's location from MovFile and the server
 * controller's FilesURL, and then delegates to base.RenderHTML. The file reference held in
 * FMovFile is created in InitControl, filled by copying in SetMovFile and freed in Dispose.
 * TIWCustomQuickTime keeps its options hidden from the designer, and TIWQuickTime re-declares them
 * as browsable while forwarding to the same members.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.Runtime.CompilerServices;
using System.Security;
using Borland.Vcl;
using IWTypes;
using IWColor;
using IWXMLTag;
using IWControl;
using IWCompButton;
using IWHTMLContainer;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWFont;
using IWApplication;
using IWRenderContext;
using IWContainer;
using IWHTML40Container;
using SWSystem;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWCompCheckbox;
using IWFileReference;
using IWGlobal;
using IWCompObject;

namespace IWCompQuickTime 
{
	using System.ComponentModel;

	[TUnitName("IWCompQuickTime")]
	public partial class TIWCustomQuickTime : TIWCustomObject
	{
		/// <summary>
		/// Owned file reference: SetMovFile copies into this instance rather than replacing it, and
		/// Dispose frees it.
		/// </summary>
		protected internal TIWFileReference FMovFile;
		/// <summary>
		/// These option fields are read by RenderHTML at render time; their setters only store the
		/// value, so a change shows up on the next render.
		/// </summary>
		protected internal bool FAutoPlay;
		protected internal TColor FBGColor;
		protected internal bool FCache;
		protected internal bool FController;
		protected internal int FHeight;
		protected internal bool FHidden;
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
		/// Value must not be null, since both lines call into it. Assign copies its contents into
		/// the owned FMovFile, then FFileReference is recomputed from Value's location against
		/// FilesURL; RenderHTML recomputes it again before writing src.
		/// </summary>
		protected internal void SetMovFile([In] TIWFileReference Value)
		{
			FMovFile.Assign(Value);
			FFileReference = Value.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
		}

		protected internal void DoFileReferenceChage(object Sender)
		{
			if ((((int)Borland.Vcl.TComponentHelper.get_ComponentState(this)) & 16) == 0)
			{
				CodeBase = IWGlobal.Units.IWGlobal.GServerController.FilesURL;
				// An empty FilesURL is replaced by a fixed address, so CodeBase is never empty
				// when its first character is indexed below.
				if (CodeBase == string.Empty)
				{
					CodeBase = string.Intern("http://www.mediaeventservices.com/qtctrls.cab");
				}

				// Only one leading slash is removed, so "//x" becomes "/x".
				if (CodeBase[0] == '/')
				{
					CodeBase = CodeBase.Substring(1, CodeBase.Length - 1);
				}

				if (Borland.Delphi.Units.System.Pos(string.Intern("http:"), CodeBase) != 1)
				{
					CodeBase = string.Concat(string.Intern("http://"), CodeBase);
				}

				Data = string.Concat(CodeBase, SysUtils.ExtractFileName(MovFile.Filename));
			}
		}

		/// <summary>
		/// Each option property here is hidden from the designer and reads or writes its field
		/// directly; TIWQuickTime re-exposes them.
		/// </summary>
		[BrowsableAttribute(false)]
		public bool AutoPlay
		{
			get
			{
				return FAutoPlay;
			}

			set
			{
				FAutoPlay = value;
			}
		}

		[BrowsableAttribute(false)]
		public TColor BGColor
		{
			get
			{
				return FBGColor;
			}

			set
			{
				FBGColor = value;
			}
		}

		[BrowsableAttribute(false)]
		public bool Cache
		{
			get
			{
				return FCache;
			}

			set
			{
				FCache = value;
			}
		}

		[BrowsableAttribute(false)]
		public bool Controller
		{
			get
			{
				return FController;
			}

			set
			{
				FController = value;
			}
		}

		[BrowsableAttribute(false)]
		public bool Hidden
		{
			get
			{
				return FHidden;
			}

			set
			{
				FHidden = value;
			}
		}

		[BrowsableAttribute(false)]
		public string HRef
		{
			get
			{
				return FHRef;
			}

			set
			{
				FHRef = value;
			}
		}

		[BrowsableAttribute(false)]
		public bool KioskMode
		{
			get
			{
				return FKioskMode;
			}

			set
			{
				FKioskMode = value;
			}
		}

		[BrowsableAttribute(false)]
		public bool Loop
		{
			get
			{
				return FLoop;
			}

			set
			{
				FLoop = value;
			}
		}

		[BrowsableAttribute(false)]
		public TIWFileReference MovFile
		{
			get
			{
				return FMovFile;
			}

			[param: In]
			set
			{
				SetMovFile(value);
			}
		}

		[BrowsableAttribute(false)]
		public string MovieName
		{
			get
			{
				return FMovieName;
			}

			set
			{
				FMovieName = value;
			}
		}

		[BrowsableAttribute(false)]
		public int Pan
		{
			get
			{
				return FPan;
			}

			set
			{
				FPan = value;
			}
		}

		[BrowsableAttribute(false)]
		public bool PlayEveryFrame
		{
			get
			{
				return FPlayEveryFrame;
			}

			set
			{
				FPlayEveryFrame = value;
			}
		}

		[BrowsableAttribute(false)]
		public string Scale
		{
			get
			{
				return FScale;
			}

			set
			{
				FScale = value;
			}
		}

		[BrowsableAttribute(false)]
		public int Volume
		{
			get
			{
				return FVolume;
			}

			set
			{
				FVolume = value;
			}
		}

		/// <summary>
		/// After base.InitControl, this sets the object's class id, code base and plugins page,
		/// creates the owned MovFile and turns on FRenderEMBED. HRef, MovieName and Scale start as
		/// empty strings, which RenderHTML copies into the href, target and scale values.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FClassID = string.Intern("clsid:02BF25D5-8C17-4B23-BC80-D3488ABDDC6B");
			FCodeBase = string.Intern("http://www.apple.com/qtactivex/qtplugin.cab#version=5,0,2,0");
			FPluginsPage = string.Intern("http://www.apple.com/quicktime/download/");
			FMovFile = new TIWFileReference();
			FRenderEMBED = true;
			FHRef = "";
			FMovieName = "";
			FScale = "";
		}

		/// <summary>
		/// FMovFile is freed and the field cleared before base.Dispose runs, whatever ADispose is.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object TempObject = FMovFile;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject);
			FMovFile = TempObject as TIWFileReference;
			base.Dispose(ADispose);
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWObjectParam NewParam;
			TIWHTMLTag result;
			((TCollection)Params).Clear();
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("autoplay");
			// Booleans become text through iif, so AutoPlay false gives autoplay=false.
			NewParam.Value = SWSystem.Units.SWSystem.iif(AutoPlay, string.Intern("true"), string.Intern("false"));
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("bgcolor");
			NewParam.Value = IWColor.Units.IWColor.ColorToRGBString(BGColor);
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("cache");
			NewParam.Value = SWSystem.Units.SWSystem.iif(Cache, string.Intern("True"), string.Intern("false"));
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("controller");
			NewParam.Value = SWSystem.Units.SWSystem.iif(Controller, string.Intern("true"), string.Intern("false"));
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("height");
			// Height and width come from the control's inherited dimensions.
			NewParam.Value = SysUtils.IntToStr(base.Height);
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("hidden");
			NewParam.Value = SWSystem.Units.SWSystem.iif(Hidden, string.Intern("true"), string.Intern("false"));
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("href");
			NewParam.Value = HRef;
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("kioskmode");
			NewParam.Value = SWSystem.Units.SWSystem.iif(KioskMode, string.Intern("true"), string.Intern("false"));
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("loop");
			NewParam.Value = SWSystem.Units.SWSystem.iif(Loop, string.Intern("true"), string.Intern("false"));
			// FFileReference is recomputed here so that src follows MovFile's current state, even
			// if its members changed after SetMovFile ran.
			FFileReference = MovFile.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("src");
			NewParam.Value = FFileReference;
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("target");
			// The target parameter carries MovieName.
			NewParam.Value = MovieName;
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("pan");
			NewParam.Value = SysUtils.IntToStr(Pan);
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("playeveryframe");
			NewParam.Value = SWSystem.Units.SWSystem.iif(PlayEveryFrame, string.Intern("true"), string.Intern("false"));
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("scale");
			NewParam.Value = Scale;
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("volume");
			NewParam.Value = SysUtils.IntToStr(Volume);
			NewParam = FParams.Add();
			NewParam.Name = string.Intern("width");
			NewParam.Value = SysUtils.IntToStr(base.Width);
			// The tag is produced by base.RenderHTML once all parameters are in place, and is
			// returned unchanged.
			result = base.RenderHTML(AContext);
			return result;
		}

		static TIWCustomQuickTime()
		{
			// Forces the Units.IWCompQuickTime class constructor to run before this type is first
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompQuickTime).TypeHandle);
		}

		public TIWCustomQuickTime(Component AOwner)
			: base(AOwner)
		{

		}
	}

	[TUnitName("IWCompQuickTime")]
	public partial class TIWQuickTime : TIWCustomQuickTime
	{
		/// <summary>
		/// Each property of TIWQuickTime hides an inherited one with new and Browsable(true) and
		/// forwards both accessors to base. It therefore appears in the designer without any change
		/// in behaviour.
		/// </summary>
		[BrowsableAttribute(true)]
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

		[BrowsableAttribute(true)]
		public new TColor BGColor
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

		[BrowsableAttribute(true)]
		public new bool Cache
		{
			get
			{
				return base.Cache;
			}

			set
			{
				base.Cache = value;
			}
		}

		[BrowsableAttribute(true)]
		public new bool Controller
		{
			get
			{
				return base.Controller;
			}

			set
			{
				base.Controller = value;
			}
		}

		[BrowsableAttribute(true)]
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

		[BrowsableAttribute(true)]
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

		[BrowsableAttribute(true)]
		public new bool Hidden
		{
			get
			{
				return base.Hidden;
			}

			set
			{
				base.Hidden = value;
			}
		}

		[BrowsableAttribute(true)]
		public new string HRef
		{
			get
			{
				return base.HRef;
			}

			set
			{
				base.HRef = value;
			}
		}

		[BrowsableAttribute(true)]
		public new bool KioskMode
		{
			get
			{
				return base.KioskMode;
			}

			set
			{
				base.KioskMode = value;
			}
		}

		[BrowsableAttribute(true)]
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

		[BrowsableAttribute(true)]
		public new string PluginsPage
		{
			get
			{
				return base.PluginsPage;
			}

			set
			{
				base.PluginsPage = value;
			}
		}

		[BrowsableAttribute(true)]
		public new TIWFileReference MovFile
		{
			get
			{
				return base.MovFile;
			}

			[param: In]
			set
			{
				// Goes through the base setter and therefore through SetMovFile, which copies into
				// the owned reference rather than keeping Value.
				base.MovFile = value;
			}
		}

		[BrowsableAttribute(true)]
		public new string MovieName
		{
			get
			{
				return base.MovieName;
			}

			set
			{
				base.MovieName = value;
			}
		}

		[BrowsableAttribute(true)]
		public new int Pan
		{
			get
			{
				return base.Pan;
			}

			set
			{
				base.Pan = value;
			}
		}

		[BrowsableAttribute(true)]
		public new bool PlayEveryFrame
		{
			get
			{
				return base.PlayEveryFrame;
			}

			set
			{
				base.PlayEveryFrame = value;
			}
		}

		[BrowsableAttribute(true)]
		public new string Scale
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

		[BrowsableAttribute(true)]
		public new int Volume
		{
			get
			{
				return base.Volume;
			}

			set
			{
				base.Volume = value;
			}
		}

		[BrowsableAttribute(true)]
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

		static TIWQuickTime()
		{
			// Same static setup as in TIWCustomQuickTime: the Units.IWCompQuickTime class
			// constructor runs before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompQuickTime).TypeHandle);
		}

		public TIWQuickTime(Component AOwner)
			: base(AOwner)
		{

		}
	}
}
