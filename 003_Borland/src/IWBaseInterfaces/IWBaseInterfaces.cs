using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using IWBaseRenderContext;

namespace IWBaseInterfaces
{
  /// <summary>
  /// Base contract shared by every framework component.
  /// </summary>
  [Borland.Delphi.TUnitName("IWBaseInterfaces")]
  [Guid("EE4CD538-27DB-471D-B0CF-0F22BE429461")]
  public interface IIWBaseComponent
  {
    /// <summary>
    /// Returns a reference to the component that implements this interface.
    /// </summary>
    Component InterfaceInstance() ;
    [Browsable(false)]
    TStringList ExtraTagParams {get; [param: In] set;}
    /// <summary>
    /// Called by components to verify if they support submit by their sons.
    /// A component must return TRUE to this method to support the <see @cref="Submit">Submit</see>
    /// method.
    /// </summary>
    bool SupportsSubmit() ;
    /// <summary>
    /// Called by components to verify if they support input by their sons.
    /// A component must return TRUE to this method to support the <see @cref="AJaxInputUpdate">AJaxInputUpdate</see>.
    /// method.
    /// </summary>
    bool SupportsInput() ;
    /// <summary>
    /// Adds the free notificator to the list of objects to notify when the component is destroyed.
    /// The free notificator will be notified automatically by the the component.
    /// </summary>
    void AddFreeNotifier(object AObject) ;
    /// <summary>
    /// Removes the free notificator from the list of objects to notify when the component is destroyed.
    /// The free notificator must call this method when it is destroyed.
    /// </summary>
    void RemoveFreeNotifier(object AObject) ;
    /// <summary>
    /// Read-only component name as seen through the interface.
    /// </summary>
    [Browsable(false)]
    string ComponentName {get;}
    IWMarkupLanguageTag.TIWMarkupLanguageTag RenderMarkupLanguageTag(TIWBaseComponentContext AContext) ;
    TIWBaseComponentContext.MetaTIWBaseComponentContext ComponentContextClass() ;
  }
  /// <summary>
  /// A container of components; it prefixes names, finds children by index or name, and renders
  /// them.
  /// </summary>
  [Borland.Delphi.TUnitName("IWBaseInterfaces")]
  [Guid("62A6ED40-9246-48E7-86A3-A46752B0394B")]
  public interface IIWBaseContainer
  {
    string ContainerName() ;
    string ContainerPrefix() ;
    string ContainerClassname() ;
    void DoRender() ;
    /// <summary>
    /// Returns a reference to the component that implements this interface.
    /// </summary>
    Component InterfaceInstance() ;
    void IWAddComponent(Component AComponent) ;
    void IWRemoveComponent(Component AComponent) ;
    /// <summary>
    /// Returns the position of AComponent among the container's components.
    /// </summary>
    int IWFindComponent(Component AComponent) ;
    Component FindComponentByName(string AControl) ;
    /// <summary>
    /// Indexed access is exposed under the name "Component"; valid indices run from 0 to
    /// IWComponentsCount minus 1.
    /// </summary>
    [IndexerName("Component")]
    [Browsable(false)]
    Component this[int AIndex] {get;}
    [Browsable(false)]
    int IWComponentsCount {get;}
    /// <summary>
    /// Renders the children into the container and page contexts that are passed in.
    /// </summary>
    void RenderComponents(TIWContainerContext AContainerContext, TIWBasePageContext APageContext) ;
    [Browsable(false)]
    TIWContainerContext ContainerContext {get; [param: In] set;}
    /// <summary>
    /// Decides whether a given child takes part in rendering.
    /// </summary>
    bool CheckComponentForRender(Component AComponent) ;
    TIWContainerContext InitContainerContext(IWApplication.TIWApplication AWebApplication) ;
  }
  /// <summary>
  /// Contract for visual controls: parent changes, painting and bounds.
  /// </summary>
  [Borland.Delphi.TUnitName("IWBaseInterfaces")]
  [Guid("F3543315-E883-4648-8864-4F8825384D5E")]
  public interface IIWBaseControl
  {
    /// <summary>
    /// Is called when a control is about to change its Parent.
    /// </summary>
    void ParentChanging(Component AOldParent, Component AParent) ;
    /// <summary>
    /// Retrieves the IIWBaseContainer interface of the parent container.
    /// </summary>
    IIWBaseContainer ParentContainer() ;
    /// <summary>
    /// Paint the control.
    /// </summary>
    /// <remarks>
    /// The control's canvas is painted only if the control's parent container has
    /// not HTML4 support.
    /// </remarks>
    void Paint() ;
    /// <summary>
    /// Invalidate.
    /// </summary>
    /// <remarks>
    /// Non-AJAX enabled controls do nothing.
    /// </remarks>
    void Invalidate() ;
    /// <summary>
    /// Paints to the specified canvas.
    /// </summary>
    /// <param name="ACanvas"> The canvas to paint to. </param>
    void PaintTo(TCanvas ACanvas) ;
    [Browsable(false)]
    TCanvas Canvas {get;}
    void SetBounds(int ALeft, int ATop, int AWidth, int AHeight) ;
    [Browsable(false)]
    bool Visible {get; set;}
  }
  /// <summary>
  /// Interfaces that can be implemented by those components needing to know
  /// about the destruction of IWFreeNotifier component objects.
  /// </summary>
  [Borland.Delphi.TUnitName("IWBaseInterfaces")]
  [Guid("854EA058-B275-4B2D-8D5A-3E5D5650B5E2")]
  public interface IIWFreeNotification
  {
    /// <summary>
    /// Called when a watched object is being destroyed, so holders can drop their references to it.
    /// </summary>
    void Freeing(object AObject) ;
  }
}
