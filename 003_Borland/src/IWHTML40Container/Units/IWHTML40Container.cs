/*
 * References the HTML 4.0 container and its implementation type for this unit; the static
 * constructor calls Initialize, which has no body, so loading the class does no setup.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWApplication;
using IWTypes;
using IWContainer;
using IWGlobal;
using IWMarkupLanguageTag;
using IWHTMLContainer;
using IWRenderContext;
using IWHTML40Interfaces;
using IWVCLBaseContainer;
using IWVCLBaseControl;
using IWBaseContainerLayout;

namespace IWHTML40Container.Units
{
    public sealed class IWHTML40Container
    {
        private class TypeReferences
        {
            private TIWHTML40ContainerImplementation TIWHTML40ContainerImplementation;
            private TIWHTML40Container TIWHTML40Container;
        }

        public static void Initialize()
        {
        }

        /// <summary>
        /// The runtime calls this once, before the class is first used.
        /// </summary>
        static IWHTML40Container()
        {
            IWHTML40Container.Initialize();
        }
    }

    // End of class IWHTML40Container

    // End of declarations section
}
