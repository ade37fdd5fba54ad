using Borland.Delphi;
using IWBaseInterfaces;

namespace IWWapInterfaces
{
	/// <summary>
	/// A WAP form: the top-level WAP container, found through WAPFormInterface.
	/// </summary>
	[TUnitName("IWWapInterfaces")]
	public interface IIWWapForm : IIWWapContainer, IIWBaseContainer
	{
	}
}
