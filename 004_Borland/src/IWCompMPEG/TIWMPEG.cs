/*
 * TIWMPEG renders a web object that points at an MPEG file. InitControl creates an owned
 * TIWFileReference and hooks its OnChange to DoFileReferenceChange. At run time, each change of
 * that reference sets CodeBase to the server controller's files URL, resolves the file's location
 * against it into Data, caches the result in FFileReference and flags the control for refresh.
 * RenderInnerHTML adds the cached location and an AUTOSTART value to the base tag, but only when
 * RenderEMBED is set. The remaining properties pass straight through to the base object control
 * and are marked browsable so they show in the designer.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseRenderContext;
using IWBaseInterfaces;
using IWFileReference;
using IWControl;
using IWRenderContext;
using IWScriptEvents;
using IWSystem;
using Microsoft.Win32;
using Microsoft.CSharp;
using SWSystem;
using SysInit;
using System.Web;
using Borland.Vcl.Design.ConvUtils;
using Borland.Vcl.Design.FileCtrl;
using Borland.Vcl.Design.DBCtrls;
using Borland.Vcl.Design.DBConsts;
using Borland.Vcl.Design.PkgIntf;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Texts = IWCompMPEG.Units.Texts;
using IWCompText;
using IWMarkupLanguageTag;
using IWXMLTag;
using IWHTMLTag;

namespace IWCompMPEG
{
	[global::Borland.Delphi.TUnitName("IWCompMPEG")]
	public class TIWMPEG : IWCompObject.TIWCustomObject
	{
		/// <summary>
		/// Backing field for AutoStart; it is written only through SetAutoStart, so a real change
		/// always flags a refresh.
		/// </summary>
		internal bool FAutoStart;
	
	
		/// <summary>
		/// The owned FMPEGFile instance is kept and Value is passed to its Assign, rather than
		/// being stored itself, so the OnChange hook from InitControl stays on the object that
		/// Dispose frees.
		/// </summary>
		protected internal void SetMPEGFile([In] IWFileReference.TIWFileReference Value)
		{
			this.FMPEGFile.Assign(Value);
		}
		
		
		/// <summary>
		/// Does nothing at design time, so CodeBase and Data keep their designer values; only at
		/// run time does a file change rewrite them.
		/// </summary>
		protected internal void DoFileReferenceChange(object Sender)
		{
			if ((global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & global::Borland.Vcl.TComponentState.csDesigning) == 0)
			{
				this.CodeBase = IWGlobal.Units.IWGlobal.GServerController.FilesURL;
				// Location is resolved against the CodeBase assigned just above, so CodeBase has
				// to be set first.
				this.Data = this.MPEGFile.Location(this.CodeBase);
				// FFileReference is what RenderInnerHTML emits; it keeps its previous value until
				// this handler runs again.
				this.FFileReference = this.Data;
				this.DoRefreshControl = true;
			}
		}
		
		
		/// <summary>
		/// The file reference is created before its OnChange is hooked. RenderEMBED starts false,
		/// so by default no EMBED parameters are rendered.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.FMPEGFile = new IWFileReference.TIWFileReference();
			this.FRenderEMBED = false;
			this.FMPEGFile.OnChange = this.DoFileReferenceChange;
		}
		
		
		/// <summary>
		/// The equality check keeps an assignment of the current value from flagging a needless
		/// refresh.
		/// </summary>
		internal void SetAutoStart([In] bool AValue)
		{
			if (AValue != this.FAutoStart)
			{
				this.FAutoStart = AValue;
				this.DoRefreshControl = true;
			}
		}
		
		
		
		/// <summary>
		/// FreeAndNil works on a local object, and the cast writes the cleared reference back,
		/// leaving FMPEGFile null before base disposal runs.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object obj = this.FMPEGFile;
			SysUtils.FreeAndNil(ref obj);
			this.FMPEGFile = obj as IWFileReference.TIWFileReference;
			base.Dispose(ADispose);
		}
		
		
		/// <summary>
		/// Returns the base tag unchanged unless RenderEMBED is true; AUTOSTART gets one of two
		/// constant strings picked by AutoStart.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderInnerHTML(IWHTMLTag.TIWHTMLTag AParent)
		{
			IWHTMLTag.TIWHTMLTag result = base.RenderInnerHTML(AParent);
			if (this.RenderEMBED)
			{
				result.AddStringParam(string.Intern(Texts.STR00008), this.FFileReference);
				result.AddStringParam("AUTOSTART", SWSystem.Units.SWSystem.iif(this.AutoStart, string.Intern(Texts.STR00010), string.Intern(Texts.STR00011)));
			}
			return result;
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public IWFileReference.TIWFileReference MPEGFile
		{
			get
			{
				IWFileReference.TIWFileReference result = this.FMPEGFile;
				return result;
			}
			[param: In]
			set
			{
				this.SetMPEGFile(value);
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public string Archive
		{
			get
			{
				string result = base.Archive;
				return result;
			}
			set
			{
				base.Archive = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public bool AutoStart
		{
			get
			{
				bool result = this.FAutoStart;
				return result;
			}
			[param: In]
			set
			{
				this.SetAutoStart(value);
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public string ClassID
		{
			get
			{
				string result = base.ClassID;
				return result;
			}
			set
			{
				base.ClassID = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public string CodeBase
		{
			get
			{
				string result = base.CodeBase;
				return result;
			}
			set
			{
				base.CodeBase = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public string CodeType
		{
			get
			{
				string result = base.CodeType;
				return result;
			}
			set
			{
				base.CodeType = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public string Data
		{
			get
			{
				string result = base.Data;
				return result;
			}
			set
			{
				base.Data = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public bool Declare
		{
			get
			{
				bool result = base.Declare;
				return result;
			}
			set
			{
				base.Declare = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public string FriendlyName
		{
			get
			{
				string result = base.FriendlyName;
				return result;
			}
			set
			{
				base.FriendlyName = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public string ObjectType
		{
			get
			{
				string result = base.ObjectType;
				return result;
			}
			set
			{
				base.ObjectType = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public string PluginsPage
		{
			get
			{
				string result = base.PluginsPage;
				return result;
			}
			set
			{
				base.PluginsPage = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public bool RenderEMBED
		{
			get
			{
				bool result = base.RenderEMBED;
				return result;
			}
			set
			{
				base.RenderEMBED = value;
			}
			
		}
		
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public string StandBy
		{
			get
			{
				string result = base.StandBy;
				return result;
			}
			set
			{
				base.StandBy = value;
			}
			
		}
		
		
		/// <summary>
		/// Forces the static initializer of the unit class to run before TIWMPEG is first used.
		/// </summary>
		static TIWMPEG()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompMPEG.Units.IWCompMPEG).TypeHandle);
		}
		
		
		public TIWMPEG(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
