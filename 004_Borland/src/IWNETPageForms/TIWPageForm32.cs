/*
 * HTML 3.2 counterpart of the page-mode form. It has the same fields and properties, and the same
 * exclusive link between FormAction and PostToSelf. ExecuteForm builds the container context
 * through the HTML 3.2 interfaces and renders the components before the base form logic. Unlike
 * the HTML 4.0 form, it leaves the update mode setter to its base class.
 */
namespace IWNETPageForms
{
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using IWHTML32Interfaces;
using IWBaseForm;
using IWTypes;
using IWForm32;
using IWRenderContext;
using Borland.Delphi;
using Borland.Vcl;

[ToolboxItem(false)]
[DesignerCategory("Form")]
[Designer("Torrerix.Intraweb.Design.Form32Designer, Torrerix.Intraweb.Design", typeof(IRootDesigner))]
[TUnitName("IWNETPageForms")]
public class TIWPageForm32: TIWForm32
{
protected internal bool FAutoProcess;
protected internal bool FPostToSelf;
protected internal bool FProduceResponse;
/// <summary>
/// Set by the dispatcher from the .NET request before ExecuteForm runs.
/// </summary>
protected internal HttpContext FContext;

/// <summary>
/// A null or empty action keeps PostToSelf. Any non-empty action clears it.
/// </summary>
protected internal override void SetFormAction([In] string AValue)
{
    base.SetFormAction (AValue);
    if ((AValue != null ? AValue.Length : 0) > 0)
    {
        FPostToSelf = false;
    }
}

/// <summary>
/// Enabling PostToSelf wipes FFormAction. Disabling it does not restore any earlier action.
/// </summary>
protected internal void SetPostToSelf([In] bool AValue)
{
    if (AValue)
    {
        FFormAction = "";
    }
    FPostToSelf = AValue;
}

/// <summary>
/// The dispatcher reads ProduceResponse and AutoProcess. Leaving both true makes it run ExecuteForm
/// and then capture the rendered HTML.
/// </summary>
public TIWPageForm32(Component AOwner) : base (AOwner)
{
    FFormType = TIWFormType.ftPage;
    FFormOutput = TIWFormOutput.foHTML32;
    FProduceResponse = true;
    FAutoProcess = true;
}

/// <summary>
/// Order matters: the context is created, the children are rendered into it, and the page context
/// is cleared, all before the base ExecuteForm runs.
/// </summary>
public override void ExecuteForm()
{
  ContainerContext = IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ContainerInterface (this).InitContainerContext (PageContext.WebApplication);
  IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ContainerInterface (this).RenderComponents (ContainerContext, PageContext);
  PageContext.Clear (false);
  base.ExecuteForm ();
}

[Browsable(false)]
public bool ProduceResponse
{
    get
    {
        bool c = FProduceResponse;
        return c;
    }
    set { FProduceResponse = value; }
}

[Browsable(false)]
public HttpContext Context
{
    get
    {
        HttpContext c = FContext;
        return c;
    }
    set { FContext = value; }
}

[Browsable(true)]
public bool AutoProcess
{
    get
    {
        bool c = FAutoProcess;
        return c;
    }
    set { FAutoProcess = value; }
}

[Browsable(true)]
public string FormAction { get { string c = base.FormAction; return c; } [param: In] set { base.FormAction = value; } }

[Browsable(true)]
public bool PostToSelf
{
    get
    {
        bool c = FPostToSelf;
        return c;
    }
    [param: In] set { SetPostToSelf (value); }
}

static TIWPageForm32() { RuntimeHelpers.RunClassConstructor(typeof(IWNETPageForms.Units.IWNETPageForms).TypeHandle); }
[TIdentifier("CreateNew")]
public TIWPageForm32(Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(TIWFormState.fsNormal)] TIWFormState c) : base (AOwner, ADummy, c) {}
}
}// IWNETPageForms
