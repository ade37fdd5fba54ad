using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;

namespace IWTemplateProcessorWAP
{
	[Borland.Delphi.TUnitName("IWTemplateProcessorWAP")]
	public partial class TIWTemplateProcessorWAP : IWWapContainerLayout.TIWWapContainerLayout
	{
		/// <summary>
		/// Shared parsing state passed by ref to the static helpers, so header-written status and
		/// the current control survive across tags within one ProcessStream call.
		/// </summary>
		private struct TProcessStreamContext
		{
			public IWStreams.TIWRenderStream AStream;
			public IWBaseRenderContext.TIWContainerContext AContainerContext;
			public IWWAPRenderContext.TIWBasePageContextWAP LContext;
			public bool GWML;
			public bool LHeaderHasBeenWritten;
			public IWBaseWAPInterfaces.IIWBaseWAPControl LControl;
			public IWBaseWAPInterfaces.IIWBaseWAPComponent LComponent;
			public IWWapTag.TIWWAPTag LPostTag;
		}
		
		/// <summary>
		/// Returns an empty string when no OnUnknownTag handler is set, so an unmatched placeholder
		/// vanishes from the output.
		/// </summary>
		protected internal string DoUnknownTag([In] string AName)
		{
			string doUnknownTagRet = "";
			if (get_OnUnknownTag() != null)
				get_OnUnknownTag()(AName, ref doUnknownTagRet);
			return doUnknownTagRet;
		}
		
		protected internal void SetTemplates([In] IWTemplateProcessorWAP.TIWTemplateFilesWAP AValue)
		{
			// Copies the assigned value into the owned FTemplates rather than keeping the caller's
			// object, since Dispose frees FTemplates.
			FTemplates.Assign(AValue);
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FMasterFormTag = true;
			FTemplates = new IWTemplateProcessorWAP.TIWTemplateFilesWAP();
		}
		
		/// <summary>
		/// <para>Overrides destructor for <see cref="TIWTemplateProcessorWAP.TIWTemplateProcessorWAP" /></para></summary>
		/// <param name="ADispose">
		/// <para>Indicates whether the method was called from a Dispose method.</para></param>
		protected override void Dispose(bool ADispose)
		{
			// Release allocated resources
			object tempObj = FTemplates;
			SysUtils.FreeAndNil(ref tempObj);
			FTemplates = tempObj as IWTemplateProcessorWAP.TIWTemplateFilesWAP;
			// Pass the inherited part
			base.Dispose(ADispose);
		}
		
		/// <summary>
		/// True only when the component is enabled and either a WML or XHTML template file exists
		/// or an OnBeforeProcess handler can supply a stream.
		/// </summary>
		public override bool Able()
		{
			bool ableRet = default(bool);
			if (Enabled == true)
			{
				if (SysUtils.FileExists(this.TemplatePathname(IWTypes.TIWWAPOutputTagType.wotWML)) == false && SysUtils.FileExists(this.TemplatePathname(IWTypes.TIWWAPOutputTagType.wotXHTMLMP)) == false && FOnBeforeProcess == null)
					ableRet = false;
				else
					ableRet = true;
			}
			else
				ableRet = false;
			return ableRet;
		}
		
