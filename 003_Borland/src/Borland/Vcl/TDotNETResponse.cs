// Moved unchanged from NETHandlerHTTP.cs (kept out of the build as a copy); this class stands nowhere else.
// Its members past the constructor are in no copy: written from TWebResponse's abstract members and
// from TDotNETApplication.ProcessRequest, which sets HTTPResponse and calls SendCookies.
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
		/// String variables by index (0 Version .. 11 Title), date variables (0 Date, 1 Expires,
		/// 2 LastModified; -1 = not set) and the one integer variable, ContentLength.
		/// </summary>
		internal string[] FStrings = new string[Borland.Vcl.Units.HTTPApp.MAX_STRINGS];
		internal TDateTime[] FDates = new TDateTime[] { (TDateTime)(-1), (TDateTime)(-1), (TDateTime)(-1) };
		internal int FContentLength;
		internal string FContent = "";
		internal int FStatusCode = 200;
		internal string FLogMessage = "";
		internal bool FSent;
		internal HttpResponse FHTTPResponse;

		/// <summary>
		/// Built from a request, so the matching TDotNETRequest must exist first.
		/// </summary>
		public TDotNETResponse(TWebRequest AHTTPRequest) : base(AHTTPRequest)
		{
			FStrings[0] = "HTTP/1.1";
			FStrings[8] = "text/html";
		}

		/// <summary>The ASP.NET response this one is written to.</summary>
		public HttpResponse HTTPResponse
		{
			get
			{
				return FHTTPResponse;
			}
			set
			{
				FHTTPResponse = value;
			}
		}

		protected internal override string GetStringVariable(int Index)
		{
			if (Index < 0 || Index >= FStrings.Length)
				throw new EWebBrokerException(string.Format("Invalid string variable index: {0}", Index));
			return FStrings[Index] ?? "";
		}

		protected internal override void SetStringVariable(int Index, [System.Runtime.InteropServices.In] string Value)
		{
			if (Index < 0 || Index >= FStrings.Length)
				throw new EWebBrokerException(string.Format("Invalid string variable index: {0}", Index));
			FStrings[Index] = Value;
		}

		protected internal override TDateTime GetDateVariable(int Index)
		{
			if (Index < 0 || Index >= FDates.Length)
				throw new EWebBrokerException(string.Format("Invalid date variable index: {0}", Index));
			return FDates[Index];
		}

		protected internal override void SetDateVariable(int Index, [System.Runtime.InteropServices.In] TDateTime Value)
		{
			if (Index < 0 || Index >= FDates.Length)
				throw new EWebBrokerException(string.Format("Invalid date variable index: {0}", Index));
			FDates[Index] = Value;
		}

		protected internal override int GetIntegerVariable(int Index)
		{
			if (Index != 0)
				throw new EWebBrokerException(string.Format("Invalid integer variable index: {0}", Index));
			return FContentLength;
		}

		protected internal override void SetIntegerVariable(int Index, int Value)
		{
			if (Index != 0)
				throw new EWebBrokerException(string.Format("Invalid integer variable index: {0}", Index));
			FContentLength = Value;
		}

		protected internal override string GetContent()
		{
			return FContent;
		}

		protected internal override void SetContent([System.Runtime.InteropServices.In] string Value)
		{
			FContent = Value;
			FContentLength = Value == null ? 0 : Value.Length;
		}

		protected internal override int GetStatusCode()
		{
			return FStatusCode;
		}

		protected internal override void SetStatusCode(int Value)
		{
			FStatusCode = Value;
		}

		protected internal override string GetLogMessage()
		{
			return FLogMessage;
		}

		protected internal override void SetLogMessage([System.Runtime.InteropServices.In] string Value)
		{
			FLogMessage = Value;
		}

		private static string HTTPDate(TDateTime ADate)
		{
			return ADate.ToDateTime().ToUniversalTime().ToString("r");
		}

		private void WriteStream(TStream AStream)
		{
			byte[] LBuffer = new byte[32768];
			int LRead;
			do
			{
				LRead = AStream.Read(ref LBuffer, 0, LBuffer.Length);
				if (LRead > 0)
					FHTTPResponse.OutputStream.Write(LBuffer, 0, LRead);
			} while (LRead > 0);
		}

		/// <summary>
		/// Writes status, headers and content (the content stream when one is set, else Content)
		/// once. The cookies go separately, through SendCookies, which the application calls
		/// after the request has been handled.
		/// </summary>
		public override void SendResponse()
		{
			if (FSent)
				return;
			FHTTPResponse.StatusCode = FStatusCode;
			if (ReasonString != "")
				FHTTPResponse.StatusDescription = ReasonString;
			FHTTPResponse.ContentType = ContentType;
			if (Location != "")
				FHTTPResponse.AppendHeader("Location", Location);
			if (Allow != "")
				FHTTPResponse.AppendHeader("Allow", Allow);
			if (ContentEncoding != "")
				FHTTPResponse.AppendHeader("Content-Encoding", ContentEncoding);
			if (ContentVersion != "")
				FHTTPResponse.AppendHeader("Content-Version", ContentVersion);
			if (DerivedFrom != "")
				FHTTPResponse.AppendHeader("Derived-From", DerivedFrom);
			if (Title != "")
				FHTTPResponse.AppendHeader("Title", Title);
			if (WWWAuthenticate != "")
				FHTTPResponse.AppendHeader("WWW-Authenticate", FormatAuthenticate());
			if (FDates[1].Value > 0)
				FHTTPResponse.AppendHeader("Expires", HTTPDate(FDates[1]));
			if (FDates[2].Value > 0)
				FHTTPResponse.AppendHeader("Last-Modified", HTTPDate(FDates[2]));
			for (int i = 0; i < FCustomHeaders.Count; i++)
			{
				string LName = FCustomHeaders.get_Names(i);
				FHTTPResponse.AppendHeader(LName, FCustomHeaders.get_Values(LName));
			}
			if (ContentStream != null)
			{
				ContentStream.Position = 0;
				WriteStream(ContentStream);
			}
			else if (!string.IsNullOrEmpty(FContent))
			{
				FHTTPResponse.Write(FContent);
			}
			FSent = true;
		}

		public override void SendRedirect([System.Runtime.InteropServices.In] string URI)
		{
			Location = URI;
			FStatusCode = 302;
			SendResponse();
		}

		public override void SendStream(TStream AStream)
		{
			WriteStream(AStream);
		}

		public override bool Sent()
		{
			return FSent;
		}

		/// <summary>
		/// Adds a Set-Cookie header for each cookie of the response; the ASP.NET response
		/// buffers its output, so the headers still go out after the content was written.
		/// </summary>
		public void SendCookies()
		{
			for (int i = 0; i < Cookies.Count; i++)
				FHTTPResponse.AppendHeader("Set-Cookie", Cookies[i].HeaderValue);
		}
	}
}
