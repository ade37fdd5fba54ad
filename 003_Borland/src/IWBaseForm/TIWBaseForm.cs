/*
 * Root form class over the designer module. Its constructors pass only the owner on, and a virtual
 * method names the form class.
 */
using System.ComponentModel;

using Borland.Delphi;
using Borland.Vcl;
using IWApplication;

namespace IWBaseForm
{
	[TUnitNameAttribute("IWBaseForm")]
	public partial class TIWBaseForm : IWFormDsn.TIWModuleDsn
	{
		/// <summary>
		/// Subclasses override this to return their own type.
		/// </summary>
		protected internal virtual TClass EndFormClassType()
		{
			return typeof(TIWBaseForm);
		}

		public TIWBaseForm(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// ADummy and ACreateOptions are accepted here, but only AOwner reaches the base.
		/// </summary>
		public TIWBaseForm(Component AOwner, int ADummy = 0, IWBaseForm.TIWBaseFormCreateMarker ACreateOptions = default(IWBaseForm.TIWBaseFormCreateMarker)) : base(AOwner)
		{
		}
	}
}
