/*
 * Collects the components of one container and renders, for each that needs it, an asynchronous
 * update tag into the container context. RenderAsyncComponents walks the top-level IW components
 * of FContainer. It passes frames to e58a6cbe0f36073c and all other components to
 * AddComponentToList, which adds each component and then descends into nested containers.
 * Containers are added before their children, and the whole list is then sorted by tab order.
 * Nested HTML40 containers render themselves recursively. Other components that need a refresh get
 * a fresh context that is either handed to AContainerContext or freed.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using IWBaseRenderContext;
using IWContainer;
using IWHTML40Container.Units;
using IWHTML40Interfaces;
using IWHTML40Interfaces.Units;
using IWVCLBaseContainer;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IWHTML40Container
{
    [TUnitName("IWHTML40Container")]
    public partial class TIWHTML40ContainerImplementation
    {
        /// <summary>
        /// Container whose components are walked. AddComponentToList also reads it, through
        /// AImplementation, to ask CheckComponentForRender about hidden controls.
        /// </summary>
        internal TIWBaseContainer FContainer;

        public TIWHTML40ContainerImplementation(TIWBaseContainer AContainer)
        {
            FContainer = AContainer;
        }

        /// <summary>
        /// The result goes into AContainerContext. Each component whose refresh flag is set and
        /// whose RenderAsyncComponent returns a tag is added there as a component context. The
        /// shared list in LData lives only for the duration of this call.
        /// </summary>
        public void RenderAsyncComponents(TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
        {
            m LData;
            Component LComponent;
            int i, LCount;
            IWMarkupLanguageTag.TIWMarkupLanguageTag LTag;
            TIWBaseComponentContext LContext;
            // Keeps the part of the callback query value before SCALLBACKFIELD. For example, "abc"
            // + SCALLBACKFIELD + "x" becomes "abc". If the marker is absent, Pos gives 0 and Copy
            // with length -1 yields an empty string.
            if (APageContext.WebApplication.IsCallBack)
            {
                string LCallback = APageContext.WebApplication.Request.QueryFields.get_Values("callback");
                LCallback = Borland.Delphi.Units.System.Copy(LCallback, 1, Borland.Delphi.Units.System.Pos(IWContainer.Units.IWContainer.SCALLBACKFIELD, LCallback) - 1);
            }
            // The list is created before the try so that the finally block can always free it,
            // even when a component throws while rendering.
            LData.LList = new Borland.Vcl.TList();
            try
            {
                bool LRefresh;
                Borland.Vcl.TFrame LFrame;
                IWBaseInterfaces.IIWBaseContainer LBaseContainer = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(FContainer);
                LCount = LBaseContainer.IWComponentsCount;
                for (i = 0; i < LCount; i++)
                {
                    if ((object)LBaseContainer[i] is Borland.Vcl.TFrame)
                    {
                        e58a6cbe0f36073c(ref LData, this, (object)LBaseContainer[i] as Borland.Vcl.TFrame);
                    }
                    else
                    {
                        AddComponentToList(this, ref LData, LBaseContainer[i]);
                    }
                }
                // Sorting by TabOrderCompare puts the components in tab order rather than in the
                // depth-first order in which they were collected.
                LData.LList.Sort(new Borland.Vcl.TListSortCompare(IWContainer.Units.IWContainer.TabOrderCompare));
                LCount = LData.LList.Count;
                for (i = 0; i < LCount; i++)
                {
                    LComponent = LData.LList.get_Items(i) as Component;
                    // If a frame owns a component named SFORM, that component replaces the frame
                    // for the interface checks below. Otherwise the frame itself is checked.
                    if ((object)LComponent is Borland.Vcl.TFrame)
                    {
                        LFrame = (object)LComponent as Borland.Vcl.TFrame;
                        if (LFrame.FindComponent(IWHTML40Container.Units.IWHTML40Container.SFORM) != null)
                        {
                            LComponent = LFrame.FindComponent(IWHTML40Container.Units.IWHTML40Container.SFORM);
                        }
                    }
                    // A nested HTML40 container renders its own async components into the same
                    // AContainerContext. A component supporting both interfaces is also checked as
                    // a component below.
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LComponent, typeof(IIWHTML40Container).TypeHandle))
                    {
                        IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(LComponent).RenderAsyncComponents(AContainerContext, APageContext);
                    }
                    if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LComponent, typeof(IIWHTML40Component).TypeHandle))
                    {
                        // DoRefreshControl is only the starting value. Controls that implement
                        // IIWHTML40Control use the result of RequiresRefresh instead.
                        LRefresh = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(LComponent).DoRefreshControl;
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LComponent, typeof(IIWHTML40Control).TypeHandle))
                        {
                            LRefresh = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(LComponent).RequiresRefresh();
                        }
                        if (LRefresh)
                        {
                            // Each context is built from the component's own
                            // ComponentContextClass. When a tag comes back, ownership passes to
                            // AContainerContext. A null tag means the context is freed here, so no
                            // context without markup is registered.
                            LContext = IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(LComponent).ComponentContextClass().Create(LComponent, AContainerContext, APageContext) as TIWBaseComponentContext;
                            LTag = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(LComponent).RenderAsyncComponent(LContext);
                            LContext.MarkupLanguageTag = LTag;
                            if (LTag != null)
                            {
                                AContainerContext.AddComponent(LContext, null, true);
                            }
                            else
                            {
                                LContext.Free();
                            }
                        }
                    }
                }
            }
            finally
            {
                // FreeAndNil takes its argument by ref as object, so the list goes through a
                // temporary. The nil result is then written back to LData.LList.
                object LList = LData.LList;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LList);
                LData.LList = LList as Borland.Vcl.TList;
            }
        }

        /// <summary>
        /// Runs the static constructor of the unit class before any member of this class is used,
        /// so its statics are initialised first.
        /// </summary>
        static TIWHTML40ContainerImplementation()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Container.Units.IWHTML40Container).TypeHandle);
        }

        /// <summary>
        /// A TIWBaseContainer is added, then each child is handled. Frames go to e58a6cbe0f36073c.
        /// Base controls recurse only if Visible or accepted by CheckComponentForRender. Other base
        /// components always recurse, and anything else is skipped. Any other IIWBaseContainer is
        /// added and all of its IW components recurse without a visibility check. Everything else
        /// is simply added.
        /// </summary>
        private static void AddComponentToList([In] TIWHTML40ContainerImplementation AImplementation, [In] ref m AData, Component AComponent)
        {
            if ((object)AComponent is TIWBaseContainer)
            {
                AData.LList.Add(AComponent);
                TIWContainer LContainer = (object)AComponent as TIWContainer;
                int LCount = LContainer.ControlCount;
                for (int i = 0; i < LCount; i++)
                {
                    if ((object)LContainer.get_Component(i) is Borland.Vcl.TFrame)
                    {
                        e58a6cbe0f36073c(ref AData, AImplementation, (object)LContainer.get_Component(i) as Borland.Vcl.TFrame);
                    }
                    else if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(LContainer.get_Component(i)))
                    {
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(LContainer.get_Component(i)))
                        {
                            if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(LContainer.get_Component(i)).Visible)
                            {
                                AddComponentToList(AImplementation, ref AData, LContainer.get_Component(i));
                            }
                            else if (IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(AImplementation.FContainer).CheckComponentForRender(LContainer.get_Component(i)))
                            {
                                AddComponentToList(AImplementation, ref AData, LContainer.get_Component(i));
                            }
                        }
                        else
                        {
                            AddComponentToList(AImplementation, ref AData, LContainer.get_Component(i));
                        }
                    }
                }
            }
            else if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponent, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle))
            {
                AData.LList.Add(AComponent);
                IWBaseInterfaces.IIWBaseContainer LBaseContainer;
                object LInterface;
                IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AComponent, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle, out LInterface);
                LBaseContainer = LInterface as IWBaseInterfaces.IIWBaseContainer;
                int LCount = LBaseContainer.IWComponentsCount;
                for (int i = 0; i < LCount; i++)
                {
                    AddComponentToList(AImplementation, ref AData, LBaseContainer[i]);
                }
            }
            else
            {
                AData.LList.Add(AComponent);
            }
        }
    }
}
