/*
 * Renders an IntraWeb container by streaming an HTML template through a token parser and replacing
 * component tags with each component's rendered HTML. Process picks the template file (a language
 * folder taken from the Accept-Language header is tried first), lets OnBeforeProcess swap or
 * supply the stream, merges any active master template, then calls ProcessStream. ProcessStream
 * walks the template token by token, rewriting structural tags from the page context and copying
 * or dropping other text. Per-call state travels in a TProcessStreamFrame passed by ref to the
 * static helpers. OnAfterProcess may finally replace the whole rendered output.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using static Borland.Delphi.Units.System;
using Borland.Vcl.Units;
using static Borland.Vcl.Units.SysUtils;
using InGlobal.Units;
using static InGlobal.Units.InGlobal;
namespace IWTemplateProcessorHTML32 {
		[TUnitNameAttribute("IWTemplateProcessorHTML32")]

public partial class TIWTemplateProcessorHTML32 : IWContainer32Layout.TIWContainer32Layout {
		/// <summary>
		/// Per-call state shared by ref between ProcessStream, RenderComponentTag and WriteHeader,
		/// so a flag set inside WriteHeader is seen by the caller's loop.
		/// </summary>
		private struct TProcessStreamFrame {
			public IWBaseRenderContext.TIWContainerContext AContainerContext;
			public IWStreams.TIWRenderStream AStream;
			/// <summary>
			/// Doubles as the copy switch: for containers that are not HTML32 forms, plain text is
			/// copied only while this is true.
			/// </summary>
			public bool LHeaderHasBeenWritten;
		}
		
		/// <summary>
		/// Returns the handler's replacement text for a component name that is not in the container
		/// context, or an empty string when no OnUnknownTag handler is assigned.
		/// </summary>
		protected internal string DoUnknownTag([In] string AName) {
		string Result = "";
		if (get_OnUnknownTag() != null) {
			get_OnUnknownTag()(AName, ref Result);
		}
		return Result;
	}
	
	/// <summary>
	/// The processor keeps the instance created in InitControl and calls Assign on it instead of
	/// storing AValue.
	/// </summary>
	protected internal void SetTemplates([In] TIWTemplateFiles32 AValue) {
		FTemplates.Assign(AValue);
	}
	
	/// <summary>
	/// MasterFormTag defaults to true.
	/// </summary>
	protected internal override void InitControl() {
		base.InitControl();
		FMasterFormTag = true;
		FTemplates = new TIWTemplateFiles32();
	}
	
	protected override void Dispose(bool ADispose) {
		// FreeAndNil takes an object by ref, so the field goes through a local and the nulled
		// value is written back.
		object LTemplates = FTemplates;
		FreeAndNil(ref LTemplates);
		FTemplates = LTemplates as TIWTemplateFiles32;
		base.Dispose(ADispose);
	}
	
	/// <summary>
	/// Enabled processors are able only when the template file exists or an OnBeforeProcess handler
	/// could supply the stream, matching the two branches of Process.
	/// </summary>
	public override bool Able() {
		bool Result = false;
		if (Enabled) {
			if ((!FileExists(TemplatePathname()))&&FOnBeforeProcess == null) {
				Result = false;
			}
			else {
				Result = true;
			}
		}
		return Result;
	}
	
	public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext) {
		TStream LStream = null;
		TStream lLocStream = null;
		string LLocFileName = "";
		string LFileName = "";
		string LTemplateFile = "";
		LTemplateFile = TemplatePathname();
		// The Accept-Language value is cut down to its leading part by two Fetch calls, each
		// returning the text before a delimiter constant and consuming it.
		LFileName = APageContext.WebApplication.Request.GetFieldByName("Accept-Language");
		LFileName = Fetch(ref LFileName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1589983947)), true, true);
		LFileName = Fetch(ref LFileName, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",819033418)), true, true);
		// The template path is split at its first delimiter constant and the language segment is
		// inserted between the two halves; Fetch consumes the front of LTemplateFile, so it no
		// longer holds the full path.
		LLocFileName = Fetch(ref LTemplateFile, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",858444788)), true, true) + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",655094253)) + LFileName + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",329635635)) + LTemplateFile;
		// IsLanguageFolderName keeps the header value to one path segment; an empty value passes,
		// leaving FileExists to decide.
		if (IsLanguageFolderName(LFileName) && FileExists(LLocFileName)) {
			LTemplateFile = LLocFileName;
		}
		else {
			// Re-read because the Fetch above consumed part of LTemplateFile.
			LTemplateFile = TemplatePathname();
		}
		if (FileExists(LTemplateFile)) {
			LStream = new TFileStream(LTemplateFile, (ushort) 32);
			try {
				// The handler receives the stream by ref and may replace it; whichever stream
				// LStream then holds is the one freed below.
				if (FOnBeforeProcess is not null) {
					get_OnBeforeProcess()(ref LStream);
				}
				// Only HTML32 form containers merge the web application's active master template,
				// looked up under the server's TemplateDir.
				if (IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32FormInterface(Container.InterfaceInstance()) is not null) {
					string LTemplateName = "";
					LTemplateName = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().ActiveMasterTemplate;
					if (!string.IsNullOrEmpty(LTemplateName)) {
						LTemplateName = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LTemplateName;
						if (FileExists(LTemplateName)) {
							lLocStream = new TFileStream(LTemplateName, (ushort) 32);
							try {
								// MergeTemplates takes LStream by ref, so the merged result
								// becomes the stream processed and freed.
								IWUtils.Units.IWUtils.MergeTemplates(ref LStream, lLocStream);
							}
							finally {
								object LFreeLocStream = lLocStream;
								FreeAndNil(ref LFreeLocStream);
								lLocStream = LFreeLocStream as TStream;
							}
						}
					}
				}
				ProcessStream(AStream, LStream, AContainerContext, APageContext);
			}
			finally {
				object LFreeStream = LStream;
				FreeAndNil(ref LFreeStream);
				LStream = LFreeStream as TStream;
			}
		}
		else {
			// With no template file, the whole template must come from OnBeforeProcess; if it
			// leaves the stream null nothing is rendered.
			LStream = null;
			if (FOnBeforeProcess is not null) {
				get_OnBeforeProcess()(ref LStream);
			}
			if (LStream is not null) {
				try {
					if (IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32FormInterface(Container.InterfaceInstance()) is not null) {
						string LTemplateName = "";
						LTemplateName = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().ActiveMasterTemplate;
						if (!string.IsNullOrEmpty(LTemplateName)) {
							LTemplateName = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LTemplateName;
							if (FileExists(LTemplateName)) {
								lLocStream = new TFileStream(LTemplateName, (ushort) 32);
								try {
									IWUtils.Units.IWUtils.MergeTemplates(ref LStream, lLocStream);
								}
								finally {
									object LFreeLocStream = lLocStream;
									FreeAndNil(ref LFreeLocStream);
									lLocStream = LFreeLocStream as TStream;
								}
							}
						}
					}
					ProcessStream(AStream, LStream, AContainerContext, APageContext);
				}
				finally {
					object LFreeStream = LStream;
					FreeAndNil(ref LFreeStream);
					LStream = LFreeStream as TStream;
				}
			}
		}
		// The handler gets the rendered output by ref; if it returns a different stream, AStream
		// is truncated and refilled from it (CopyFrom with count 0 copies the whole source) and
		// the returned stream is then freed here.
		if (FOnAfterProcess is not null) {
			TStream lStream2 = null;
			lStream2 = AStream;
			get_OnAfterProcess()(ref lStream2);
			if (lStream2 != AStream) {
				try {
					AStream.Size = 0;
					AStream.CopyFrom(lStream2, 0);
				}
				finally {
					lStream2.Free();
				}
			}
		}
	}
	
	/// <summary>
	/// Parses the template with TCopyParser, writing to AStream; in every branch below the
	/// SkipToken(false) form appears only where nothing is written.
	/// </summary>
	public void ProcessStream(IWStreams.TIWRenderStream AStream, TStream ATemplateStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext) {
		TProcessStreamFrame LOC = default;
		LOC.AContainerContext = AContainerContext;
		LOC.AStream = AStream;
		string LToken = "";
		string LStmt = "";
		string LWork = "";
		string LArg = "";
		bool LIsWebAppShutdown = false;
		ATemplateStream.Position = 0;
		bool LProcessPage = false;
		IWRenderContext.TIWPageContext32 LTag = APageContext as IWRenderContext.TIWPageContext32;
		// Without a master form tag, the template's own literal "<form>" is replaced by a form tag
		// posting to the application's FormAction, and the edited text becomes a new string
		// stream.
		if (!FMasterFormTag) {
			string LAction = "";
			LAction = "<form action=\"" + APageContext.WebApplication.FormAction + "\" method=\"post\">";
			TStream lStream = ATemplateStream;
			long lSize = ATemplateStream.Size;
			// Adding 2^31 and comparing as unsigned rejects sizes outside the int range; for
			// example a 3,000,000,000-byte stream gives 5,147,483,648, above 4,294,967,295, so it
			// throws.
			if ((ulong) (lSize + 2147483648L) > 4294967295L) {
				throw new ERangeError("Range check error");
			}
			string LContent = "";
			LContent = ReadStringFromStream(lStream, (int) lSize, InGlobal.TIdEncoding.enANSI);
			LContent = IWUtils.Units.IWUtils.IWTextReplace(LContent, "<form>", LAction);
			ATemplateStream = new TStringStream(LContent);
			ATemplateStream.Position = 0;
		}
		TCopyParser LParser = new TCopyParser(ATemplateStream, LOC.AStream);
		try {
			LOC.LHeaderHasBeenWritten = false;
			// Only containers implementing IIWHTML32Form get page structure (header, body, form,
			// title) written from the page context.
			LProcessPage = IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Container.InterfaceInstance(), typeof(IWHTML32Interfaces.IIWHTML32Form).TypeHandle);
			LIsWebAppShutdown = false;
			// When the thread's web application is terminated, the form tags are left out of the
			// output.
			if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar is not null && IWApplication.Units.IWApplication.GGetWebApplicationThreadVar()?.Terminated == true) {
				LIsWebAppShutdown = true;
			}
			while (LParser.Token != '\0') {
				switch (LParser.Token) {
				case '<':
					// In ttBorland mode a tag starting with '#' after '<' names a component and is
					// replaced by its HTML.
					if (LParser.SkipToken(true) == '#' && TagType == IWTypes.TIWTemplateLayoutHTMLTagType.ttBorland) {
						IWUtils.Units.IWUtils.StreamWrite(LOC.AStream, RenderComponentTag(this, ref LOC, LParser, '#', '>'));
					}
					else {
						LToken = LParser.TokenString();
						LToken = LToken + LParser.SkipToToken('>');
						// Pos is 1-based; the tag text is split at the match into the tag name
						// (first LIdx-1 characters) and the attribute text from 0-based index LIdx
						// onward; with a match at 5, the name keeps 4 characters.
						int LIdx = Pos(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",2140983849)), LToken);
						if (LIdx > 0) {
							LWork = LToken.Substring(LIdx);
							if (LIdx - 1 > (LToken is not null ? LToken.Length : 0)) {
								LToken = (LToken is not null) ? LToken.PadRight(LIdx - 1) : string.Empty;
							}
							else {
								LToken = LToken != null ? LToken.Substring(0, LIdx - 1) : "";
							}
							// Inside the attribute text a constant is replaced case-insensitively
							// by the page's URLBase plus a constant.
							LWork = SysUtils.StringReplace(LWork, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",637032836)), LTag.URLBase + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",885274437)), TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
						}
						else {
							LWork = "";
						}
						// First structural tag: its attributes are parsed and merged into the page
						// context's BodyTag, which is rendered in place of the template's tag.
						if (SysUtils.AnsiSameText(LToken, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",806648650)))) {
							if (LProcessPage) {
								while ((LWork is not null ? LWork.Length : 0) > 0) {
									// Each pass consumes one statement from LWork, then splits it
									// into a name (LStmt) and a value (LArg).
									LStmt = SysUtils.Trim(Fetch(ref LWork, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1707013177)), true, true));
									LArg = LStmt;
									LStmt = SysUtils.Trim(Fetch(ref LArg, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1002553318)), true, true));
									// When the value opens with one of two delimiter constants but
									// lacks the closing one, the value runs on into the remaining
									// text, so it is rejoined with LWork and fetched up to the
									// closer.
									if (SysUtils.AnsiPos(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1680478830)), LArg) > 0) {
										Fetch(ref LArg, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",43458974)), true, true);
										if (SysUtils.AnsiPos(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",2110609158)), LArg) == 0) {
											LWork = LArg + LWork;
											LArg = Fetch(ref LWork, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",771624709)), true, true);
										}
										else {
											LArg = Fetch(ref LArg, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1216010772)), true, true);
										}
									}
									else {
										if (SysUtils.AnsiPos(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",852787623)), LArg) > 0) {
											Fetch(ref LArg, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",838380620)), true, true);
											if (SysUtils.AnsiPos(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1620267895)), LArg) == 0) {
												LWork = LArg + LWork;
												LArg = Fetch(ref LWork, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",81779760)), true, true);
											}
											else {
												LArg = Fetch(ref LArg, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",650116495)), true, true);
											}
										}
									}
									if (!string.IsNullOrEmpty(LStmt)) {
										if (SysUtils.AnsiSameText(LStmt, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1363084849)))) {
											// For this attribute name, a value already set on
											// BodyTag wins over the template's.
											if (string.IsNullOrEmpty(LTag.BodyTag.Params[string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1760355775))])) {
												LTag.BodyTag.AddStringParam(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",492112241)), LArg);
											}
										}
										else {
											if (!string.IsNullOrEmpty(LArg)) {
												LTag.BodyTag.AddStringParam(LStmt, LArg);
											}
											else {
												// Attributes without a value are added as bare
												// names.
												LTag.BodyTag.Add(LStmt);
											}
										}
									}
								}
								// The header has to be written before the body tag opens.
								if (!LOC.LHeaderHasBeenWritten) {
									WriteHeader(this, ref LOC);
								}
								// Only the opening tag is rendered because the template content
								// follows it.
								LTag.BodyTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
								LTag.BodyTag.Render(LOC.AStream);
								LParser.SkipToken(true);
								if (FMasterFormTag && !LIsWebAppShutdown) {
									LTag.FormTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
									LTag.FormTag.Render(LOC.AStream);
								}
							}
							else {
								LParser.SkipToken(false);
							}
							// Set even for non-page containers, which turns on copying of the text
							// that follows.
							LOC.LHeaderHasBeenWritten = true;
						}
						else if (SysUtils.AnsiSameText(LToken, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1737803593)))) {
							if (LProcessPage) {
								if (!LIsWebAppShutdown) {
									if (!FMasterFormTag) {
										LTag.FormTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
										LTag.FormTag.Render(LOC.AStream);
									}
									IWUtils.Units.IWUtils.StreamWrite(LOC.AStream, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",662475946)) + IWUtils.Units.IWUtils.DebugEOL);
								}
								IWUtils.Units.IWUtils.StreamWrite(LOC.AStream, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",820722594)));
								LParser.SkipToken(true);
							}
							else {
								LOC.LHeaderHasBeenWritten = false;
								LParser.SkipToken(false);
							}
						}
						else if (SysUtils.AnsiSameText(LToken, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",285717378)))) {
							// Third structural tag: the template's own tag is dropped and the
							// generated header is written once in its place.
							if (LProcessPage) {
								if (!LOC.LHeaderHasBeenWritten) {
									WriteHeader(this, ref LOC);
								}
								LParser.SkipToken(true);
							}
							else {
								LParser.SkipToken(false);
							}
						}
						else if (SysUtils.AnsiSameText(LToken, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",651761682)))) {
							if (LProcessPage) {
								int LTitleLength = 0;
								if (LTag.Title is not null) {
									LTitleLength = LTag.Title.Length;
								}
								else {
									LTitleLength = 0;
								}
								// With a non-empty page Title, the template's text up to its
								// closing tag is skipped and a generated line with the Title is
								// written instead.
								if (LTitleLength > 0) {
									SkipClosingTag(LParser);
									IWUtils.Units.IWUtils.StreamWriteLn(LOC.AStream, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",792197646)) + LTag.Title + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1067354429)));
								}
								else {
									IWUtils.Units.IWUtils.StreamWrite(LOC.AStream, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1237961532)));
									LParser.SkipToken(true);
								}
							}
							else {
								LParser.SkipToken(false);
							}
						}
						else if (LOC.LHeaderHasBeenWritten || LProcessPage) {
							IWUtils.Units.IWUtils.StreamWrite(LOC.AStream, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",377181934)) + SysUtils.Trim(LToken + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",502110974)) + LWork) + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1063443118)));
							LParser.SkipToken(true);
						}
						else {
							LParser.SkipToken(false);
						}
					}
					break;
				case '{':
					// Reads ahead so that, in ttIntraWeb mode, a constant opener marks a component
					// tag closed by '%' and '}'.
					LToken = LParser.SkipTo(2);
					if ((LToken ?? "") == string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1692453190)) && TagType == IWTypes.TIWTemplateLayoutHTMLTagType.ttIntraWeb) {
						IWUtils.Units.IWUtils.StreamWrite(LOC.AStream, RenderComponentTag(this, ref LOC, LParser, '%', '}'));
					}
					else {
						CopyToken(LParser);
					}
					break;
				default:
					// Plain text is copied for page containers, or for other containers only
					// between the first and second structural tags.
					if (LProcessPage || LOC.LHeaderHasBeenWritten) {
						CopyToken(LParser);
					}
					else {
						LParser.SkipToken(false);
					}
					break;
				}
			}
		}
		finally {
			object LFreeParser = LParser;
			FreeAndNil(ref LFreeParser);
			LParser = LFreeParser as TCopyParser;
		}
		// Only the string stream created above is freed here; the caller's template stream is left
		// to the caller.
		if (!FMasterFormTag) {
			ATemplateStream.Free();
		}
	}
	
	/// <summary>
	/// With no default template set, a file name is derived from the container class name: a
	/// constant is removed, a leading character matching a constant is dropped and a constant
	/// suffix appended.
	/// </summary>
	public string TemplatePathname() {
		string Result = "";
		string LFilename = null;
		if (string.IsNullOrEmpty(FTemplates.Default)) {
			if (Container is not null) {
				LFilename = SysUtils.StringReplace(Container.ContainerClassname(), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",368159211)), "", default(TReplaceFlags));
				if ((LFilename is not null ? LFilename.Length : 0) > 0 && SysUtils.AnsiSameText(LFilename[0].ToString(), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",267049045)))) {
					LFilename = LFilename.Substring(1);
				}
				LFilename = LFilename + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",2080589001));
			}
			else {
				LFilename = "";
			}
			// The derived name is stored only if the file exists under TemplateDir, so the
			// derivation repeats on each call until it does; otherwise the result is just
			// TemplateDir.
			if (IWGlobal.Units.IWGlobal.GServerController is not null && FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LFilename)) {
				FTemplates.Default = LFilename;
			}
		}
		Result = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + FTemplates.Default;
		return Result;
	}
	
	[BrowsableAttribute(true)]
	public bool MasterFormTag {
		get {
			bool Result = FMasterFormTag;
			return Result;
		}
		set {
			FMasterFormTag = value;
		}
	}
	
	[BrowsableAttribute(true)]
	public IWTypes.TIWTemplateLayoutHTMLTagType TagType {
		get {
			IWTypes.TIWTemplateLayoutHTMLTagType Result = FTagType;
			return Result;
		}
		set {
			FTagType = value;
		}
	}
	
	[BrowsableAttribute(true)]
	public TIWTemplateFiles32 Templates {
		get {
			TIWTemplateFiles32 Result = FTemplates;
			return Result;
		}
		set {
			SetTemplates(value);
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public IWTypes.TIWUnknownTagEvent get_OnUnknownTag() {
		IWTypes.TIWUnknownTagEvent result = FOnUnknownTag;
		return result;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnUnknownTag(IWTypes.TIWUnknownTagEvent Value) {
		FOnUnknownTag = Value;
	}
	/// <summary>
	/// Adding replaces the single stored handler rather than chaining; removing clears it only when
	/// the same delegate is passed. All three events follow this pattern.
	/// </summary>
	public event IWTypes.TIWUnknownTagEvent OnUnknownTag {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			set_OnUnknownTag(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			if (object.ReferenceEquals(get_OnUnknownTag(), value)) {
				set_OnUnknownTag(null);
			}
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public IWTypes.TIWTemplateProcessEvent get_OnBeforeProcess() {
		IWTypes.TIWTemplateProcessEvent result = FOnBeforeProcess;
		return result;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnBeforeProcess(IWTypes.TIWTemplateProcessEvent Value) {
		FOnBeforeProcess = Value;
	}
	public event IWTypes.TIWTemplateProcessEvent OnBeforeProcess {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			set_OnBeforeProcess(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			if (object.ReferenceEquals(get_OnBeforeProcess(), value)) {
				set_OnBeforeProcess(null);
			}
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public IWTypes.TIWTemplateProcessEvent get_OnAfterProcess() {
		IWTypes.TIWTemplateProcessEvent result = FOnAfterProcess;
		return result;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnAfterProcess(IWTypes.TIWTemplateProcessEvent Value) {
		FOnAfterProcess = Value;
	}
	public event IWTypes.TIWTemplateProcessEvent OnAfterProcess {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			set_OnAfterProcess(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			if (object.ReferenceEquals(get_OnAfterProcess(), value)) {
				set_OnAfterProcess(null);
			}
		}
	}
	/// <summary>
	/// Runs the unit class's static constructor before this type is used.
	/// </summary>
	static TIWTemplateProcessorHTML32() {
		RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML32.Units.IWTemplateProcessorHTML32).TypeHandle);
	}
	public TIWTemplateProcessorHTML32(System.ComponentModel.Component AOnwer) : base(AOnwer) {
	}
		[CLSCompliant(false), ComVisible(false)]
		public class rm : IWContainer32Layout.TIWContainer32Layout.nh {
			public rm() {
				FInstanceTypeHandle = typeof(TIWTemplateProcessorHTML32).TypeHandle;
				FClassParent = IWContainer32Layout.TIWContainer32Layout.nh.bqj;
			}
			/// <summary>
			/// Assigns a new rm to bum and runs the processor's static constructor.
			/// </summary>
			static rm() {
				bum = new TIWTemplateProcessorHTML32.rm();
				RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateProcessorHTML32).TypeHandle);
			}
			public override object CreateInstance(System.ComponentModel.Component AOnwer) {
				object Result = new TIWTemplateProcessorHTML32(AOnwer);
				return Result;
			}
		}
		/// <summary>
		/// Reads a component name after the opening character, joining dotted parts with a
		/// constant, so "&lt;#Panel1.Edit1&gt;" yields Panel1, the constant, then Edit1; a known
		/// component renders into a temporary stream, an unknown name goes to OnUnknownTag.
		/// </summary>
		private static string RenderComponentTag(
			[In] TIWTemplateProcessorHTML32 AProcessor, [In] ref TProcessStreamFrame LOC, TCopyParser LParser, [In] char aCloseToken1, [In] char aCloseToken2
		) {
			string Result = "";
			string INameCompName = "";
			LParser.SkipToken(true);
			INameCompName = LParser.TokenString();
			LParser.SkipToken(true);
			while (LParser.Token == '.') {
				LParser.SkipToken(true);
				INameCompName = INameCompName + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1480623388)) + LParser.TokenString();
				LParser.SkipToken(true);
			}
			if ((INameCompName is not null ? INameCompName.Length : 0) > 0) {
				if (LOC.AContainerContext.IsValidComponent(INameCompName)) {
					var LHTMLComp = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(LOC.AContainerContext.get_Components(INameCompName));
					IWHTMLTag.TIWHTMLTag LTag = (LOC.AContainerContext.get_ComponentContext(INameCompName) as IWRenderContext.TIWBaseHTMLComponentContext).HTMLTag;

					Result = "";

					if (LTag is not null) {
						try {
							IWStreams.TIWRenderStream LIWStream = new IWStreams.TIWRenderStream();
							try {
								LHTMLComp.MakeHTMLTag(LTag, LIWStream);
								Result = LIWStream.Extract();
							}
							finally {
								LIWStream.Free();
							}
						}
						catch (EAbort) {
						}
					}
				}
				else {
					Result = AProcessor.DoUnknownTag(INameCompName);
				}
			}
			// ttIntraWeb tags close with two characters ('%' then '}'), ttBorland tags only with
			// '>'.
			if (AProcessor.TagType != IWTypes.TIWTemplateLayoutHTMLTagType.ttBorland) {
				LParser.CheckToken(aCloseToken1);
				LParser.SkipToken(true);
			}
			LParser.CheckToken(aCloseToken2);
			LParser.SkipToken(true);
			return Result;
		}
		/// <summary>
		/// An empty name returns true; otherwise "." and "..", directory separators and the volume
		/// separator are rejected.
		/// </summary>
		private static bool IsLanguageFolderName(string AName) {
			if (string.IsNullOrEmpty(AName)) {
				return true;
			}
			string LName = AName.Trim();
			return LName != "." && LName != ".." && AName.IndexOfAny(new char[] { global::System.IO.Path.DirectorySeparatorChar, global::System.IO.Path.AltDirectorySeparatorChar, global::System.IO.Path.VolumeSeparatorChar }) < 0;
		}
		private static void CopyToken(TCopyParser LParser) {
			LParser.CopyTokenToOutput();
			LParser.SkipToken(true);
		}
		/// <summary>
		/// Skips everything up to the next '&lt;', requires '/', and moves past the closing '&gt;'.
		/// </summary>
		private static void SkipClosingTag(TCopyParser LParser) {
			LParser.SkipToToken('<');
			LParser.SkipToken(true);
			LParser.CheckToken('/');
			LParser.SkipToToken('>');
			LParser.SkipToken(true);
		}
		/// <summary>
		/// Sets the flag before writing so the header is emitted at most once per call; the meta
		/// line is built from the server CharSet through iif, and the processor's HeadContent
		/// follows.
		/// </summary>
		private static void WriteHeader([In] TIWTemplateProcessorHTML32 AProcessor, [In] ref TProcessStreamFrame LOC) {
			LOC.LHeaderHasBeenWritten = true;
			LOC.AStream.WriteString(
				"<HEAD>" +
				IWUtils.Units.IWUtils.DebugEOL +
				SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet, "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET=" + IWGlobal.Units.IWGlobal.GServerController.CharSet + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("",1138522579)) + IWUtils.Units.IWUtils.DebugEOL, "") +
				AProcessor.HeadContent
			);
		}
	}
}
