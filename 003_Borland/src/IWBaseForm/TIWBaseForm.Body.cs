// The members of TIWBaseForm that the form classes (TIWForm, TIWForm32, TIWFormWAP, the application
// and page forms) and the session (TIWApplication, TIWServer) use and no file of the parts held:
// the submitted parameters and hidden fields, the form's session, action, type and output, the
// connection and browser requirements, release, show, and the execute/generate steps.
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWApplication;
using IWTypes;

namespace IWBaseForm
{
	public partial class TIWBaseForm
	{
		protected internal TIWApplication FWebApplication;
		protected internal TStringList FParams;
		protected internal TStringList FHiddenFields;
		protected internal TStringList FExtraHeader;
		protected internal TStringList FContentFiles;
		protected internal string FFormAction;
		protected internal string FTitle;
		protected internal bool FReleaseCalled;
		protected internal bool FAllowPageAccess;
		protected internal TIWFormType FFormType;
		protected internal TIWFormOutput FFormOutput;
		protected internal TIWConnectionMode FConnectionMode;
		protected internal TIWBrowsers FSupportedBrowsers;
		protected internal TNotifyEvent FOnAfterRender;

		/// <summary>
		/// The lists are made here, as the base constructor runs InitControl before the form's own
		/// constructor body. The session is fixed here too, since the form classes' InitControl
		/// uses WebApplication right after calling this one: it is the owner when the form is made
		/// by a session, the owner form's session when made by another form, otherwise the session
		/// of the thread serving the request (none at design time).
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			System.ComponentModel.Component LOwner = TComponentHelper.get_Owner(this);
			if (LOwner is TIWApplication)
			{
				FWebApplication = LOwner as TIWApplication;
			}
			else if (LOwner is TIWBaseForm)
			{
				FWebApplication = (LOwner as TIWBaseForm).WebApplication;
			}
			else if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null)
			{
				FWebApplication = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
			}
			FParams = new TStringList();
			FHiddenFields = new TStringList();
			FExtraHeader = new TStringList();
			FContentFiles = new TStringList();
			FFormAction = "";
			FTitle = "";
			FConnectionMode = TIWConnectionMode.cmAny;
		}

		protected override void Dispose(bool ADispose)
		{
			object s;
			s = FParams;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref s); FParams = s as TStringList;
			s = FHiddenFields;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref s); FHiddenFields = s as TStringList;
			s = FExtraHeader;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref s); FExtraHeader = s as TStringList;
			s = FContentFiles;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref s); FContentFiles = s as TStringList;
			base.Dispose(ADispose);
		}

		/// <summary>
		/// The session the form belongs to, fixed when the form is made (see InitControl).
		/// </summary>
		[Browsable(false)]
		public TIWApplication WebApplication
		{
			get
			{
				return FWebApplication;
			}
		}

		/// <summary>
		/// The name=value pairs submitted with the request that executes this form.
		/// </summary>
		[Browsable(false)]
		public TStrings Params
		{
			get
			{
				return FParams;
			}
		}

		/// <summary>
		/// Name=value pairs rendered as hidden inputs of the form and read back from the submit.
		/// </summary>
		[Browsable(false)]
		public TStrings HiddenFields
		{
			get
			{
				return FHiddenFields;
			}
		}

		[Browsable(true)]
		public TStrings ExtraHeader
		{
			get
			{
				return FExtraHeader;
			}
			set
			{
				FExtraHeader.Assign(value);
			}
		}

		[Browsable(true)]
		public TStrings ContentFiles
		{
			get
			{
				return FContentFiles;
			}
			set
			{
				FContentFiles.Assign(value);
			}
		}

		[Browsable(true)]
		public string Title
		{
			get
			{
				return FTitle;
			}
			set
			{
				FTitle = value;
			}
		}

		protected internal virtual void SetFormAction([In] string AValue)
		{
			FFormAction = AValue;
		}

		/// <summary>
		/// The URL the rendered form posts to.
		/// </summary>
		[Browsable(false)]
		public string FormAction
		{
			get
			{
				return FFormAction;
			}
			[param: In]
			set
			{
				SetFormAction(value);
			}
		}

		[Browsable(false)]
		public TIWFormType FormType
		{
			get
			{
				return FFormType;
			}
		}

		/// <summary>
		/// Whether the form must be reached over a secure connection, a non-secure one, or either.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(TIWConnectionMode.cmAny)]
		public TIWConnectionMode ConnectionMode
		{
			get
			{
				return FConnectionMode;
			}
			set
			{
				FConnectionMode = value;
			}
		}

		/// <summary>
		/// The browsers this form renders for; others are turned away when it becomes active.
		/// </summary>
		[Browsable(true)]
		public TIWBrowsers SupportedBrowsers
		{
			get
			{
				return FSupportedBrowsers;
			}
			set
			{
				FSupportedBrowsers = value;
			}
		}

		/// <summary>
		/// Whether the form may be opened straight from its page URL (a new session is made for it).
		/// </summary>
		[Browsable(true)]
		[DefaultValue(false)]
		public bool AllowPageAccess
		{
			get
			{
				return FAllowPageAccess;
			}
			set
			{
				FAllowPageAccess = value;
			}
		}

		public event TNotifyEvent OnAfterRender
		{
			add { FOnAfterRender = value; }
			remove { if ((object)FOnAfterRender == (object)value) FOnAfterRender = null; }
		}

		/// <summary>
		/// Makes this form the session's active form (the one rendered next).
		/// </summary>
		public new void Show()
		{
			WebApplication.SetActiveForm(this);
		}

		/// <summary>
		/// Takes the form off the session's active stack and queues it to be freed once the current
		/// request is done. Without a session yet (while the form is still being set up) the release
		/// is only noted; the application forms carry it out at the end of InitControl.
		/// </summary>
		public void Release()
		{
			TIWApplication LApplication = WebApplication;
			if (LApplication == null)
			{
				FReleaseCalled = true;
			}
			else
			{
				FReleaseCalled = false;
				LApplication.RemoveForm(this);
				LApplication.ReleaseForm(this);
			}
		}

		/// <summary>
		/// Runs the submit of this form; the form classes override it and take the submitted
		/// values from Params.
		/// </summary>
		public virtual void ExecuteForm()
		{
		}

		/// <summary>
		/// Writes the form to the response stream. A bare base form has nothing to write; the form
		/// classes override it, call this first and then render (their DoRender fires the
		/// container's OnRender).
		/// </summary>
		public virtual void GenerateForm(IWStreams.TIWRenderStream AStream)
		{
		}

		/// <summary>
		/// Fires OnAfterRender once the form has been written.
		/// </summary>
		protected internal virtual void DoAfterRender()
		{
			if (FOnAfterRender != null)
			{
				FOnAfterRender(this);
			}
		}

		/// <summary>
		/// ShowHint is stored when it is not taken from the parent.
		/// </summary>
		public bool stored_ShowHint()
		{
			return !ParentShowHint;
		}

		/// <summary>
		/// Makes AText safe inside a double-quoted HTML attribute value: &amp;, quotes and angle
		/// brackets become entities, everything else is kept (line breaks included).
		/// </summary>
		public static string TextToHTMLStringLiteral(TClassReference Self, [In] string AText)
		{
			System.Text.StringBuilder LResult = new System.Text.StringBuilder();
			for (int i = 0; i < (AText != null ? AText.Length : 0); i++)
			{
				switch (AText[i])
				{
					case '&':
						LResult.Append("&amp;");
						break;
					case '"':
						LResult.Append("&quot;");
						break;
					case '<':
						LResult.Append("&lt;");
						break;
					case '>':
						LResult.Append("&gt;");
						break;
					default:
						LResult.Append(AText[i]);
						break;
				}
			}
			return LResult.ToString();
		}
	}
}
