/*
 * Adapts a control for WAP rendering. Position and size are read live from the wrapped control,
 * while visibility and tab order are kept in fields of this object and are not passed on to the
 * control. The constructor keeps the component as the control, and the public WAP position
 * properties, TabOrder and Visible route through the internal getters and setters. RenderCSSClass
 * builds a wrapper class name from the component name, and RenderStyle asks the container's layout
 * manager, when there is one, for the control's style.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseWAPComponent;
using IWBaseWAPInterfaces;
using IWWAPRenderContext;
using IWWapContainerLayout;

// Exclude UnitScope names
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace IWBaseWAPControl
{
    public partial class TIWBaseWAPControlImplementation : IWBaseWAPComponent.TIWBaseWAPComponentImplementation
    {
        /// <summary>
        /// Set once in the constructor and null when the component passed in is not a TControl; the
        /// WAP position and size getters then throw a NullReferenceException.
        /// </summary>
        internal TControl FControl;     // TControl
        /// <summary>
        /// Starts false, the default for bool, and changes only through Visible; the control's own
        /// visibility is not consulted.
        /// </summary>
        internal bool FVisible;
        /// <summary>
        /// Stored here only; setting it does not change the control's tab order.
        /// </summary>
        internal TTabOrder FTabOrder;     // TTabOrder
        
        internal int GetWAPWidth()
        {
            int result;     // Integer

            // Read on each call, so the value follows any later change to the control's width; the
            // other position getters work the same way.
            result = Control.Width;
            return result;
        }

        internal int GetWAPHeight()
        {
            int result;     // Integer

            result = Control.Height;
            return result;
        }

        internal int GetWAPLeft()
        {
            int result;     // Integer

            result = Control.Left;
            return result;
        }

        internal int GetWAPTop()
        {
            int result;     // Integer

            result = Control.Top;
            return result;
        }

        internal TTabOrder GetTabOrder()
        {
            TTabOrder result;     // TTabOrder

            result = FTabOrder;
            return result;
        }

        internal void SetTabOrder([In] TTabOrder AValue)
        {
            FTabOrder = AValue;
        }

        internal bool GetVisible()
        {
            bool result;     // Boolean

            result = FVisible;
            return result;
        }

        internal void SetVisible([In] bool AValue)
        {
            FVisible = AValue;
        }
        
        [Browsable(false)]
        public TControl Control
        {
            get
            {
                TControl result;     // TControl
                
                result = FControl;
                return result;
            }
        }

        public string RenderCSSClass(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext)
        {
            string result;     // String

            // The component name comes from its base component interface; for example, a component
            // named Button1 gives "Button1_Wrapper".
            result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(Component).ComponentName + string.Intern("_Wrapper");
            return result;
        }

        public string RenderStyle(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext)
        {
            IWBaseWAPInterfaces.IIWBaseWAPControl CI;     // IWBaseWAPInterfaces.IIWBaseWAPControl
            string result;     // String

            // Stays null when there is no container context or the container has no layout
            // manager, so no style is returned in that case.
            result = null;
            if (AComponentContext.ContainerContext != null && AComponentContext.ContainerContext.LayoutManager != null)
            {
                // The layout manager is cast to TIWWapContainerLayout and given this control's
                // base WAP interface to produce the style string.
                result = (AComponentContext.ContainerContext.LayoutManager as IWWapContainerLayout.TIWWapContainerLayout).RenderStyle(IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(Control));
            }
            CI = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(Control);
            return result;
        }
        
        public TIWBaseWAPControlImplementation(System.ComponentModel.Component AComponent)
            : base(AComponent)
        {
            // The as cast yields null instead of throwing when the component is not a TControl.
            FControl = AComponent as TControl;
        }

        public override void Dispose()
        {
            // Disposed_ stops a second Dispose call from running the base cleanup again.
            if (!Disposed_)
            {
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        // Properties
        [Browsable(false)]
        public int WAPWidth
        {
            get
            {
                int result;     // Integer
                
                result = GetWAPWidth();
                return result;
            }
        }
        
        [Browsable(false)]
        public int WAPHeight
        {
            get
            {
                int result;     // Integer
                
                result = GetWAPHeight();
                return result;
            }
        }
        
        [Browsable(false)]
        public int WAPLeft
        {
            get
            {
                int result;     // Integer
                
                result = GetWAPLeft();
                return result;
            }
        }
        
        [Browsable(false)]
        public int WAPTop
        {
            get
            {
                int result;     // Integer
                
                result = GetWAPTop();
                return result;
            }
        }
        
        [Browsable(false)]
        public TTabOrder TabOrder
        {
            get
            {
                TTabOrder result;     // Borland.Vcl.TTabOrder
                
                result = GetTabOrder();
                return result;
            }
            [param: In]
            set
            {
                SetTabOrder(value);
            }
        }
        
        [Browsable(false)]
        public bool Visible
        {
            get
            {
                bool result;     // Boolean
                
                result = GetVisible();
                return result;
            }
            [param: In]
            set
            {
                SetVisible(value);
            }
        }

        static TIWBaseWAPControlImplementation()
        {
            // Runs the type initializer of the IWBaseWAPControl unit class before this type is
            // first used.
            RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseWAPControl.Units.IWBaseWAPControl).TypeHandle);
        }
    } // TIWBaseWAPControlImplementation

}


namespace IWBaseWAPControl.Units
{
    using Borland.Delphi;
    
    [TUnitName("IWBaseWAPControl")]
    internal class IWBaseWAPControl
    {
    }
} // Units