		public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			Borland.Vcl.TStream templateStream = default(Borland.Vcl.TStream);
			Borland.Vcl.TStream tempStream = default(Borland.Vcl.TStream);
			// Owner class name minus its first character, e.g. "TMainForm" gives "MainForm",
			// looked up as MainForm.wml or MainForm.xhtml.
			string mainTemplateClass = Borland.Delphi.TObjectHelper.ClassName(Borland.Vcl.TComponentHelper.get_Owner(this)).Substring(1);
			if (IWGlobal.Units.IWGlobal.GServerController != null)
			{
				// If either file exists, both defaults are overwritten, even when only one of the
				// two files is present.
				if (SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + mainTemplateClass + ".wml") || SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + mainTemplateClass + ".xhtml"))
				{
					FTemplates.DefaultWML = mainTemplateClass + ".wml";
					FTemplates.DefaultXHTML = mainTemplateClass + ".xhtml";
				}
			}
			if (SysUtils.FileExists(this.TemplatePathname(APageContext.WebApplication.WAPClient.OutputTagType)))
			{
				templateStream = new Borland.Vcl.TFileStream(this.TemplatePathname(APageContext.WebApplication.WAPClient.OutputTagType), (ushort)0x20);
				try
				{
					if (FOnBeforeProcess != null)
						get_OnBeforeProcess()(ref templateStream);
					this.ProcessStream(AStream, templateStream, AContainerContext, APageContext);
					if (APageContext.WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
						{
							// Post-field markup is collected while controls render, so the
							// {$FORMTAG$} placeholder can be filled in only after the whole page
							// is written.
							var s = AStream.Extract();
							s = Borland.Vcl.Units.SysUtils.StringReplace(s, "{$FORMTAG$}", (APageContext as IWWAPRenderContext.TIWPageContextWML).PostFields, Borland.Vcl.TReplaceFlags.rfReplaceAll);
							AStream.WriteString(s);
						}
				}
				finally
				{
					object tempObj = templateStream;
					SysUtils.FreeAndNil(ref tempObj);
					templateStream = tempObj as Borland.Vcl.TStream;
				}
			}
			else
			{
				// With no template file, OnBeforeProcess is the only source; if it leaves the
				// stream null, nothing is rendered before OnAfterProcess.
				templateStream = null;
				if (FOnBeforeProcess != null)
					get_OnBeforeProcess()(ref templateStream);
				if (templateStream != null)
				{
					try
					{
						this.ProcessStream(AStream, templateStream, AContainerContext, APageContext);
					}
					finally
					{
						object tempObj2 = templateStream;
						SysUtils.FreeAndNil(ref tempObj2);
						templateStream = tempObj2 as Borland.Vcl.TStream;
					}
				}
			}
			if (FOnAfterProcess != null)
			{
				tempStream = AStream;
				get_OnAfterProcess()(ref tempStream);
				// A different stream returned by the handler replaces the output and is then freed
				// here, so the handler gives up ownership of it; returning AStream itself leaves
				// the output unchanged.
				if (!object.Equals(tempStream, AStream))
				{
					try
					{
						AStream.Size = 0;
						AStream.CopyFrom(tempStream, 0);
					}
					finally
					{
						tempStream.Free();
					}
				}
			}
		}
		
		/// <summary>
		/// Copies the template to AStream token by token, replacing placeholders with rendered
		/// controls and rewriting card/body, head and title tags.
		/// </summary>
		public void ProcessStream(IWStreams.TIWRenderStream AStream, Borland.Vcl.TStream ATemplateStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			TProcessStreamContext LState = default(TProcessStreamContext);
			Borland.Vcl.TCopyParser LParser = default(Borland.Vcl.TCopyParser);
			bool LInWebLiveApp = default(bool);
			string LTag = default(string);
			string LTagContents = default(string);
			int LPos = default(int);
			string LName = default(string);
			string LValue = default(string);
			string LTemp = default(string);
			bool LHaveQuote = default(bool);
			string LFormTag = default(string);
			IWApplication.TIWApplication LWebApplication = default(IWApplication.TIWApplication);
			object tempObj = default(object);
			LState.AContainerContext = AContainerContext;
			LState.AStream = AStream;
			LState.LHeaderHasBeenWritten = false;
			if (APageContext.WebApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
			{
				LState.LContext = APageContext as IWWAPRenderContext.TIWPageContextWML;
				LState.GWML = true;
			}
			else
			{
				LState.LContext = APageContext as IWWAPRenderContext.TIWPageContextXHTMLMP;
				LState.GWML = false;
			}
			LInWebLiveApp = false;
			if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null)
			{
				LWebApplication = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
				// LInWebLiveApp is true only for a terminated application; form tags and closing
				// form markup are then suppressed.
				LInWebLiveApp = ((LWebApplication != null) && LWebApplication.Terminated == true);
			}
			// WML always uses per-control form tags, so MasterFormTag is forced false for WML and
			// otherwise left as set.
			if (LState.GWML == true || MasterFormTag == false)
				MasterFormTag = false;
			else
				MasterFormTag = true;
			LParser = new Borland.Vcl.TCopyParser(ATemplateStream, AStream);
			try
			{
				while (LParser.Token != '\0')
				{
					switch (LParser.Token)
					{
						default:
							WriteUnknownTokenToOutput(LParser);
							break;
						case '<':
							// Borland-style tags start with "<#"; any other "<" is treated as an
							// ordinary markup tag.
							if (LParser.SkipToken(true) == '#' && TagType == IWTypes.TIWTemplateLayoutWAPTagType.ttwBorland)
								IWUtils.Units.IWUtils.StreamWrite(AStream, ReplaceTagWithText(this, ref LState, LParser, '#', '>'));
							else
							{
								LTag = LParser.TokenString();
								LTag += LParser.SkipToToken('>');
								// Pos is one-based, so Substring(LPos) takes text after the space
								// and Substring(0, LPos - 1) the name before it; e.g. "card id=x"
								// gives "card" and "id=x".
								LPos = Borland.Delphi.Units.System.Pos(" ", LTag);
								if (LPos > 0)
								{
									LTagContents = LTag.Substring(LPos);
									LTag = LTag.Substring(0, LPos - 1);
									// Relative "../files/" references are rebased onto the page
									// URL base, case-insensitively.
									LTagContents = Borland.Vcl.Units.SysUtils.StringReplace(LTagContents, "../files/", LState.LContext.URLBase + "/files/", Borland.Vcl.TReplaceFlags.rfIgnoreCase | Borland.Vcl.TReplaceFlags.rfReplaceAll);
								}
								else
									LTagContents = "";
								if (LState.GWML == true && Borland.Vcl.Units.SysUtils.AnsiSameText(LTag, "card") || LState.GWML == false && Borland.Vcl.Units.SysUtils.AnsiSameText(LTag, "body"))
								{
									// Attributes are split on spaces, so a quoted value containing
									// a space is rebuilt by pushing its remainder back onto
									// LTagContents and fetching up to the closing quote.
									while (!string.IsNullOrEmpty(LTagContents))
									{
										LName = Borland.Vcl.Units.SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref LTagContents, " ", true, true));
										LValue = LName;
										LName = Borland.Vcl.Units.SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref LValue, "=", true, true));
										LHaveQuote = false;
										if (Borland.Vcl.Units.SysUtils.AnsiPos("\"", LValue) > 0)
										{
											LHaveQuote = true;
											SWStrings.Units.SWStrings.Fetch(ref LValue, "\"", true, true);
											if (Borland.Vcl.Units.SysUtils.AnsiPos("\"", LValue) == 0)
											{
												LTagContents = LValue + LTagContents;
												LValue = SWStrings.Units.SWStrings.Fetch(ref LTagContents, "\"", true, true);
											}
											else
												LValue = SWStrings.Units.SWStrings.Fetch(ref LValue, "\"", true, true);
										}
										else if (Borland.Vcl.Units.SysUtils.AnsiPos("'", LValue) > 0)
										{
											SWStrings.Units.SWStrings.Fetch(ref LValue, "'", true, true);
											LHaveQuote = true;
											if (Borland.Vcl.Units.SysUtils.AnsiPos("'", LValue) == 0)
											{
												LTagContents = LValue + LTagContents;
												LValue = SWStrings.Units.SWStrings.Fetch(ref LTagContents, "'", true, true);
											}
											else
												LValue = SWStrings.Units.SWStrings.Fetch(ref LValue, "'", true, true);
										}
										if (!string.IsNullOrEmpty(LName))
										{
											// A quoted empty value like x="" is kept as a valued
											// attribute; an unquoted bare name is added without a
											// value.
											if (!string.IsNullOrEmpty(LValue) | LHaveQuote)
												LState.LContext.BodyTag.AddStringParam(LName, LValue);
											else
												LState.LContext.BodyTag.Add(LName);
										}
									}
									// The head content must be written before the body tag, also
									// for WML templates that have no head element.
									if (LState.LHeaderHasBeenWritten == false)
										DoneWithHeader(this, ref LState);
									// The body tag is rendered open; its close comes from the
									// /card or /body branch.
									LState.LContext.BodyTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
									LState.LContext.BodyTag.Render(AStream);
									// Skips to the '>' that ends the template's own tag, which was
									// replaced by the rendered one.
									LParser.SkipToken(true);
									// consume '>'
									if (MasterFormTag == true && LInWebLiveApp == false)
									{
										LState.LContext.FormTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
										if (LState.GWML == true)
											{
												if ((LState.LContext as IWWAPRenderContext.TIWPageContextWML).RenderFormTag)
													LState.LContext.FormTag.Render(AStream);
											}
										else
										{
											LFormTag = LState.LContext.FormTag.Render();
											// XHTML MP needs a block element inside the form, so
											// "<p>" is inserted after the first '>' only, since no
											// rfReplaceAll flag is set; the matching "</p></form>"
											// is written at /body.
											LFormTag = Borland.Vcl.Units.SysUtils.StringReplace(LFormTag, ">", "><p>", default(Borland.Vcl.TReplaceFlags));
											IWUtils.Units.IWUtils.StreamWrite(AStream, LFormTag);
										}
									}
								}
								else if (LState.GWML == true && Borland.Vcl.Units.SysUtils.AnsiSameText(LTag, "/card") || LState.GWML == false && Borland.Vcl.Units.SysUtils.AnsiSameText(LTag, "/body"))
								{
									if (LInWebLiveApp == false)
									{
										// Without a master form tag, the form is opened at the end
										// of the page so that it follows every control
										// placeholder.
										if (MasterFormTag == false)
										{
											LState.LContext.FormTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
											if (LState.GWML == true)
											{
												if ((LState.LContext as IWWAPRenderContext.TIWPageContextWML).RenderFormTag)
													LState.LContext.FormTag.Render(AStream);
											}
											else
											{
												LFormTag = LState.LContext.FormTag.Render();
												LFormTag = Borland.Vcl.Units.SysUtils.StringReplace(LFormTag, ">", "><p>", default(Borland.Vcl.TReplaceFlags));
												IWUtils.Units.IWUtils.StreamWrite(AStream, LFormTag);
											}
										}
										if (LState.GWML == true)
										{
											if ((LState.LContext as IWWAPRenderContext.TIWPageContextWML).RenderFormTag)
												IWUtils.Units.IWUtils.StreamWrite(AStream, "</do>" + IWUtils.Units.IWUtils.DebugEOL);
										}
										else
										{
											IWUtils.Units.IWUtils.StreamWrite(AStream, "</p></form>" + IWUtils.Units.IWUtils.DebugEOL);
										}
									}
									if (LState.GWML == true)
										IWUtils.Units.IWUtils.StreamWrite(AStream, "</card>");
									else
										IWUtils.Units.IWUtils.StreamWrite(AStream, "</body>");
									LParser.SkipToken(true);
								}
								else if (LState.GWML == false && Borland.Vcl.Units.SysUtils.AnsiSameText(LTag, "head"))
								{
									IWUtils.Units.IWUtils.StreamWrite(AStream, "<head>");
									if (LState.LHeaderHasBeenWritten == false)
										DoneWithHeader(this, ref LState);
									LParser.SkipToken(true);
								}
								else if (LState.GWML == false && Borland.Vcl.Units.SysUtils.AnsiSameText(LTag, "title"))
								{
									// A non-empty page title overrides the template's title text;
									// otherwise the template's title is kept.
									LTemp = LState.LContext.Title;
									if (!string.IsNullOrEmpty(LTemp))
									{
										SkipToTitleClose(LParser);
										IWUtils.Units.IWUtils.StreamWriteLn(AStream, "<title>" + LState.LContext.Title + "</title>");
									}
									else
									{
										IWUtils.Units.IWUtils.StreamWrite(AStream, "<title>");
										LParser.SkipToken(true);
										// consume '>'
									}
								}
								else
								{
									IWUtils.Units.IWUtils.StreamWrite(AStream, "<" + SysUtils.Trim(LTag + " " + LTagContents) + ">");
									LParser.SkipToken(true);
								}
							}
							break;
						case '{':
							// Classic placeholders start with "{%"; any other "{" is copied
							// through unchanged.
							if (LParser.SkipTo(2) == "{%" && TagType == IWTypes.TIWTemplateLayoutWAPTagType.ttwClassic)
								IWUtils.Units.IWUtils.StreamWrite(AStream, ReplaceTagWithText(this, ref LState, LParser, '%', '}'));
							else
								WriteUnknownTokenToOutput(LParser);
							break;
					}
				}
			}
			finally
			{
				tempObj = LParser;
				SysUtils.FreeAndNil(ref tempObj);
				LParser = tempObj as Borland.Vcl.TCopyParser;
			}
		}
		
		/// <summary>
		/// Falls back to a file named after the container when no default is set; the WML branch
		/// drops dots and a leading "T", the XHTML branch uses ContainerName with only dots
		/// removed.
		/// </summary>
		public string TemplatePathname(IWTypes.TIWWAPOutputTagType AClient)
		{
			string templatePathnameRet = default(string);
			string LName = default(string);
			if (AClient == IWTypes.TIWWAPOutputTagType.wotWML)
			{
				if (string.IsNullOrEmpty(Templates.DefaultWML))
				{
					if (Container != null)
					{
						LName = Container.ContainerClassname();
						LName = Borland.Vcl.Units.SysUtils.StringReplace(LName, ".", "", default(Borland.Vcl.TReplaceFlags));
						if (!string.IsNullOrEmpty(LName) && Borland.Vcl.Units.SysUtils.AnsiSameText(LName.Substring(0, 1), "T") == true)
							LName = LName.Substring(1);
					}
					else
						LName = "";
					if (IWGlobal.Units.IWGlobal.GServerController != null)
					{
						if (SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LName + ".wml"))
							FTemplates.DefaultWML = LName + ".wml";
					}
				}
				// Unlike the lookup above, this line reads GServerController without checking it
				// for null.
				templatePathnameRet = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + FTemplates.DefaultWML;
			}
			else
			{
				if (string.IsNullOrEmpty(Templates.DefaultXHTML))
				{
					if (Container != null)
						LName = Borland.Vcl.Units.SysUtils.StringReplace(Container.ContainerName(), ".", "", default(Borland.Vcl.TReplaceFlags));
					else
						LName = "";
					if (IWGlobal.Units.IWGlobal.GServerController != null)
					{
						if (SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LName + ".xhtml"))
							FTemplates.DefaultXHTML = LName + ".xhtml";
					}
				}
				templatePathnameRet = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + FTemplates.DefaultXHTML;
			}
			return templatePathnameRet;
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool MasterFormTag
		{
			get
			{
				bool result = default(bool);
				result = FMasterFormTag;
				return result;
			}
			set
			{
				FMasterFormTag = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public IWTypes.TIWTemplateLayoutWAPTagType TagType
		{
			get
			{
				IWTypes.TIWTemplateLayoutWAPTagType result = default(IWTypes.TIWTemplateLayoutWAPTagType);
				result = FTagType;
				return result;
			}
			set
			{
				FTagType = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public IWTemplateProcessorWAP.TIWTemplateFilesWAP Templates
		{
			get
			{
				IWTemplateProcessorWAP.TIWTemplateFilesWAP result = default(IWTemplateProcessorWAP.TIWTemplateFilesWAP);
				result = FTemplates;
				return result;
			}
			[param: In]
			set
			{
				this.SetTemplates(value);
			}
		}
		
		/// <summary>
		/// <para>Event on call to get "Tag not found" callback, if callback set</para></summary>
		public event IWTypes.TIWUnknownTagEvent OnUnknownTag
		{
			// The accessors replace a single stored handler, so adding overwrites any previous one
			// and removing clears it whatever delegate is passed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnUnknownTag(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnUnknownTag(null);
			}
		}
		
		/// <summary>
		/// <para>Event on call to get custom template callback, if callback set</para></summary>
		public event IWTypes.TIWTemplateProcessEvent OnBeforeProcess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnBeforeProcess(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnBeforeProcess(null);
			}
		}
		
		/// <summary>
		/// <para>Event on call to get custom template callback, if callback set</para></summary>
		public event IWTypes.TIWTemplateProcessEvent OnAfterProcess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnAfterProcess(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnAfterProcess(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWTypes.TIWUnknownTagEvent get_OnUnknownTag()
		{
			IWTypes.TIWUnknownTagEvent result = FOnUnknownTag;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnUnknownTag(IWTypes.TIWUnknownTagEvent Value)
		{
			FOnUnknownTag = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWTypes.TIWTemplateProcessEvent get_OnBeforeProcess()
		{
			IWTypes.TIWTemplateProcessEvent result = FOnBeforeProcess;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnBeforeProcess(IWTypes.TIWTemplateProcessEvent Value)
		{
			FOnBeforeProcess = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWTypes.TIWTemplateProcessEvent get_OnAfterProcess()
		{
			IWTypes.TIWTemplateProcessEvent result = FOnAfterProcess;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterProcess(IWTypes.TIWTemplateProcessEvent Value)
		{
			FOnAfterProcess = Value;
		}
		
		public TIWTemplateProcessorWAP(System.ComponentModel.Component AOnwer) : base(AOnwer)
		{
		}
		
		static TIWTemplateProcessorWAP()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorWAP.Units.IWTemplateProcessorWAP).TypeHandle);
		}
		
		/// <summary>
		/// Renders one placeholder, either a named container component or the OnUnknownTag result,
		/// then consumes the closing characters.
		/// </summary>
		private static string ReplaceTagWithText([In] IWTemplateProcessorWAP.TIWTemplateProcessorWAP Self, [In] ref TProcessStreamContext AContext, Borland.Vcl.TCopyParser AParser, [In] char AEndTagChar1, [In] char AEndTagChar2)
		{
			string replaceTagWithTextRet = default(string);
			string LUnknownTag = default(string);
			System.ComponentModel.Component LSourceComponent = default(System.ComponentModel.Component);
			IWWapTag.TIWWAPTag LWapTag = default(IWWapTag.TIWWAPTag);
			IWMarkupLanguageTag.TIWMarkupLanguageTag LTag3 = default(IWMarkupLanguageTag.TIWMarkupLanguageTag);
			object tempObj = default(object);
			replaceTagWithTextRet = "";
			AParser.SkipToken(true);
			// consume '<' or '{'
			LUnknownTag = AParser.TokenString();
			if (!string.IsNullOrEmpty(LUnknownTag))
			{
				if (AContext.AContainerContext.IsValidComponent(LUnknownTag) == true)
				{
					LSourceComponent = AContext.AContainerContext.get_Components(LUnknownTag);
					LWapTag = (AContext.AContainerContext.get_ComponentContext(LUnknownTag) as IWWAPRenderContext.TIWBaseWAPComponentContext).WapTag;
					AContext.LControl = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(LSourceComponent);
					AContext.LComponent = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(LSourceComponent);
					if (LWapTag != null)
					{
						replaceTagWithTextRet = "";
						try
						{
							IWStreams.TIWRenderStream LStream = new IWStreams.TIWRenderStream();
							try
							{
								AContext.LComponent.MakeWAPTag(LWapTag, LStream);
								replaceTagWithTextRet = LStream.Extract();
							}
							finally
							{
								tempObj = LStream;
								SysUtils.FreeAndNil(ref tempObj);
								LStream = tempObj as IWStreams.TIWRenderStream;
							}
							// Without a master form tag each input control registers its own
							// field: a WML postfield holding "$(name)", or an XHTML hidden input.
							if (Self.MasterFormTag == false && AContext.LComponent.SupportsInput() == true)
							{
								if (AContext.GWML == true)
								{
									AContext.LPostTag = new IWWapTag.TIWWAPTag("postfield", IWMarkupLanguageTag.TIWCloseTag.cbClosingTag, null, IWWapTag.TIWWAPTag.xu.cwAccept);
									AContext.LPostTag.AddStringParam("name", AContext.LComponent.ComponentName);
									AContext.LPostTag.AddStringParam("value", "$(" + AContext.LComponent.ComponentName + ")");
									AContext.LContext.FormTag.Contents.AddTagAsObject(AContext.LPostTag, false);
									// PostFields is the text later substituted for {$FORMTAG$} in
									// Process.
									AContext.LContext.PostFields += AContext.LPostTag.Render();
								}
								else
								{
									LTag3 = AContext.LContext.FormTag.Contents.AddTag("input", false);
									LTag3.AddStringParam("type", "hidden");
									LTag3.AddStringParam("name", AContext.LComponent.ComponentName);
								}
							}
						}
						catch (Borland.Vcl.EAbort)
						{
						}
					}
					// hope we can ignore this exception (from component that does nothing, see TIWHTML40ScriptMemo)
				}
				else
					replaceTagWithTextRet = Self.DoUnknownTag(LUnknownTag);
			}
			// Borland tags close with a single character, while classic tags need both end
			// characters, "%" then "}".
			AParser.SkipToken(true);
			// consume '$' token, lower case in WML
			if (Self.TagType != IWTypes.TIWTemplateLayoutWAPTagType.ttwBorland)
			{
				AParser.CheckToken(AEndTagChar1);
				AParser.SkipToken(true);
			}
			AParser.CheckToken(AEndTagChar2);
			AParser.SkipToken(true);
			return replaceTagWithTextRet;
		}
		
		private static void WriteUnknownTokenToOutput(Borland.Vcl.TCopyParser AParser)
		{
			AParser.CopyTokenToOutput();
			AParser.SkipToken(true);
		}
		
		/// <summary>
		/// Discards the template's own title text and its closing tag, up to and including the
		/// '&gt;'.
		/// </summary>
		private static void SkipToTitleClose(Borland.Vcl.TCopyParser AParser)
		{
			AParser.SkipToToken('<');
			AParser.SkipToken(true);
			// consume '<'
			AParser.CheckToken('/');
			AParser.SkipToToken('>');
			AParser.SkipToken(true);
			// consume '>'
		}
		
		private static void DoneWithHeader([In] IWTemplateProcessorWAP.TIWTemplateProcessorWAP Self, [In] ref TProcessStreamContext AContext)
		{
			if (AContext.LHeaderHasBeenWritten == false)
				IWUtils.Units.IWUtils.StreamWrite(AContext.AStream, SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(Self.HeadContent), Self.HeadContent, ""));
			AContext.LHeaderHasBeenWritten = true;
		}
	}
}
