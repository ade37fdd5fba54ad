using Borland.Delphi;

namespace IWBaseForm
{
	public partial class TIWBaseForm
	{
		/// <summary>
		/// The form class the session creates to show a message (ShowMessage) while this form is
		/// active. A plain form has none; application forms (HTML 4, HTML 3.2, WAP) override it with
		/// their message form's class reference.
		/// </summary>
		public virtual TIWBaseForm.MetaTIWBaseForm MessageForm()
		{
			return null;
		}
	}
}
