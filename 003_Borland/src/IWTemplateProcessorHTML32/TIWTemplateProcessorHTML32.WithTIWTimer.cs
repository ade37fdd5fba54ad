/*
 * Two web components live here: a template processor that merges an HTML template file with a
 * form's rendered components, and a timer component that emits client-side script to submit or
 * call back after an interval. For the processor, Process picks the template file (a
 * language-specific one first), lets OnBeforeProcess supply or replace the stream, and may merge
 * in the application's active master template. It then hands the stream to ProcessStream, which
 * copies the template to the output while rewriting BODY, HEAD, TITLE and form markup and
 * replacing component tags through DoTag. OnAfterProcess can finally swap the whole output. The
 * timer renders no HTML of its own; RenderScripts, RenderAsync and Submit drive it either by full
 * form submits or by an async callback.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using IWApplication.Units;
using IWApplication;
using IWBaseComponent.Units;
using IWBaseComponent;
using IWBaseForm.Units;
using IWBaseForm;
using IWBaseHTML40Component;
using IWBaseHTMLComponent.Units;
using IWBaseHTMLComponent;
using IWBaseHTMLControl.Units;
using IWBaseHTMLControl;
using IWBaseHTMLInterfaces.Units;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces.Units;
using IWBaseInterfaces;
using IWBaseRenderContext.Units;
using IWBaseRenderContext;
using IWContainer32Layout.Units;
using IWContainer32Layout;
using IWControl.Units;
using IWControl;
using IWExtCtrls.Units;
using IWExtCtrls;
using IWForm.Units;
using IWForm;
using IWGlobal.Units;
using IWGlobal;
using IWHTML32Interfaces.Units;
using IWHTML32Interfaces;
using IWHTMLTag.Units;
using IWMarkupLanguageTag.Units;
using IWMarkupLanguageTag;
using IWRenderContext.Units;
using IWRenderContext;
using IWStreams.Units;
using IWStreams;
using IWTemplateProcessorHTML32.Units;
using IWTemplateProcessorHTML32;
using IWTypes.Units;
using IWTypes;
using IWUtils.Units;
using IWUtils;
using IWVCLBaseContainer.Units;
using IWVCLBaseContainer;
using IWVCLBaseControl.Units;
using IWVCLBaseControl;
using IWXMLTag.Units;
using IWXMLTag;
using InGlobal.Units;
using InGlobal;
using SWSystem.Units;
using SWSystem;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWTemplateProcessorHTML32
{
	#region Forward Declarations
	#endregion
	#region TIWTemplateProcessorHTML32

	[Borland.Delphi.TUnitNameAttribute("IWTemplateProcessorHTML32")]
	public partial class TIWTemplateProcessorHTML32 : TIWContainer32Layout
	{
		private TIWTemplateFiles32 FTemplates;
		private bool FMasterFormTag;
		private TIWTemplateLayoutHTMLTagType FTagType;
		private TIWUnknownTagEvent FOnUnknownTag;
		private TIWTemplateProcessEvent FOnBeforeProcess;
		private TIWTemplateProcessEvent FOnAfterProcess;
		// [rfReplaceAll, rfIgnoreCase]
		private const TReplaceFlags ReplaceAllIgnoreCase = TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase;

		/// <summary>
		/// Bundles the output stream, container context and header flag so DoTag and WriteHeader
		/// can take them by ref; a header write inside WriteHeader is then seen by the parsing loop
		/// in ProcessStream.
		/// </summary>
		private struct ProcessStreamLocals
		{
			public TIWContainerContext AContainerContext;
			public TIWRenderStream AStream;
			public bool LHeaderHasBeenWritten;
		}

		#region Methods
		/// <summary>
		/// Starts from an empty result and lets the OnUnknownTag handler fill it by ref, so a tag
		/// with no handler renders as nothing.
		/// </summary>
		protected internal string DoUnknownTag(
			[In] string AName)
		{
			string result = "";
			if (get_OnUnknownTag() != null) get_OnUnknownTag()(AName, ref result);
			return result;
		}

		protected internal void SetTemplates(
			[In] TIWTemplateFiles32 AValue)
		{
			// Copies the contents of AValue into the existing collection rather than replacing the
			// reference, so this component keeps owning the instance it frees in Dispose.
			FTemplates.Assign(AValue);
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// By default the form tag is emitted right after the body tag; see the MasterFormTag
			// checks in ProcessStream.
			FMasterFormTag = true;
			FTemplates = new TIWTemplateFiles32();
		}

		protected override void Dispose(bool ADispose)
		{
			// FreeAndNil takes an object by ref, so the field goes through an object local and is
			// written back, ending as null.
			object LTemplates = FTemplates;
			SysUtils.FreeAndNil(ref LTemplates);
			FTemplates = LTemplates as TIWTemplateFiles32;
			base.Dispose(ADispose);
		}

		/// <summary>
		/// Reports the processor usable when it is enabled and either a template file exists or
		/// OnBeforeProcess is assigned, since that handler can supply a stream when no file is
		/// found.
		/// </summary>
		public override bool Able()
		{
			bool result = false;
			if (Enabled)
			{
				bool LAble = false;
				if (!SysUtils.FileExists(TemplatePathname()) && FOnBeforeProcess == null) LAble = false; else LAble = true;
				result = LAble;
			}
			return result;
		}

		public override void Process(
			TIWRenderStream AStream,
			TIWContainerContext AContainerContext,
			TIWBasePageContext APageContext)
		{
			TStream templateStream;
			TStream templateStream2;
			TStream mergeStream;
			string path;
			path = TemplatePathname();
			// Check if a language specific file is available
			string localeCode = APageContext.WebApplication.Request.GetFieldByName("Accept-Language");
			localeCode = InGlobal.Units.InGlobal.Fetch(ref localeCode, ",", true, true);
			localeCode = InGlobal.Units.InGlobal.Fetch(ref localeCode, "-", true, true);
			// Splits the path at its first dot and inserts the language code, so "Main.html" with
			// "de" becomes "Main.de.html"; the Fetch call also shortens path, which is why path is
			// reassigned in both branches below.
			string specificTemplate = String.Format("{0}.{1}.{2}", InGlobal.Units.InGlobal.Fetch(ref path, ".", true, true), localeCode, path);
			// Only a letters-and-digits code is used to build a file name; otherwise the default
			// template path is restored.
			if (IsLanguageTag(localeCode) && SysUtils.FileExists(specificTemplate))
			{
				path = specificTemplate;
			}
			else
			{
				path = TemplatePathname();
			}
			if (SysUtils.FileExists(path))
			{
				templateStream = new TFileStream(path, SysUtils.fmOpenRead | SysUtils.fmShareDenyWrite);
				try
				{
					// The handler gets the opened file stream by ref and may replace it; whichever
					// stream it leaves is the one merged, processed and freed below.
					if (FOnBeforeProcess != null) get_OnBeforeProcess()(ref templateStream);
					// The master template is merged only when the container implements the HTML
					// 3.2 form interface.
					if (IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32FormInterface(Container.InterfaceInstance()) != null)
					{
						// Check if Master Template needs to be merged in.
						string fileName = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().ActiveMasterTemplate;
						if (!string.IsNullOrEmpty(fileName))
						{
							// merge the template
							fileName = String.Format("{0}{1}", IWGlobal.Units.IWGlobal.GServerController.TemplateDir, fileName);
							if (SysUtils.FileExists(fileName))
							{
								templateStream2 = new TFileStream(fileName, SysUtils.fmOpenRead | SysUtils.fmShareDenyWrite);
								try
								{
									// MergeTemplates takes the page stream by ref, so it may leave
									// a different stream in templateStream; that one is the stream
									// freed in the outer finally.
									IWUtils.Units.IWUtils.MergeTemplates(ref templateStream, templateStream2);
								}
								finally
								{
									object LObject = templateStream2;
									SysUtils.FreeAndNil(ref LObject);
									templateStream2 = LObject as TStream;
								}
							}
						}
					}
					ProcessStream(AStream, templateStream, AContainerContext, APageContext);
				}
				finally
				{
					object LObject = templateStream;
					SysUtils.FreeAndNil(ref LObject);
					templateStream = LObject as TStream;
				}
			}
			else
			{
				// No template file: OnBeforeProcess must provide the stream, and if it leaves null
				// nothing is written to AStream.
				templateStream = null;
				if (FOnBeforeProcess != null) get_OnBeforeProcess()(ref templateStream);
				if (templateStream != null)
				{
					try
					{
						if (IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32FormInterface(Container.InterfaceInstance()) != null)
						{
							// Check if Master Template needs to be merged in.
							string fileName = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().ActiveMasterTemplate;
							if (!string.IsNullOrEmpty(fileName))
							{
								// merge the template
								fileName = String.Format("{0}{1}", IWGlobal.Units.IWGlobal.GServerController.TemplateDir, fileName);
								if (SysUtils.FileExists(fileName))
								{
									templateStream2 = new TFileStream(fileName, SysUtils.fmOpenRead | SysUtils.fmShareDenyWrite);
									try
									{
										IWUtils.Units.IWUtils.MergeTemplates(ref templateStream, templateStream2);
									}
									finally
									{
										object LObject = templateStream2;
										SysUtils.FreeAndNil(ref LObject);
										templateStream2 = LObject as TStream;
									}
								}
							}
						}
						ProcessStream(AStream, templateStream, AContainerContext, APageContext);
					}
					finally
					{
						object LObject = templateStream;
						SysUtils.FreeAndNil(ref LObject);
						templateStream = LObject as TStream;
					}
				}
			}
			if (FOnAfterProcess != null)
			{
				// Allow the stream to be changed or the same stream to be returned....unmodified...do not dispose of the original stream...
				// The assumption is made that if they give you a new stream back then you need to dispose of the original or there will
				// be a memory leak.....by not changing the stream, no memory or stream is lost.
				mergeStream = AStream;
				get_OnAfterProcess()(ref mergeStream);
				// A handler that returns a different stream has its contents replace the rendered
				// output: AStream is truncated to zero, refilled from position 0 and the returned
				// stream is freed. Returning AStream itself leaves everything as it is.
				if (mergeStream != AStream)
				{
					try
					{
						AStream.Size = 0;
						AStream.CopyFrom(mergeStream, 0);
					}
					finally
					{
						mergeStream.Free();
					}
				}
			}
		}

		/// <summary>
		/// Walks the template with a TCopyParser one token at a time and writes to AStream. Plain
		/// text passes through once the header is written or when the container supports HTML 3.2
		/// tags; otherwise it is dropped, which removes everything before BODY for containers
		/// without that support.
		/// </summary>
		public void ProcessStream(
			TIWRenderStream AStream,
			TStream ATemplateStream,
			TIWContainerContext AContainerContext,
			TIWBasePageContext APageContext)
		{
			ProcessStreamLocals ContextLocals = new ProcessStreamLocals();
			ContextLocals.AContainerContext = AContainerContext;
			ContextLocals.AStream = AStream;
			bool LTagSupport;
			TIWPageContext32 LContext;
			LContext = APageContext as TIWPageContext32;
			// The stream may have been written or merged just before, so parsing must start from
			// the beginning.
			ATemplateStream.Position = 0;
			// Without the master form tag, the template supplies its own "<form>" marker, which is
			// replaced here with a form element posting to the application's form action.
			if (!MasterFormTag)
			{
				string LFormAction = String.Format("<form action=\"{0}\" method=\"post\">",
					APageContext.WebApplication.FormAction);
				// Read in the encoding the string stream below writes back, so non-ASCII characters
				// in the template are preserved on this path.
				string LTemplate = InGlobal.Units.InGlobal.ReadStringFromStream(ATemplateStream, checked((int)ATemplateStream.Size), InGlobal.TIdEncoding.enANSI);
				string LFormTag = "<form>";
				LTemplate = IWUtils.Units.IWUtils.IWTextReplace(LTemplate, LFormTag, LFormAction);
				// The rewritten template lives in a new string stream owned by this method and
				// freed at the end; the caller's stream is only swapped locally.
				ATemplateStream = new TStringStream(LTemplate);
				ATemplateStream.Position = 0;
			}
			// perform the merge
			TCopyParser LParser = new TCopyParser(ATemplateStream, ContextLocals.AStream);
			try
			{
				ContextLocals.LHeaderHasBeenWritten = false;
				// LTagSupport decides whether BODY, /BODY, HEAD and TITLE are rewritten or
				// skipped, and whether text before the body is kept.
				LTagSupport = IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Container.InterfaceInstance(), typeof(IIWHTML32Form).TypeHandle);
				bool terminated = false;
				// When the web application has terminated, the form opening and closing tags are
				// left out of the body.
				if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null)
				{
					TIWApplication globalWebApp = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
					terminated = globalWebApp != null && globalWebApp.Terminated;
				}
				while (LParser.Token != '\0')
				{
					switch (LParser.Token)
					{
						case '<':
							// With the Borland tag style a "<#Name>" tag is replaced by the
							// rendered component; any other "<" starts an ordinary HTML tag
							// handled below.
							if (LParser.SkipToken(true) == '#' && TagType == TIWTemplateLayoutHTMLTagType.ttBorland)
							{
								IWUtils.Units.IWUtils.StreamWrite(ContextLocals.AStream, DoTag(ref ContextLocals, LParser, '#', '>'));
							}
							else
							{
								string ATag = LParser.TokenString();
								ATag = ATag + LParser.SkipToToken('>');
								string AParams;

								// Pos is 1-based, so for "BODY bgcolor=red" pos is 5, ATag becomes
								// "BODY" and AParams becomes "bgcolor=red".
								int pos = Borland.Delphi.Units.System.Pos(" ", ATag);
								if (pos > 0)
								{
									AParams = ATag.Substring(pos);
									ATag = ATag.Substring(0, pos - 1);
									// Relative "../files/" references in attributes are rewritten
									// to the application's URL base, ignoring case.
									AParams = SysUtils.StringReplace(AParams, "../files/", LContext.URLBase + "/files/", ReplaceAllIgnoreCase);
								}
								else
								{
									AParams = "";
								}
								if (SysUtils.AnsiSameText(ATag, "BODY"))
								{
									if (LTagSupport)
									{
										// Consumes AParams one attribute at a time and copies each
										// onto the page's BodyTag instead of writing the
										// template's BODY text directly.
										while (!string.IsNullOrEmpty(AParams))
										{
											string APropertyName = SysUtils.Trim(InGlobal.Units.InGlobal.Fetch(ref AParams, " ", true, true));
											string APropertyValue = APropertyName;
											APropertyName = SysUtils.Trim(InGlobal.Units.InGlobal.Fetch(ref APropertyValue, "=", true, true));
											// Strips quotes from the value. For onload="a b", the
											// space split gives onload="a, the value "a loses its
											// opening quote to leave a, and with no closing quote
											// the remainder a b" is rejoined and fetched up to the
											// quote, giving a b.
											if (SysUtils.AnsiPos("\"", APropertyValue) > 0)
											{
												InGlobal.Units.InGlobal.Fetch(ref APropertyValue, "\"", true, true);
												if (SysUtils.AnsiPos("\"", APropertyValue) == 0)
												{
													AParams = APropertyValue + " " + AParams;
													APropertyValue = InGlobal.Units.InGlobal.Fetch(ref AParams, "\"", true, true);
												}
												else
												{
													APropertyValue = InGlobal.Units.InGlobal.Fetch(ref APropertyValue, "\"", true, true);
												}
											}
											else if (SysUtils.AnsiPos("'", APropertyValue) > 0)
											{
												InGlobal.Units.InGlobal.Fetch(ref APropertyValue, "'", true, true);
												if (SysUtils.AnsiPos("'", APropertyValue) == 0)
												{
													AParams = APropertyValue + " " + AParams;
													APropertyValue = InGlobal.Units.InGlobal.Fetch(ref AParams, "'", true, true);
												}
												else
												{
													APropertyValue = InGlobal.Units.InGlobal.Fetch(ref APropertyValue, "'", true, true);
												}
											}
											if (!string.IsNullOrEmpty(APropertyName))
											{
												if (SysUtils.AnsiSameText(APropertyName, "BGCOLOR"))
												{
													// A BGCOLOR already set on the page body wins over
													// the template's value.
													if (string.IsNullOrEmpty(LContext.BodyTag.Params["BGCOLOR"]))
													{
														LContext.BodyTag.AddStringParam("BGCOLOR", APropertyValue);
													}
												}
												else
												{
													if (!string.IsNullOrEmpty(APropertyValue))
													{
														LContext.BodyTag.AddStringParam(APropertyName, APropertyValue);
													}
													else
													{
														// An attribute without a value, such as a bare flag,
														// is added by name only.
														LContext.BodyTag.Add(APropertyName);
													}
												}
											}
										}
										// A template with BODY but no HEAD still gets the
										// generated header before the body is rendered.
										if (!ContextLocals.LHeaderHasBeenWritten)
										{
											WriteHeader(ref ContextLocals);
										}
										// Only the opening body tag is rendered here; the closing
										// tag comes from the template's /BODY.
										LContext.BodyTag.ClosingTag = TIWCloseTag.cbFalse;
										LContext.BodyTag.Render(ContextLocals.AStream);
										LParser.SkipToken(true);
										if (MasterFormTag && (!terminated))
										{
											LContext.FormTag.ClosingTag = TIWCloseTag.cbFalse;
											LContext.FormTag.Render(ContextLocals.AStream);
										}
									}
									else
									{
										LParser.SkipToken(false);
									}
									// Set even without tag support, so text between BODY and /BODY
									// passes through in the default branch.
									ContextLocals.LHeaderHasBeenWritten = true;
								}
								else
								{
									if (SysUtils.AnsiSameText(ATag, "/BODY"))
									{
										if (LTagSupport)
										{
											// Without the master form tag the form opens just
											// before the body closes, so the form holds no body
											// content from the template.
											if (!MasterFormTag && (!terminated))
											{
												LContext.FormTag.ClosingTag = TIWCloseTag.cbFalse;
												LContext.FormTag.Render(ContextLocals.AStream);
											}
											if (!terminated)
											{
												IWUtils.Units.IWUtils.StreamWrite(ContextLocals.AStream, "</FORM>" + IWUtils.Units.IWUtils.DebugEOL);
											}
											IWUtils.Units.IWUtils.StreamWrite(ContextLocals.AStream, "</BODY>");
											LParser.SkipToken(true);
										}
										else
										{
											// Without tag support, text after the body end is
											// dropped again.
											ContextLocals.LHeaderHasBeenWritten = false;
											LParser.SkipToken(false);
										}
									}
									else
									{
										if (SysUtils.AnsiSameText(ATag, "HEAD"))
										{
											if (LTagSupport)
											{
												if (!ContextLocals.LHeaderHasBeenWritten)
												{
													// The template's HEAD is replaced by the generated
													// header, which writes its own HEAD opening tag.
													WriteHeader(ref ContextLocals);
												}
												LParser.SkipToken(true);
											}
											else
											{
												LParser.SkipToken(false);
											}
										}
										else
										{
											if (SysUtils.AnsiSameText(ATag, "TITLE"))
											{
												if (LTagSupport)
												{
													// A page title replaces the template's whole TITLE
													// element, including its closing tag; otherwise the
													// template's title text is kept.
													if (!string.IsNullOrEmpty(LContext.Title))
													{
														SkipTToStreamEndHTMLTag(LParser);
														IWUtils.Units.IWUtils.StreamWriteLn(ContextLocals.AStream, "<TITLE>" + LContext.Title + "</TITLE>");
													}
													else
													{
														IWUtils.Units.IWUtils.StreamWrite(ContextLocals.AStream, "<TITLE>");
														LParser.SkipToken(true);
													}
												}
												else
												{
													LParser.SkipToken(false);
												}
											}
											else
											{
												// Any other tag is rebuilt from its name and
												// rewritten attributes; Trim removes the trailing
												// space when there are no attributes.
												if (ContextLocals.LHeaderHasBeenWritten || LTagSupport)
												{
													IWUtils.Units.IWUtils.StreamWrite(ContextLocals.AStream, "<" + SysUtils.Trim(ATag + " " + AParams) + ">");
													LParser.SkipToken(true);
												}
												else
												{
													LParser.SkipToken(false);
												}
											}
										}
									}
								}
							}
							break;
						case '{':
							// With the IntraWeb tag style "{%Name%}" is replaced by the rendered
							// component; a lone "{" is copied unchanged.
							if ((LParser.SkipTo(2) == "{%") && TagType == TIWTemplateLayoutHTMLTagType.ttIntraWeb)
							{
								IWUtils.Units.IWUtils.StreamWrite(ContextLocals.AStream, DoTag(ref ContextLocals, LParser, '%', '}'));
							}
							else
							{
								PassThrough(LParser);
							}
							break;
						default:
							if (ContextLocals.LHeaderHasBeenWritten || LTagSupport)
							{
								PassThrough(LParser);
							}
							else
							{
								LParser.SkipToken(false);
							}
							break;
					}
				}
				// while
			}
			finally
			{
				object LObject = LParser;
				SysUtils.FreeAndNil(ref LObject);
				LParser = LObject as TCopyParser;
			}
			// Frees the string stream created above; the caller's template stream is freed by
			// Process.
			if (!MasterFormTag)
			{
				ATemplateStream.Free();
			}
		}

		/// <summary>
		/// With no default template set, derives one from the container class name: dots removed, a
		/// leading T dropped and ".html" added, so "TIWForm1" gives "IWForm1.html". The name is
		/// stored as the default only if that file exists in the template directory, so until then
		/// the result is just the directory.
		/// </summary>
		public string TemplatePathname()
		{
			string result;
			string LFilename = default(string);
			if (string.IsNullOrEmpty(Templates.Default))
			{
				if (Container != null)
				{
					LFilename = SysUtils.StringReplace(Container.ContainerClassname(), ".", "", default(TReplaceFlags));
					if (!string.IsNullOrEmpty(LFilename) && SysUtils.AnsiSameText(LFilename.Substring(0, 1), "T"))
						LFilename = LFilename.Remove(0, 1);
					LFilename = LFilename + ".html";
				}
				else
				{
					LFilename = "";
				}
				if (IWGlobal.Units.IWGlobal.GServerController != null && SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LFilename))
				{
					FTemplates.Default = LFilename;
				}
			}
			result = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + FTemplates.Default;
			return result;
		}

		/// <summary>
		/// Reads the tag name after the opening character, joining dotted parts so "Frame1.Edit1"
		/// stays one name, then checks and skips the closing characters. For the Borland style the
		/// second opening character "#" already ends the tag at "&gt;", so only AEndTagChar2 is
		/// checked.
		/// </summary>
		private string DoTag(
			ref ProcessStreamLocals AContext,
			TCopyParser AParser,
			char AEndTagChar1,
			char AEndTagChar2)
		{
			string result = "";
			AParser.SkipToken(true);
			string LName = AParser.TokenString();
			AParser.SkipToken(true);
			while (AParser.Token == '.')
			{
				AParser.SkipToken(true);
				LName = LName + "." + AParser.TokenString();
				AParser.SkipToken(true);
			}
			if (!string.IsNullOrEmpty(LName))
			{
				// A known component is rendered into a temporary stream and its markup returned;
				// any other name goes to OnUnknownTag.
				if (AContext.AContainerContext.IsValidComponent(LName))
				{
					IIWBaseHTMLComponent LComponent = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContext.AContainerContext.get_Components(LName));
					IWHTMLTag.TIWHTMLTag LTag = (AContext.AContainerContext.get_ComponentContext(LName) as IWRenderContext.TIWBaseHTMLComponentContext).HTMLTag;
					result = "";
					if (LTag != null)
					{
						try
						{
							TIWRenderStream LStream = new TIWRenderStream();
							try
							{
								LComponent.MakeHTMLTag(LTag, LStream);
								result = LStream.Extract();
							}
							finally
							{
								LStream.Free();
							}
						}
						catch (EAbort)
						{
						}
					}
				}
				else
				{
					result = DoUnknownTag(LName);
				}
			}
			if (TagType != TIWTemplateLayoutHTMLTagType.ttBorland)
			{
				AParser.CheckToken(AEndTagChar1);
				AParser.SkipToken(true);
			}
			AParser.CheckToken(AEndTagChar2);
			AParser.SkipToken(true);
			return result;
		}

		/// <summary>
		/// Accepts only letters and digits, so a code such as "de" passes but anything with
		/// punctuation or slashes is not used in a file name.
		/// </summary>
		private static bool IsLanguageTag(string ACode)
		{
			foreach (char c in ACode)
			{
				if (!char.IsLetterOrDigit(c)) return false;
			}
			return true;
		}

		private static void PassThrough(
			TCopyParser AParser)
		{
			AParser.CopyTokenToOutput();
			AParser.SkipToken(true);
		}

		/// <summary>
		/// Skips everything up to and including the next closing tag, such as the template's own
		/// "&lt;/TITLE&gt;".
		/// </summary>
		private static void SkipTToStreamEndHTMLTag(
			TCopyParser AParser)
		{
			AParser.SkipToToken('<');
			AParser.SkipToken(true);
			AParser.CheckToken('/');
			AParser.SkipToToken('>');
			AParser.SkipToken(true);
		}

		private void WriteHeader(
			ref ProcessStreamLocals AContext)
		{
			// Sets the flag first so BODY, HEAD and other tags do not write the header a second
			// time.
			AContext.LHeaderHasBeenWritten = true;
			// Writes the opening HEAD tag, a content-type META line depending on the server
			// CharSet, and then the container's head content.
			AContext.AStream.WriteString("<HEAD>" + IWUtils.Units.IWUtils.DebugEOL
				+ SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet,
					"<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET=" + IWGlobal.Units.IWGlobal.GServerController.CharSet + "\">" + IWUtils.Units.IWUtils.DebugEOL,
					"")
				+ HeadContent);
		}
		#endregion
		#region Properties
		[System.ComponentModel.Browsable(true)]
		public bool MasterFormTag
		{
			get
			{
				return FMasterFormTag;
			}
			set
			{
				FMasterFormTag = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public TIWTemplateLayoutHTMLTagType TagType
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

		[System.ComponentModel.Browsable(true)]
		public TIWTemplateFiles32 Templates
		{
			get
			{
				return FTemplates;
			}
			set
			{
				SetTemplates(value);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWUnknownTagEvent get_OnUnknownTag()
		{
			return FOnUnknownTag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnUnknownTag(TIWUnknownTagEvent Value)
		{
			FOnUnknownTag = Value;
		}

		public event TIWUnknownTagEvent OnUnknownTag
		{
			// Each add replaces the single stored handler rather than adding to a list.
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnUnknownTag(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Clears the handler only when the one being removed is the one stored.
				if (FOnUnknownTag == value) set_OnUnknownTag(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWTemplateProcessEvent get_OnBeforeProcess()
		{
			return FOnBeforeProcess;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnBeforeProcess(TIWTemplateProcessEvent Value)
		{
			FOnBeforeProcess = Value;
		}

		public event TIWTemplateProcessEvent OnBeforeProcess
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnBeforeProcess(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnBeforeProcess == value) set_OnBeforeProcess(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWTemplateProcessEvent get_OnAfterProcess()
		{
			return FOnAfterProcess;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAfterProcess(TIWTemplateProcessEvent Value)
		{
			FOnAfterProcess = Value;
		}

		public event TIWTemplateProcessEvent OnAfterProcess
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAfterProcess(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnAfterProcess == value) set_OnAfterProcess(null);
			}
		}

		#endregion
		#region Construction/Destruction
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : TIWContainer32Layout.MetaTIWContainer32Layout
		{
			/// <summary>
			/// Holds the single metaclass instance for this type, made in the static constructor.
			/// </summary>
			public static MetaClass bam;
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIWTemplateProcessorHTML32).TypeHandle;
				FClassParent = TIWContainer32Layout.MetaTIWContainer32Layout.Instance;
			}

			static MetaClass()
			{
				bam = new TIWTemplateProcessorHTML32.MetaClass();
				// load class vars
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateProcessorHTML32).TypeHandle);
			}

			/// <summary>
			/// Lets the framework create the processor from its metaclass with the given owner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOnwer)
			{
				object LInstance = null;
				LInstance = new TIWTemplateProcessorHTML32(AOnwer);
				return LInstance;
			}
		}
		
		static TIWTemplateProcessorHTML32()
		{
			// load class vars
			RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML32.Units.IWTemplateProcessorHTML32).TypeHandle);
		}

		public TIWTemplateProcessorHTML32(System.ComponentModel.Component AOnwer) :
			base (AOnwer)
		{
		}
		#endregion
	}
	#endregion
}

namespace IWExtCtrls
{
	#region Forward Declarations
	#endregion
	#region TIWTimer
	[Borland.Delphi.TUnitNameAttribute("IWExtCtrls")]
	public partial class TIWTimer : TIWBaseHTML40Component, IIWSubmitControl
	{
		/// <summary>
		/// Change-tracked through SetEnabled so the client script is refreshed when this flips.
		/// </summary>
		private bool FEnabled;
		private int FInterval;
		private TNotifyEvent FOnTimer;
		private TIWAsyncEvent FOnAsyncTimer;
		/// <summary>
		/// Holds the value of the last submit, read back through GetSubmitParam.
		/// </summary>
		private string FSubmitParam;
		#region Methods
		internal void SetEnabled(
			[In] bool Value)
		{
			// Only a real change marks the control for refresh, so setting the same value twice
			// causes no re-render.
			if (FEnabled != Value)
			{
				FEnabled = Value;
				set_DoRefreshControl(true);
			}
		}

		/// <summary>
		/// Target of the client callback registered in RenderScripts; forwards the request
		/// parameters to OnAsyncTimer.
		/// </summary>
		protected internal void DoOnAsyncTimer(
			TStringList AParams)
		{
			if (get_OnAsyncTimer() != null) get_OnAsyncTimer()(this, AParams);
		}

		protected internal virtual void Submit(
			[In] string AValue)
		{
			// Stores the submitted value before OnTimer runs, so the handler can read it through
			// GetSubmitParam.
			FSubmitParam = AValue;
			if (get_OnTimer() != null) get_OnTimer()(this);
		}

		void IIWSubmitControl.Submit(string AValue)
		{
			Submit(AValue);
		}

		protected internal TSubmitProc GetSubmitProc()
		{
			return new TSubmitProc(Submit);
		}

		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return GetSubmitProc();
		}


		/// <summary>
		/// Always reports no encoding; the setter accepts a value but has no effect.
		/// </summary>
		protected internal TIWControlEncode ControlEncode
		{
			get
			{
				return TIWControlEncode.ceNone;
			}
			set
			{
				SetControlEncode(value);
			}
		}

		protected internal void SetControlEncode(
			[In] TIWControlEncode AValue)
		{
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			FEnabled = true;
			// default
			Interval = 1000;
		}

		protected internal override void RenderScripts(IWRenderContext.TIWBaseHTMLComponentContext AComponentContext)
		{
			TIWComponent40Context LMyContext;
			string LJS = default(string);
			// With OnAsyncTimer assigned, the timer runs as a client IWTimer object that calls
			// back without a full submit, created with the current enabled state, interval and the
			// registered callback name.
			if (FOnAsyncTimer != null)
			{
				AComponentContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnAsyncTimer", DoOnAsyncTimer);
				(AComponentContext.PageContext as TIWPageContext40).AddToInitProc("window." + HTMLName + " = " + "new IWTimer(" + (SWSystem.Units.SWSystem.iif(Enabled, "true", "false")) + ", " + SysUtils.IntToStr(Interval) + ", " + "\"" + HTMLName + ".DoOnAsyncTimer\"" + ");");
			}
			else
			{
				LMyContext = AComponentContext as TIWComponent40Context;
				if (Enabled && Interval > 0)
				{
					// For HTMLName "IWTIMER1" and Interval 1000 this emits
					// IWTop().IWTIMER1_ID=setTimeout('IWTop().SubmitClickConfirm("IWTIMER1","",
					// false,"")',1000); so the form is submitted once after one second, which
					// calls Submit on the server.
					LJS = LJS + "IWTop()." + HTMLName + "_ID=setTimeout(" + "'IWTop()." + "SubmitClickConfirm(\"" + HTMLName + "\",\"\", false,\"\")'" + "," + SysUtils.IntToStr(Interval) + ")" + ";" + "\r\n";
					// A partial update only runs update init code, while a full page adds the
					// timer to its init code.
					if (LMyContext.WebApplication.IsPartialUpdate)
						LMyContext.AddToUpdateInitProc(LJS);
					else
						LMyContext.AddToInitProcDoLastCode(LJS);
				}
				else
				{
					if (LMyContext.WebApplication.IsPartialUpdate)
					{
						// Include a clearinterval
						LMyContext.AddToUpdateInitProc("if(IWTop()." + HTMLName + "_ID" + "){" + "clearInterval" + "(" + "IWTop()." + HTMLName + "_ID" + ")" + "};" + "\r\n");
					}
					else
					{
						LMyContext.AddToInitProc("IWTop()." + HTMLName + "_ID=null;" + "\r\n");
					}
				}
			}
		}

		protected internal override TIWXMLTag RenderAsync(
			IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			TIWXMLTag result = default(TIWXMLTag);
			TIWXMLTag LCallBackResponseTag = new TIWXMLTag("timer", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			// During an async response the client timer object is started or stopped to match
			// Enabled; the result is null because the command travels in the callback response.
			LCallBackResponseTag.Contents.AddText("window." + HTMLName + (SWSystem.Units.SWSystem.iif(Enabled, ".startTimer();", ".stopTimer();")), false);
			AContext.WebApplication.CallBackResponse.AddTagToExecute(LCallBackResponseTag);
			result = null;
			return result;
		}

		public string GetSubmitParam()
		{
			string result;
			result = FSubmitParam;
			return result;
		}

		/// <summary>
		/// The timer has no visible markup, so no HTML tag is rendered for it.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result = default(IWHTMLTag.TIWHTMLTag);
			result = null;
			return result;
		}
		#endregion
		#region Properties
		[System.ComponentModel.Browsable(true)]
		public bool Enabled
		{
			get
			{
				return FEnabled;
			}
			set
			{
				SetEnabled(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int Interval
		{
			get
			{
				return FInterval;
			}
			set
			{
				FInterval = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnTimer()
		{
			return FOnTimer;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnTimer(TNotifyEvent Value)
		{
			FOnTimer = Value;
		}

		public event TNotifyEvent OnTimer
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnTimer(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnTimer == value) set_OnTimer(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnAsyncTimer()
		{
			return FOnAsyncTimer;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncTimer(TIWAsyncEvent Value)
		{
			FOnAsyncTimer = Value;
		}

		public event TIWAsyncEvent OnAsyncTimer
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAsyncTimer(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnAsyncTimer == value) set_OnAsyncTimer(null);
			}
		}

		#endregion
		#region Construction/Destruction
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass : IWBaseHTML40Component.TIWBaseHTML40Component.MetaTIWBaseHTML40Component
		{
			/// <summary>
			/// Holds the single metaclass instance for TIWTimer, made in the static constructor.
			/// </summary>
			public static MetaClass bax;
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TIWTimer).TypeHandle;
				FClassParent = TIWBaseHTML40Component.MetaTIWBaseHTML40Component.btp;
			}

			static MetaClass()
			{
				bax = new TIWTimer.MetaClass();
				// load class vars
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTimer).TypeHandle);
			}

			/// <summary>
			/// Lets the framework create a timer from its metaclass with the given owner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object LInstance = null;
				LInstance = new TIWTimer(AOwner);
				return LInstance;
			}
		}
		
		static TIWTimer()
		{
			// load class vars
			RuntimeHelpers.RunClassConstructor(typeof(IWExtCtrls.Units.IWExtCtrls).TypeHandle);
		}

		public TIWTimer(System.ComponentModel.Component AOwner) :
			base (AOwner)
		{
		}
		#endregion
	}
	#endregion
}
