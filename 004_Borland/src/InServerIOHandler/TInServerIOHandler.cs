/*
 * Declares the component for the IO handler a server hands its accepted connections, along with
 * its class reference MetaTInServerIOHandler, whose two Create methods build an instance with or
 * without an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace InServerIOHandler
{
    /// <summary>
    /// The IO handler a server gives its accepted connections (the plain TCP one when a server has
    /// none of its own).
    /// </summary>
    [TUnitName("InServerIOHandler")]
    public class TInServerIOHandler : Component
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTInServerIOHandler : TClassReference
        {
            public static MetaTInServerIOHandler Instance;

            public MetaTInServerIOHandler()
            {
                FInstanceTypeHandle = typeof(TInServerIOHandler).TypeHandle;
            }

            /// <summary>
            /// Builds the single Instance and then forces TInServerIOHandler's static constructor
            /// to run, so the class is initialized before the reference is used.
            /// </summary>
            static MetaTInServerIOHandler()
            {
                Instance = new TInServerIOHandler.MetaTInServerIOHandler();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInServerIOHandler).TypeHandle);
            }

            public virtual object Create()
            {
                return new TInServerIOHandler();
            }

            public virtual object Create(Component AOwner)
            {
                return new TInServerIOHandler(AOwner);
            }
        }

        public TInServerIOHandler()
        {
        }

        /// <summary>
        /// TComponentHelper.Create attaches the new component to AOwner; the parameterless
        /// constructor makes no such call.
        /// </summary>
        public TInServerIOHandler(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
        }
    }
}
