/*
 * Builds a WAP page context from a container context by walking the container's components in list
 * order and appending each component's context to the page context. ProcessControls drives the
 * walk, and ProcessControl does the per-component lookup and append. A nested metaclass acts as a
 * class reference that can create instances for a given owner.
 */
using System;
using System.ComponentModel;
using IWBaseContainerLayout;
using IWBaseRenderContext;
using IWBaseWAPInterfaces;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWHTMLContainer;
using IWHTMLControls;
using IWRenderContext;
using IWVCLBaseContainer;
using IWBaseWAPInterfaces.Units;
using IWStreams;
using IWWAPRenderContext;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseContainerLayout.Units;
using IWWapContainerLayout.Units;
using IWHTMLContainer.Units;
using IWHTMLControls.Units;
using IWRenderContext.Units;
using IWVCLBaseContainer.Units;

namespace IWWapContainerLayout
{
    [TUnitName("IWWapContainerLayout")]
    public partial class TIWWapContainerLayout : TIWBaseContainerLayout
    {
        private string FPreHeadContent;
        /// <summary>
        /// Finds the context registered under the control's ComponentName, casts it with as to
        /// TIWBaseWAPComponentContext and appends the result to the page context.
        /// </summary>
        public virtual void ProcessControl(TIWContainerContext AContainerContext, TIWBasePageContext APageContext, IIWBaseWAPComponent AControl)
        {
            APageContext.AppendContext((AContainerContext.get_ComponentContext(AControl.ComponentName) as TIWBaseWAPComponentContext));
        }

        public virtual void ProcessControls(TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
        {
            int run = 0;
            // The loop bounds are inclusive, so three components give indices 0, 1 and 2. With
            // zero components stop is -1 and the body never runs.
            int stop = AContainerContext.ComponentsCount - 1;
            for (int run_ = run; run_ <= stop; run_++)
            {
                // Each list entry is converted to the WAP component interface before
                // ProcessControl gets it, so contexts are appended in list order.
                IIWBaseWAPComponent loopvar = global::IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(AContainerContext.get_ComponentsList(run_));
                ProcessControl(AContainerContext, APageContext, loopvar);
            }
        }


        public override void Process(TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
        {
        }

        public virtual string RenderStyle(IIWBaseWAPControl AControl)
        {
            return "";
        }

        [Browsable(false)]
        public string PreHeadContent
        {
            get
            {
                return FPreHeadContent;
            }
            set
            {
                FPreHeadContent = value;
            }
        }


        public TIWWapContainerLayout(Component AOnwer) : base(AOnwer)
        {
        }
//
// Static constructor support.
//
		static TIWWapContainerLayout()
		{
		    // Forces the class constructor of the companion Units class to run when this type is
		    // first initialized.
		    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWapContainerLayout.Units.IWWapContainerLayout).TypeHandle);
		}

        /// <summary>
        /// Metaclass standing for this layout type, pairing its type handle with a parent metaclass
        /// and building instances through Create.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWWapContainerLayout:  IWBaseContainerLayout.TIWBaseContainerLayout.MetaClass
        {
		/// <summary>
		/// Single shared instance, assigned in the static constructor.
		/// </summary>
		public static MetaTIWWapContainerLayout bdu;

		public MetaTIWWapContainerLayout()
		: base()
		{
			FInstanceTypeHandle = typeof(TIWWapContainerLayout).TypeHandle;
			// Sets the base layout's metaclass instance as this metaclass's parent.
			FClassParent = IWBaseContainerLayout.TIWBaseContainerLayout.MetaClass.Instance;
			}

            static MetaTIWWapContainerLayout()
            {
				MetaTIWWapContainerLayout.bdu = new TIWWapContainerLayout.MetaTIWWapContainerLayout();
		        // Also runs the layout type's own class constructor.
		        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWWapContainerLayout).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOnwer)
            {
                object ret_ = new TIWWapContainerLayout(AOnwer);
                return ret_;
            }
        }
//
// end of class TIWWapContainerLayout
//
    }
}
