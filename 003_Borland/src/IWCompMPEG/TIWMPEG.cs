/*
 * Embeds an MPEG movie object whose source comes from an owned file reference. InitControl creates
 * that reference and subscribes DoFileReferenceChange to its changes. At run time each change
 * recomputes CodeBase and Data from the server's files URL and flags a refresh. RenderInnerHTML
 * adds SRC and AUTOSTART parameters only when RenderEMBED is on, which InitControl turns off.
 * Dispose frees the reference before the base class is disposed.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IWCompMPEG
{
	/// <summary>
	/// Embeds an MPEG movie in the page, taken from a file reference.
	/// </summary>
	public partial class TIWMPEG : IWCompObject.TIWCustomObject
	{
		/// <summary>
		/// Owned by this control: created in InitControl and freed in Dispose.
		/// </summary>
		protected internal IWFileReference.TIWFileReference FMPEGFile;
		internal bool FAutoStart;

		protected internal void SetMPEGFile([In] IWFileReference.TIWFileReference Value)
		{
			// The field keeps its own instance, so the OnChange handler attached in InitControl
			// stays attached.
			FMPEGFile.Assign(Value);
		}

		protected internal void DoFileReferenceChange(object Sender)
		{
			// In design mode nothing is recomputed, so no server URL is read while designing.
			if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0)
			{
				// CodeBase must be set first, because the next line resolves the file location
				// against it.
				CodeBase = IWGlobal.Units.IWGlobal.GServerController.FilesURL;
				Data = MPEGFile.Location(CodeBase);
				FFileReference = Data;
				DoRefreshControl = true;
			}
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			FMPEGFile = new IWFileReference.TIWFileReference();
			// Off by default, so RenderInnerHTML adds no SRC or AUTOSTART parameters unless
			// RenderEMBED is turned on.
			FRenderEMBED = false;
			FMPEGFile.set_OnChange(new Borland.Vcl.TNotifyEvent(DoFileReferenceChange));
		}

		internal void SetAutoStart([In] bool Value)
		{
			// A refresh is requested only when the value really changes.
			if (Value != FAutoStart)
			{
				FAutoStart = Value;
				DoRefreshControl = true;
			}
		}

		protected override void Dispose(bool ADispose)
		{
			// FreeAndNil needs an object reference, so a local copy is passed; it comes back null,
			// and so does the field after the cast.
			object mpegFile = FMPEGFile;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref mpegFile);
			FMPEGFile = mpegFile as IWFileReference.TIWFileReference;
			base.Dispose(ADispose);
		}

		public override IWHTMLTag.TIWHTMLTag RenderInnerHTML(IWHTMLTag.TIWHTMLTag AParent)
		{
			IWHTMLTag.TIWHTMLTag result = base.RenderInnerHTML(AParent);
			if (RenderEMBED)
			{
				// FFileReference holds the location computed in DoFileReferenceChange; it is not
				// set at design time.
				result.AddStringParam("SRC", FFileReference);
				// AutoStart is written as the literal text true or false.
				result.AddStringParam("AUTOSTART", SWSystem.Units.SWSystem.iif(AutoStart, "true", "false"));
			}
			return result;
		}

		[Browsable(true)]
		public IWFileReference.TIWFileReference MPEGFile
		{
			get
			{
				return FMPEGFile;
			}
			[param: In]
			set
			{
				SetMPEGFile(value);
			}
		}

		[Browsable(true)]
		public new string Archive
		{
			get
			{
				return base.Archive;
			}
			set
			{
				base.Archive = value;
			}
		}

		[Browsable(true)]
		public bool AutoStart
		{
			get
			{
				return FAutoStart;
			}
			[param: In]
			set
			{
				SetAutoStart(value);
			}
		}

		[Browsable(true)]
		public new string ClassID
		{
			get
			{
				return base.ClassID;
			}
			set
			{
				base.ClassID = value;
			}
		}

		[Browsable(true)]
		public new string CodeBase
		{
			get
			{
				return base.CodeBase;
			}
			set
			{
				base.CodeBase = value;
			}
		}

		[Browsable(true)]
		public new string CodeType
		{
			get
			{
				return base.CodeType;
			}
			set
			{
				base.CodeType = value;
			}
		}

		[Browsable(true)]
		public new string Data
		{
			get
			{
				return base.Data;
			}
			set
			{
				base.Data = value;
			}
		}

		[Browsable(true)]
		public new bool Declare
		{
			get
			{
				return base.Declare;
			}
			set
			{
				base.Declare = value;
			}
		}

		[Browsable(true)]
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

		[Browsable(true)]
		public new string ObjectType
		{
			get
			{
				return base.ObjectType;
			}
			set
			{
				base.ObjectType = value;
			}
		}

		[Browsable(true)]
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

		[Browsable(true)]
		public new bool RenderEMBED
		{
			get
			{
				return base.RenderEMBED;
			}
			set
			{
				base.RenderEMBED = value;
			}
		}

		[Browsable(true)]
		public new string StandBy
		{
			get
			{
				return base.StandBy;
			}
			set
			{
				base.StandBy = value;
			}
		}

		public TIWMPEG(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
