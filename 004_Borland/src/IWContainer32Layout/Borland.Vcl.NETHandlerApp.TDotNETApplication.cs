/*
 * Layout base class that walks a container context's components in index order and calls an
 * overridable per-control hook for each. Each control then adjusts the HTML tag stored under its
 * ComponentName in that context. Subclasses customize rendering by overriding ProcessControl,
 * which does nothing here. The constructor only passes the owner on. The nested metaclass records
 * the type handle and parent metaclass and creates layouts by reflection from an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using _IWContainer32Layout = IWContainer32Layout.Units.IWContainer32Layout;
using _IWBaseHTMLInterfaces = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces;

namespace IWContainer32Layout {
    [TUnitName("IWContainer32Layout")]
    public abstract partial class TIWContainer32Layout : IWBaseContainerLayout.TIWBaseContainerLayout {
        public virtual void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLComponent AControl) {
        }
        public void ProcessControls(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext) {
            int LI;
            IWHTMLTag.TIWHTMLTag LWebControl;
            // Indices run from 0 to ComponentsCount - 1; a container with no components skips the
            // loop entirely.
            for (LI = 0; LI <= (AContainerContext.ComponentsCount - 1); LI++) {
                IWBaseHTMLInterfaces.IIWBaseHTMLComponent LControl;
                LControl = _IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContainerContext.get_ComponentsList(LI));
                // The hook runs before the tag lookup, so any change an override makes to the
                // context for this control is seen by the lookup below.
                ProcessControl(AContainerContext, APageContext, LControl);
                // An entry that is missing or is not a TIWHTMLTag yields null under "as", and
                // DoHTMLTag is then not called for that control.
                LWebControl = AContainerContext[LControl.ComponentName] as IWHTMLTag.TIWHTMLTag;
                if (LWebControl != null) {
                    LControl.DoHTMLTag(LWebControl);
                }
            }
        }
        /// <summary>
        /// Forces the unit class's static constructor to run before this layout type is used.
        /// </summary>
        static TIWContainer32Layout() {
            RuntimeHelpers.RunClassConstructor(typeof(_IWContainer32Layout).TypeHandle);
        }
        public TIWContainer32Layout(Component AOnwer) : base(AOnwer) {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class nh : IWBaseContainerLayout.TIWBaseContainerLayout.es {
            public nh() {
                FInstanceTypeHandle = typeof(TIWContainer32Layout).TypeHandle;
                FClassParent = IWBaseContainerLayout.TIWBaseContainerLayout.es.bhx;
            }
            public override object Create(Component AOnwer) {
                object Result;
                // Passes the owner as the only constructor argument, matching the
                // TIWContainer32Layout(Component) constructor.
                Result = Activator.CreateInstance(typeof(TIWContainer32Layout), new object[] { AOnwer });
                return Result;
            }
            static nh() {
                bqj = new TIWContainer32Layout.nh();
                RuntimeHelpers.RunClassConstructor(typeof(TIWContainer32Layout).TypeHandle);
            }
        }
    }
}
