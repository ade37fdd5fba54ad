using System;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using SysUtilsGlobals = Borland.Vcl.Units.SysUtils;
using SystemGlobals = Borland.Delphi.Units.System;

namespace IWServer
{
	
	public partial class TIWServer : TCustomWebDispatcher
	{
		[TMethod(4u)]
		public static string BrowserName(TIWServer.Meta Self, IWTypes.TIWBrowser ABrowser)
		{
			string result = null;
			switch (ABrowser)
			{
				case IWTypes.TIWBrowser.brUnknown:
					result = IWResourceStrings.Units.IWResourceStrings.RSUnknowBrowser;
					break;
				
				case IWTypes.TIWBrowser.brIE:
					result = IWResourceStrings.Units.IWResourceStrings.RSIE;
					break;
				
				case IWTypes.TIWBrowser.brNetscape6:
					result = IWResourceStrings.Units.IWResourceStrings.RSNS6Gecko;
					break;
				
				case IWTypes.TIWBrowser.brGecko:
					result = IWResourceStrings.Units.IWResourceStrings.RSNS7Gecko;
					break;
				
				case IWTypes.TIWBrowser.brOpera:
					result = IWResourceStrings.Units.IWResourceStrings.RSOpera;
					break;
				
				case IWTypes.TIWBrowser.brNetscape4:
					result = IWResourceStrings.Units.IWResourceStrings.RSNS4;
					break;
				
				case IWTypes.TIWBrowser.brOther:
					result = IWResourceStrings.Units.IWResourceStrings.RSOther;
					break;
				
				case IWTypes.TIWBrowser.brWAP:
					result = IWResourceStrings.Units.IWResourceStrings.RSWAP;
					break;
				
				case IWTypes.TIWBrowser.brHTML32Test:
					result = IWResourceStrings.Units.IWResourceStrings.RSHTML32Test;
					break;
				
				case IWTypes.TIWBrowser.brWMLTest:
					result = IWResourceStrings.Units.IWResourceStrings.RSWMLTest;
					break;
				
				case IWTypes.TIWBrowser.brXHTMLMPTest:
					result = IWResourceStrings.Units.IWResourceStrings.RSXHTMLMPTest;
					break;
				
				case IWTypes.TIWBrowser.brSafari:
					result = IWResourceStrings.Units.IWResourceStrings.RSSafari;
					break;
				
				default:
					InException.EInException.Toss(IWException.EIWException.bt.bfd, IWResourceStrings.Units.IWResourceStrings.RSUnrecognizable);
					break;
			}
			return result;
		}

		
		[TMethod(4u)]
		public static string CheckBrowser(TIWServer.Meta Self, IWTypes.TIWBrowser ABrowser, IWTypes.TIWBrowsers ASupportedBrowsers, string AUserAgent, [In, DefaultParameterValue(true)] bool ARaiseException)
		{
			EUnknownBrowserException LEx = null;
			bool LSupportsJS = false;
			string Result = "";
			if (((ushort) ASupportedBrowsers & (1 << (byte) ABrowser)) == 0)
			{
				Result = SysUtilsGlobals.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidBrowser, new object[] { BrowserName(Self, ABrowser), AUserAgent });
				foreach (IWTypes.TIWBrowser LBrowser in Enum.GetValues(typeof(IWTypes.TIWBrowser)))
				{
					if (((ushort) ASupportedBrowsers & (1 << (byte) LBrowser)) != 0)
					{
						Result = Result + " '" + BrowserName(Self, LBrowser) + "', ";
					}
				}
				if (ARaiseException)
				{
					LSupportsJS = ABrowser == IWTypes.TIWBrowser.brIE || ABrowser == IWTypes.TIWBrowser.brGecko || ABrowser == IWTypes.TIWBrowser.brOpera || ABrowser == IWTypes.TIWBrowser.brSafari;
					LEx = new EUnknownBrowserException(Result);
					LEx.SupportsJS = LSupportsJS;
					throw LEx;
				}
			}
			return Result;
		}

		
		[TMethod(4u)]
		public static IWTypes.TIWBrowserType DetermineBrowser(TIWServer.Meta Self, string AUserAgent)
		{
			IWTypes.TIWBrowser Result = default(IWTypes.TIWBrowser);
			IWTypes.TIWBrowserSubtype LSubtype = IWTypes.TIWBrowserSubtype.brsNone;
			AUserAgent = SysUtilsGlobals.UpperCase(AUserAgent);
			if (SysUtilsGlobals.AnsiSameText(AUserAgent, "TEST32"))
			{
				Result = IWTypes.TIWBrowser.brHTML32Test;
			}
			else
			{
				if (SysUtilsGlobals.AnsiSameText(AUserAgent, "WMLTEST"))
				{
					Result = IWTypes.TIWBrowser.brWMLTest;
				}
				else
				{
					if (SysUtilsGlobals.AnsiSameText(AUserAgent, "XHTMLMP"))
					{
						Result = IWTypes.TIWBrowser.brXHTMLMPTest;
					}
					else
					{
						if (SystemGlobals.Pos("DELPHI", AUserAgent) > 0 || SystemGlobals.Pos("JAVA", AUserAgent) > 0)
						{
							Result = IWTypes.TIWBrowser.brOther;
						}
						else
						{
							int LPos = SystemGlobals.Pos("MSIE", AUserAgent);
							if (SystemGlobals.Pos("KONQUEROR", AUserAgent) > 0)
							{
								Result = IWTypes.TIWBrowser.brSafari;
								LSubtype = IWTypes.TIWBrowserSubtype.brsKonquerer;
							}
							else
							{
								if (SystemGlobals.Pos("SAFARI", AUserAgent) > 0)
								{
									Result = IWTypes.TIWBrowser.brSafari;
									if (SystemGlobals.Pos("IPOD", AUserAgent) > 0)
									{
										LSubtype = IWTypes.TIWBrowserSubtype.brsIpod;
									}
									else
									{
										if (SystemGlobals.Pos("IPHONE", AUserAgent) > 0)
										{
											LSubtype = IWTypes.TIWBrowserSubtype.brsIphone;
										}
									}
								}
								else
								{
									if (SystemGlobals.Pos("OPERA", AUserAgent) > 0)
									{
										Result = IWTypes.TIWBrowser.brOpera;
									}
									else
									{
										if (SystemGlobals.Pos("GECKO/", AUserAgent) > 0)
										{
											string LVer = SystemGlobals.Copy(AUserAgent, SystemGlobals.Pos("GECKO/", AUserAgent) + 6, 8);
											if (SysUtilsGlobals.StrToIntDef(LVer, 20020823) >= 20020823)
											{
												Result = IWTypes.TIWBrowser.brGecko;
												if (SystemGlobals.Pos("FIREFOX/1", AUserAgent) > 0)
												{
													LSubtype = IWTypes.TIWBrowserSubtype.brsFireFox1;
												}
												else
												{
													if (SystemGlobals.Pos("FIREFOX/2", AUserAgent) > 0)
													{
														LSubtype = IWTypes.TIWBrowserSubtype.brsFireFox2;
													}
													else
													{
														if (SystemGlobals.Pos("FIREFOX/3", AUserAgent) > 0)
														{
															LSubtype = IWTypes.TIWBrowserSubtype.brsFireFox3;
														}
														else
														{
															if (SystemGlobals.Pos("FIREFOX/4", AUserAgent) > 0)
															{
																LSubtype = IWTypes.TIWBrowserSubtype.brsFireFox4;
															}
														}
													}
												}
											}
											else
											{
												Result = IWTypes.TIWBrowser.brNetscape6;
											}
										}
										else
										{
											if (SystemGlobals.Pos("ANTGALIO", AUserAgent) > 0)
											{
												Result = IWTypes.TIWBrowser.brGecko;
												LSubtype = IWTypes.TIWBrowserSubtype.brsAntgalio;
											}
											else
											{
												if (SystemGlobals.Pos("MOZILLA/4.5", AUserAgent) == 1 || SystemGlobals.Pos("MOZILLA/4.7", AUserAgent) == 1)
												{
													Result = IWTypes.TIWBrowser.brNetscape4;
												}
												else
												{
													if (LPos > 0)
													{
														SystemGlobals.Delete(ref AUserAgent, 1, LPos + 4);
														AUserAgent = SWStrings.Units.SWStrings.Fetch(ref AUserAgent, ".", true, true);
														int LVer = SysUtilsGlobals.StrToIntDef(AUserAgent, 0);
														if (LVer > 4)
														{
															Result = IWTypes.TIWBrowser.brIE;
															switch (LVer)
															{
																case 5:
																	LSubtype = IWTypes.TIWBrowserSubtype.brsIE5;
																	break;
																case 6:
																	LSubtype = IWTypes.TIWBrowserSubtype.brsIE6;
																	break;
																case 7:
																	LSubtype = IWTypes.TIWBrowserSubtype.brsIE7;
																	break;
																case 8:
																	LSubtype = IWTypes.TIWBrowserSubtype.brsIE8;
																	break;
																case 9:
																	LSubtype = IWTypes.TIWBrowserSubtype.brsIE9;
																	break;
															}
														}
														else
														{
															Result = IWTypes.TIWBrowser.brIE4;
														}
													}
													else
													{
														Result = DetermineMobileBrowser(AUserAgent);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			if (((byte) Result) >= ((byte) 2) && (((byte) Result) < ((byte) 5) || ((((byte) Result) >= ((byte) 6)) && (((byte) Result) < ((byte) 8)))))
			{
				if (IWGlobal.Units.IWGlobal.GMainFormClass == null && IWGlobal.Units.IWGlobal.GMainForm32Class == null && IWGlobal.Units.IWGlobal.GMainFormWAPClass != null)
				{
					Result = IWTypes.TIWBrowser.brXHTMLMPTest;
				}
			}
			return new IWTypes.TIWBrowserType{ Browser = Result, SubType = LSubtype};
		}

		
		[TMethod(4u)]
		public static IWTypes.TIWWAPOutputTagType DetermineWAPClient(TIWServer.Meta Self, string AUserAgent)
		{
			IWTypes.TIWWAPOutputTagType Result = default(IWTypes.TIWWAPOutputTagType);
			if (SystemGlobals.Pos("UP.BROWSER", AUserAgent) > 0 && SystemGlobals.Pos(@"UP.LINK\", AUserAgent) > 0 || SystemGlobals.Pos("OPERA", AUserAgent) > 0)
			{
				Result = IWTypes.TIWWAPOutputTagType.wotXHTMLMP;
			}
			else
			{
				Result = IWTypes.TIWWAPOutputTagType.wotWML;
			}
			return Result;
		}

		
		[TMethod(4u)]
		public static void Exec(TIWServer.Meta Self, ref IWApplication.TIWApplication AWebApplication, [In] uint ATrackID, TStrings AParams, [In] string AClientIP, TWebRequest ARequest, TWebResponse AResponse, IWServer.TCmdCondition ACommand)
		{
			InException.EInException.IfNotAssigned(IWException.EIWException.bt.bfd, IWGlobal.Units.IWGlobal.GServerController, IWResourceStrings.Units.IWResourceStrings.RSNoServerController);
			if (AWebApplication != null)
			{
				try
				{
					IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(AWebApplication);
					if (ARequest.Files is IWNETFileParser.THTTPFiles)
					{
						AWebApplication.FileList = ARequest.Files as IWNETFileParser.THTTPFiles;
					}
					else
					{
						AWebApplication.FileList = null;
					}
					AWebApplication.Initialize(ARequest , AResponse);
					if (ACommand == IWServer.TCmdCondition.cmdReentry)
					{
						AWebApplication.RunParams.Assign(AParams);
						IWGlobal.Units.IWGlobal.GServerController.DoReEntry(AWebApplication);
					}
					AWebApplication.IsPartialUpdate = ACommand == IWServer.TCmdCondition.cmdUpdate;
					AWebApplication.IsCallBack = ACommand == IWServer.TCmdCondition.cmdCallback;
					if (AWebApplication.ClientType == IWTypes.TIWClientType.ctWAP)
					{
						if (SystemGlobals.Pos("XHTML", SysUtilsGlobals.UpperCase(ARequest.Accept)) > 0)
						{
							AResponse.ContentType = "application/xhtml+xml";
						}
						else
						{
							if (SystemGlobals.Pos("WAP.WML", SysUtilsGlobals.UpperCase(ARequest.Accept)) > 0)
							{
								AResponse.ContentType = "text/vnd.wap.wml";
							}
						}
					}
					if (ACommand == IWServer.TCmdCondition.cmdCallback)
					{
						if (SysUtilsGlobals.LowerCase(IWGlobal.Units.IWGlobal.GServerController.CharSet) == "utf-8")
						{
							AParams.Text = SWStrings.Units.SWStrings.Utf8ToAnsi((AnsiString) AParams.Text);
						}
						ExecCallback(Self, ref AWebApplication, ATrackID, AParams, AResponse);
					}
					else
					{
						if (ATrackID == AWebApplication.TrackID)
						{
							ExecWhenTracIDIsInSync(Self, ref AWebApplication, ACommand, ATrackID, AParams, AResponse);
						}
						else
						{
							ExecWhenTracIDIsNotInSync(Self, ref AWebApplication, ACommand, ATrackID, AParams, AResponse);
						}
					}
				}
				finally
				{
					if (AWebApplication != null)
					{
						AWebApplication.UnInitialize();
					}
				}
			}
		}

		
		public TStream ResourceAsStream([In] string AName)
		{
			TStream Result = null;
			int LIdx = ((TStrings) IWServer.Units.IWServer.GInternalFiles).IndexOfName(AName);
			InException.EInException.IfTrue(IWException.EIWException.bt.bfd, (LIdx < 0), SysUtilsGlobals.Format(IWResourceStrings.Units.IWResourceStrings.RSResourceNotFound, new object[] { AName }));
			TStream LS = ((TStrings) IWServer.Units.IWServer.GInternalFiles).get_Objects(LIdx) as TStream;
			Result = new TMemoryStream();
			(Result as TMemoryStream).LoadFromStream(LS );
			Result.Position = 0;
			return Result;
		}

		
		[TMethod(4u)]
		public static string RedirectAsPartial(TIWServer.Meta Self, [In] string AURL)
		{
			string Result = "<html>\r\n<head>\r\n<script>\r\n" + IWServer.Units.IWServer.ScriptPrefix() + " IWTop().window.location.href = \"" + AURL + "\";\r\n</script>\r\n" + "</head>\r\n<body>\r\n<a href=\"\">Click here to go to </a>\r\n" + "</body>\r\n</html>";
			return Result;
		}

		
		[TMethod(4u)]
		public static string ServeError(TIWServer.Meta Self, [In] TWebRequest ARequest, [In] string AMsg)
		{
			string Result = ServeMessage(Meta.Instance, ARequest, "Error", AMsg, "", null);
			return Result;
		}

		
		[TMethod(4u)]
		public static string ServeError(TIWServer.Meta Self, [In] TWebRequest ARequest, [In] Exception AException)
		{
			string Result = ServeMessage(Meta.Instance, ARequest, "Exception", AException.Message, "", AException);
			return Result;
		}

		
		[TMethod(4u)]
		public static void ServeFile(TIWServer.Meta Self, TWebRequest ARequest, TWebResponse AResponse, [In] string APathName, [In, DefaultParameterValue(false)] bool ADeleteFile)
		{
			string LExt = null;
			string LS = SysUtilsGlobals.StringReplace(APathName, "/", @"\", TReplaceFlags.rfReplaceAll);
			TDateTime LTDT = InGlobal.Units.InGlobal.IndyFileAge(LS);
			if (LTDT > 0)
			{
				if (IWServer.Units.IWServer.IWBrowserRequestIfModifiedSince(ARequest) < LTDT)
				{
					if (ADeleteFile)
					{
						AResponse.ContentStream = new TFileStream(LS, ((ushort) 32));
					}
					else
					{
						AResponse.ContentStream = new TFileStream(LS, ((ushort) 32));
					}
					LExt = SysUtilsGlobals.ExtractFileExt(LS);
					if (SysUtilsGlobals.SameText(LExt, ".JS_"))
					{
						AResponse.ContentType = IWUtils.Units.IWUtils.GetContentType("." + SystemGlobals.Copy(SysUtilsGlobals.ExtractFileName(LS), 1, 3));
					}
					else
					{
						AResponse.ContentType = IWUtils.Units.IWUtils.GetContentType(LExt);
					}
					AResponse.LastModified = LTDT;
				}
				else
				{
					AResponse.StatusCode = 304;
					AResponse.ReasonString = "Not Modified";
				}
			}
			else
			{
				AResponse.StatusCode = 404;
				AResponse.ReasonString = "Not Found";
			}
		}
	}

}
