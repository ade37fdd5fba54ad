#region Source

#endregion

#region Using Directives
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseForm.Units;
using IWBaseInterfaces.Units;
using IWBaseRenderContext.Units;
using IWContainer.Units;
using IWForm.Units;
using IWForm32.Units;
using IWHTML32Interfaces.Units;
using IWHTML40Interfaces.Units;
using IWRenderContext.Units;
using IWTypes.Units;

#endregion

namespace IWNETPageForms.Units
{
	///<summary>
	/// <para>
	///  IWNETPageForms.&#13; Unit of the page forms.
	/// </para>
	///</summary> 
	public sealed class IWNETPageForms
	{
	}
}
