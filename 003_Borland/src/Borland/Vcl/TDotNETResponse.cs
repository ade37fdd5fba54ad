// Moved unchanged from NETHandlerHTTP.cs (kept out of the build as a copy); this class stands nowhere else.
using System.Web;
using System.Web.SessionState;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	[TUnitNameAttribute("Borland.Vcl.NETHandlerHTTP")]
	public class TDotNETResponse : TWebResponse
	{
		/// <summary>
		/// Built from a request, so the matching TDotNETRequest must exist first.
		/// </summary>
		public TDotNETResponse(TWebRequest AHTTPRequest) : base(AHTTPRequest)
		{
		}
	}
}
