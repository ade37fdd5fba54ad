/*
 * Each type here gets a nested class-reference object that stands for the type itself at run time,
 * so code can build instances by calling virtual construction methods on that object instead of
 * naming the type with new. Every nested class records the outer type's runtime handle, and most
 * also link to the class-reference object of the outer type's parent, so those links follow the
 * inheritance chain. Each nested class's static constructor stores one instance of itself in a
 * static field and then forces the outer type's static initialization. The construction methods
 * mirror the outer type's constructors and return the new object typed as object, so an override
 * in a derived reference yields a derived instance. The only method with real logic is the
 * socket-list Select override: it breaks a millisecond timeout into waits that still fit in an int
 * once multiplied by 1000, then swaps each list's sockets for the ready ones.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWServer
{
        [TUnitName("IWServer")]
        public partial class EDeviceNotSupported : IWException.EIWException
        {
                /// <summary>
                /// Class reference for EDeviceNotSupported. It extends the class-reference type bt
                /// of EIWException, so a call made through a bt-typed reference reaches these
                /// overrides and yields an EDeviceNotSupported.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class ce : IWException.EIWException.bt
                {
                        /// <summary>
                        /// The base bt constructor runs first. This body then replaces the handle
                        /// with this exception's own type, so type checks made through this
                        /// reference see EDeviceNotSupported and not its parent.
                        /// </summary>
                        public ce()
                        {
                                FInstanceTypeHandle = typeof(EDeviceNotSupported).TypeHandle;
                                // The parent link is whatever object bt.bfd holds. Following
                                // FClassParent from here therefore steps to the EIWException side
                                // of the chain.
                                FClassParent = IWException.EIWException.bt.bfd;
                        }
                        
                        /// <summary>
                        /// A static constructor runs at most once for its type. So bfn receives a
                        /// single ce, and later reads of bfn all see that same object.
                        /// </summary>
                        static ce()
                        {
                                bfn = new EDeviceNotSupported.ce();
                                // Forces EDeviceNotSupported's static constructor to run now, if
                                // it has not already. Its static state is then in place before the
                                // first instance is built through this reference.
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EDeviceNotSupported).TypeHandle);
                        }
                        
                        /// <summary>
                        /// The message-only overload passes AMsg through unchanged. It returns
                        /// object, so the caller has to cast to reach exception members.
                        /// </summary>
                        public override object Create([In] string AMsg)
                        {
                                object instance = new EDeviceNotSupported(AMsg);
                                return instance;
                        }
                        
                        /// <summary>
                        /// The parameterless overload matches the exception's no-argument
                        /// constructor. The new object is still returned typed as object.
                        /// </summary>
                        public override object Create()
                        {
                                object instance = new EDeviceNotSupported();
                                return instance;
                        }
                        
                        /// <summary>
                        /// The message-and-inner overload keeps the same order as the constructor
                        /// it calls: message first, then the wrapped exception.
                        /// </summary>
                        public override object Create(string message, System.Exception innerException)
                        {
                                object instance = new EDeviceNotSupported(message, innerException);
                                return instance;
                        }
                }
        }
}

namespace IWKlooch
{
        [TUnitName("IWKlooch")]
        public partial class TIWLicense : System.IDisposable
        {
                /// <summary>
                /// Class reference for TIWLicense. It derives from __na21253d601aa31a4612b438b, not
                /// from TClassReference, and it sets only the type handle with no parent link.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cf : __na21253d601aa31a4612b438b
                {
                        public cf()
                        {
                                FInstanceTypeHandle = typeof(TIWLicense).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Stores its single instance in bfo, then runs TIWLicense's static
                        /// constructor, so the outer type is initialized as soon as this reference
                        /// exists.
                        /// </summary>
                        static cf()
                        {
                                bfo = new TIWLicense.cf();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWLicense).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Declared virtual here rather than as an override, so a subclass of cf
                        /// can change how a TIWLicense is produced. It uses the no-argument
                        /// constructor.
                        /// </summary>
                        public virtual object __n44d8890f883820620ec58307()
                        {
                                object instance = new TIWLicense();
                                return instance;
                        }
                }
        }
}

namespace InStack
{
        [TUnitName("InStack")]
        public abstract partial class TInStack
        {
                /// <summary>
                /// Class reference for TInStack. Like cf it builds on __na21253d601aa31a4612b438b
                /// and records no parent link, so it is the top of the chain for the stack types.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cg : __na21253d601aa31a4612b438b
                {
                        public cg()
                        {
                                FInstanceTypeHandle = typeof(TInStack).TypeHandle;
                        }
                        
                        /// <summary>
                        /// bfp receives the single cg. cp, the reference for TInStackDotNet, later
                        /// reads bfp back as its own parent link.
                        /// </summary>
                        static cg()
                        {
                                bfp = new TInStack.cg();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TInStack).TypeHandle);
                        }
                        
                        /// <summary>
                        /// The same virtual method name as in cf, declared fresh here. cp derives
                        /// from cg but overrides Create and not this method.
                        /// </summary>
                        public virtual object __n44d8890f883820620ec58307()
                        {
                                object instance = new TInStack();
                                return instance;
                        }
                }
        }
        
        [TUnitName("InStack")]
        public partial class EIdIPVersionUnsupported : EInStackError
        {
                /// <summary>
                /// Class reference for EIdIPVersionUnsupported. It derives from EInStackError's
                /// reference cj, so this exception's chain runs through the stack-error level
                /// before reaching EInException.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class ci : EInStackError.cj
                {
                        public ci()
                        {
                                FInstanceTypeHandle = typeof(EIdIPVersionUnsupported).TypeHandle;
                                // bfr is filled by cj's static constructor with the single cj.
                                // That links this reference to EInStackError's reference.
                                FClassParent = EInStackError.cj.bfr;
                        }
                        
                        /// <summary>
                        /// Stores the single ci in bfq and then forces EIdIPVersionUnsupported's
                        /// static setup.
                        /// </summary>
                        static ci()
                        {
                                bfq = new EIdIPVersionUnsupported.ci();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EIdIPVersionUnsupported).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Passes the message straight through. Like the other overloads here, this
                        /// overrides a signature inherited through cj.
                        /// </summary>
                        public override object Create([In] string AMsg)
                        {
                                object instance = new EIdIPVersionUnsupported(AMsg);
                                return instance;
                        }
                        
                        public override object Create()
                        {
                                object instance = new EIdIPVersionUnsupported();
                                return instance;
                        }
                        
                        /// <summary>
                        /// Keeps the inner exception attached, so a caller that creates through the
                        /// reference still carries the original cause.
                        /// </summary>
                        public override object Create(string message, System.Exception innerException)
                        {
                                object instance = new EIdIPVersionUnsupported(message, innerException);
                                return instance;
                        }
                }
        }
        
        [TUnitName("InStack")]
        public partial class EInStackError : InException.EInException
        {
                /// <summary>
                /// Class reference for EInStackError. It is the base that ci and cr extend, and
                /// through bu its parent link points at EInException's side of the chain.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cj : InException.EInException.bu
                {
                        public cj()
                        {
                                FInstanceTypeHandle = typeof(EInStackError).TypeHandle;
                                // Reads bu.bfe as the parent. cn and cq read the same object, so
                                // several exception references share one parent link.
                                FClassParent = InException.EInException.bu.bfe;
                        }
                        
                        /// <summary>
                        /// Fills bfr, the field that ci and cr read as their parent link.
                        /// </summary>
                        static cj()
                        {
                                bfr = new EInStackError.cj();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EInStackError).TypeHandle);
                        }
                        
                        /// <summary>
                        /// The three overloads match EInStackError's message, parameterless and
                        /// message-plus-inner constructors, in that order.
                        /// </summary>
                        public override object Create([In] string AMsg)
                        {
                                object instance = new EInStackError(AMsg);
                                return instance;
                        }
                        
                        public override object Create()
                        {
                                object instance = new EInStackError();
                                return instance;
                        }
                        
                        public override object Create(string message, System.Exception innerException)
                        {
                                object instance = new EInStackError(message, innerException);
                                return instance;
                        }
                }
        }
}

namespace InGlobal
{
        [TUnitName("InGlobal")]
        public partial class TIdCriticalSection : TCriticalSection
        {
                /// <summary>
                /// Class reference for TIdCriticalSection, built on TCriticalSection's reference
                /// cl.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class ck : TCriticalSection.cl
                {
                        public ck()
                        {
                                FInstanceTypeHandle = typeof(TIdCriticalSection).TypeHandle;
                                // bft is filled by cl's static constructor, so the parent link
                                // here is the single cl.
                                FClassParent = TCriticalSection.cl.bft;
                        }
                        
                        /// <summary>
                        /// Stores the single ck in bfs, then runs TIdCriticalSection's static
                        /// constructor.
                        /// </summary>
                        static ck()
                        {
                                bfs = new TIdCriticalSection.ck();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIdCriticalSection).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Only the parameterless Create is overridden here, matching the single
                        /// Create that cl declares.
                        /// </summary>
                        public override object Create()
                        {
                                object instance = new TIdCriticalSection();
                                return instance;
                        }
                }
        }
        
        [TUnitName("InGlobal")]
        public partial class TCriticalSection
        {
                /// <summary>
                /// Class reference for TCriticalSection. It derives directly from TClassReference
                /// and sets no parent link, so it is a root of its chain.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cl : TClassReference
                {
                        public cl()
                        {
                                FInstanceTypeHandle = typeof(TCriticalSection).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Fills bft, which ck reads as its parent.
                        /// </summary>
                        static cl()
                        {
                                bft = new TCriticalSection.cl();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TCriticalSection).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Declared virtual here, so ck's override builds a TIdCriticalSection when
                        /// called through a cl-typed reference.
                        /// </summary>
                        public virtual object Create()
                        {
                                object instance = new TCriticalSection();
                                return instance;
                        }
                }
        }
}

namespace InStack
{
        [TUnitName("InStack")]
        public partial class EIdNotASocket : EIdSocketError
        {
                /// <summary>
                /// Class reference for EIdNotASocket, derived from EIdSocketError's reference cn.
                /// Besides the three message constructors it also overrides cn's error-code method.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cm : EIdSocketError.cn
                {
                        public cm()
                        {
                                FInstanceTypeHandle = typeof(EIdNotASocket).TypeHandle;
                                // bfv holds the single cn, filled by cn's static constructor.
                                FClassParent = EIdSocketError.cn.bfv;
                        }
                        
                        /// <summary>
                        /// Stores the single cm in bfu, then initializes EIdNotASocket.
                        /// </summary>
                        static cm()
                        {
                                bfu = new EIdNotASocket.cm();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EIdNotASocket).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Overrides the three-argument method that cn declares. The error number,
                        /// message and kind go unchanged to EIdNotASocket's matching constructor,
                        /// and AKind carries a recorded default of 0.
                        /// </summary>
                        public override object __nc50cd31e4c3bc72543aaac65([In] int AErr, [In] string AMsg, [In] [DefaultParameterValue((EIdSocketErrorCreateErrorMarker)0)] EIdSocketErrorCreateErrorMarker AKind)
                        {
                                object instance = new EIdNotASocket(AErr, AMsg, AKind);
                                return instance;
                        }
                        
                        /// <summary>
                        /// The message-only overload. Unlike the method above it carries no error
                        /// number.
                        /// </summary>
                        public override object Create([In] string AMsg)
                        {
                                object instance = new EIdNotASocket(AMsg);
                                return instance;
                        }
                        
                        public override object Create()
                        {
                                object instance = new EIdNotASocket();
                                return instance;
                        }
                        
                        /// <summary>
                        /// Message plus inner exception, passed through in the same order.
                        /// </summary>
                        public override object Create(string message, System.Exception innerException)
                        {
                                object instance = new EIdNotASocket(message, innerException);
                                return instance;
                        }
                }
        }
        
        [TUnitName("InStack")]
        public partial class EIdSocketError : InException.EInException
        {
                /// <summary>
                /// Class reference for EIdSocketError. It declares the three-argument error-code
                /// method that cm overrides and shares its parent link bu.bfe with cj and cq.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cn : InException.EInException.bu
                {
                        public cn()
                        {
                                FInstanceTypeHandle = typeof(EIdSocketError).TypeHandle;
                                FClassParent = InException.EInException.bu.bfe;
                        }
                        
                        /// <summary>
                        /// Fills bfv, which cm reads as its parent link.
                        /// </summary>
                        static cn()
                        {
                                bfv = new EIdSocketError.cn();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EIdSocketError).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Declared virtual here. A cn-typed reference that actually holds a cm
                        /// therefore builds an EIdNotASocket from the same error number, message
                        /// and kind.
                        /// </summary>
                        public virtual object __nc50cd31e4c3bc72543aaac65([In] int AErr, [In] string AMsg, [In] [DefaultParameterValue((EIdSocketErrorCreateErrorMarker)0)] EIdSocketErrorCreateErrorMarker AKind)
                        {
                                object instance = new EIdSocketError(AErr, AMsg, AKind);
                                return instance;
                        }
                        
                        /// <summary>
                        /// The three inherited overloads follow, each building an EIdSocketError.
                        /// </summary>
                        public override object Create([In] string AMsg)
                        {
                                object instance = new EIdSocketError(AMsg);
                                return instance;
                        }
                        
                        public override object Create()
                        {
                                object instance = new EIdSocketError();
                                return instance;
                        }
                        
                        public override object Create(string message, System.Exception innerException)
                        {
                                object instance = new EIdSocketError(message, innerException);
                                return instance;
                        }
                }
        }
        
        [TUnitName("InStack")]
        public partial class TIdPacketInfo
        {
                /// <summary>
                /// Class reference for TIdPacketInfo, derived straight from TClassReference with no
                /// parent link.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class co : TClassReference
                {
                        public co()
                        {
                                FInstanceTypeHandle = typeof(TIdPacketInfo).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Stores the single co in bfw, then runs TIdPacketInfo's static
                        /// constructor.
                        /// </summary>
                        static co()
                        {
                                bfw = new TIdPacketInfo.co();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIdPacketInfo).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Declared virtual, so a subclass reference can supply a derived
                        /// packet-info object.
                        /// </summary>
                        public virtual object Create()
                        {
                                object instance = new TIdPacketInfo();
                                return instance;
                        }
                }
        }
}

namespace InStackDotNet
{
        [TUnitName("InStackDotNet")]
        public partial class TInStackDotNet : InStack.TInStack, System.IDisposable
        {
                /// <summary>
                /// Class reference for TInStackDotNet. It extends cg, so its parent link is
                /// TInStack's reference.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cp : InStack.TInStack.cg
                {
                        public cp()
                        {
                                FInstanceTypeHandle = typeof(TInStackDotNet).TypeHandle;
                                // bfp holds the single cg, filled in cg's static constructor.
                                FClassParent = InStack.TInStack.cg.bfp;
                        }
                        
                        /// <summary>
                        /// Stores the single cp in bfx, then runs TInStackDotNet's static
                        /// constructor.
                        /// </summary>
                        static cp()
                        {
                                bfx = new TInStackDotNet.cp();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TInStackDotNet).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Overrides Create, not the method cg declares, so building through cp's
                        /// Create gives a TInStackDotNet.
                        /// </summary>
                        public override object Create()
                        {
                                object instance = new TInStackDotNet();
                                return instance;
                        }
                }
        }
}

namespace InException
{
        [TUnitName("InException")]
        public partial class EIdWrapperException : EInException
        {
                /// <summary>
                /// Class reference for EIdWrapperException, extending EInException's reference bu
                /// directly.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cq : EInException.bu
                {
                        public cq()
                        {
                                FInstanceTypeHandle = typeof(EIdWrapperException).TypeHandle;
                                // Shares bu.bfe as parent with cj and cn.
                                FClassParent = EInException.bu.bfe;
                        }
                        
                        /// <summary>
                        /// Stores the single cq in bfy, then initializes EIdWrapperException.
                        /// </summary>
                        static cq()
                        {
                                bfy = new EIdWrapperException.cq();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EIdWrapperException).TypeHandle);
                        }
                        
                        public override object Create([In] string AMsg)
                        {
                                object instance = new EIdWrapperException(AMsg);
                                return instance;
                        }
                        
                        public override object Create()
                        {
                                object instance = new EIdWrapperException();
                                return instance;
                        }
                        
                        /// <summary>
                        /// Message and inner exception pass straight through, so the wrapped
                        /// exception stays reachable on the new object.
                        /// </summary>
                        public override object Create(string message, System.Exception innerException)
                        {
                                object instance = new EIdWrapperException(message, innerException);
                                return instance;
                        }
                }
        }
}

namespace InStackDotNet
{
        [TUnitName("InStackDotNet")]
        public partial class EIdNotSupportedInMicrosoftNET11 : InStack.EInStackError
        {
                /// <summary>
                /// Class reference for EIdNotSupportedInMicrosoftNET11. It sits under
                /// EInStackError's reference cj, alongside ci.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cr : InStack.EInStackError.cj
                {
                        public cr()
                        {
                                FInstanceTypeHandle = typeof(EIdNotSupportedInMicrosoftNET11).TypeHandle;
                                // Parent link is bfr, the single cj.
                                FClassParent = InStack.EInStackError.cj.bfr;
                        }
                        
                        /// <summary>
                        /// Stores the single cr in bfz, then initializes the outer exception type.
                        /// </summary>
                        static cr()
                        {
                                bfz = new EIdNotSupportedInMicrosoftNET11.cr();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EIdNotSupportedInMicrosoftNET11).TypeHandle);
                        }
                        
                        /// <summary>
                        /// The three overloads mirror the exception's constructors: message, none,
                        /// and message with inner.
                        /// </summary>
                        public override object Create([In] string AMsg)
                        {
                                object instance = new EIdNotSupportedInMicrosoftNET11(AMsg);
                                return instance;
                        }
                        
                        public override object Create()
                        {
                                object instance = new EIdNotSupportedInMicrosoftNET11();
                                return instance;
                        }
                        
                        public override object Create(string message, System.Exception innerException)
                        {
                                object instance = new EIdNotSupportedInMicrosoftNET11(message, innerException);
                                return instance;
                        }
                }
        }
        
        [TUnitName("InStackDotNet")]
        public partial class TIdSocketListDotNet : InStack.TIdSocketList
        {
                /// <summary>
                /// Class reference for TIdSocketListDotNet. It extends TIdSocketList's reference ct
                /// and supplies the working Select.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cs : InStack.TIdSocketList.ct
                {
                        public cs()
                        {
                                FInstanceTypeHandle = typeof(TIdSocketListDotNet).TypeHandle;
                                // bgb holds the single ct, filled by ct's static constructor.
                                FClassParent = InStack.TIdSocketList.ct.bgb;
                        }
                        
                        /// <summary>
                        /// Stores the single cs in bga, then runs TIdSocketListDotNet's static
                        /// constructor.
                        /// </summary>
                        static cs()
                        {
                                bga = new TIdSocketListDotNet.cs();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIdSocketListDotNet).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Builds a TIdSocketListDotNet through its parameterless constructor.
                        /// </summary>
                        public override object Create()
                        {
                                object instance = new TIdSocketListDotNet();
                                return instance;
                        }
                        
                        /// <summary>
                        /// Waits until a socket in one of the three lists is ready, then replaces
                        /// each list's sockets with only the ones that turned out ready. ATimeout
                        /// is in milliseconds. -2 means wait with no limit. Zero polls once without
                        /// waiting. Any other value below zero makes no wait call and returns false.
                        /// </summary>
                        public override bool Select(InStack.TIdSocketList AReadList, InStack.TIdSocketList AWriteList, InStack.TIdSocketList AExceptList, [In] [DefaultParameterValue(-2)] int ATimeout)
                        {
                                // Gathers the three list arguments into one local value that is
                                // passed by reference to aky. The code after the wait reads the
                                // lists back from this value, not from the parameters.
                                b66baea7f4f38639 lists;
                                lists.AExceptList = AExceptList;
                                lists.AWriteList = AWriteList;
                                lists.AReadList = AReadList;
                                // Stays false unless a call to aky reports true. That is why a
                                // negative timeout other than -2, which makes no call, returns
                                // false.
                                bool result = false;
                                int remaining;
                                System.Exception error;
                                // These start null, and aky receives them by reference to fill.
                                // After the wait they become the lists' new socket collections.
                                System.Collections.ArrayList readSockets = null, writeSockets = null, exceptSockets = null;

                                try {
                                        // With -2, each call passes int.MaxValue and the loop
                                        // repeats while aky returns false. Control leaves only
                                        // once aky reports true or an exception escapes.
                                        if (ATimeout == -2) {
                                                do {
                                                        result = TIdSocketListDotNet.aky(ref lists, ref readSockets, ref writeSockets, ref exceptSockets, int.MaxValue);
                                                } while (!result);
                                        }
                                        else {
                                                // remaining counts the milliseconds still to wait.
                                                // It is multiplied by 1000 before each call to aky.
                                                remaining = ATimeout;
                                                // 2147483 is the largest count whose product with
                                                // 1000 (2147483000) still fits under int.MaxValue
                                                // (2147483647), so longer timeouts are waited out in
                                                // chunks of that size. Example: with ATimeout
                                                // 5000000 there are two chunk calls, leaving 2852517
                                                // and then 705034, and the final call below passes
                                                // 705034000.
                                                if (remaining >= 2147483) {
                                                        do {
                                                                // The constant product 2147483000 is computed at
                                                                // compile time and fits in an int, so this argument
                                                                // never overflows.
                                                                result = TIdSocketListDotNet.aky(ref lists, ref readSockets, ref writeSockets, ref exceptSockets, (2147483 * 1000));
                                                                if (result) {
                                                                        // A ready socket ends the chunking at once. The
                                                                        // remainder is then skipped because the check below
                                                                        // requires result to be false.
                                                                        break;
                                                                }
                                                                // Cannot overflow, because the loop only runs while
                                                                // remaining is at least 2147483. Were the checked
                                                                // context to throw, the OverflowException would go
                                                                // to the general handler below.
                                                                remaining = checked(remaining - 2147483);
                                                        } while (remaining >= 2147483);
                                                }
                                                // Handles the leftover after chunking, or the whole
                                                // wait when ATimeout was below 2147483. An exact
                                                // multiple such as 2147483 ends with remaining 0,
                                                // which gives one final call with 0.
                                                if (!result && remaining >= 0) {
                                                        // Here remaining is at most 2147482, so the product
                                                        // stays at or below 2147482000 and the checked
                                                        // multiply does not throw.
                                                        result = TIdSocketListDotNet.aky(ref lists, ref readSockets, ref writeSockets, ref exceptSockets, checked(remaining * 1000));
                                                }
                                        }
                                        // Each list passed in must be a TIdSocketListDotNet. The
                                        // as cast gives null otherwise, and reaching FSockets
                                        // through it then throws into the general handler below. A
                                        // null list argument is simply skipped.
                                        if (lists.AReadList != null) {
                                                // The old collection is freed before the field takes
                                                // the collection aky filled. The list then holds
                                                // only the sockets that were ready.
                                                Borland.Delphi.TObjectHelper.Free((lists.AReadList as TIdSocketListDotNet).FSockets);
                                                (lists.AReadList as TIdSocketListDotNet).FSockets = readSockets;
                                        }
                                        // The write list is handled the same way as the read list,
                                        // using writeSockets.
                                        if (lists.AWriteList != null) {
                                                Borland.Delphi.TObjectHelper.Free((lists.AWriteList as TIdSocketListDotNet).FSockets);
                                                (lists.AWriteList as TIdSocketListDotNet).FSockets = writeSockets;
                                        }
                                        // The exception list gets exceptSockets in the same way.
                                        if (lists.AExceptList != null) {
                                                Borland.Delphi.TObjectHelper.Free((lists.AExceptList as TIdSocketListDotNet).FSockets);
                                                (lists.AExceptList as TIdSocketListDotNet).FSockets = exceptSockets;
                                        }
                                } catch (System.ArgumentNullException nullException) {
                                        // An ArgumentNullException from any step above ends Select
                                        // with false instead of propagating. ExceptObject holds
                                        // that exception only while this handler runs.
                                        Borland.Delphi.Units.System.ExceptObject = nullException;
                                        result = false;
                                        // Cleared so the exception object is not left recorded
                                        // after the handler has dealt with it.
                                        Borland.Delphi.Units.System.ExceptObject = null;
                                } catch (System.Exception e) {
                                        // In this branch ExceptObject is set and left set. The
                                        // catch exits by throwing, so nothing later clears it.
                                        Borland.Delphi.Units.System.ExceptObject = e;
                                        error = e;
                                        // GDotNETStack and the caught error go to
                                        // cf8d0af2080c8613, and whatever exception it returns is
                                        // thrown in place of the original.
                                        throw InStackDotNet.Units.InStackDotNet.cf8d0af2080c8613(InStackDotNet.Units.InStackDotNet.GDotNETStack, error);
                                }
                                // Reached after a completed wait or after the
                                // ArgumentNullException handler, with result already set on either
                                // path.
                                return result;
                        }
                }
        }
}

namespace InStack
{
        [TUnitName("InStack")]
        public abstract partial class TIdSocketList : System.IDisposable
        {
                /// <summary>
                /// Class reference for TIdSocketList. Select is declared on this reference, not on
                /// the list instances, so callers reach it through a class-reference object, and cs
                /// supplies the override that actually waits.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class ct : TClassReference
                {
                        public ct()
                        {
                                FInstanceTypeHandle = typeof(TIdSocketList).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Fills bgb, which cs reads as its parent link, then runs TIdSocketList's
                        /// static constructor.
                        /// </summary>
                        static ct()
                        {
                                bgb = new TIdSocketList.ct();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIdSocketList).TypeHandle);
                        }
                        
                        public virtual object Create()
                        {
                                object instance = new TIdSocketList();
                                return instance;
                        }
                        
                        /// <summary>
                        /// The base version makes no wait and returns false, leaving all three
                        /// lists unchanged. ATimeout carries a recorded default of -2, the value cs
                        /// treats as waiting without a limit.
                        /// </summary>
                        public virtual bool Select(TIdSocketList AReadList, TIdSocketList AWriteList, TIdSocketList AExceptList, [In] [DefaultParameterValue(-2)] int ATimeout)
                        {
                                bool result = false;
                                return result;
                        }
                }
        }
}

namespace IWFormDsn
{
        [TUnitName("IWFormDsn")]
        public abstract partial class TIWModuleDsn : IWContainer.TIWContainer
        {
                /// <summary>
                /// Class reference for TIWModuleDsn, derived from TIWContainer's reference cv.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cu : IWContainer.TIWContainer.cv
                {
                        public cu()
                        {
                                FInstanceTypeHandle = typeof(TIWModuleDsn).TypeHandle;
                                // bgd holds the single cv, filled in cv's static constructor.
                                FClassParent = IWContainer.TIWContainer.cv.bgd;
                        }
                        
                        /// <summary>
                        /// Stores the single cu in bgc, then runs TIWModuleDsn's static
                        /// constructor.
                        /// </summary>
                        static cu()
                        {
                                bgc = new TIWModuleDsn.cu();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWModuleDsn).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Create takes the owning Component, like every container and form
                        /// reference in this file, and passes it on unchanged.
                        /// </summary>
                        public override object Create(System.ComponentModel.Component AOwner)
                        {
                                object instance = new TIWModuleDsn(AOwner);
                                return instance;
                        }
                }
        }
}

namespace IWContainer
{
        [TUnitName("IWContainer")]
        public abstract partial class TIWContainer : IWVCLBaseContainer.TIWBaseContainer, IWBaseInterfaces.IIWBaseContainer
        {
                /// <summary>
                /// Class reference for TIWContainer. It sits between cu below and cw,
                /// TIWBaseContainer's reference, above.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cv : IWVCLBaseContainer.TIWBaseContainer.cw
                {
                        public cv()
                        {
                                FInstanceTypeHandle = typeof(TIWContainer).TypeHandle;
                                // Parent link is bge, the single cw.
                                FClassParent = IWVCLBaseContainer.TIWBaseContainer.cw.bge;
                        }
                        
                        /// <summary>
                        /// Fills bgd, which cu reads as its parent link.
                        /// </summary>
                        static cv()
                        {
                                bgd = new TIWContainer.cv();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWContainer).TypeHandle);
                        }
                        
                        public override object Create(System.ComponentModel.Component AOwner)
                        {
                                object instance = new TIWContainer(AOwner);
                                return instance;
                        }
                }
        }
}

namespace IWVCLBaseContainer
{
        [TUnitName("IWVCLBaseContainer")]
        public abstract partial class TIWBaseContainer : Borland.Vcl.TScrollingWinControl, IWBaseInterfaces.IIWInvisibleControlRenderer
        {
                /// <summary>
                /// Class reference for TIWBaseContainer. It derives from the VCL metaclass
                /// MetaTScrollingWinControl, so the container chain passes into the library's own
                /// class references here.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cw : Borland.Vcl.TScrollingWinControl.MetaTScrollingWinControl
                {
                        public cw()
                        {
                                FInstanceTypeHandle = typeof(TIWBaseContainer).TypeHandle;
                                // The parent link is that library metaclass's shared Instance, not
                                // a field filled in this file.
                                FClassParent = Borland.Vcl.TScrollingWinControl.MetaTScrollingWinControl.Instance;
                        }
                        
                        /// <summary>
                        /// Stores the single cw in bge, then initializes TIWBaseContainer.
                        /// </summary>
                        static cw()
                        {
                                bge = new TIWBaseContainer.cw();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWBaseContainer).TypeHandle);
                        }
                        
                        public override object Create(System.ComponentModel.Component AOwner)
                        {
                                object instance = new TIWBaseContainer(AOwner);
                                return instance;
                        }
                }
        }
}

namespace IWBaseRenderContext
{
        [TUnitName("IWBaseRenderContext")]
        public partial class TIWContainerContext : System.IDisposable
        {
                /// <summary>
                /// Class reference for TIWContainerContext. It is a root on TClassReference with no
                /// parent link.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cx : TClassReference
                {
                        public cx()
                        {
                                FInstanceTypeHandle = typeof(TIWContainerContext).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Stores the single cx in bgf, then runs TIWContainerContext's static
                        /// constructor.
                        /// </summary>
                        static cx()
                        {
                                bgf = new TIWContainerContext.cx();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWContainerContext).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Declared virtual. The application object passes unchanged to the
                        /// constructor.
                        /// </summary>
                        public virtual object Create(IWApplication.TIWApplication AWebApplication)
                        {
                                object instance = new TIWContainerContext(AWebApplication);
                                return instance;
                        }
                }
        }
}

namespace IWStreams
{
        [TUnitName("IWStreams")]
        public partial class TIWRenderStream : Borland.Vcl.TStream, System.IDisposable
        {
                /// <summary>
                /// Class reference for TIWRenderStream, built on the library's MetaTStream with
                /// that metaclass's Instance as parent.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class db : Borland.Vcl.TStream.MetaTStream
                {
                        public db()
                        {
                                FInstanceTypeHandle = typeof(TIWRenderStream).TypeHandle;
                                FClassParent = Borland.Vcl.TStream.MetaTStream.Instance;
                        }
                        
                        /// <summary>
                        /// Stores the single db in bgj, then initializes TIWRenderStream.
                        /// </summary>
                        static db()
                        {
                                bgj = new TIWRenderStream.db();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWRenderStream).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Overrides MetaTStream's parameterless Create, so creating through a
                        /// stream reference that holds db yields a TIWRenderStream.
                        /// </summary>
                        public override object Create()
                        {
                                object instance = new TIWRenderStream();
                                return instance;
                        }
                }
        }
        
        [TUnitName("IWStreams")]
        public partial class TTempFileStream : Borland.Vcl.TFileStream
        {
                /// <summary>
                /// Class reference for TTempFileStream on MetaTFileStream. It has four construction
                /// methods: one declared here and three overriding the file-stream signatures.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class dc : Borland.Vcl.TFileStream.MetaTFileStream
                {
                        public dc()
                        {
                                FInstanceTypeHandle = typeof(TTempFileStream).TypeHandle;
                                FClassParent = Borland.Vcl.TFileStream.MetaTFileStream.Instance;
                        }
                        
                        /// <summary>
                        /// Stores the single dc in bgk, then runs TTempFileStream's static
                        /// constructor.
                        /// </summary>
                        static dc()
                        {
                                bgk = new TTempFileStream.dc();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TTempFileStream).TypeHandle);
                        }
                        
                        /// <summary>
                        /// The parameterless Create is virtual, not an override, so it is new at
                        /// this level and not reached through a MetaTFileStream-typed call.
                        /// </summary>
                        public virtual object Create()
                        {
                                object instance = new TTempFileStream();
                                return instance;
                        }
                        
                        /// <summary>
                        /// FileName and Mode pass unchanged to the matching constructor.
                        /// </summary>
                        public override object Create([In] string FileName, ushort Mode)
                        {
                                object instance = new TTempFileStream(FileName, Mode);
                                return instance;
                        }
                        
                        /// <summary>
                        /// This overload also forwards Rights, after the name and the mode.
                        /// </summary>
                        public override object Create([In] string FileName, ushort Mode, uint Rights)
                        {
                                object instance = new TTempFileStream(FileName, Mode, Rights);
                                return instance;
                        }
                        
                        /// <summary>
                        /// Wraps an existing System.IO.Stream instead of opening a file by name.
                        /// </summary>
                        public override object Create(System.IO.Stream AHandle)
                        {
                                object instance = new TTempFileStream(AHandle);
                                return instance;
                        }
                }
        }
}

namespace IWServerControllerBase
{
        [TUnitName("IWServerControllerBase")]
        public partial class TSafePlace
        {
                /// <summary>
                /// Class reference for TSafePlace. It is a root on TClassReference with no parent
                /// link.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class dd : TClassReference
                {
                        public dd()
                        {
                                FInstanceTypeHandle = typeof(TSafePlace).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Stores the single dd in bgl, then runs TSafePlace's static constructor.
                        /// </summary>
                        static dd()
                        {
                                bgl = new TSafePlace.dd();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TSafePlace).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Declared virtual, so a derived reference can replace how a TSafePlace is
                        /// built.
                        /// </summary>
                        public virtual object Create()
                        {
                                object instance = new TSafePlace();
                                return instance;
                        }
                }
        }
}

namespace IWMarkupLanguageTag
{
        [TUnitName("IWMarkupLanguageTag")]
        public partial class TIWMarkupLanguageTagCollection : Borland.Vcl.TList, System.IDisposable
        {
                /// <summary>
                /// Class reference for TIWMarkupLanguageTagCollection, on the library's MetaTList
                /// with that metaclass's Instance as parent.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class de : Borland.Vcl.TList.MetaTList
                {
                        public de()
                        {
                                FInstanceTypeHandle = typeof(TIWMarkupLanguageTagCollection).TypeHandle;
                                FClassParent = Borland.Vcl.TList.MetaTList.Instance;
                        }
                        
                        /// <summary>
                        /// Stores the single de in bgm, then initializes the collection type.
                        /// </summary>
                        static de()
                        {
                                bgm = new TIWMarkupLanguageTagCollection.de();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWMarkupLanguageTagCollection).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Overrides a two-argument Create. The parent element and ATagClass, typed
                        /// as TIWMarkupLanguageTag.cz, both go unchanged to the constructor.
                        /// </summary>
                        public override object Create(TIWMarkupLanguageElement AParentElement, TIWMarkupLanguageTag.cz ATagClass)
                        {
                                object instance = new TIWMarkupLanguageTagCollection(AParentElement, ATagClass);
                                return instance;
                        }
                }
        }
        
        [TUnitName("IWMarkupLanguageTag")]
        public partial class TIWTagParamsStringList : Borland.Vcl.TStringList
        {
                /// <summary>
                /// Class reference for TIWTagParamsStringList, on MetaTStringList with that
                /// metaclass's Instance as parent.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class dh : Borland.Vcl.TStringList.MetaTStringList
                {
                        public dh()
                        {
                                FInstanceTypeHandle = typeof(TIWTagParamsStringList).TypeHandle;
                                FClassParent = Borland.Vcl.TStringList.MetaTStringList.Instance;
                        }
                        
                        /// <summary>
                        /// Stores the single dh in bgp, then runs TIWTagParamsStringList's static
                        /// constructor.
                        /// </summary>
                        static dh()
                        {
                                bgp = new TIWTagParamsStringList.dh();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWTagParamsStringList).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Overrides the string list's parameterless Create, so the object returned
                        /// is the tag-parameter list type.
                        /// </summary>
                        public override object Create()
                        {
                                object instance = new TIWTagParamsStringList();
                                return instance;
                        }
                }
        }
}

namespace IWBaseRenderContext
{
        [TUnitName("IWBaseRenderContext")]
        public partial class TIWBaseComponentContext : System.IDisposable
        {
                /// <summary>
                /// Class reference for TIWBaseComponentContext. It is a root on TClassReference
                /// with no parent link.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class di : TClassReference
                {
                        public di()
                        {
                                FInstanceTypeHandle = typeof(TIWBaseComponentContext).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Stores the single di in bgq, then initializes TIWBaseComponentContext.
                        /// </summary>
                        static di()
                        {
                                bgq = new TIWBaseComponentContext.di();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWBaseComponentContext).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Takes the component plus a container context and a page context, the
                        /// types whose references are cx and dj. All three go to the constructor in
                        /// the same order.
                        /// </summary>
                        public virtual object Create(System.ComponentModel.Component AComponent, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
                        {
                                object instance = new TIWBaseComponentContext(AComponent, AContainerContext, APageContext);
                                return instance;
                        }
                }
        }
        
        [TUnitName("IWBaseRenderContext")]
        public partial class TIWBasePageContext
        {
                /// <summary>
                /// Class reference for TIWBasePageContext. It is a root with no parent link.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class dj : TClassReference
                {
                        public dj()
                        {
                                FInstanceTypeHandle = typeof(TIWBasePageContext).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Stores the single dj in bgr, then runs TIWBasePageContext's static
                        /// constructor.
                        /// </summary>
                        static dj()
                        {
                                bgr = new TIWBasePageContext.dj();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWBasePageContext).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Like cx's Create, this takes only the application object.
                        /// </summary>
                        public virtual object Create(IWApplication.TIWApplication AWebApplication)
                        {
                                object instance = new TIWBasePageContext(AWebApplication);
                                return instance;
                        }
                }
        }
}

namespace IWAppForm
{
        [TUnitName("IWAppForm")]
        public partial class TIWAppForm : IWForm.TIWForm
        {
                /// <summary>
                /// Class reference for TIWAppForm, derived from TIWForm's reference dl. It
                /// overrides both of dl's construction methods and also reports its own form class.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class dk : IWForm.TIWForm.dl
                {
                        public dk()
                        {
                                FInstanceTypeHandle = typeof(TIWAppForm).TypeHandle;
                                // bgt holds the single dl, filled in dl's static constructor.
                                FClassParent = IWForm.TIWForm.dl.bgt;
                        }
                        
                        /// <summary>
                        /// Fills bgs, the field that EndFormClassType below returns.
                        /// </summary>
                        static dk()
                        {
                                bgs = new TIWAppForm.dk();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWAppForm).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Returns bgs, the object this class's static constructor stored. Calling
                        /// it through this reference therefore yields the TIWAppForm reference
                        /// itself.
                        /// </summary>
                        [return: TAliasType(typeof(TClassReference))]
                        protected internal override TClassReference EndFormClassType()
                        {
                                TClassReference classType = bgs;
                                return classType;
                        }
                        
                        /// <summary>
                        /// Builds the form from its owner alone.
                        /// </summary>
                        public override object Create(System.ComponentModel.Component AOwner)
                        {
                                object instance = new TIWAppForm(AOwner);
                                return instance;
                        }
                        
                        /// <summary>
                        /// The second way to build a form: ADummy and AOptions pass through with
                        /// the owner, and both carry recorded defaults of 0.
                        /// </summary>
                        public override object CreateNew(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue((IWBaseForm.TIWBaseFormCreateMarker)0)] IWBaseForm.TIWBaseFormCreateMarker AOptions)
                        {
                                object instance = new TIWAppForm(AOwner, ADummy, AOptions);
                                return instance;
                        }
                }
        }
}

namespace IWForm
{
        [TUnitName("IWForm")]
        public partial class TIWForm : IWBaseHTMLForm.TIWBaseHTMLForm, IWHTML40Interfaces.IIWHTML40Container, IWHTML40Interfaces.IIWHTML40Form, IWBaseInterfaces.IIWBaseContainer
        {
                /// <summary>
                /// Class reference for TIWForm, on the library's MetaTIWBaseHTMLForm with that
                /// metaclass's Instance as parent. dk extends it for TIWAppForm.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class dl : IWBaseHTMLForm.TIWBaseHTMLForm.MetaTIWBaseHTMLForm
                {
                        public dl()
                        {
                                FInstanceTypeHandle = typeof(TIWForm).TypeHandle;
                                FClassParent = IWBaseHTMLForm.TIWBaseHTMLForm.MetaTIWBaseHTMLForm.Instance;
                        }
                        
                        /// <summary>
                        /// Fills bgt, which dk reads as its parent link, then runs TIWForm's static
                        /// constructor.
                        /// </summary>
                        static dl()
                        {
                                bgt = new TIWForm.dl();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWForm).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Overrides the owner-only Create. dk overrides it again, so a dl-typed
                        /// reference holding a dk builds a TIWAppForm.
                        /// </summary>
                        public override object Create(System.ComponentModel.Component AOwner)
                        {
                                object instance = new TIWForm(AOwner);
                                return instance;
                        }
                        
                        /// <summary>
                        /// The owner, ADummy and AOptions pass unchanged to TIWForm's
                        /// three-argument constructor.
                        /// </summary>
                        public override object CreateNew(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue((IWBaseForm.TIWBaseFormCreateMarker)0)] IWBaseForm.TIWBaseFormCreateMarker AOptions)
                        {
                                object instance = new TIWForm(AOwner, ADummy, AOptions);
                                return instance;
                        }
                }
        }
}
