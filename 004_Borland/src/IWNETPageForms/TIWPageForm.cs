/*
 * Page-mode form that renders HTML 4.0. It fixes its form type and output in the constructor and
 * always keeps update mode at umAll. It keeps an explicit form action and PostToSelf from both
 * being on. ExecuteForm renders the child components into a fresh container context before running
 * the base form logic. The dispatcher sets Context and reads AutoProcess and ProduceResponse to
 * decide whether to execute and render.
 */
namespace IWNETPageForms
{
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using IWHTML40Interfaces;
using IWBaseForm;
using IWTypes;
using IWForm;
using IWRenderContext;
using Borland.Delphi;
using Borland.Vcl;

[ToolboxItem(false)]
[DesignerCategory("Form")]
[Designer("Torrerix.Intraweb.Design.FormDesigner, Torrerix.Intraweb.Design", typeof(IRootDesigner))]
[TUnitName("IWNETPageForms")]
public class TIWPageForm: TIWForm
{
protected internal bool FAutoProcess;
protected internal bool FPostToSelf;
protected internal bool FProduceResponse;
/// <summary>
/// HTTP context of the current request, assigned by the dispatcher before ExecuteForm is called.
/// </summary>
protected internal HttpContext FContext;

/// <summary>
/// The argument is ignored, so the mode always becomes umAll whatever a caller asks for.
/// </summary>
protected internal override void set_UpdateMode([In] TIWFormUpdateMode Value)
{
    base.UpdateMode = TIWFormUpdateMode.umAll;
}

/// <summary>
/// A non-empty action switches PostToSelf off. A null or empty action leaves PostToSelf as it was.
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
/// Turning PostToSelf on empties the stored action. Turning it off leaves the action untouched. For
/// example, setting PostToSelf to true and then FormAction to "x.aspx" ends with PostToSelf false.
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
/// Both flags start true, so by default the dispatcher both executes the form and renders its HTML.
/// </summary>
public TIWPageForm(Component AOwner) : base (AOwner)
{
    FFormType = TIWFormType.ftPage;
    FFormOutput = TIWFormOutput.foHTML40;
    FProduceResponse = true;
    FAutoProcess = true;
}

/// <summary>
/// The container context must exist before components render into it. The page context is then
/// cleared before the base ExecuteForm runs.
/// </summary>
public override void ExecuteForm()
{
  ContainerContext = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface (this).InitContainerContext (PageContext.WebApplication);
  IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface (this).RenderComponents (ContainerContext, PageContext);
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

static TIWPageForm() { RuntimeHelpers.RunClassConstructor(typeof(IWNETPageForms.Units.IWNETPageForms).TypeHandle); }
[TIdentifier("CreateNew")]
public TIWPageForm(Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(TIWFormState.fsNormal)] TIWFormState c) : base (AOwner, ADummy, c) {}
}
}// IWNETPageForms
