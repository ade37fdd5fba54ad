using Borland.Delphi;
using Borland.Vcl;
using System.Web;
using System.Security;
using IWRenderContext;
using IWAppForm;
using IWTypes;
using IWFileReference;
using IWExtCtrls;
using IWGlobal;
using IWLayoutMgrForm;
using IWApplication;
using IWForm;
using IWRegion;
using IWContainer;
using IWColor;
using IWControl;
using IWBaseForm;
using IWBaseHTMLControl;
using IWHTMLControls;
using IWBaseInterfaces;
using IWHTML40Interfaces;
using IWBaseHTMLInterfaces;

namespace IWControl
{
    public partial class TIWCustomControl : IWBaseHTMLControl.TIWBaseHTMLControl, IWHTML40Interfaces.IIWHTML40Control, IWHTML40Interfaces.IIWHTML40Component, IWBaseInterfaces.IIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent, IWBaseHTMLInterfaces.IIWBaseHTMLControl
    {
		
    }
}
