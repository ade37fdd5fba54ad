// The pieces of IWServerForAspNet40.cs (kept out of the build) whose classes are built from part 004
// (their other copies in 003 are kept out), moved here unchanged: the companion (metaclass) pieces of
// IWBaseRenderContext.TIWContainerContext, TIWBaseComponentContext and TIWBasePageContext (TIWAppForm's is in
// IWAppForm/TIWAppForm.Meta.cs).
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWBaseRenderContext
{
        public partial class TIWContainerContext : System.IDisposable
        {
                /// <summary>
                /// Class reference for TIWContainerContext. It sets no FClassParent, unlike the
                /// references in this document that derive from another class reference, and its
                /// Create always builds a TIWContainerContext for the given application.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIWContainerContext : TClassReference
                {
                        public static MetaTIWContainerContext Instance;
                        /// <summary>
                        /// FInstanceTypeHandle records which type this reference stands for. A
                        /// derived reference's constructor runs after this one, so it can overwrite
                        /// the handle with its own type.
                        /// </summary>
                        public MetaTIWContainerContext()
                        {
                                FInstanceTypeHandle = typeof(TIWContainerContext).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Instance is assigned first and only then is the outer class's static
                        /// constructor forced to run. Code in that constructor that reads
                        /// MetaTIWContainerContext.Instance therefore finds it already set rather
                        /// than null.
                        /// </summary>
                        static MetaTIWContainerContext()
                        {
                                Instance = new TIWContainerContext.MetaTIWContainerContext();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWContainerContext).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Create is virtual, so a derived reference can override it to build its
                        /// own context type. This one builds the concrete class directly and does
                        /// not go through FInstanceTypeHandle.
                        /// </summary>
                        public virtual object Create(IWApplication.TIWApplication AWebApplication)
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
                /// Class reference for TIWBaseComponentContext, laid out like
                /// MetaTIWContainerContext with a static Instance, a recorded type handle, no
                /// parent link and a virtual Create.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIWBaseComponentContext : TClassReference
                {
                        public static MetaTIWBaseComponentContext Instance;
                        public MetaTIWBaseComponentContext()
                        {
                                FInstanceTypeHandle = typeof(TIWBaseComponentContext).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Uses the same order as MetaTIWContainerContext: Instance is set before
                        /// TIWBaseComponentContext's static constructor is forced to run.
                        /// </summary>
                        static MetaTIWBaseComponentContext()
                        {
                                Instance = new TIWBaseComponentContext.MetaTIWBaseComponentContext();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWBaseComponentContext).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Passes the component and its container and page contexts straight to the
                        /// constructor, in that order. Null arguments reach the constructor
                        /// unchanged, since nothing here checks them.
                        /// </summary>
                        public virtual object Create(System.ComponentModel.Component AComponent, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
                        {
                                object instance = new TIWBaseComponentContext(AComponent, AContainerContext, APageContext);
                                return instance;
                        }
                }
        }
        
        public partial class TIWBasePageContext
        {
                /// <summary>
                /// Class reference for TIWBasePageContext. Like the other two, it records its type
                /// handle and sets no parent link.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIWBasePageContext : TClassReference
                {
                        public static MetaTIWBasePageContext Instance;
                        public MetaTIWBasePageContext()
                        {
                                FInstanceTypeHandle = typeof(TIWBasePageContext).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Instance is set before TIWBasePageContext's static constructor is forced
                        /// to run, so Instance can be read from there.
                        /// </summary>
                        static MetaTIWBasePageContext()
                        {
                                Instance = new TIWBasePageContext.MetaTIWBasePageContext();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWBasePageContext).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Builds a page context for the given web application. As with the
                        /// container context, it ignores FInstanceTypeHandle.
                        /// </summary>
                        public virtual object Create(IWApplication.TIWApplication AWebApplication)
                        {
                                object instance = new TIWBasePageContext(AWebApplication);
                                return instance;
                        }
                }
        }
}
