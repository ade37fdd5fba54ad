/*
 * Abstract designer module between TIWContainer and the form classes; it forwards only its owner.
 */
using System.ComponentModel;

using Borland.Delphi;
using Borland.Vcl;
using IWApplication;
using IWBaseControl;
using IWHTML40Interfaces;

namespace IWFormDsn
{
	[TUnitNameAttribute("IWFormDsn")]
	public abstract class TIWModuleDsn : IWContainer.TIWContainer
	{
		public TIWModuleDsn(Component AOwner) : base(AOwner)
		{
		}
	}
}
