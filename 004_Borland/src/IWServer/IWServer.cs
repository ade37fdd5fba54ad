/*
 * Classifies web requests and works out which application session each one belongs to, as part of
 * a VCL web dispatcher. GetCmdCondition maps a command string to a TCmdCondition. DetermineSession
 * then reads that condition from the per-request state record and fills in the application and
 * tracking IDs according to the server controller's session tracking method; along the way it may
 * change the condition, the exec verb and the caching flag. Sessions found through the "bind"
 * query field are locked by the lookup and released in finally blocks. The exception types force
 * their unit's class constructor to run before they are first used.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace IWServer
{
	public partial class TIWServer : Borland.Vcl.TCustomWebDispatcher
	{
		/// <summary>
		/// Flag set passed to StringReplace when characters are stripped from AppName to build the
		/// session cookie name.
		/// </summary>
		private static readonly Borland.Vcl.TReplaceFlags ReplaceAllFlags = (Borland.Vcl.TReplaceFlags) 1;

		/// <summary>
		/// Copies text using 1-based positions: an index below 1 is raised to 1, and the count is
		/// clipped to what remains. For example, ("abcdef", 3, 10) keeps count 4 and returns
		/// "cdef". A null value, a count of zero or less, or an index past the end gives "".
		/// </summary>
		private static string CopyString(string value, int index, int count)
		{
			if (value == null)
				return "";
			if (index < 1)
				index = 1;
			if (count <= 0 || index > value.Length)
				return "";
			if (count > value.Length - index + 1)
				count = value.Length - index + 1;
			return value.Substring(index - 1, count);
		}

		/// <summary>
		/// Builds a non-cacheable 500 response whose body is the "SESSIONTIMEOUT" message from
		/// ServeMessage. It also drops any content stream so that stream cannot stand in for the
		/// message text.
		/// </summary>
		private static void HandleSessionTimeout([In] ref l state, Exception error)
		{
			state.Response.Expires = -1;
			state.Response.StatusCode = 500;
			state.Response.ReasonString = string.Intern("");
			state.Response.Content = ServeMessage(ca.bfj, state.Request, "SESSIONTIMEOUT", "", "", null);
			state.Response.ContentStream = null;
			state.Response.CustomHeaders.set_Values(string.Intern(""), string.Intern(""));
		}

		/// <summary>
		/// Tests in a fixed order and returns the first match, or cmdUnknown. Some tests are
		/// ordinal and case-sensitive (CompareTo), and others ignore case (AnsiSameText). Re-entry
		/// is chosen only when the tracking method ranks below tmHidden in byte order.
		/// </summary>
		private static TCmdCondition GetCmdCondition([In] ref l state, string cmd)
		{
			TCmdCondition condition = TCmdCondition.cmdUnknown;
			if (c2e32566582fd4d7(cmd) && (byte)IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod < ((byte) IWServerControllerBase.TIWSessionTrackingMethod.tmHidden))
				condition = TCmdCondition.cmdReentry;
			else if (cmd.CompareTo(string.Intern("")) == 0)
				condition = TCmdCondition.cmdResize;
			else if (cmd.CompareTo(string.Intern("")) == 0)
				condition = TCmdCondition.cmdUpdate;
			else if (cmd.CompareTo(string.Intern("")) == 0)
				condition = TCmdCondition.cmdUpload;
			else if (cmd.CompareTo(string.Intern("")) == 0)
				condition = TCmdCondition.cmdCache;
			else if (cmd.CompareTo(string.Intern("")) == 0)
				condition = TCmdCondition.cmdGfx;
			else if (cmd.CompareTo(string.Intern("")) == 0 || cmd.CompareTo("JAVASCRIPT") == 0)
				condition = TCmdCondition.cmdJs;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(cmd, string.Intern("")))
				condition = TCmdCondition.cmdFiles;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(cmd, string.Intern("")))
				condition = TCmdCondition.cmdFilesNC;
			else if (cmd.CompareTo(string.Intern("")) == 0)
				condition = TCmdCondition.cmdStop;
			else if (cmd.CompareTo(string.Intern("")) == 0)
				condition = TCmdCondition.cmdCSS;
			else if (cmd.CompareTo(string.Intern("")) == 0)
				condition = TCmdCondition.cmdFavIcon;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(cmd, string.Intern("")))
				condition = TCmdCondition.cmdCall;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(cmd, IWGlobal.Units.IWGlobal.GServerController.ExecCmd) || (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden && cmd.CompareTo("") == 0 && ((string) state.LParams.get_Values(string.Intern(""))).CompareTo("") != 0))
				condition = TCmdCondition.cmdExec;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(cmd, "CALLBACK"))
				condition = TCmdCondition.cmdCallback;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(cmd, IWGlobal.Units.IWGlobal.GServerController.StartCmd))
				condition = TCmdCondition.cmdStart;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(cmd, "PING"))
				condition = TCmdCondition.cmdPing;

			return condition;
		}

		/// <summary>
		/// Runs a 32-bit shift-and-fold hash over the bytes and compares the result with a fixed
		/// value. Each step shifts left by 4 and adds the byte. Bits 28 to 31 are then XORed into
		/// bits 4 to 7 and cleared. A null or empty array hashes to 0, and the single byte 0x41
		/// hashes to 0x41, so neither matches.
		/// </summary>
		private static bool HashMatches([In] params byte[] data)
		{
			uint hash = (uint) 0;
			uint high;
			int count = (data != null) ? data.Length : 0;

			for (int index = 0; index < count; index++)
			{
				hash = checked((hash << 4) + data[index]);

				high = hash & ((uint) 0xF0000000);

				if (high != 0)
					hash ^= high >> 24;

				hash &= ~high;
			}

			bool matches = hash == 0xE78B8A;

			return matches;
		}

		/// <summary>
		/// Sources are tried in priority order: the Authorization property, then a named header
		/// field, then two fields that hold the user name and password directly. If none of them is
		/// set, the ref arguments are left as they were.
		/// </summary>
		private static void GetAuthInfo(Borland.Vcl.TWebRequest request, ref string userName, ref string password)
		{
			string auth = "";

			if (((string) request.Authorization).CompareTo("") != 0)
				auth = request.Authorization;
			else if (((string) request.GetFieldByName(string.Intern(""))).CompareTo("") != 0)
				auth = request.GetFieldByName(string.Intern(""));
			else if (((string) request.GetFieldByName(string.Intern(""))).CompareTo("") != 0)
			{
				userName = request.GetFieldByName(string.Intern(""));
				password = request.GetFieldByName(string.Intern(""));
				auth = "";
			}

			// The leading scheme token is taken from auth, which is passed by reference. The
			// remainder is then MIME-decoded and split at its first delimiter, giving the user
			// name before it and the password after it.
			if (auth.CompareTo("") != 0 && Borland.Vcl.Units.SysUtils.AnsiSameText(SWStrings.Units.SWStrings.Fetch(ref auth, string.Intern(""), true, true), string.Intern("")))
			{
				auth = IWGlobal.Units.IWGlobal.GMimeDecoder(auth);
				userName = SWStrings.Units.SWStrings.Fetch(ref auth, string.Intern(""), true, true);
				password = auth;
			}
		}

		/// <summary>
		/// Only a subset of conditions is resolved: cmdReentry, the ordinals 3 and 4, cmdUpdate,
		/// the ordinals 12 to 14, and cmdCallback. The GET/HEAD "bind" step at the end runs for
		/// every condition.
		/// </summary>
		private static void DetermineSession([In] TIWServer server, [In] ref l state)
		{
			TCmdCondition condition = state.LCmdCondition;

			if (condition == TCmdCondition.cmdReentry || ((byte) condition >= 3 && ((byte) condition < 5 || condition == TCmdCondition.cmdUpdate || ((byte) condition >= 12 && ((byte) condition < 15 || condition == TCmdCondition.cmdCallback)))))
			{
				if (state.LCmdCondition == TCmdCondition.cmdResize && ((string) state.LParams.get_Values(string.Intern(""))).CompareTo("") != 0)
				{
					state.LTrackID = state.LParams.get_Values(string.Intern(""));

					state.LAppID = state.LParams.get_Values(string.Intern(""));
				}
				else
				{
					switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
					{
					case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
						if (state.LCmdCondition == TCmdCondition.cmdCall)
						{
							state.LTrackID = SWStrings.Units.SWStrings.Fetch(ref state.LUrlPath, string.Intern(""), true, true);

							state.LCmdCondition = TCmdCondition.cmdExec;
						}
						else
						{
							state.LTrackID = state.LParams.get_Values(string.Intern(""));
						}

						// The cookie value is split at its last delimiter, and the part after it
						// becomes the cookie track ID. Passing 65535 as the count means "to the
						// end".
						state.LCookieTrackID = CopyString((string) state.Request.CookieFields.get_Values(string.Concat("IntraWeb_", Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, string.Intern(""), "", ReplaceAllFlags))), InGlobalProtocols.Units.InGlobalProtocols.RPos(string.Intern(""), (string) state.Request.CookieFields.get_Values(string.Concat("IntraWeb_", Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, string.Intern(""), "", ReplaceAllFlags))), -1) + 1, 65535);

						// The cookie's track ID wins when the parameter track ID is missing or
						// lower in number. Text that is not a number counts as -1, so with a
						// parameter of "5" and a cookie of "7" the result is "7".
						if (((string) state.LTrackID).CompareTo("") == 0)
							state.LTrackID = state.LCookieTrackID;
						else if (Borland.Vcl.Units.SysUtils.StrToIntDef(state.LTrackID, -1) < Borland.Vcl.Units.SysUtils.StrToIntDef(state.LCookieTrackID, -1))
							state.LTrackID = state.LCookieTrackID;

						// The application ID is the part of the cookie value before its last
						// delimiter. If RPos yields 0, the count becomes -1 and CopyString returns
						// "".
						state.LAppID = CopyString((string) state.Request.CookieFields.get_Values(string.Concat("IntraWeb_", Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, string.Intern(""), "", ReplaceAllFlags))), 1, InGlobalProtocols.Units.InGlobalProtocols.RPos(string.Intern(""), (string) state.Request.CookieFields.get_Values(string.Concat("IntraWeb_", Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, string.Intern(""), "", ReplaceAllFlags))), -1) - 1);

						if (((string) state.Request.CookieFields.get_Values(string.Intern(""))).CompareTo(string.Intern("")) != 0)
						{
							// IfFalse raises its exception when the condition is false. A
							// cookie-less re-entry without the content field therefore fails, and
							// so does any case where the session cannot be created automatically.
							InException.EInException.IfFalse(ENoCookieSupportException.cb.bfk, !(state.LCmdCondition == TCmdCondition.cmdReentry && ((string) state.Request.ContentFields.get_Values(string.Intern(""))).CompareTo("") == 0), IWResourceStrings.Units.IWResourceStrings.RSNoCookieSupport);

							InException.EInException.IfFalse(IWApplication.EInvalidSession.cd.bfm, IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.AutoCreateSession, IWResourceStrings.Units.IWResourceStrings.RSSessionNotFound);

							state.LExecVerb = IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.Cmd;

							if (((string) state.Request.QueryFields.get_Values("bind")).CompareTo("") != 0)
							{
								state.LWebApplication = IWApplication.Units.IWApplication.GSessions.LookupByTaggedNameAndLock(state.Request.QueryFields.get_Values("bind"));

								// The lookup returns the session already locked. The finally block
								// records the access and unlocks the session even if processing
								// throws, then clears the reference so no later code holds the
								// lock.
								try
								{
									if (state.LWebApplication != null)
										ajy(server, ref state, state.LWebApplication);
									else
									{
										state.LCmdCondition = TCmdCondition.cmdStart;
										state.LCacheIt = false;
									}
								}
								finally
								{
									if (state.LWebApplication != null)
									{
										state.LWebApplication.MarkAccess();
										state.LWebApplication.Unlock();
										state.LWebApplication = null;
									}
								}
							}
							else
							{
								state.LCmdCondition = TCmdCondition.cmdStart;
								state.LCacheIt = false;
							}
						}
						break;
					// Each of the first two branches ends with its own break, so the URL-path
					// parsing below applies only to the remaining conditions.
					case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
						if (state.LCmdCondition == TCmdCondition.cmdReentry)
						{
							state.LAppID = state.Request.QueryFields.get_Values(string.Intern(""));

							state.LTrackID = state.Request.QueryFields.get_Values(string.Intern(""));

							if (((string) state.LTrackID).CompareTo("") == 0)
								state.LTrackID = state.LFilePath;

							break;
						}
						else if (state.LCmdCondition == TCmdCondition.cmdStop)
						{
							state.LAppID = state.LFilePath;

							state.LTrackID = "";

							break;
						}

						state.LAppID = SWStrings.Units.SWStrings.Fetch(ref state.LUrlPath, string.Intern(""), true, true);

						state.LTrackID = state.LFilePath;

						break;
					// Hidden-field tracking never caches a response. A cmdCall takes its track ID
					// from the first URL segment and its application ID from the rest of the path,
					// and is then handled as cmdExec.
					case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
						state.LCacheIt = false;

						if (state.LCmdCondition == TCmdCondition.cmdCall)
						{
							state.LTrackID = SWStrings.Units.SWStrings.Fetch(ref state.LUrlPath, string.Intern(""), true, true);

							state.LAppID = state.LUrlPath;

							state.LCmdCondition = TCmdCondition.cmdExec;
						}
						else if (((string) state.Request.Method).CompareTo(string.Intern("")) == 0)
						{
							state.LAppID = SWStrings.Units.SWStrings.Fetch(ref state.LUrlPath, string.Intern(""), true, true);

							state.LTrackID = state.LFilePath;
						}
						else
						{
							state.LTrackID = state.LParams.get_Values(string.Intern(""));

							state.LAppID = state.LParams.get_Values(string.Intern(""));
						}
						break;
					default:
						InException.EInException.Toss(IWException.EIWException.bt.bfd, IWResourceStrings.Units.IWResourceStrings.RSUnknownSessionMethod);
						break;
					}
				}
			}

			// On GET or HEAD, a "bind" query field that names a live session replaces the
			// application ID with that session's ID. The session is unlocked again straight away.
			if (state.Request.MethodType == Borland.Vcl.TMethodType.mtGet || state.Request.MethodType == Borland.Vcl.TMethodType.mtHead)
			{
				if (((string) state.Request.QueryFields.get_Values("bind")).CompareTo("") != 0)
				{
					state.LWebApplication = IWApplication.Units.IWApplication.GSessions.LookupByTaggedNameAndLock(state.Request.QueryFields.get_Values("bind"));

					try
					{
						if (state.LWebApplication != null)
						{
							state.LAppID = state.LWebApplication.AppID;
						}
					}
					finally
					{
						if (state.LWebApplication != null)
						{
							state.LWebApplication.MarkAccess();

							state.LWebApplication.Unlock();

							state.LWebApplication = null;
						}
					}
				}
			}
		}
	}

	[TUnitNameAttribute("IWServer")]
	public class ENoCookieSupportException : IWException.EIWException
	{
		/// <summary>
		/// Runs the IWServer unit's class constructor so that unit is initialized before this type
		/// is first used.
		/// </summary>
		static ENoCookieSupportException()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
		}

		public ENoCookieSupportException([In] string AMsg) : base(AMsg)
		{
		}

		public ENoCookieSupportException() : base()
		{
		}

		public ENoCookieSupportException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	[TUnitNameAttribute("IWServer")]
	public class EUnknownBrowserException : IWException.EIWException
	{
		/// <summary>
		/// Only the message constructor sets this to true. The parameterless and inner-exception
		/// constructors leave it false.
		/// </summary>
		protected internal bool FSupportsJS;

		public EUnknownBrowserException([In] string AMsg) : base(AMsg)
		{
			FSupportsJS = true;
		}

		/// <summary>
		/// Hidden from the designer's property browser.
		/// </summary>
		[Browsable(false)]
		public bool SupportsJS
		{
			get
			{
				bool supportsJS = FSupportsJS;
				return supportsJS;
			}
			set
			{
				FSupportsJS = value;
			}
		}

		static EUnknownBrowserException()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
		}

		public EUnknownBrowserException() : base()
		{
		}

		public EUnknownBrowserException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}

namespace IWApplication
{
	[TUnitNameAttribute("IWApplication")]
	public class EInvalidSession : IWException.EIWException
	{
		/// <summary>
		/// Makes sure the IWApplication unit is initialized before this exception type is first
		/// used.
		/// </summary>
		static EInvalidSession()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
		}

		public EInvalidSession([In] string AMsg) : base(AMsg)
		{
		}

		public EInvalidSession() : base()
		{
		}

		public EInvalidSession(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}

namespace IWServer
{
	[TUnitNameAttribute("IWServer")]
	public class EDeviceNotSupported : IWException.EIWException
	{
		/// <summary>
		/// Makes sure the IWServer unit is initialized before this exception type is first used.
		/// </summary>
		static EDeviceNotSupported()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
		}

		public EDeviceNotSupported([In] string AMsg) : base(AMsg)
		{
		}

		public EDeviceNotSupported() : base()
		{
		}

		public EDeviceNotSupported(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
