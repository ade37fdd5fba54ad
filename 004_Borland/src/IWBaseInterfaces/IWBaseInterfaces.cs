/*
 * Defines the core contracts shared by components, containers and controls. Components report
 * whether they support submit and input, and they register free notifiers. Containers hold
 * components, addressed by index or name, and render them with a container and a page context.
 * Input, multi-input and submit interfaces carry values into controls.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IWBaseInterfaces;

namespace IWBaseInterfaces {
    [Guid("ee4cd538-27db-471d-b0cf-0f22be429461")]
    public interface IIWBaseComponent {
    System.ComponentModel.Component InterfaceInstance();
    [BrowsableAttribute(false)]
    Borland.Vcl.TStringList ExtraTagParams { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
    bool SupportsSubmit();
    bool SupportsInput();
    /// <summary>
    /// Registration takes object rather than IIWFreeNotification, so the compiler does not check
    /// that a registered object can receive Freeing.
    /// </summary>
    void AddFreeNotifier(object AObject);
    void RemoveFreeNotifier(object AObject);
    [BrowsableAttribute(false)]
    string ComponentName { get; }

    }
    [Guid("62a6ed40-9246-48e7-86a3-a46752b0394b")]
    public interface IIWBaseContainer {
    string ContainerName();
    string ContainerPrefix();
    string ContainerClassname();
    void DoRender();
    System.ComponentModel.Component InterfaceInstance();
    void IWAddComponent(System.ComponentModel.Component AComponent);
    void IWRemoveComponent(System.ComponentModel.Component AComponent);
    /// <summary>
    /// Returns an int position rather than a bool, so the result can be used with the indexer
    /// below.
    /// </summary>
    int IWFindComponent(System.ComponentModel.Component AComponent);
    System.ComponentModel.Component FindComponentByName(string AControl);
    /// <summary>
    /// IndexerNameAttribute names the indexer Component in metadata, so languages without C#
    /// indexer syntax see a Component property with a get_Component accessor.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerNameAttribute("Component")]
    [BrowsableAttribute(false)]
    System.ComponentModel.Component this[int AIndex] { get; }
    [BrowsableAttribute(false)]
    int IWComponentsCount { get; }
    void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext);
    [BrowsableAttribute(false)]
    IWBaseRenderContext.TIWContainerContext ContainerContext { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
    bool CheckComponentForRender(System.ComponentModel.Component AComponent);
    }
    [Guid("f3543315-e883-4648-8864-4f8825384d5e")]
    public interface IIWBaseControl {
    void ParentChanging(System.ComponentModel.Component AOldParent, System.ComponentModel.Component AParent);
    IIWBaseContainer ParentContainer();
    void Paint();
    void Invalidate();
    void PaintTo(Borland.Vcl.TCanvas ACanvas);
    [BrowsableAttribute(false)]
    Borland.Vcl.TCanvas Canvas { get; }
    void SetBounds(int ALeft, int ATop, int AWidth, int AHeight);
    [BrowsableAttribute(false)]
    bool Visible { get; set; }

    }
    [Guid("854ea058-b275-4b2d-8d5a-3e5d5650b5e2")]
    public interface IIWFreeNotification {
    /// <summary>
    /// Freeing receives the released object as object, the same type that AddFreeNotifier and
    /// RemoveFreeNotifier take.
    /// </summary>
    void Freeing(object AObject);
    }
    [Guid("73bdc717-0255-4469-89d3-662f836a8aa0")]
    public interface IIWInputControl {
    [BrowsableAttribute(false)]
    IWTypes.TIWControlEncode ControlEncode { get; set; }
    void SetValue([System.Runtime.InteropServices.InAttribute()] string AValue);
    void SetFileValue(IWNETFileParser.THTTPFile AFile);
    [BrowsableAttribute(false)]
    bool Editable { get; set; }
    [BrowsableAttribute(false)]
    bool NonEditableAsLabel { get; set; }
    void GetInputControlNames(Borland.Vcl.TStringList ANames);
    /// <summary>
    /// Pairs with GetInputControlNames: that method fills a list with the names a control reads,
    /// and this one tests a single name.
    /// </summary>
    bool IsForThisControl(string AName);
    }
    [Guid("f74dd0c9-1f3e-45ff-8690-4ca6db82560d")]
    public interface IIWInvisibleControlRenderer {
    [BrowsableAttribute(false)]
    bool RenderInvisibleControls { get; [param: System.Runtime.InteropServices.InAttribute()] set; }

    }
    [Guid("a73c7d6b-9c22-4b20-9f3f-e73ed2c666e6")]
    public interface IIWMultiInputControl {
    /// <summary>
    /// Unlike SetValue, this takes the field name along with the value, so one control can accept
    /// several named fields.
    /// </summary>
    void SetValueByName([System.Runtime.InteropServices.InAttribute()] string AName, [System.Runtime.InteropServices.InAttribute()] string AValue);
    }
    [Guid("0992a91f-2a20-4750-bb42-6ee908f4749b")]
    public interface IIWRequieresFormRender {
    bool GetEnabled();
    Borland.Vcl.TStringList GetContentFiles();
    string GetOnReadyProc();
    }
    [Guid("93665cd9-f743-4965-be3f-c6534913e7f7")]
    public interface IIWSubmitControl {
    void Submit([System.Runtime.InteropServices.InAttribute()] string AValue);
    /// <summary>
    /// The returned TSubmitProc takes a single string like Submit does, so the delegate can stand
    /// in for a direct Submit call.
    /// </summary>
    IWBaseInterfaces.TSubmitProc getSubmitProc();
    string GetSubmitParam();
    }
    [Guid("2daf65b7-b5ae-4786-baf8-42229fa4073b")]
    public interface IIWTabOrder {
    [BrowsableAttribute(false)]
    Borland.Vcl.TTabOrder TabOrder { get; set; }
    [BrowsableAttribute(false)]
    Borland.Vcl.TTabOrder RealTabOrder { get; }
    [BrowsableAttribute(false)]
    bool ShouldRenderTabOrder { get; }
    [BrowsableAttribute(false)]
    bool HasTabOrder { get; }

    }
    [Guid("6f9a03d0-96b8-4f35-8592-a4a59db5b133")]
    public interface IIWUpdateNotified {
    void NotifyUpdate(object AObject, string AValue);
    }
    public delegate void TSubmitProc(string AValue);
}
