/*
 * Concrete form class that also implements the HTML 4.0 container, HTML 4.0 form and base
 * container interfaces. Its constructors forward their arguments to TIWBaseHTMLForm.
 */
using System.ComponentModel;
using Borland.Delphi;

using Borland.Vcl;
using IWApplication;

namespace IWForm
{
	[TUnitNameAttribute("IWForm")]
	public partial class TIWForm : IWBaseHTMLForm.TIWBaseHTMLForm, IWHTML40Interfaces.IIWHTML40Container, IWHTML40Interfaces.IIWHTML40Form, IWBaseInterfaces.IIWBaseContainer
	{
		public TIWForm(Component AOwner) : base(AOwner)
		{
		}

		public TIWForm(Component AOwner, int ADummy = 0, IWBaseForm.TIWBaseForm.TIWBaseFormCreateOptions ACreateOptions = default(IWBaseForm.TIWBaseForm.TIWBaseFormCreateOptions)) : base(AOwner, ADummy, ACreateOptions)
		{
		}
	}
}
