using Borland.Delphi;
using IWBaseInterfaces;

namespace IWWapInterfaces
{
	/// <summary>
	/// A container rendered as WAP (WML or XHTML MP). Its contract is that of the base container:
	/// InitContainerContext and RenderComponents.
	/// </summary>
	[TUnitName("IWWapInterfaces")]
	public interface IIWWapContainer : IIWBaseContainer
	{
	}
}
