/*
 * Top application form layer over TIWForm. Its constructors forward every argument unchanged, and
 * it overrides the form class type to name itself.
 */
using System.ComponentModel;

using Borland.Delphi;
using Borland.Vcl;
using IWForm;

namespace IWAppForm
{
	[TUnitNameAttribute("IWAppForm")]
	public class TIWAppForm : TIWForm
	{
		public TIWAppForm(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// A call with only AOwner binds to the one-argument constructor, because C# prefers the
		/// overload that needs no filled-in defaults.
		/// </summary>
		public TIWAppForm(Component AOwner, int ADummy = 0, IWBaseForm.TIWBaseForm.TIWBaseFormCreateOptions ACreateOptions = default(IWBaseForm.TIWBaseForm.TIWBaseFormCreateOptions)) : base(AOwner, ADummy, ACreateOptions)
		{
		}

		/// <summary>
		/// Returns this class instead of the TIWBaseForm value the base method gives.
		/// </summary>
		protected internal override TClass EndFormClassType()
		{
			return typeof(TIWAppForm);
		}
	}
}
