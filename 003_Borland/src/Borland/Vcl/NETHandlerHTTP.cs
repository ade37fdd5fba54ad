/*
 * Thin ASP.NET subclasses of the VCL web request and response types; each constructor only passes
 * its argument to the base.
 */
using System.Web;
using System.Web.SessionState;

using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	[TUnitNameAttribute("Borland.Vcl.NETHandlerHTTP")]
	public class TDotNETRequest : TWebRequest
	{
		public TDotNETRequest(HttpContext AHTTPContext) : base(AHTTPContext)
		{
		}
	}

	[TUnitNameAttribute("Borland.Vcl.NETHandlerHTTP")]
	public class TDotNETResponse : TWebResponse
	{
		/// <summary>
		/// A response is built from a request, not from the HttpContext directly.
		/// </summary>
		public TDotNETResponse(TWebRequest AHTTPRequest) : base(AHTTPRequest)
		{
		}
	}
}
