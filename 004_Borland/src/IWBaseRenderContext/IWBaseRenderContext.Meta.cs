// The pieces of IWServerForAspNet40.cs (kept out of the build) whose classes are built from part 004
// (their other copies in 003 are kept out), moved here unchanged: the companion (metaclass) pieces of
// IWBaseRenderContext.TIWContainerContext, TIWBaseComponentContext, TIWBasePageContext and IWAppForm.TIWAppForm.
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWBaseRenderContext
{
        public partial class TIWContainerContext : System.IDisposable
        {
                /// <summary>
                /// Companion for TIWContainerContext. Its factory needs the web application the
                /// context belongs to.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cx : __na21253d601aa31a4612b438b
                {
                        public static cx bgf;
                        public cx()
                        {
                                FInstanceTypeHandle = typeof(TIWContainerContext).TypeHandle;
                        }
                        
                        static cx()
                        {
                                bgf = new TIWContainerContext.cx();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWContainerContext).TypeHandle);
                        }
                        
                        public virtual object __n44d8890f883820620ec58307(IWApplication.TIWApplication AWebApplication)
                        {
                                object instance = new TIWContainerContext(AWebApplication);
                                return instance;
                        }
                }
        }
}

namespace IWBaseRenderContext
{
        public partial class TIWBaseComponentContext : System.IDisposable
        {
                /// <summary>
                /// Companion for TIWBaseComponentContext. Its factory takes the component together
                /// with its container context and page context.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class di : __na21253d601aa31a4612b438b
                {
                        public static di bgq;
                        public di()
                        {
                                FInstanceTypeHandle = typeof(TIWBaseComponentContext).TypeHandle;
                        }
                        
                        static di()
                        {
                                bgq = new TIWBaseComponentContext.di();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWBaseComponentContext).TypeHandle);
                        }
                        
                        public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AComponent, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
                        {
                                object instance = new TIWBaseComponentContext(AComponent, AContainerContext, APageContext);
                                return instance;
                        }
                }
        }
        
        public partial class TIWBasePageContext
        {
                /// <summary>
                /// Companion for TIWBasePageContext, built for one web application.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class dj : __na21253d601aa31a4612b438b
                {
                        public static dj bgr;
                        public dj()
                        {
                                FInstanceTypeHandle = typeof(TIWBasePageContext).TypeHandle;
                        }
                        
                        static dj()
                        {
                                bgr = new TIWBasePageContext.dj();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWBasePageContext).TypeHandle);
                        }
                        
                        public virtual object __n44d8890f883820620ec58307(IWApplication.TIWApplication AWebApplication)
                        {
                                object instance = new TIWBasePageContext(AWebApplication);
                                return instance;
                        }
                }
        }
}

namespace IWAppForm
{
        public partial class TIWAppForm : IWForm.TIWForm
        {
                /// <summary>
                /// Companion for TIWAppForm, chained to TIWForm's companion bgt.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class dk : IWForm.TIWForm.dl
                {
                        public static dk bgs;
                        public dk()
                        {
                                FInstanceTypeHandle = typeof(TIWAppForm).TypeHandle;
                                FClassParent = IWForm.TIWForm.dl.bgt;
                        }
                        
                        static dk()
                        {
                                bgs = new TIWAppForm.dk();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWAppForm).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Returns this companion's own shared instance. Code that asks a form for
                        /// its final class type gets TIWAppForm's companion rather than a base one.
                        /// </summary>
                        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
                        protected internal override __na21253d601aa31a4612b438b EndFormClassType()
                        {
                                __na21253d601aa31a4612b438b classType = bgs;
                                return classType;
                        }
                        
                        public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
                        {
                                object instance = new TIWAppForm(AOwner);
                                return instance;
                        }
                        
                        /// <summary>
                        /// ADummy and AOptions both default to 0. They are passed through as given.
                        /// </summary>
                        public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue((IWBaseForm.TIWBaseFormCreateMarker)0)] IWBaseForm.TIWBaseFormCreateMarker AOptions)
                        {
                                object instance = new TIWAppForm(AOwner, ADummy, AOptions);
                                return instance;
                        }
                }
        }
}
