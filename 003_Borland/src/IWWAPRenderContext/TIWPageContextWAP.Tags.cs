namespace IWWAPRenderContext
{
	/// <summary>
	/// The body and form tags of a WAP page. TIWPageContextWAP reads them through BodyTag and
	/// FormTag; the WML and XHTML-MP page contexts make them, each with the element names of its
	/// markup.
	/// </summary>
	public partial class TIWPageContextWAP
	{
		internal IWWapTag.TIWWAPTag FBodyTag;
		internal IWWapTag.TIWWAPTag FFormTag;
	}
}
