using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using System.Web;
using System.Security;
using IWMimeTypes;
using IWBaseLayoutMgr;
using IWRenderContext;
using IWAppForm;
using IWTypes;
using IWFormCallBacks;
using IWConstants;
using IWJSCommon;
using IWControlForm;
using IWFileReference;
using IWCompBaseForm;
using IWCLParams;
using IWExtCtrls;
using IWCompBaseFormCLX;
using IWGlobal;
using IWLayoutMgrForm;
using IWApplication;
using IWForm;
using IWRegion;
using IWCompBaseContainer;
using IWContainer;
using IWColor;
using IWControl;
using IWBaseForm;
using IWBaseHTMLControl;
using IWHTMLControls;
using IWBaseInterfaces;
using IWHTML40Interfaces;
using IWBaseHTMLInterfaces;
using IWCompProgressIndicator;
using IWScriptEngine;

namespace IWControl
{
    public partial class TIWCustomControl : IWBaseHTMLControl.TIWBaseHTMLControl, IWHTML40Interfaces.IIWHTML40Control, IWHTML40Interfaces.IIWHTML40Component, IWBaseInterfaces.IIWBaseComponent, IWBaseHTMLInterfaces.IIWBaseHTMLComponent, IWBaseHTMLInterfaces.IIWBaseHTMLControl
    {
		
    }
}
