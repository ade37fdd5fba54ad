using Borland.Vcl;

namespace IWServer
{
	public partial class TIWServer
	{
		/// <summary>
		/// Locals of IWServerDefaultAction that its nested routines (session cookies, session IDs,
		/// authentication, error pages) share by reference: the request and response being served,
		/// the session they belong to and what the URL asked for.
		/// </summary>
		private struct DefaultActionFrame
		{
			public TWebRequest Request;
			public TWebResponse Response;
			public IWApplication.TIWApplication LWebApplication;
			public TCmdCondition LCmdCondition;
			public TStrings LParams;
			public string LUrlPath;
			public string LFilePath;
			public string LExecVerb;
			public string LAppID;
			public string LTrackID;
			public string LCookieTrackID;
			public string LUser;
			public string LPassword;
			public bool LAuthenticated;
			public bool LCacheIt;
		}
	}
}
