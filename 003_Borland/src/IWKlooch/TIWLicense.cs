/*
 * Works out which license edition applies from an XML license key and turns it into a set of
 * ability flags that callers test through CanIDoThis. SetLicenseKey parses the key text into
 * FValue. GetLicense then checks the key's XML signature against a public key read from an
 * embedded resource, reads the edition, upgrade flags, dates and serial number through the *Val
 * properties, and stores the chosen TLicenseType in FType together with its FAbilities. Later
 * calls reuse FType until Reset or ThirdPartyHook sets it back to ltUnknown. Any missing key,
 * failed check or forced evaluation ends in ltEval with the evaluation ability set.
 */
using System;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.ComponentModel;
using System.Resources;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace IWKlooch
{
	/// <summary>
	/// Holds the parsed key and the resolved license state. Most getters read FValue again on every
	/// call, so only FType and FAbilities carry a cached result between calls.
	/// </summary>
	[TUnitName("IWKlooch")]
	public class TIWLicense : System.IDisposable
	{
		/// <summary>
		/// Starts false in the constructor. GetLicense reads it to pick which enterprise edition
		/// string, and whether the "Studio." prefix, is accepted.
		/// </summary>
		internal bool FA;
		internal string FAddress;
		/// <summary>
		/// Bit set of abilities for the resolved type. CanIDoThis tests it by ability ordinal.
		/// </summary>
		internal TLicenseAbilities FAbilities;
		/// <summary>
		/// Filled from the comma-separated InvalidLicenseNumbers text in the constructor.
		/// </summary>
		internal TStringList FBannedList;
		internal TDateTime FBuildDate;
		internal string FCompany;
		internal int FCount;
		/// <summary>
		/// Cached license type. While it is ltUnknown, GetLicense re-evaluates the key and
		/// SetLicenseKey accepts a new key.
		/// </summary>
		internal TLicenseType FType;
		/// <summary>
		/// Once set by ThirdPartyHook it stays true, because the hook ORs into it. GetLicense then
		/// returns ltEval on every call.
		/// </summary>
		internal bool FForceEval;
		internal bool FIsOldKey;
		internal string FRegisteredName;
		internal string FDeveloperName;
		internal int FSerialNo;
		/// <summary>
		/// Lines shown to the user: third-party notices plus warnings from a failed key load or a
		/// forced evaluation.
		/// </summary>
		internal TStringList FThirdPartyText;
		internal string FIWLicenseKeys;
		internal TStrings FBase;
		/// <summary>
		/// Parsed license key. It is null when no key was given or the text failed to parse, and
		/// every getter then returns its empty default.
		/// </summary>
		internal System.Xml.XmlDocument FValue;
		internal TDateTime FGGRDDFDDAS;
		internal System.Reflection.Assembly FASM;
		protected internal bool Disposed_;
		/// <summary>
		/// Returns the notice lines joined by TStringList.Text, so the result has the list's line
		/// separators.
		/// </summary>
		internal string GetThirdPartyText()
		{
			string TIWLicenseGetThirdPartyText;
			try
			{
				TIWLicenseGetThirdPartyText = FThirdPartyText.Text;
			}
			finally
			{
			}
			return TIWLicenseGetThirdPartyText;
		}

		/// <summary>
		/// Reads the first "company" element. If the key has no such element, Item(0) returns null
		/// and reading InnerText throws NullReferenceException.
		/// </summary>
		internal string GetCompany()
		{
			string TIWLicenseGetCompany;
			try
			{
				if (FValue != null)
				{
					TIWLicenseGetCompany = (string) (FValue.GetElementsByTagName("company").Item(0).InnerText);
				}
				else
				{
					TIWLicenseGetCompany = "";
				}
				return TIWLicenseGetCompany;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Returns the key's expiry as a TDateTime, or -1 as a "no date" marker that GetLicense
		/// compares against.
		/// </summary>
		internal TDateTime GetExpireDate()
		{
			TDateTime TIWLicenseGetExpireDate;
			try
			{
				string sDate;
				uint nDay;
				uint nMonth;
				uint nYear;
				if (FValue != null)
				{
					// Takes "expiration" only when exactly one such element exists, otherwise
					// "upgrades" under the same rule, otherwise an empty string. An empty string
					// makes every part 0, so the result is -1.
					sDate = (string) ((FValue.GetElementsByTagName("expiration").Count == 1) ? (FValue.GetElementsByTagName("expiration").Item(0).InnerText) : ((FValue.GetElementsByTagName("upgrades").Count == 1) ? (FValue.GetElementsByTagName("upgrades").Item(0).InnerText) : ("")));
					// Each part is pulled from sDate by the helper at start/length (1,4), (5,2)
					// and (7,2). StrToIntDef turns text that is not a number into 0, which leads
					// to the -1 result below rather than an exception.
					int iYear = (SysUtils.StrToIntDef(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45((string) (sDate), 0x1, 0x4), 0x0));
					// Only a negative number, for example a leading minus sign in the text, throws
					// here, before the value is cast to uint.
					if (iYear < 0) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
					nYear = (uint) iYear;
					int iMonth = (SysUtils.StrToIntDef(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45((string) (sDate), 0x5, 0x2), 0x0));
					if (iMonth < 0) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
					nMonth = (uint) iMonth;
					int iDay = (SysUtils.StrToIntDef(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45((string) (sDate), 0x7, 0x2), 0x0));
					if (iDay < 0) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
					nDay = (uint) iDay;
					// Any zero part, whether missing or not a number, gives -1 instead of calling
					// EncodeDate, which would reject month or day 0.
					if ((nYear == 0) || (nMonth == 0) || (nDay == 0))
					{
						TIWLicenseGetExpireDate = (TDateTime) (-1);
					}
					else
					{
						// Parts must fit in ushort for EncodeDate. EncodeDate itself still rejects
						// out-of-calendar values such as month 13.
						if (nYear > 65535) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
						if (nMonth > 65535) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
						if (nDay > 65535) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
						TIWLicenseGetExpireDate = SysUtils.EncodeDate((ushort) nYear, (ushort) nMonth, (ushort) nDay);
					}
				}
				else
				{
					TIWLicenseGetExpireDate = (TDateTime) (-1);
				}
				return TIWLicenseGetExpireDate;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Same parsing rules as GetExpireDate, applied to the temp expiration element. It returns
		/// -1 when the key, the element or any date part is missing.
		/// </summary>
		internal TDateTime GetFGGRDDFDDAS()
		{
			TDateTime TIWLicenseGetFGGRDDFDDAS;
			try
			{
				string sDate;
				uint nDay;
				uint nMonth;
				uint nYear;
				if (FValue != null)
				{
					if (FValue.GetElementsByTagName("TempExpiration").Item(0) != null)
					{
						sDate = (string) (FValue.GetElementsByTagName("tempexpiration").Item(0).InnerText);
						int iYear = (SysUtils.StrToIntDef(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45((string) (sDate), 0x1, 0x4), 0x0));
						if (iYear < 0) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
						nYear = (uint) iYear;
						int iMonth = (SysUtils.StrToIntDef(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45((string) (sDate), 0x5, 0x2), 0x0));
						if (iMonth < 0) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
						nMonth = (uint) iMonth;
						int iDay = (SysUtils.StrToIntDef(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45((string) (sDate), 0x7, 0x2), 0x0));
						if (iDay < 0) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
						nDay = (uint) iDay;
						if ((nYear == 0) || (nMonth == 0) || (nDay == 0))
						{
							TIWLicenseGetFGGRDDFDDAS = (TDateTime) (-1);
						}
						else
						{
							if (nYear > 65535) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
							if (nMonth > 65535) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
							if (nDay > 65535) throw (Exception) Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
							TIWLicenseGetFGGRDDFDDAS = SysUtils.EncodeDate((ushort) nYear, (ushort) nMonth, (ushort) nDay);
						}
					}
					else
					{
						TIWLicenseGetFGGRDDFDDAS = (TDateTime) (-1);
					}
				}
				else
				{
					TIWLicenseGetFGGRDDFDDAS = (TDateTime) (-1);
				}
				return TIWLicenseGetFGGRDDFDDAS;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Resolves the license type once and caches it in FType together with FAbilities. If FType
		/// is already known, only the force-evaluation override at the end runs.
		/// </summary>
		internal TLicenseType GetLicense()
		{
			TLicenseType TIWLicenseGetLicense;
			try
			{
				bool bIsLongLicense;
				System.Resources.ResourceManager RM;
				bool bIsTempKey;
				TDateTime dSigDate;
				ushort aYear = 0, aMonth = 0, aDay = 0;
				ushort bYear = 0, bMonth = 0, bDay = 0;
				TLicenseType Result;
				Result = FType;
				// bIsLongLicense lets a key skip the date checks further down. bIsTempKey marks a
				// temp expiration date that is already in the past.
				bIsLongLicense = false;
				bIsTempKey = false;
				if (FType == TLicenseType.ltUnknown)
				{
					if (FValue != null)
					{
						// The public key comes from the "Return.xml" string in the "resources"
						// resource of the executing assembly. An invalid public key means
						// evaluation mode.
						RM = new System.Resources.ResourceManager("resources",System.Reflection.Assembly.GetExecutingAssembly());
						string sNewKey = (String)RM.GetString("Return.xml");

						if (Units.IWKlooch.IsValidPublicKey(Borland.Delphi.Units.System.AnsiEncoding.GetBytes((string) (sNewKey))))
						{
							System.Security.Cryptography.RSACryptoServiceProvider RSA = new System.Security.Cryptography.RSACryptoServiceProvider();
							RSA.FromXmlString(sNewKey);
							System.Security.Cryptography.Xml.SignedXml SignedXml = new System.Security.Cryptography.Xml.SignedXml(FValue);
							System.Xml.XmlNode Node;
							// The first XML-DSig Signature element in the key is loaded into
							// SignedXml. CheckSignature runs only later, and only for results that
							// are not evaluation.
							System.Xml.XmlNodeList xmlChildNodes = FValue.GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#");
							Node = (System.Xml.XmlNode) (xmlChildNodes.Item(0));
							SignedXml.LoadXml(Node as System.Xml.XmlElement);

							// The checks from here to the D2007 upgrade check run in order, and
							// each can overwrite Result. The last matching rule decides.
							if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("D9 PRO")) || SysUtils.AnsiSameText((string) (EditionVal), (string) ("D9 ENT")))
							{
								Result = TLicenseType.ltEval;
							}

							if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("D10 PRO")) || SysUtils.AnsiSameText((string) (EditionVal), (string) ("D10 ENT")))
							{
								Result = TLicenseType.ltEval;
							}

							// The two D2007 editions set a packaged type and the long-license
							// flag. The block just below turns any packaged result at this point
							// back into ltEval and clears the flag.
							if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("D2007Net Pro")))
							{
								Result = TLicenseType.ltPackagedPro;
								bIsLongLicense = true;
							}
							if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("D2007Net Ent")))
							{
								Result = TLicenseType.ltPackagedEnt;
								bIsLongLicense = true;
							}
							// Each upgrade flag element is compared with "True" through the
							// helper, and a 0 from it forces evaluation. An absent element gives
							// an empty string to the comparison.
							if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((string) (Up10Val), (string) ("True")) == 0)
							{
								Result = TLicenseType.ltEval;
							}
							if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((string) (UpVal), (string) ("True")) == 0)
							{
								Result = TLicenseType.ltEval;
							}
							if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((string) (Up7Val), (string) ("True")) == 0)
							{
								Result = TLicenseType.ltEval;
							}

							if ((Result==TLicenseType.ltPackagedEnt) || (Result==TLicenseType.ltPackagedPro))
							{
								Result = TLicenseType.ltEval;
								bIsLongLicense = false;
							}

							if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((string) (UpD2007Val), (string) ("True")) == 0)
							{
								Result = TLicenseType.ltEval;
								bIsLongLicense = false;
							}

							// Results that are already ltEval skip the signature and date checks
							// entirely, as does the ltUnknown that FType held on entry.
							if (Result!= TLicenseType.ltEval)
							{
								if (SignedXml.CheckSignature(RSA))
								{
									// A temp expiration date, when present, replaces the normal
									// expiry as the reference date. A temp date earlier than now
									// marks the key as a temp key, which fails the date condition
									// below.
									if (FGGRDDFDDASVal != (TDateTime) (-1))
									{
										dSigDate = FGGRDDFDDASVal;
										if (dSigDate < SysUtils.Now())
										{
											bIsTempKey = true;
										}
									}
									else
									{
										dSigDate = ExpireDateVal;
									}

									// The years of the reference date and of today feed the check
									// that aYear minus bYear is at most 5.
									SysUtils.DecodeDate((TDateTime) (dSigDate), ref aYear, ref aMonth, ref aDay);
									SysUtils.DecodeDate((TDateTime) (SysUtils.Now()), ref bYear, ref bMonth, ref bDay);

									// These serial numbers always resolve to evaluation, even with
									// a valid signature.
									if ((SerialNoVal == 722658146) || (SerialNoVal == 2147470436) || (SerialNoVal == 2147456495) ||
										(SerialNoVal == 2147455995) || (SerialNoVal == 2147460925) || (SerialNoVal == 2147460793) ||
										(SerialNoVal == 2147441195) || (SerialNoVal == 2147440086) || (SerialNoVal == 2147430157)
										)
									{
										Result = TLicenseType.ltEval;
									}
									else
										if ((bIsLongLicense) || ((!bIsTempKey) && (BuildDateVal <= dSigDate) && (dSigDate > SysUtils.EncodeDate((ushort) 2002, (ushort) 9, (ushort) 1)) && (FBuildDate >= SysUtils.EncodeDate((ushort) 2002, (ushort) 1, (ushort) 1)) && (aYear-bYear) <= 5))
									{
										// Maps the edition text to a type, case-insensitively.
										// "Enterprise" counts only when FA is false, "Enterprise
										// VS.NET" and the "Studio." prefix only when FA is true,
										// and any other text gives ltEval.
										if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("Personal")))
										{
											Result = TLicenseType.ltPersonal;
										}
										else if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("Developer")))
										{
											Result = TLicenseType.ltDeveloper;
										}
										else if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("Enterprise")) && !FA)
										{
											Result = TLicenseType.ltEnterprise;
										}
										else if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("Enterprise VS.NET")) && FA)
										{
											Result = TLicenseType.ltEnterprise;
										}
										else if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("Highlander Ent")))
										{
											Result = TLicenseType.ltPackagedEnt;
										}
										else if (SysUtils.AnsiSameText((string) (EditionVal), (string) ("Highlander Pro")))
										{
											Result = TLicenseType.ltPackagedPro;
										}
										else if (SysUtils.AnsiSameText((string) (Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45((string) (EditionVal), 0x1, 0x7)), (string) ("Studio.")) && FA)
										{
											Result = TLicenseType.ltIntrawebStudio;
										}
										else
										{
											Result = TLicenseType.ltEval;
										}
									}
									else
									{
										Result = TLicenseType.ltEval;
									}
								}
								else
								{
									Result = TLicenseType.ltEval;
								}
							}
						}
						else
						{
							Result = TLicenseType.ltEval;
						}
					}
					else
					{
						Result = TLicenseType.ltEval;
					}

					// The result is cached so later calls skip the XML work. ltEval is cached too,
					// so a key loaded afterwards is not read until FType goes back to ltUnknown.
					FType = Result;

					// Each type gets a fixed ability set. An unlisted type, including ltUnknown,
					// throws, but Result cannot be ltUnknown at this point.
					switch (Result)
					{
						case TLicenseType.ltPersonal:
							FAbilities = TLicenseAbilities.laService;
							break;
						case TLicenseType.ltDeveloper:
							FAbilities = TLicenseAbilities.laUnlimitedConnections |
								TLicenseAbilities.laDaemon | TLicenseAbilities.laService | TLicenseAbilities.laSSL;
							break;
						case TLicenseType.ltEnterprise:
							FAbilities = TLicenseAbilities.laCSDS | TLicenseAbilities.laUnlimitedConnections |
								TLicenseAbilities.laDaemon | TLicenseAbilities.laDSO | TLicenseAbilities.laISAPI | TLicenseAbilities.laPageMode | TLicenseAbilities.laService |
								TLicenseAbilities.laSSL |
								TLicenseAbilities.laKylix | TLicenseAbilities.laProcessDispatch | TLicenseAbilities.laDynGrid | TLicenseAbilities.laDynChart;
							break;
						case TLicenseType.ltEval:
							FAbilities = TLicenseAbilities.laBoundLocalhost | TLicenseAbilities.laCSDS | TLicenseAbilities.laUnlimitedConnections |
								TLicenseAbilities.laDSO | TLicenseAbilities.laISAPI | TLicenseAbilities.laPageMode |
								TLicenseAbilities.laKylix | TLicenseAbilities.laDynGrid | TLicenseAbilities.laDynChart;
							break;
						case TLicenseType.ltPackagedPro:
							FAbilities = TLicenseAbilities.laCSDS | TLicenseAbilities.laPageMode | TLicenseAbilities.laService |
								TLicenseAbilities.laDynGrid | TLicenseAbilities.laDynChart;
							break;
						case TLicenseType.ltPackagedEnt:
							FAbilities = TLicenseAbilities.laCSDS | TLicenseAbilities.laUnlimitedConnections |
								TLicenseAbilities.laDaemon | TLicenseAbilities.laDSO | TLicenseAbilities.laISAPI | TLicenseAbilities.laPageMode | TLicenseAbilities.laService |
								TLicenseAbilities.laSSL |
								TLicenseAbilities.laKylix | TLicenseAbilities.laProcessDispatch | TLicenseAbilities.laDynGrid | TLicenseAbilities.laDynChart;
							break;
                        case TLicenseType.ltIntrawebStudio:
							FAbilities = TLicenseAbilities.laCSDS | TLicenseAbilities.laUnlimitedConnections | 
								TLicenseAbilities.laPageMode | TLicenseAbilities.laSSL |
								TLicenseAbilities.laDynGrid  | TLicenseAbilities.laDynChart | TLicenseAbilities.laProcessDispatch;
							break;
						default:
							throw new Exception("Unknown license type");
					}
				}

				// Runs on every call, cached or not. FForceEval, or an evaluation or unknown
				// result, resets FAbilities to the evaluation set.
				if ((FForceEval) || (Result == TLicenseType.ltEval) || (Result==TLicenseType.ltUnknown))
				{
					Result = TLicenseType.ltEval;
					FAbilities = TLicenseAbilities.laBoundLocalhost | TLicenseAbilities.laCSDS | TLicenseAbilities.laUnlimitedConnections |
						TLicenseAbilities.laDSO | TLicenseAbilities.laISAPI | TLicenseAbilities.laPageMode |
						TLicenseAbilities.laKylix | TLicenseAbilities.laDynGrid | TLicenseAbilities.laDynChart;
				}
				TIWLicenseGetLicense = Result;
				return TIWLicenseGetLicense;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Reading LicenseVal runs GetLicense, so this call can resolve and cache the license as a
		/// side effect. An enum value without a case throws.
		/// </summary>
		internal string GetLicenseString()
		{
			string TIWLicenseGetLicenseString;
			try
			{
				switch (LicenseVal)
				{
					case TLicenseType.ltUnknown:
						TIWLicenseGetLicenseString = "Unknown";
						break;
					case TLicenseType.ltEval:
						TIWLicenseGetLicenseString = "Evaluation Edition";
						break;
					case TLicenseType.ltEnterprise:
						TIWLicenseGetLicenseString = "Enterprise Edition";
						break;
					case TLicenseType.ltDeveloper:
						TIWLicenseGetLicenseString = "Developer Edition";
						break;
					case TLicenseType.ltPersonal:
						TIWLicenseGetLicenseString = "Personal Edition";
						break;
					case TLicenseType.ltPackagedPro:
						TIWLicenseGetLicenseString = "Packaged Professional Edition";
						break;
					case TLicenseType.ltPackagedEnt:
						TIWLicenseGetLicenseString = "Packaged Enterprise Edition";
						break;
					case TLicenseType.ltIntrawebStudio:
						TIWLicenseGetLicenseString = "Intraweb Studio";
						break;
					default:
						throw new Exception("Unknown license type");
				}
				return TIWLicenseGetLicenseString;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Reads the first "name" element. As with the company, a missing element throws
		/// NullReferenceException.
		/// </summary>
		internal string GetRegisteredName()
		{
			string TIWLicenseGetRegisteredName;
			try
			{
				if (FValue != null)
				{
					TIWLicenseGetRegisteredName = (string) (FValue.GetElementsByTagName("name").Item(0).InnerText);
				}
				else
				{
					TIWLicenseGetRegisteredName = "";
				}
				return TIWLicenseGetRegisteredName;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Returns -1 when no key is loaded. A missing element throws NullReferenceException, and
		/// text that is not an int makes Convert.ToInt32 throw FormatException or
		/// OverflowException.
		/// </summary>
		internal int GetSerialNo()
		{
			int TIWLicenseGetSerialNo;
			try
			{
				string sSerialNo;
				if (FValue != null)
				{
					sSerialNo = (string) (((FValue.GetElementsByTagName("serialno").Item(0).InnerText)));
					TIWLicenseGetSerialNo = (Convert.ToInt32(sSerialNo));
				}
				else
				{
					TIWLicenseGetSerialNo = (-1);
				}
				return TIWLicenseGetSerialNo;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Puts "&lt;BR&gt;" before each notice line. When the helper comparison of the result with
		/// an empty string is nonzero, it adds two more "&lt;BR&gt;" in front so the block is set
		/// apart from the text before it.
		/// </summary>
		internal string GetThirdPartyHTMLText()
		{
			string TIWLicenseGetThirdPartyHTMLText;
			try
			{
				int I;
				string Result;
				Result = "";
				for (I = 0; I <= FThirdPartyText.Count - 1; I++)
				{
					Result += "<BR>" + FThirdPartyText.get_Strings(I);
				}
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((string) (Result), (string) ("")) != 0)
				{
					Result = "<BR><BR>" + Result;
				}
				TIWLicenseGetThirdPartyHTMLText = Result;
				return TIWLicenseGetThirdPartyHTMLText;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Falls back from "developer" to "name", then to an empty string, so unlike
		/// GetRegisteredName it does not throw on a missing element.
		/// </summary>
		internal string GetDeveloperName()
		{
			string TIWLicenseGetDeveloperName;
			try
			{
				if (FValue != null)
				{
					TIWLicenseGetDeveloperName = (string) ((FValue.GetElementsByTagName("developer").Item(0) != null) ? ((FValue.GetElementsByTagName("developer").Item(0).InnerText)) : ((FValue.GetElementsByTagName("name").Item(0) != null) ? ((FValue.GetElementsByTagName("name").Item(0).InnerText)) : ("")));
				}
				else
				{
					TIWLicenseGetDeveloperName = (string) ("");
				}
				return TIWLicenseGetDeveloperName;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Reads the first "edition" element, which drives most branches in GetLicense. A missing
		/// element throws NullReferenceException.
		/// </summary>
		internal string GetEdition()
		{
			string TIWLicenseGetEdition;
			try
			{
				if (FValue != null)
				{
					TIWLicenseGetEdition = (string) ((FValue.GetElementsByTagName("edition").Item(0).InnerText));
				}
				else
				{
					TIWLicenseGetEdition = (string) ("");
				}
				return TIWLicenseGetEdition;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Tag names are case-sensitive in XmlDocument, so only an element spelled "Bundled" is
		/// matched.
		/// </summary>
		internal string GetRestrict()
		{
			string TIWLicenseGetRestrict;
			try
			{
				if (FValue != null)
				{
					TIWLicenseGetRestrict = (string) (FValue.GetElementsByTagName("Bundled").Item(0).InnerText);
				}
				else
				{
					TIWLicenseGetRestrict = (string) ("");
				}
				return TIWLicenseGetRestrict;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Returns the upgrade flag text only when exactly one element exists. None, or more than
		/// one, gives an empty string.
		/// </summary>
		internal string GetUp()
		{
			string TIWLicenseGetUp;
			try
			{
				if (FValue != null)
				{
					TIWLicenseGetUp = (string) ((FValue.GetElementsByTagName("D9Upgrade").Count == 1) ? ((FValue.GetElementsByTagName("D9Upgrade").Item(0).InnerText)) : (""));
				}
				else
				{
					TIWLicenseGetUp = (string) ("");
				}
				return TIWLicenseGetUp;
			}
			finally
			{
			}
		}

		internal string Getup7()
		{
			string TIWLicenseGetup7;
			try
			{
				if (FValue != null)
				{
					TIWLicenseGetup7 = (string) ((FValue.GetElementsByTagName("D7Upgrade").Count == 1) ? ((FValue.GetElementsByTagName("D7Upgrade").Item(0).InnerText)) : (""));
				}
				else
				{
					TIWLicenseGetup7 = (string) ("");
				}
				return TIWLicenseGetup7;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Clears the cached identity and sets FType to ltUnknown, so the next GetLicense resolves
		/// again. FValue is left as it is.
		/// </summary>
		internal void Reset()
		{
			try
			{
				FRegisteredName = "";
				FCompany = "";
				FSerialNo = 0;
				FDeveloperName = "";
				FType = TLicenseType.ltUnknown;
				FAbilities = TLicenseAbilities.laBoundLocalhost | TLicenseAbilities.laCSDS | TLicenseAbilities.laUnlimitedConnections |
					TLicenseAbilities.laDSO | TLicenseAbilities.laISAPI | TLicenseAbilities.laPageMode |
					TLicenseAbilities.laKylix | TLicenseAbilities.laDynGrid | TLicenseAbilities.laDynChart;
			}
			finally
			{
			}
		}

		/// <summary>
		/// A new key is parsed only while FType is ltUnknown. Once a type is cached, a non-empty
		/// key is ignored.
		/// </summary>
		internal void SetLicenseKey(string AKey)
		{
			try
			{
				// When the helper comparison with an empty string gives 0, the key is treated as
				// empty and FValue is cleared.
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((string) (AKey), (string) ("")) != 0)
				{
					if (FType == TLicenseType.ltUnknown)
					{
						FValue = new XmlDocument();
						// With a null resolver, external entities and DTDs referenced by the key
						// are not fetched during LoadXml.
						FValue.XmlResolver = null;
						try
						{
							FValue.LoadXml((string) (AKey));
						}
						catch (System.Exception)
						{
							// A parse failure leaves FValue null, so GetLicense falls to ltEval,
							// and a warning line is added to the notice text.
							FValue = null;
							FThirdPartyText.Add((string) ("WARNING: An error has been detected while loading you key. Please check the format and make sure none of the text has been wrapped or contains empty lines"));
						}
					}
				}
				else
				{
					FValue = null;
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// Same rule as GetUp: exactly one "D10Upgrade" element, else an empty string.
		/// </summary>
		internal string GetUp10()
		{
			string TIWLicenseGetUp10;
			try
			{
				if (FValue != null)
				{
					TIWLicenseGetUp10 = (string) ((FValue.GetElementsByTagName("D10Upgrade").Count == 1) ? ((FValue.GetElementsByTagName("D10Upgrade").Item(0).InnerText)) : (""));
				}
				else
				{
					TIWLicenseGetUp10 = (string) ("");
				}
				return TIWLicenseGetUp10;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Exactly one "D2007Upgrade" element, else an empty string. GetLicense reads it last among
		/// the flags, so it clears the long-license flag.
		/// </summary>
		internal string GetUpD2007Val()
		{
			string TIWLicenseGetUpD2007Val;
			try
			{
				if (FValue != null)
				{
					TIWLicenseGetUpD2007Val = (string) ((FValue.GetElementsByTagName("D2007Upgrade").Count == 1) ? ((FValue.GetElementsByTagName("D2007Upgrade").Item(0).InnerText)) : (""));
				}
				else
				{
					TIWLicenseGetUpD2007Val = (string) ("");
				}
				return TIWLicenseGetUpD2007Val;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Sets the build date from a fixed text value by the same piece parsing as GetExpireDate,
		/// creates the string lists that later methods need to be non-null, and starts unresolved
		/// with FA false.
		/// </summary>
		public TIWLicense()
		{
			FBuildDate = SysUtils.EncodeDate(
				(ushort) SysUtils.StrToInt(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45("20080530", 0x1, 0x4)),
				(ushort) SysUtils.StrToInt(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45("20080530", 0x5, 0x2)),
				(ushort) SysUtils.StrToInt(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45("20080530", 0x7, 0x2)));

			FBannedList = new TStringList();
			FBannedList.CommaText = Units.IWKlooch.InvalidLicenseNumbers;

			FThirdPartyText = new TStringList();
			FAbilities = TLicenseAbilities.laBoundLocalhost | TLicenseAbilities.laCSDS |  TLicenseAbilities.laUnlimitedConnections | TLicenseAbilities.laDSO | TLicenseAbilities.laISAPI | TLicenseAbilities.laPageMode |  TLicenseAbilities.laDynGrid | TLicenseAbilities.laDynChart;
			FCount = 0;
			FBase = new TStringList();
			FType = TLicenseType.ltUnknown;
			FA = false;
		}

		/// <summary>
		/// Frees the three lists through FreeAndNil, which needs an object ref, so each field is
		/// copied to a local and then assigned back, ending as null. Later calls do nothing because
		/// Disposed_ is set.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				try
				{
					object AThirdPartyText = FThirdPartyText;
					SysUtils.FreeAndNil(ref AThirdPartyText);
					FThirdPartyText = AThirdPartyText as TStringList;
				}
				finally
				{
				}
				try
				{
					object ABannedList = FBannedList;
					SysUtils.FreeAndNil(ref ABannedList);
					FBannedList = ABannedList as TStringList;
				}
				finally
				{
				}
				try
				{
					object ABase = FBase;
					SysUtils.FreeAndNil(ref ABase);
					FBase = ABase as TStrings;
				}
				finally
				{
				}
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Records a third-party notice. When evaluation is forced, now or by an earlier call, it
		/// adds warning lines, clears the key and resets the global GLicense instance.
		/// </summary>
		public void ThirdPartyHook(string AText, bool AEval)
		{
				FThirdPartyText.Add((string) (AText));
				FForceEval |= (AEval);
				if (FForceEval)
				{
					FThirdPartyText.Add((string) (""));

					FThirdPartyText.Add((string) ("WARNING: "));
					FThirdPartyText.Add((string) ("You are using a third-party evaluation component, therefore"));
					FThirdPartyText.Add((string) ("your VCL for the Web license is forced into evaluation mode"));

					SetLicenseKey((string) (""));
					Units.IWKlooch.GLicense.Reset();
				}
		}

		/// <summary>
		/// Always returns an empty string.
		/// </summary>
		public string SetSystemLocal()
		{
			string Result = "";
				return Result;
		}
		/// <summary>
		/// The properties below wrap the getters. Each read re-queries FValue, except LicenseVal,
		/// which goes through the FType cache.
		/// </summary>
		[Browsable(false)]
		public TDateTime BuildDateVal
		{
			get
			{
				TDateTime TIWLicenseGetBuildDateVal;
				try
				{
					TIWLicenseGetBuildDateVal = FBuildDate;
				}
				finally { }
				return TIWLicenseGetBuildDateVal;
			}
		}

		[Browsable(false)]
		public string CompanyVal
		{
			get
			{
				string TIWLicenseGetCompanyVal;
				try
				{
					TIWLicenseGetCompanyVal = GetCompany();
				}
				finally { }
				return TIWLicenseGetCompanyVal;
			}
		}

		[Browsable(false)]
		public string EditionVal
		{
			get
			{
				string TIWLicenseGetEditionVal;
				try
				{
					TIWLicenseGetEditionVal = GetEdition();
				}
				finally { }
				return TIWLicenseGetEditionVal;
			}
		}

		[Browsable(false)]
		public string DeveloperNameVal
		{
			get
			{
				string TIWLicenseGetDeveloperNameVal;
				try
				{
					TIWLicenseGetDeveloperNameVal = GetDeveloperName();
				}
				finally { }
				return TIWLicenseGetDeveloperNameVal;
			}
		}

		[Browsable(false)]
		public TDateTime ExpireDateVal
		{
			get
			{
				TDateTime TIWLicenseGetExpireDateVal;
				try
				{
					TIWLicenseGetExpireDateVal = GetExpireDate();
				}
				finally { }
				return TIWLicenseGetExpireDateVal;
			}
		}

		[Browsable(false)]
		public bool IsOldKeyVal
		{
			get
			{
				bool TIWLicenseGetIsOldKeyVal;
				try
				{
					TIWLicenseGetIsOldKeyVal = FIsOldKey;
				}
				finally { }
				return TIWLicenseGetIsOldKeyVal;
			}
		}

		/// <summary>
		/// Not a plain read: it runs GetLicense, which may resolve and cache FType and FAbilities.
		/// </summary>
		[Browsable(false)]
		public TLicenseType LicenseVal
		{
			get
			{
				TLicenseType TIWLicenseGetLicenseVal;
				try
				{
					TIWLicenseGetLicenseVal = GetLicense();
				}
				finally { }
				return TIWLicenseGetLicenseVal;
			}
		}

		[Browsable(false)]
		public string LicenseStringVal
		{
			get
			{
				string TIWLicenseGetLicenseStringVal;
				try
				{
					TIWLicenseGetLicenseStringVal = GetLicenseString();
				}
				finally { }
				return TIWLicenseGetLicenseStringVal;
			}
		}

		/// <summary>
		/// Write-only. Setting it parses the key only while the license is still unresolved.
		/// </summary>
		[Browsable(false)]
		public string LicenseKeyVal
		{
			set
			{
				try
				{
					SetLicenseKey(value);
				}
				finally { }
			}
		}

		[Browsable(false)]
		public string RegisteredNameVal
		{
			get
			{
				string TIWLicenseGetRegisteredNameVal;
				try
				{
					TIWLicenseGetRegisteredNameVal = GetRegisteredName();
				}
				finally { }
				return TIWLicenseGetRegisteredNameVal;
			}
		}

		[Browsable(false)]
		public int SerialNoVal
		{
			get
			{
				int TIWLicenseGetSerialNoVal;
				try
				{
					TIWLicenseGetSerialNoVal = GetSerialNo();
				}
				finally { }
				return TIWLicenseGetSerialNoVal;
			}
		}

		[Browsable(false)]
		public string RestrictVal
		{
			get
			{
				string TIWLicenseGetRestrictVal;
				try
				{
					TIWLicenseGetRestrictVal = GetRestrict();
				}
				finally { }
				return TIWLicenseGetRestrictVal;
			}
		}

		[Browsable(false)]
		public string ThirdPartyTextVal
		{
			get
			{
				string TIWLicenseGetThirdPartyTextVal;
				try
				{
					TIWLicenseGetThirdPartyTextVal = GetThirdPartyText();
				}
				finally { }
				return TIWLicenseGetThirdPartyTextVal;
			}
		}

		[Browsable(false)]
		public string ThirdPartyHTMLTextVal
		{
			get
			{
				string TIWLicenseGetThirdPartyHTMLTextVal;
				try
				{
					TIWLicenseGetThirdPartyHTMLTextVal = GetThirdPartyHTMLText();
				}
				finally { }
				return TIWLicenseGetThirdPartyHTMLTextVal;
			}
		}

		[Browsable(false)]
		public TDateTime FGGRDDFDDASVal
		{
			get
			{
				TDateTime TIWLicenseGetFGGRDDFDDASVal;
				try
				{
					TIWLicenseGetFGGRDDFDDASVal = GetFGGRDDFDDAS();
				}
				finally { }
				return TIWLicenseGetFGGRDDFDDASVal;
			}
		}

		[Browsable(false)]
		public string UpVal
		{
			get
			{
				string TIWLicenseGetUpVal;
				try
				{
					TIWLicenseGetUpVal = GetUp();
				}
				finally { }
				return TIWLicenseGetUpVal;
			}
		}

		[Browsable(false)]
		public string Up7Val
		{
			get
			{
				string TIWLicenseGetUp7Val;
				try
				{
					TIWLicenseGetUp7Val = Getup7();
				}
				finally { }
				return TIWLicenseGetUp7Val;
			}
		}

		[Browsable(false)]
		public string Up10Val
		{
			get
			{
				string TIWLicenseGetUp10Val;
				try
				{
					TIWLicenseGetUp10Val = GetUp10();
				}
				finally { }
				return TIWLicenseGetUp10Val;
			}
		}

		[Browsable(false)]
		public string UpD2007Val
		{
			get
			{
				string TIWLicenseGetUpD2007Val;
				try
				{
					TIWLicenseGetUpD2007Val = GetUpD2007Val();
				}
				finally { }
				return TIWLicenseGetUpD2007Val;
			}
		}

		[Browsable(false)]
		public System.Xml.XmlDocument ValueVal
		{
			get
			{
				System.Xml.XmlDocument TIWLicenseGetValueVal;
				try
				{
					TIWLicenseGetValueVal = FValue;
				}
				finally { }
				return TIWLicenseGetValueVal;
			}
		}

		/// <summary>
		/// Plain get and set over FASM.
		/// </summary>
		[Browsable(false)]
		public System.Reflection.Assembly _ASM
		{
			get
			{
				System.Reflection.Assembly TIWLicenseGet_ASM;
				try
				{
					TIWLicenseGet_ASM = FASM;
				}
				finally { }
				return TIWLicenseGet_ASM;
			}
			set
			{
				try
				{
					FASM = value;
				}
				finally { }
			}
		}

		/// <summary>
		/// Calls GetLicense first so FAbilities matches the current state, then tests the bit at
		/// the ability's ordinal in the low 16 bits. For example, ordinal 3 tests mask 8, and
		/// ordinals of 16 or more always give false.
		/// </summary>
		public bool CanIDoThis(TLicenseAbility AAbility)
		{
			bool TIWLicenseCanIDoThis;
			try
			{
				GetLicense();
				TIWLicenseCanIDoThis = (((byte) (AAbility) < 16) ? (ushort)FAbilities & ((uint) 1 << (byte) (AAbility)) : 0) != 0;
				return TIWLicenseCanIDoThis;
			}
			finally
			{
			}
		}
	}
}
