/*
 * Renders a WAP page from an HTML-like template, in either WML or XHTML-MP form, into the page's
 * render stream. Process picks the template file by output type and lets OnBeforeProcess replace
 * or supply the template stream. ProcessStream then walks the template token by token with a
 * TCopyParser, rewrites FORM, /FORM, BR and TITLE tags and replaces component placeholders with
 * each component's rendered WAP tag. The static helpers share per-call state through a SelfRecord
 * passed by reference. OnAfterProcess may then substitute the whole output.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SWSystem;
using SWStrings;

namespace IWTemplateProcessorWAP
{
	/// <summary>
	/// IWTemplateProcessorWAP
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("IWTemplateProcessorWAP")]
	public partial class TIWTemplateProcessorWAP : IWWapContainerLayout.TIWWapContainerLayout
	{
		/// <summary>
		/// Per-call state for ProcessStream, passed by ref to the static helpers so that changes
		/// they make (header flag, current control, post tag) are seen by the caller's loop.
		/// </summary>
		private struct SelfRecord
		{
			public IWBaseRenderContext.TIWContainerContext AContainerContext;
			public IWStreams.TIWRenderStream AStream;
			public IWWAPRenderContext.TIWPageContextBase LContext;
			public bool GWML;
			/// <summary>
			/// Set by DoHeader the first time a FORM or BR tag is emitted; nothing else reads it.
			/// </summary>
			public bool LHeaderHasBeenWritten;
			public IWBaseWAPInterfaces.IIWBaseWAPControl LControl;
			public IWBaseWAPInterfaces.IIWBaseWAPComponent LComponent;
			/// <summary>
			/// Last INPUT tag built for a WML input component; its rendered text is also appended
			/// to the context's PostFields.
			/// </summary>
			public IWWapTag.TIWWAPTag LPostTag;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWTypes.TIWUnknownTagEvent get_OnUnknownTag()
		{
			return FOnUnknownTag;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnUnknownTag(IWTypes.TIWUnknownTagEvent Value)
		{
			FOnUnknownTag = Value;
		}

		/// <summary>
		/// OnUnknownTagEvent
		/// </summary>
		public event IWTypes.TIWUnknownTagEvent OnUnknownTag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// The add accessor replaces any previous handler instead of combining, so the
				// event holds at most one subscriber.
				set_OnUnknownTag(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Only clears the handler when the same delegate instance is removed; removing any
				// other delegate leaves the current one in place.
				if (object.ReferenceEquals(get_OnUnknownTag(), value))
				{
					set_OnUnknownTag(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWTypes.TIWTemplateProcessEvent get_OnBeforeProcess()
		{
			return FOnBeforeProcess;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnBeforeProcess(IWTypes.TIWTemplateProcessEvent Value)
		{
			FOnBeforeProcess = Value;
		}

		/// <summary>
		/// OnBeforeProcessEvent
		/// </summary>
		public event IWTypes.TIWTemplateProcessEvent OnBeforeProcess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnBeforeProcess(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_OnBeforeProcess(), value))
				{
					set_OnBeforeProcess(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWTypes.TIWTemplateProcessEvent get_OnAfterProcess()
		{
			return FOnAfterProcess;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterProcess(IWTypes.TIWTemplateProcessEvent Value)
		{
			FOnAfterProcess = Value;
		}

		/// <summary>
		/// OnAfterProcessEvent
		/// </summary>
		public event IWTypes.TIWTemplateProcessEvent OnAfterProcess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAfterProcess(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_OnAfterProcess(), value))
				{
					set_OnAfterProcess(null);
				}
			}
		}

		[Browsable(true)]
		public bool MasterFormTag
		{
			get
			{
				return FMasterFormTag;
			}
			set
			{
				// When true, the form tag is emitted right after the template's FORM tag. When
				// false, it is emitted at /FORM, so it includes the INPUT tags that DoToken adds
				// while rendering components.
				FMasterFormTag = value;
			}
		}

		[Browsable(true)]
		public IWTypes.TIWTemplateLayoutWAPTagType TagType
		{
			get
			{
				return FTagType;
			}
			set
			{
				FTagType = value;
			}
		}

		[Browsable(true)]
		public TIWTemplateFilesWAP Templates
		{
			get
			{
				return FTemplates;
			}
			[param: In]
			set
			{
				// Goes through SetTemplates, which copies into the existing object rather than
				// replacing the reference.
				SetTemplates(value);
			}
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaClass : IWWapContainerLayout.TIWWapContainerLayout.MetaClass
		{
			public MetaClass()
			{
				// Links this metaclass to the concrete type and to the parent metaclass, so class
				// lookups walk up to TIWWapContainerLayout.
				FInstanceTypeHandle = typeof(TIWTemplateProcessorWAP).TypeHandle;
				FClassParent = IWWapContainerLayout.TIWWapContainerLayout.MetaClass.Instance;
			}

			static MetaClass()
			{
				// Creates the singleton metaclass, then forces the component's class constructor
				// to run, which in turn runs the unit's initializer.
				Instance = new TIWTemplateProcessorWAP.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateProcessorWAP).TypeHandle);
			}

			public override object CreateControl(Component AOnwer)
			{
				object Result;
				Result = new TIWTemplateProcessorWAP(AOnwer);
				return Result;
			}
		}

		static TIWTemplateProcessorWAP()
		{
			// Ensures the unit-level class initializer has run before any instance is used.
			RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorWAP.Units.IWTemplateProcessorWAP).TypeHandle);
		}

		public TIWTemplateProcessorWAP(Component AOnwer) : base(AOnwer)
		{
		}

		/// <summary>
		/// DoUnknownTag
		/// </summary>
		protected internal string DoUnknownTag([In] string AName)
		{
			// Stays empty unless an OnUnknownTag handler is assigned and sets it through the ref
			// parameter.
			string Result = "";
			if (get_OnUnknownTag() != null)
			{
				get_OnUnknownTag()(AName, ref Result);
			}
			return Result;
		}

		/// <summary>
		/// SetTemplates
		/// </summary>
		protected internal void SetTemplates([In] TIWTemplateFilesWAP AValue)
		{
			// Assign copies the values into the component's own FTemplates instance, so the caller
			// keeps ownership of AValue and FTemplates is never replaced.
			FTemplates.Assign(AValue);
		}

		/// <summary>
		/// InitControl
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			// MasterFormTag defaults to true; FTemplates is created here, so it must exist before
			// Templates or SetTemplates is used.
			FMasterFormTag = true;
			FTemplates = new TIWTemplateFilesWAP();
		}

		/// <summary>
		/// Destroy
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object LTemplates = FTemplates;
			// Frees the template object through a local because FreeAndNil takes an object ref;
			// the field is then cleared explicitly.
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemplates);
			FTemplates = null;
			base.Dispose(ADispose);
		}

		/// <summary>
		/// Able
		/// </summary>
		public override bool Able()
		{
			bool Result = false;
			if (Enabled)
			{
				// Enabled only when a WML or XHTML-MP template file exists or an OnBeforeProcess
				// handler could supply a template stream.
				Result = Borland.Vcl.Units.SysUtils.FileExists(TemplatePathname(IWTypes.TIWWAPOutputTagType.wotWML)) || Borland.Vcl.Units.SysUtils.FileExists(TemplatePathname(IWTypes.TIWWAPOutputTagType.wotXHTMLMP)) || FOnBeforeProcess != null;
			}
			return Result;
		}

		/// <summary>
		/// Process
		/// </summary>
		public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			string LControlType;
			// Drops the first character of the owner's class name. For an owner class TMainForm
			// this gives MainForm, then the files MainFormWML.html and MainFormXHTMLMP.html.
			LControlType = Borland.Delphi.Units.System.Copy(Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.TypeOf(Borland.Vcl.TComponentHelper.get_Owner(this))), 2, int.MaxValue);
			if (IWGlobal.Units.IWGlobal.GServerController != null)
			{
				// Both defaults are overwritten when either file exists, even if only one of them
				// is present.
				if (Borland.Vcl.Units.SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LControlType + "WML.html") || Borland.Vcl.Units.SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LControlType + "XHTMLMP.html"))
				{
					FTemplates.DefaultWML = LControlType + "WML.html";
					FTemplates.DefaultXHTML = LControlType + "XHTMLMP.html";
				}
			}
			if (Borland.Vcl.Units.SysUtils.FileExists(TemplatePathname(APageContext.WebApplication.WAPClient.OutputTagType)))
			{
				// Opened read-only with writes denied to others. The stream is freed in the
				// finally, and so is any replacement the OnBeforeProcess handler stores into the
				// ref variable.
				Borland.Vcl.TStream LTemplateStream = new Borland.Vcl.TFileStream(TemplatePathname(APageContext.WebApplication.WAPClient.OutputTagType), (ushort)(Borland.Vcl.Units.SysUtils.fmOpenRead | Borland.Vcl.Units.SysUtils.fmShareDenyWrite));
				try
				{
					if (FOnBeforeProcess != null)
					{
						get_OnBeforeProcess()(ref LTemplateStream);
					}
					ProcessStream(AStream, LTemplateStream, AContainerContext, APageContext);
					// The WML form fields collected while rendering (PostFields) are known only
					// after the whole template is processed. So the output is extracted, every
					// {$FORMTAG$} is replaced, and the result is written back.
					if (APageContext.WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
					{
						string LStr;
						LStr = AStream.Extract();
						LStr = Borland.Vcl.Units.SysUtils.StringReplace(LStr, "{$FORMTAG$}", (APageContext as IWWAPRenderContext.TIWPageContextWML).PostFields, Borland.Vcl.TReplaceFlags.rfReplaceAll);
						AStream.WriteString(LStr);
					}
				}
				finally
				{
					LTemplateStream.Free();
				}
			}
			else
			{
				// With no template file, rendering happens only if OnBeforeProcess supplies a
				// stream; otherwise nothing is written before OnAfterProcess.
				Borland.Vcl.TStream LTemplateStream = null;
				if (FOnBeforeProcess != null)
				{
					get_OnBeforeProcess()(ref LTemplateStream);
				}
				if (LTemplateStream != null)
				{
					try
					{
						ProcessStream(AStream, LTemplateStream, AContainerContext, APageContext);
					}
					finally
					{
						LTemplateStream.Free();
					}
				}
			}
			if (FOnAfterProcess != null)
			{
				Borland.Vcl.TStream LStream;
				LStream = AStream;
				get_OnAfterProcess()(ref LStream);
				// If the handler returned a different stream, the output is truncated and refilled
				// from it. In VCL, CopyFrom with a count of 0 copies the whole source from its
				// start. The returned stream is then freed, so the handler hands ownership over.
				if (!object.Equals(LStream, AStream))
				{
					try
					{
						AStream.Size = 0;
						AStream.CopyFrom(LStream, 0);
					}
					finally
					{
						LStream.Free();
					}
				}
			}
		}

		public void ProcessStream(IWStreams.TIWRenderStream AStream, Borland.Vcl.TStream ATemplateStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			SelfRecord LSelf = default(SelfRecord);
			LSelf.AContainerContext = AContainerContext;
			LSelf.AStream = AStream;
			// Chooses the page context subtype by output type. The as-casts yield null if the page
			// context is of another type.
			if (APageContext.WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
			{
				LSelf.LContext = APageContext as IWWAPRenderContext.TIWPageContextWML;
				LSelf.GWML = true;
			}
			else
			{
				LSelf.LContext = APageContext as IWWAPRenderContext.TIWPageContextXHTMLMP;
				LSelf.GWML = false;
			}
			bool LApplicationTerminated;
			string LTitleStr;
			string LTagParam;
			string LTagName;
			int LPos;
			string LStr;
			bool LHasValue;
			string LSubStr;
			IWApplication.TIWApplication LApplication;
			string LStr1;
			Borland.Vcl.TCopyParser LCopyParser = new Borland.Vcl.TCopyParser(ATemplateStream, LSelf.AStream);
			try
			{
				LSelf.LHeaderHasBeenWritten = false;
				LApplicationTerminated = false;
				if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null)
				{
					LApplication = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
					// A terminated application still gets the template body, but the form tag and
					// form closing markup are suppressed below.
					LApplicationTerminated = LApplication != null && LApplication.Terminated;
				}
				// For WML output this sets the public MasterFormTag property itself to false, and
				// the change persists on the component after the call.
				MasterFormTag = !LSelf.GWML && MasterFormTag;
				while (LCopyParser.Token != '\u0000')
				{
					switch (LCopyParser.Token)
					{
						case '<':
							// With Borland tag syntax, a tag starting with <# is a component
							// placeholder whose rendered markup replaces the whole tag.
							if (LCopyParser.SkipToken(true) == '#' && this.TagType == IWTypes.TIWTemplateLayoutWAPTagType.ttwBorland)
							{
								IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, DoToken(this, ref LSelf, LCopyParser, '#', '>'));
							}
							else
							{
								LStr = LCopyParser.TokenString();
								LStr += LCopyParser.SkipToToken('>');
								// Pos is 1-based. For "FORM action='x'" it returns 5, so LTagParam
								// is "action='x'" and Substring(0, 4) leaves "FORM".
								LPos = Borland.Delphi.Units.System.Pos(" ", LStr);
								if (LPos > 0)
								{
									LTagParam = Borland.Delphi.Units.System.Copy(LStr, LPos + 1, int.MaxValue);
									LStr = LStr.Substring(0, LPos - 1);
									// Every IWBASEURL in the attributes, in any case, becomes the
									// context's URL base plus a trailing slash.
									LTagParam = Borland.Vcl.Units.SysUtils.StringReplace(LTagParam, "IWBASEURL", LSelf.LContext.URLBase + "/", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
								}
								else
								{
									LTagParam = "";
								}
								if (LSelf.GWML && Borland.Vcl.Units.SysUtils.AnsiSameText(LStr, "FORM") || !LSelf.GWML && Borland.Vcl.Units.SysUtils.AnsiSameText(LStr, "FORM"))
								{
									// Consumes the attribute text one space-separated item at a
									// time and copies each into the body tag. A quoted value
									// containing spaces is rejoined: for name='a b', the first
									// item is name='a, and since no closing quote follows, "a b'"
									// is put back onto the rest and fetched up to the closing
									// quote, giving "a b".
									while ((LTagParam?.Length ?? 0) > 0)
									{
										LTagName = Borland.Vcl.Units.SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref LTagParam, " ", true, true));
										LStr1 = LTagName;
										LTagName = Borland.Vcl.Units.SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref LStr1, "=", true, true));
										LHasValue = false;
										if (Borland.Vcl.Units.SysUtils.AnsiPos("'", LStr1) > 0)
										{
											LHasValue = true;
											SWStrings.Units.SWStrings.Fetch(ref LStr1, "'", true, true);
											if (Borland.Vcl.Units.SysUtils.AnsiPos("'", LStr1) == 0)
											{
												LTagParam = LStr1 + " " + LTagParam;
												LStr1 = SWStrings.Units.SWStrings.Fetch(ref LTagParam, "'", true, true);
											}
											else
											{
												LStr1 = SWStrings.Units.SWStrings.Fetch(ref LStr1, "'", true, true);
											}
										}
										else if (Borland.Vcl.Units.SysUtils.AnsiPos("\"", LStr1) > 0)
										{
											SWStrings.Units.SWStrings.Fetch(ref LStr1, "\"", true, true);
											LHasValue = true;
											if (Borland.Vcl.Units.SysUtils.AnsiPos("\"", LStr1) == 0)
											{
												LTagParam = LStr1 + " " + LTagParam;
												LStr1 = SWStrings.Units.SWStrings.Fetch(ref LTagParam, "\"", true, true);
											}
											else
											{
												LStr1 = SWStrings.Units.SWStrings.Fetch(ref LStr1, "\"", true, true);
											}
										}
										if (!string.IsNullOrEmpty(LTagName))
										{
											// An attribute that had quotes is kept with its
											// (possibly empty) value; a bare name such as nowrap
											// is added without a value.
											if (!string.IsNullOrEmpty(LStr1) || LHasValue)
											{
												LSelf.LContext.BodyTag.AddStringParam(LTagName, LStr1);
											}
											else
											{
												LSelf.LContext.BodyTag.Add(LTagName);
											}
										}
									}
									if (!LSelf.LHeaderHasBeenWritten)
									{
										DoHeader(this, ref LSelf);
									}
									// The template's FORM tag is replaced by the page body tag,
									// rendered without a closing tag so later content falls inside
									// it.
									LSelf.LContext.BodyTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
									LSelf.LContext.BodyTag.Render(LSelf.AStream);
									LCopyParser.SkipToken(true);
									if (MasterFormTag && !LApplicationTerminated)
									{
										LSelf.LContext.FormTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
										if (LSelf.GWML)
										{
											if ((LSelf.LContext as IWWAPRenderContext.TIWPageContextWML).RenderFormTag)
											{
												LSelf.LContext.FormTag.Render(LSelf.AStream);
											}
										}
										else
										{
											LStr = LSelf.LContext.FormTag.Render();
											// Flags of 0 replace only the first, case-sensitive
											// match. This turns the rendered form's closing into
											// an opening paragraph, leaving the form open until
											// /FORM writes </p></form>.
											LStr = Borland.Vcl.Units.SysUtils.StringReplace(LStr, "></FORM>", "><p>", 0);
											IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, LStr);
										}
									}
								}
								else if (LSelf.GWML && Borland.Vcl.Units.SysUtils.AnsiSameText(LStr, "/FORM") || !LSelf.GWML && Borland.Vcl.Units.SysUtils.AnsiSameText(LStr, "/FORM"))
								{
									if (!LApplicationTerminated)
									{
										// When MasterFormTag is false the form tag is rendered
										// here, after DoToken has added each input component's
										// INPUT tag to its contents.
										if (!MasterFormTag)
										{
											LSelf.LContext.FormTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
											if (LSelf.GWML)
											{
												if ((LSelf.LContext as IWWAPRenderContext.TIWPageContextWML).RenderFormTag)
												{
													LSelf.LContext.FormTag.Render(LSelf.AStream);
												}
											}
											else
											{
												LStr = LSelf.LContext.FormTag.Render();
												LStr = Borland.Vcl.Units.SysUtils.StringReplace(LStr, "></FORM>", "><p>", 0);
												IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, LStr);
											}
										}
										if (LSelf.GWML)
										{
											if ((LSelf.LContext as IWWAPRenderContext.TIWPageContextWML).RenderFormTag)
											{
												IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, "</do>" + IWUtils.Units.IWUtils.DebugEOL);
											}
										}
										else
										{
											IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, "</p></form>" + IWUtils.Units.IWUtils.DebugEOL);
										}
									}
									// Written even when the application is terminated, after any
									// form closing markup.
									if (LSelf.GWML)
									{
										IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, "<P>");
									}
									else
									{
										IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, "<BR>");
									}
									LCopyParser.SkipToken(true);
								}
								else if (!LSelf.GWML && Borland.Vcl.Units.SysUtils.AnsiSameText(LStr, "BR"))
								{
									IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, "<BR/>");
									if (!LSelf.LHeaderHasBeenWritten)
									{
										DoHeader(this, ref LSelf);
									}
									LCopyParser.SkipToken(true);
								}
								else if (!LSelf.GWML && Borland.Vcl.Units.SysUtils.AnsiSameText(LStr, "TITLE"))
								{
									LTitleStr = LSelf.LContext.Title;
									// A non-empty page title replaces the template's own title
									// text and closing tag; otherwise an empty self-closed TITLE
									// is written.
									if ((LTitleStr?.Length ?? 0) > 0)
									{
										SkipTitleText(LCopyParser);
										IWUtils.Units.IWUtils.StreamWriteLn(LSelf.AStream, "<TITLE>" + LSelf.LContext.Title + "</TITLE>");
									}
									else
									{
										IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, "<TITLE />");
										LCopyParser.SkipToken(true);
									}
								}
								else
								{
									// Any other tag is re-emitted with its name and rewritten
									// attributes, trimmed so a tag without attributes has no
									// trailing space.
									IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, "<" + Borland.Vcl.Units.SysUtils.Trim(LStr + " " + LTagParam) + ">");
									LCopyParser.SkipToken(true);
								}
							}
							break;
						case '{':
							// Takes two characters so the result can be compared with the "{$"
							// opener of the brace placeholder syntax.
							LSubStr = LCopyParser.SkipTo(2);
							if (LSubStr == "{$" && TagType == IWTypes.TIWTemplateLayoutWAPTagType.ttwBorland)
							{
								IWUtils.Units.IWUtils.StreamWrite(LSelf.AStream, DoToken(this, ref LSelf, LCopyParser, '%', '}'));
							}
							else
							{
								DoWorkStream(LCopyParser);
							}
							break;
						default:
							DoWorkStream(LCopyParser);
							break;
					}
				}
			}
			finally
			{
				object LParser = LCopyParser;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LParser);
			}
		}

		private static string DoToken([In] TIWTemplateProcessorWAP self, [In] ref SelfRecord SelfR, Borland.Vcl.TCopyParser c, [In] char s, [In] char t)
		{
			string Result = "";
			// Skips the opener so the next token is the placeholder identifier, e.g. Edit1 in
			// <#Edit1>.
			c.SkipToken(true);
			string Lid = c.TokenString();
			if ((Lid?.Length ?? 0) > 0)
			{
				// A name the container does not know is passed to OnUnknownTag, whose result
				// (empty by default) becomes the output.
				if (SelfR.AContainerContext.IsValidComponent(Lid))
				{
					Component LComp = SelfR.AContainerContext.get_Components(Lid);
					IWWapTag.TIWWAPTag LWAPTag = (SelfR.AContainerContext.get_ComponentContext(Lid) as IWWAPRenderContext.TIWBaseWAPComponentContext).WapTag;
					SelfR.LControl = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(LComp);
					SelfR.LComponent = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(LComp);
					if (LWAPTag != null)
					{
						Result = "";
						try
						{
							IWStreams.TIWRenderStream LStream = new IWStreams.TIWRenderStream();
							try
							{
								// The component writes its markup into a temporary stream, which
								// is extracted into the result and freed.
								SelfR.LComponent.MakeWAPTag(LWAPTag, LStream);
								Result = LStream.Extract();
							}
							finally
							{
								LStream.Free();
							}
							// Input fields are registered with the form only when the form tag is
							// deferred to /FORM, where those contents get rendered.
							if (!self.MasterFormTag && SelfR.LComponent.SupportsInput())
							{
								if (SelfR.GWML)
								{
									SelfR.LPostTag = new IWWapTag.TIWWAPTag("INPUT", IWMarkupLanguageTag.TIWCloseTag.cbOptional, null, IWWapTag.TIWWAPTagNewLine.nwNo);
									SelfR.LPostTag.AddStringParam("TYPE", SelfR.LComponent.ComponentName);
									// The VALUE is $$ + name + $$. The rendered tag is appended to
									// PostFields, which Process substitutes for {$FORMTAG$} in WML
									// output.
									SelfR.LPostTag.AddStringParam("VALUE", "$$" + SelfR.LComponent.ComponentName + "$$");
									SelfR.LContext.FormTag.Contents.AddTagAsObject(SelfR.LPostTag, false);
									SelfR.LContext.PostFields = SelfR.LContext.PostFields + SelfR.LPostTag.Render();
								}
								else
								{
									IWMarkupLanguageTag.TIWMarkupLanguageTag LTag;
									LTag = SelfR.LContext.FormTag.Contents.AddTag("INPUT", false);
									LTag.AddStringParam("TYPE", "HIDDEN");
									LTag.AddStringParam("NAME", SelfR.LComponent.ComponentName);
								}
							}
						}
						catch (Borland.Vcl.EAbort)
						{
						}
					}
				}
				else
				{
					Result = self.DoUnknownTag(Lid);
				}
			}
			// After the identifier, the parser must be at the terminator t ('>' or '}'), which is
			// checked and consumed. For non-Borland syntax the separator s comes first and is
			// checked as well.
			c.SkipToken(true);
			if (self.TagType != IWTypes.TIWTemplateLayoutWAPTagType.ttwBorland)
			{
				c.CheckToken(s);
				c.SkipToken(true);
			}
			c.CheckToken(t);
			c.SkipToken(true);
			return Result;
		}

		public string TemplatePathname(IWTypes.TIWWAPOutputTagType AClient)
		{
			string Result;
			string LName;
			if (AClient == IWTypes.TIWWAPOutputTagType.wotWML)
			{
				// A blank DefaultWML is derived from the container class name, with the first
				// "IW.Controls." and a leading T or t removed. It is stored only if that WML file
				// exists; otherwise the result is the template directory itself.
				if (string.IsNullOrEmpty(Templates.DefaultWML))
				{
					if (Container != null)
					{
						LName = Borland.Vcl.Units.SysUtils.StringReplace(Container.ContainerClassname(), "IW.Controls.", "", 0);
						if ((LName?.Length ?? 0) > 0)
						{
							if (LName[0].ToString().ToUpper()[0] == 'T')
							{
								Borland.Delphi.Units.System.Delete(ref LName, 1, 1);
							}
						}
					}
					else
					{
						LName = "";
					}
					if (IWGlobal.Units.IWGlobal.GServerController != null)
					{
						if (Borland.Vcl.Units.SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LName + "WML.html"))
						{
							FTemplates.DefaultWML = LName + "WML.html";
						}
					}
				}
				// The server controller is read here without the null check used above.
				Result = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + FTemplates.DefaultWML;
			}
			else
			{
				if (string.IsNullOrEmpty(Templates.DefaultXHTML))
				{
					if (Container != null)
					{
						// XHTML-MP derives its default from the container name with the first
						// "IWContainer" removed, and needs no T-stripping.
						LName = Borland.Vcl.Units.SysUtils.StringReplace(Container.ContainerName(), "IWContainer", "", 0);
					}
					else
					{
						LName = "";
					}
					if (IWGlobal.Units.IWGlobal.GServerController != null)
					{
						if (Borland.Vcl.Units.SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LName + "XHTMLMP.html"))
						{
							FTemplates.DefaultXHTML = LName + "XHTMLMP.html";
						}
					}
				}
				Result = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + FTemplates.DefaultXHTML;
			}
			return Result;
		}

		private static void DoWorkStream(Borland.Vcl.TCopyParser c)
		{
			// Copies the current token through unchanged and advances, so text outside tags and
			// placeholders passes straight to the output.
			c.CopyTokenToOutput();
			c.SkipToken(true);
		}

		private static void DoHeader([In] TIWTemplateProcessorWAP self, [In] ref SelfRecord SelfR)
		{
			// Only records that the header point has been reached; it writes nothing to the
			// stream.
			SelfR.LHeaderHasBeenWritten = true;
		}

		private static void SkipTitleText(Borland.Vcl.TCopyParser c)
		{
			// Skips the template's title text up to the next '<', checks that it starts a closing
			// tag, and skips past its '>'. This leaves the parser just after the template's
			// closing title tag.
			c.SkipToToken('<');
			c.SkipToken(true);
			c.CheckToken('/');
			c.SkipToToken('>');
			c.SkipToken(true);
		}
	}
}
