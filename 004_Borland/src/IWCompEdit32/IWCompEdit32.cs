/*
 * Provides text-edit and file-upload controls that render HTML input tags and take their values
 * back from form submission. TIWCustomEdit32 keeps its value in Text, chooses the input type from
 * PasswordPrompt, and derives the field size from Width. TIWCustomFile32 owns a copy of the
 * uploaded THTTPFile handed to SetFileValue, frees it on replacement or disposal, and exposes the
 * file's content type and size and ways to save it. Its rendering also switches the page's form to
 * multipart encoding so the browser sends file contents. The published subclasses only surface
 * inherited properties to the designer.
 */
namespace IWCompEdit32
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    using Borland.Vcl;

    using IWAccessibility;
    using IWBaseControl;
    using IWBaseHTMLControl;
    using IWBaseInterfaces;
    using IWBaseRenderContext;
    using IWColor;
    using IWControl32;
    using IWFont;
    using IWGlobal;
    using IWGlobalDefaults;
    using IWHTML40Tags;
    using IWHTMLContainer;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWScriptEvents;
    using IWTagInfo;
    using IWTypes;

    using Microsoft.Win32;

    using SWSystem;

    using IWNETFileParser;

    using IWGlobal32;
    using IWBaseLayoutManager;

    using Borland.Vcl.Units;

	[TUnitName("IWCompEdit32")]
	public class TIWCustomEdit32 : TIWCustomControl32, IIWInputControl
	{
		/// <summary>
		/// Backing field for PasswordPrompt; FTagType holds the input type derived from it.
		/// </summary>
		protected internal bool FPasswordPrompt;
		protected internal string FTagType;
		/// <summary>
		/// A value of zero or less means no maxlength attribute is rendered.
		/// </summary>
		protected internal int FMaxLength;
		/// <summary>
		/// Notifies a parent that asks for updates, passing the posted value, then stores the value
		/// as Text and invalidates.
		/// </summary>
		protected internal virtual void SetValue([In] string AValue)
		{
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
            Text = AValue;

            Invalidate();
        }
        void IIWInputControl.SetValue(string AValue) { SetValue(AValue); }
        /// <summary>
        /// Keeps FTagType in step with the flag; writing FPasswordPrompt directly would leave the
        /// rendered input type unchanged.
        /// </summary>
        protected internal void SetPasswordPrompt([In] bool AValue)
		{
			FTagType = SWSystem.Units.SWSystem.iif(AValue, string.Intern("PASSWORD"), string.Intern("text"));
			FPasswordPrompt = AValue;
		}
		protected internal override void InitControl()
		{
			base.InitControl();
			Height = 21;
			Width = 121;
			// Starts as a plain text input; SetPasswordPrompt is the only other place that changes
			// this.
			FTagType = string.Intern("text");
		}
		protected internal int MaxLength { get { int Result = default(int); Result = FMaxLength; return Result; } set { FMaxLength = value; } }
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag Result = default;
			Result = null;
			Result = new TIWHTMLTag(string.Intern("INPUT"), null, 0);
			try
			{
				Result.AddStringParam(string.Intern("type"), FTagType);
				Result.AddStringParam(string.Intern("name"), HTMLName);
				if (MaxLength > 0)
				{
					Result.AddIntegerParam(string.Intern("maxlength"), MaxLength);
				}
				// Character width is derived from pixel width by integer division, so the default
				// 121 pixels gives a size of 17.
				Result.AddIntegerParam(string.Intern("size"), (Width / 7));
				// Text is passed through TextToHTML so it can sit inside the value attribute.
				Result.AddStringParam(string.Intern("value"), IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(this, Text, true, false));

			}
			catch
			{
				// Frees the partly built tag on failure and rethrows.
				object Temp = Result;
				SysUtils.FreeAndNil(ref Temp);

				throw;
			}
			return Result;
		}
		[Browsable(false)]
		public bool PasswordPrompt { get { var result = FPasswordPrompt; return result; } [param: In] set { SetPasswordPrompt(value); } }
		static TIWCustomEdit32() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompEdit32).TypeHandle); }
		public TIWCustomEdit32(System.ComponentModel.Component AOwner) : base(AOwner) { }
		public TIWControlEncode get_ControlEncode()
		{
			TIWControlEncode __result = default(TIWControlEncode);
			__result = base.ControlEncode;
			return __result;
		}
		public void set_ControlEncode(TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}

		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		protected internal bool get_Editable()
		{
			bool __result = default(bool);
			__result = base.Editable;
			return __result;
		}

		protected internal override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}
		protected internal bool get_NonEditableAsLabel()
		{
			bool __result = default(bool);
			__result = base.NonEditableAsLabel;
			return __result;
		}
		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		protected internal override bool IsForThisControl(string AName)
		{
			bool __result = default(bool);
			__result = base.IsForThisControl(AName);
			return __result;
		}
	}

	[TUnitName("IWCompEdit32")]
	public class TIWEdit32 : TIWCustomEdit32
	{
		/// <summary>
		/// Clears through the Text property, so any Text override applies.
		/// </summary>
		public void Clear()
		{
			Text = "";
		}
		[Browsable(true)]
		public new bool PasswordPrompt { get { var result = base.PasswordPrompt; return result; } [param: In] set { base.PasswordPrompt = value; } }
		[Browsable(true)]
		public new int MaxLength { get { var result = base.MaxLength; return result; } set { base.MaxLength = value; } }
		[TCaption]
		[Browsable(true)]
		public new string Text { [return: TCaption] get { var result = base.Text; return result; } [param: In] [param: TCaption] set { base.Text = value; } }
		[Browsable(true)]
		public new IWFont.TIWFont WebFont { get { var result = ((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont; return result; } set { ((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont = value; } }
		static TIWEdit32() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompEdit32).TypeHandle); }
		public TIWEdit32(System.ComponentModel.Component AOwner) : base(AOwner) { }
	}

	[TUnitName("IWCompEdit32")]
	public class TIWCustomFile32 : TIWCustomControl32, IIWInputControl
	{
		/// <summary>
		/// Last value handed to Submit, which GetSubmitParam returns.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal TColor FBGColor;
		protected internal string FContentType;
		/// <summary>
		/// Name posted for the file field. SetValue sets it, and SaveToFile uses it as the default
		/// file name.
		/// </summary>
		protected internal string FFileName;
		/// <summary>
		/// Owned copy of the uploaded file, or null when none was received. SetFileValue and
		/// Dispose free it.
		/// </summary>
		protected internal THTTPFile FFile;
		protected internal string GetContentType()
		{
			string Result = default(string);
			Result = "";
			if (FFile != null)
			{
				Result = FFile.ContentType;
			}
			return Result;
		}
		/// <summary>
		/// Returns 0 when there is no file. The checked cast throws OverflowException for a stream
		/// larger than int.MaxValue bytes.
		/// </summary>
		protected internal int GetSize()
		{
			int Result = default(int);
			Result = 0;
			if (FFile != null)
			{
				Result = checked((int)FFile.Stream.Size);
			}
			return Result;
		}
		/// <summary>
		/// Only records the posted name; the file contents arrive separately through SetFileValue.
		/// </summary>
		protected internal virtual void SetValue([In] string AValue)
		{
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			FFileName = AValue;
		}
		void IIWInputControl.SetValue(string AValue) { SetValue(AValue); }
		/// <summary>
		/// Frees any previous upload first, so only one copy is ever held. A null AFile leaves the
		/// control with no file. Otherwise a new THTTPFile is built from AFile, so the control
		/// holds its own instance.
		/// </summary>
		protected internal override void SetFileValue(THTTPFile AFile)
		{
			object Temp = FFile;
			SysUtils.FreeAndNil(ref Temp);
			FFile = Temp as THTTPFile;

			if (AFile != null)
			{
				FFile = new THTTPFile(AFile);
			}
		}
		protected internal override void InitControl()
		{
			base.InitControl();
			Width = 260;
			Height = 80;
			FFile = null;
			// Marks the control as needing multipart form data, the encoding that file uploads
			// use.
			ControlEncode = TIWControlEncode.ceMPFormData;
			// Starts with no background color.
			FBGColor = IWColor.Units.IWColor.fromTColor(Graphics.clNone);
		}
		protected internal override void Submit([In] string AValue)
		{
			FSubmitParam = AValue;
		}
		/// <summary>
		/// Invalidates only when the color actually changes.
		/// </summary>
		protected internal void SetBGColor([In] TColor Value)
		{
			if (FBGColor != Value)
			{
				FBGColor = Value;
				Invalidate();
			}
		}
		/// <summary>
		/// Releases the owned upload before base disposal.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object Temp = FFile;
			SysUtils.FreeAndNil(ref Temp);
			FFile = Temp as THTTPFile;

			base.Dispose(ADispose);
		}
		/// <summary>
		/// Renders an input of type FILE. A disabled control gets both DISABLED and readonly, and
		/// design mode also adds readonly. It sets ENCTYPE on the page context's form tag, so the
		/// context must be a TIWPageContext32 that has a form tag. Any failure frees the tag and
		/// rethrows.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag Result = default;
			Result = new TIWHTMLTag(string.Intern("INPUT"), null, 0);
			try
			{
				if (!Enabled)
				{
					Result.AddBoolParam(string.Intern("DISABLED"), true);
				}
				Result.AddStringParam(string.Intern("type"), string.Intern("FILE"));
				Result.AddStringParam(string.Intern("name"), HTMLName);
				if ((IsDesignMode || !Enabled))
				{
					Result.Add(string.Intern("readonly"));
				}
				(AContext.BasePageContext as TIWPageContext32).FormTag.AddStringParam("ENCTYPE", string.Intern("multipart/form-data"));
			}
			catch
			{
				object Temp = Result;
				SysUtils.FreeAndNil(ref Temp);

				throw;
			}
			return Result;
		}
		public string GetSubmitParam()
		{
			string Result = default(string);
			Result = FSubmitParam;
			return Result;
		}
		/// <summary>
		/// With no name given, it uses only the file-name part of the posted name, dropping any
		/// directory part. Nothing is written when no file was uploaded.
		/// </summary>
		public void SaveToFile(string AFilename = "")
		{
			if (string.IsNullOrEmpty(AFilename))
			{
				AFilename = System.IO.Path.GetFileName(Filename);
			}
			if (FFile != null)
			{
				FFile.SaveToFile(AFilename);
			}
		}
		/// <summary>
		/// Does nothing when no file was uploaded.
		/// </summary>
		public void SaveToStream(TStream AStream)
		{
			if (FFile != null)
			{
				FFile.SaveToStream(AStream);
			}
		}
		[Browsable(false)]
		public string ContentType { get { string Result = default(string); Result = GetContentType(); return Result; } }
		[Browsable(false)]
		public string Filename { get { string Result = default(string); Result = FFileName; return Result; } }
		[Browsable(false)]
		public new TColor BGColor { get { var result = FBGColor; return result; } [param: In] set { SetBGColor(value); } }
		[Browsable(true)]
		public new TTabOrder TabOrder { get { var result = base.TabOrder; return result; } set { base.TabOrder = value; } }
		static TIWCustomFile32() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompEdit32).TypeHandle); }
		public TIWCustomFile32(System.ComponentModel.Component AOwner) : base(AOwner) { }
		public TIWControlEncode get_ControlEncode()
		{
			TIWControlEncode __result = default(TIWControlEncode);
			__result = base.ControlEncode;
			return __result;
		}
		public void set_ControlEncode(TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}
		protected internal bool get_Editable()
		{
			bool __result = default(bool);
			__result = base.Editable;
			return __result;
		}

		protected internal override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}
		protected internal bool get_NonEditableAsLabel()
		{
			bool __result = default(bool);
			__result = base.NonEditableAsLabel;
			return __result;
		}
		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		protected internal override bool IsForThisControl(string AName)
		{
			bool __result = default(bool);
			__result = base.IsForThisControl(AName);
			return __result;
		}
	}

	[TUnitName("IWCompEdit32")]
	public class TIWFile32 : TIWCustomFile32
	{
		/// <summary>
		/// Re-exposes Enabled, which RenderHTML reads to decide on the DISABLED and readonly
		/// attributes.
		/// </summary>
		public new bool get_Enabled()
		{
			bool __result = default(bool);
			__result = base.Enabled;
			return __result;
		}
		public new void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}
		public bool stored_Enabled()
		{
			bool __result = default(bool);
			__result = base.stored_Enabled();
			return __result;
		}
		[Browsable(true)]
		public new IWFont.TIWFont WebFont { get { var result = ((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont; return result; } set { ((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont = value; } }
		[Browsable(true)]
		public new TColor BGColor { get { var result = base.BGColor; return result; } [param: In] set { base.BGColor = value; } }
		static TIWFile32() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompEdit32).TypeHandle); }
		public TIWFile32(System.ComponentModel.Component AOwner) : base(AOwner) { }
	}

}
