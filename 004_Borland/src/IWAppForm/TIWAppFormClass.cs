/*
 * Class-reference alias whose GetOriginalType returns the TIWAppForm.MetaTIWAppForm metaclass
 * type, not TIWAppForm itself.
 */
using System;
using Borland.Delphi;


namespace IWAppForm
{
	[TClassRef(typeof(IWAppForm.TIWAppForm))]
	public class TIWAppFormClass : TAliasTypeBase
	{
		public Type GetOriginalType()
		{
			Type result;
			result = typeof(TIWAppForm.MetaTIWAppForm);
			return result;
		}
	}
}
