/*
 * A region that takes its container prefix from its owning frame, else from its parent container,
 * else from its own name.
 */
namespace IWRegion32 {
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseInterfaces;

[Borland.Delphi.TUnitNameAttribute("IWRegion32")]
public partial class TIWRegion32 : TIWCustomRegion32 
{

	/// <summary>
	/// An owning TFrame wins, using its upper-cased name, so an owner frame "Frame1" gives
	/// "FRAME1". Otherwise a parent implementing IIWBaseContainer supplies its own prefix, so
	/// nested regions share it. Only then is the region's own Name used, upper-cased.
	/// </summary>
	protected internal override string ContainerPrefix() {
		string result;
		if (TComponentHelper.get_Owner(this) is TFrame) {
			result = SysUtils.UpperCase(((TControl) (TComponentHelper.get_Owner(this) as TFrame)).Name);
		}
		else {
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Parent, typeof(IIWBaseContainer).TypeHandle)) {
				result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Parent).ContainerPrefix();
			}
			else {
				result = SysUtils.UpperCase(Name);
			}
		}
		return result;
	}

	static TIWRegion32() {
		RuntimeHelpers.RunClassConstructor(typeof(IWRegion32.Units.IWRegion32).TypeHandle);
	}

	public TIWRegion32(Component AOwner) : base(AOwner) {
	}
}

}
