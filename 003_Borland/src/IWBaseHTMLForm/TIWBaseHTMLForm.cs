/*
 * HTML form layer between TIWBaseForm and TIWForm. It adds only two constructors, and both forward
 * every argument unchanged to TIWBaseForm.
 */
using System.ComponentModel;
using Borland.Delphi;

using Borland.Vcl;
using IWAppForm;
using IWApplication;

namespace IWBaseHTMLForm
{
	[TUnitNameAttribute("IWBaseHTMLForm")]
	public class TIWBaseHTMLForm : IWBaseForm.TIWBaseForm
	{
		public TIWBaseHTMLForm(Component AOwner) : base(AOwner)
		{
		}

		public TIWBaseHTMLForm(Component AOwner, int ADummy = 0, IWBaseForm.TIWBaseForm.TIWBaseFormCreateOptions ACreateOptions = default(IWBaseForm.TIWBaseForm.TIWBaseFormCreateOptions)) : base(AOwner, ADummy, ACreateOptions)
		{
		}
	}
}
