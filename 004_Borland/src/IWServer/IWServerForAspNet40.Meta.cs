// The pieces of IWServerForAspNet40.cs (kept out of the build) whose classes are built from part 004 or stand
// nowhere else, moved here: the companion (metaclass) pieces of EDeviceNotSupported, the InStack,
// InGlobal and InStackDotNet classes, TIWContainer, TIWBaseContainer, the IWMarkupLanguageTag lists and TIWForm.
// The render-context and TIWAppForm pieces are in IWBaseRenderContext/IWBaseRenderContext.Meta.cs and
// IWAppForm/TIWAppForm.Meta.cs. Left out (their 003 copies are built):
// TIWLicense, EIdWrapperException, EIdNotSupportedInMicrosoftNET11, TIdSocketListDotNet, TIdSocketList, TIWModuleDsn,
// TIWRenderStream, TTempFileStream, TSafePlace.
// (Companion parents of EIWException/EInException are pointed at their built metaclass __ClassType.)
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWServer
{
        public partial class EDeviceNotSupported : IWException.EIWException
        {
                /// <summary>
                /// Class reference of EDeviceNotSupported, chained under EIWException's
                /// __ClassType. Its Create overloads override the parent's, so a caller holding bfn
                /// in a variable of the parent reference type still gets an EDeviceNotSupported
                /// back, typed object for the caller to cast.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class ce : IWException.EIWException.__ClassType
                {
                        /// <summary>
                        /// The single instance, stored by the static constructor. Because ce
                        /// declares an explicit static constructor, the first read of bfn from
                        /// outside runs that constructor before the value is returned.
                        /// </summary>
                        public static ce bfn;
                        /// <summary>
                        /// Parameterless so the static constructor can build bfn; it records which
                        /// type this reference creates and which reference is its parent.
                        /// </summary>
                        public ce()
                        {
                                FInstanceTypeHandle = typeof(EDeviceNotSupported).TypeHandle;
                                // Reading __ClassType.Instance first runs the static constructor
                                // of EIWException's reference if it has not run, so the parent
                                // link points at that built shared instance.
                                FClassParent = IWException.EIWException.__ClassType.Instance;
                        }
                        
                        /// <summary>
                        /// bfn is stored before EDeviceNotSupported's class constructor is forced.
                        /// Code run by that constructor, and by the IWServer unit constructor it
                        /// forces in turn, therefore reads bfn already set instead of null.
                        /// </summary>
                        static ce()
                        {
                                bfn = new EDeviceNotSupported.ce();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EDeviceNotSupported).TypeHandle);
                        }
                        
                        /// <summary>
                        /// The exception is only constructed here, not thrown; raising it is left
                        /// to whoever called Create.
                        /// </summary>
                        public override object Create([In] string AMsg)
                        {
                                object instance = new EDeviceNotSupported(AMsg);
                                return instance;
                        }
                        
                        /// <summary>
                        /// Maps to EDeviceNotSupported(), so the message is whatever EIWException's
                        /// parameterless constructor provides.
                        /// </summary>
                        public override object Create()
                        {
                                object instance = new EDeviceNotSupported();
                                return instance;
                        }
                        
                        /// <summary>
                        /// The inner exception is passed on unchanged, so the earlier failure stays
                        /// reachable through InnerException.
                        /// </summary>
                        public override object Create(string message, System.Exception innerException)
                        {
                                object instance = new EDeviceNotSupported(message, innerException);
                                return instance;
                        }
                }
        }
}

namespace InStack
{
        [TUnitName("InStack")]
        public partial class TInStack
        {
                /// <summary>
                /// Companion for TInStack. TInStackDotNet's companion uses its shared instance MetaTInStack.Instance
                /// as the parent.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTInStack : TClassReference
                {
                        /// <summary>
                        /// Shared TInStack reference. MetaTInStackDotNet reads it as its parent,
                        /// which runs this static constructor first.
                        /// </summary>
                        public static MetaTInStack Instance;
                        /// <summary>
                        /// Only FInstanceTypeHandle is set and FClassParent is never assigned here,
                        /// so TInStack's chain of references ends at this one, unlike the chained
                        /// references below it.
                        /// </summary>
                        public MetaTInStack()
                        {
                                FInstanceTypeHandle = typeof(TInStack).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Instance is stored before TInStack's own class constructor is forced, so
                        /// that constructor, if it reads Instance, finds it set.
                        /// </summary>
                        static MetaTInStack()
                        {
                                Instance = new TInStack.MetaTInStack();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TInStack).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Virtual and new at this level, and MetaTInStackDotNet overrides it to
                        /// build a TInStackDotNet. A call made through a MetaTInStack-typed
                        /// variable therefore makes whichever class the actual reference stands
                        /// for.
                        /// </summary>
                        public virtual object Create()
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
                /// Reference of EIdIPVersionUnsupported, one level under cj, the EInStackError
                /// reference, which itself sits under EInException's __ClassType. Its overrides
                /// replace cj's, so Create on bfq never builds a plain EInStackError.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class ci : EInStackError.cj
                {
                        /// <summary>
                        /// Holds the one ci that the static constructor makes.
                        /// </summary>
                        public static ci bfq;
                        public ci()
                        {
                                FInstanceTypeHandle = typeof(EIdIPVersionUnsupported).TypeHandle;
                                // Touching cj.bfr runs cj's static constructor if it has not run,
                                // so EInStackError's reference exists before this one links to it.
                                FClassParent = EInStackError.cj.bfr;
                        }
                        
                        static ci()
                        {
                                // The instance is stored first and EIdIPVersionUnsupported's class
                                // constructor is forced after, so that constructor's code finds
                                // bfq set.
                                bfq = new EIdIPVersionUnsupported.ci();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EIdIPVersionUnsupported).TypeHandle);
                        }
                        
                        /// <summary>
                        /// The three Create overloads mirror EIdIPVersionUnsupported's constructors
                        /// one for one: message only, none, and message with inner exception.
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
                /// Reference of EInStackError and parent of ci. Its overrides replace
                /// EInException.__ClassType's Create methods, so calls made through that base type
                /// on bfr build an EInStackError.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cj : InException.EInException.__ClassType
                {
                        /// <summary>
                        /// bfr is the value ci's constructor stores as its FClassParent.
                        /// </summary>
                        public static cj bfr;
                        public cj()
                        {
                                FInstanceTypeHandle = typeof(EInStackError).TypeHandle;
                                FClassParent = InException.EInException.__ClassType.Instance;
                        }
                        
                        static cj()
                        {
                                // Building bfr before forcing EInStackError's class constructor
                                // lets that constructor read bfr without finding it empty.
                                bfr = new EInStackError.cj();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EInStackError).TypeHandle);
                        }
                        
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
                                // As in the other references, the inner exception goes through
                                // unchanged.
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
                /// Companion for TIdCriticalSection, chained to TCriticalSection's companion MetaTCriticalSection.Instance.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIdCriticalSection : TCriticalSection.MetaTCriticalSection
                {
                        /// <summary>
                        /// Shared TIdCriticalSection reference, built by the static constructor
                        /// below.
                        /// </summary>
                        public static MetaTIdCriticalSection Instance;
                        /// <summary>
                        /// Links TIdCriticalSection's reference to TCriticalSection's;
                        /// MetaTCriticalSection itself has no parent link.
                        /// </summary>
                        public MetaTIdCriticalSection()
                        {
                                FInstanceTypeHandle = typeof(TIdCriticalSection).TypeHandle;
                                // Accessing MetaTCriticalSection.Instance runs TCriticalSection's companion static
                                // constructor first, if it has not run yet.
                                FClassParent = TCriticalSection.MetaTCriticalSection.Instance;
                        }
                        
                        /// <summary>
                        /// Declaration order plays no part: this reference may be touched before
                        /// MetaTCriticalSection. The constructor's read of
                        /// MetaTCriticalSection.Instance then brings the parent reference up first.
                        /// </summary>
                        static MetaTIdCriticalSection()
                        {
                                Instance = new TIdCriticalSection.MetaTIdCriticalSection();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIdCriticalSection).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Overrides MetaTCriticalSection.Create, so a MetaTCriticalSection-typed
                        /// variable holding this instance yields a TIdCriticalSection.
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
                /// Root reference for TCriticalSection. It sets only FInstanceTypeHandle and leaves
                /// FClassParent unassigned, and MetaTIdCriticalSection reads its Instance as
                /// parent.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTCriticalSection : TClassReference
                {
                        public static MetaTCriticalSection Instance;
                        public MetaTCriticalSection()
                        {
                                FInstanceTypeHandle = typeof(TCriticalSection).TypeHandle;
                        }
                        
                        /// <summary>
                        /// The CLR runs this at most once per application domain, on first use of
                        /// the class, and other threads wait until it finishes, so Instance is
                        /// built once.
                        /// </summary>
                        static MetaTCriticalSection()
                        {
                                Instance = new TCriticalSection.MetaTCriticalSection();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TCriticalSection).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Virtual and new at this level; MetaTIdCriticalSection overrides it.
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
                /// Reference of EIdNotASocket under cn, the EIdSocketError reference. It overrides
                /// all four of cn's creation methods, the error-code one included.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cm : EIdSocketError.cn
                {
                        /// <summary>
                        /// The one cm, stored by the static constructor.
                        /// </summary>
                        public static cm bfu;
                        public cm()
                        {
                                FInstanceTypeHandle = typeof(EIdNotASocket).TypeHandle;
                                // The parent is cn.bfv rather than EInException's reference, so
                                // following parents from EIdNotASocket passes EIdSocketError
                                // before EInException.
                                FClassParent = EIdSocketError.cn.bfv;
                        }
                        
                        static cm()
                        {
                                // Stored before EIdNotASocket's class constructor is forced.
                                bfu = new EIdNotASocket.cm();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EIdNotASocket).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Passes the error code, message and AKind unchanged to EIdNotASocket's
                        /// three-argument constructor. The attribute records 0 as AKind's default,
                        /// and the marker value is not examined here.
                        /// </summary>
                        public override object __nc50cd31e4c3bc72543aaac65([In] int AErr, [In] string AMsg, [In] [DefaultParameterValue((EIdSocketErrorCreateErrorMarker)0)] EIdSocketErrorCreateErrorMarker AKind)
                        {
                                object instance = new EIdNotASocket(AErr, AMsg, AKind);
                                return instance;
                        }
                        
                        /// <summary>
                        /// The remaining overloads match EIdNotASocket's message, parameterless and
                        /// message-with-inner constructors.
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
                /// Reference of EIdSocketError, directly under EInException's __ClassType. Besides
                /// the three exception Create overrides, it adds the error-code creation method
                /// that cm overrides.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class cn : InException.EInException.__ClassType
                {
                        /// <summary>
                        /// cm's constructor reads this as its parent.
                        /// </summary>
                        public static cn bfv;
                        public cn()
                        {
                                FInstanceTypeHandle = typeof(EIdSocketError).TypeHandle;
                                FClassParent = InException.EInException.__ClassType.Instance;
                        }
                        
                        static cn()
                        {
                                bfv = new EIdSocketError.cn();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (EIdSocketError).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Declared virtual rather than override, so the slot starts at cn. Only cn
                        /// and the references below it answer it, and on cm.bfu it builds an
                        /// EIdNotASocket.
                        /// </summary>
                        public virtual object __nc50cd31e4c3bc72543aaac65([In] int AErr, [In] string AMsg, [In] [DefaultParameterValue((EIdSocketErrorCreateErrorMarker)0)] EIdSocketErrorCreateErrorMarker AKind)
                        {
                                object instance = new EIdSocketError(AErr, AMsg, AKind);
                                return instance;
                        }
                        
                        /// <summary>
                        /// The message, parameterless and message-with-inner forms override
                        /// EInException.__ClassType's Create methods.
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
                /// Root reference for TIdPacketInfo, with no parent link; Create makes a
                /// TIdPacketInfo through its parameterless constructor.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIdPacketInfo : TClassReference
                {
                        public static MetaTIdPacketInfo Instance;
                        public MetaTIdPacketInfo()
                        {
                                FInstanceTypeHandle = typeof(TIdPacketInfo).TypeHandle;
                        }
                        
                        /// <summary>
                        /// Forcing TIdPacketInfo's class constructor after storing Instance makes
                        /// the class's static setup run as soon as its reference is first used,
                        /// even before any TIdPacketInfo is created.
                        /// </summary>
                        static MetaTIdPacketInfo()
                        {
                                Instance = new TIdPacketInfo.MetaTIdPacketInfo();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIdPacketInfo).TypeHandle);
                        }
                        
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
                /// Companion for TInStackDotNet, chained to TInStack's companion MetaTInStack.Instance.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTInStackDotNet : InStack.TInStack.MetaTInStack
                {
                        /// <summary>
                        /// Shared TInStackDotNet reference.
                        /// </summary>
                        public static MetaTInStackDotNet Instance;
                        public MetaTInStackDotNet()
                        {
                                FInstanceTypeHandle = typeof(TInStackDotNet).TypeHandle;
                                // Reading MetaTInStack.Instance builds TInStack's reference first
                                // if needed. This reference is also a MetaTInStack by inheritance,
                                // but the parent link points at the shared base instance, not at
                                // itself.
                                FClassParent = InStack.TInStack.MetaTInStack.Instance;
                        }
                        
                        static MetaTInStackDotNet()
                        {
                                Instance = new TInStackDotNet.MetaTInStackDotNet();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TInStackDotNet).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Overrides MetaTInStack.Create; the result is typed object but is a
                        /// TInStackDotNet, which implements IDisposable.
                        /// </summary>
                        public override object Create()
                        {
                                object instance = new TInStackDotNet();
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
                /// Reference of the abstract TIWContainer, under TIWBaseContainer's reference.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIWContainer : IWVCLBaseContainer.TIWBaseContainer.MetaTIWBaseContainer
                {
                        public static MetaTIWContainer Instance;
                        /// <summary>
                        /// FInstanceTypeHandle names TIWContainer itself here. A descendant
                        /// reference that sets its own type handle and keeps this Create makes its
                        /// own class.
                        /// </summary>
                        public MetaTIWContainer()
                        {
                                FInstanceTypeHandle = typeof(TIWContainer).TypeHandle;
                                FClassParent = IWVCLBaseContainer.TIWBaseContainer.MetaTIWBaseContainer.Instance;
                        }
                        
                        static MetaTIWContainer()
                        {
                                Instance = new TIWContainer.MetaTIWContainer();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWContainer).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Activator.CreateInstance with one argument binds to a public constructor
                        /// taking the owner. An exception thrown inside that constructor reaches
                        /// the caller wrapped in TargetInvocationException, unlike the plain new in
                        /// the other Create methods.
                        /// </summary>
                        public override object Create(System.ComponentModel.Component AOwner)
                        {
                                // TIWContainer is abstract: the class this reference stands for is created.
                                object instance = System.Activator.CreateInstance(System.Type.GetTypeFromHandle(FInstanceTypeHandle), new object[] { AOwner });
                                return instance;
                        }
                }
        }
}

namespace IWVCLBaseContainer
{
        public abstract partial class TIWBaseContainer : Borland.Vcl.TScrollingWinControl, IWBaseInterfaces.IIWInvisibleControlRenderer
        {
                /// <summary>
                /// Reference of the abstract TIWBaseContainer. MetaTIWContainer reads its Instance
                /// as parent, and it is chained in turn to TScrollingWinControl's reference.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIWBaseContainer : Borland.Vcl.TScrollingWinControl.MetaTScrollingWinControl
                {
                        public static MetaTIWBaseContainer Instance;
                        public MetaTIWBaseContainer()
                        {
                                FInstanceTypeHandle = typeof(TIWBaseContainer).TypeHandle;
                                FClassParent = Borland.Vcl.TScrollingWinControl.MetaTScrollingWinControl.Instance;
                        }
                        
                        static MetaTIWBaseContainer()
                        {
                                Instance = new TIWBaseContainer.MetaTIWBaseContainer();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWBaseContainer).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Same reflective creation as MetaTIWContainer.Create. The class made is
                        /// read from FInstanceTypeHandle at call time, so it follows whatever type
                        /// the actual reference set, with the owner as the only constructor
                        /// argument.
                        /// </summary>
                        public override object Create(System.ComponentModel.Component AOwner)
                        {
                                // TIWBaseContainer is abstract: the class this reference stands for is created.
                                object instance = System.Activator.CreateInstance(System.Type.GetTypeFromHandle(FInstanceTypeHandle), new object[] { AOwner });
                                return instance;
                        }
                }
        }
}

namespace IWMarkupLanguageTag
{
        public partial class TIWMarkupLanguageTagCollection : Borland.Vcl.TList, System.IDisposable
        {
                /// <summary>
                /// Reference of TIWMarkupLanguageTagCollection under TList's reference. Its
                /// two-argument Create is new here, and MetaTIWHTMLTagCollection overrides it to
                /// make a TIWHTMLTagCollection from the same parent element and tag class.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIWMarkupLanguageTagCollection : Borland.Vcl.TList.MetaTList
                {
                        public static MetaTIWMarkupLanguageTagCollection Instance;
                        public MetaTIWMarkupLanguageTagCollection()
                        {
                                FInstanceTypeHandle = typeof(TIWMarkupLanguageTagCollection).TypeHandle;
                                // MetaTIWHTMLTagCollection's constructor reads this class's
                                // Instance as its parent, and this constructor in turn reads
                                // TList's reference.
                                FClassParent = Borland.Vcl.TList.MetaTList.Instance;
                        }
                        
                        static MetaTIWMarkupLanguageTagCollection()
                        {
                                Instance = new TIWMarkupLanguageTagCollection.MetaTIWMarkupLanguageTagCollection();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWMarkupLanguageTagCollection).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Both arguments go to the constructor unchanged; nothing here checks
                        /// them.
                        /// </summary>
                        public virtual object Create(TIWMarkupLanguageElement AParentElement, TIWMarkupLanguageTag.TagMeta ATagClass)
                        {
                                object instance = new TIWMarkupLanguageTagCollection(AParentElement, ATagClass);
                                return instance;
                        }
                }
        }
        
        public partial class TIWTagParamsStringList : Borland.Vcl.TStringList
        {
                /// <summary>
                /// Reference of TIWTagParamsStringList under TStringList's reference. Its Create
                /// overrides the parameterless one, so a call through a MetaTStringList-typed
                /// variable holding this instance yields this list.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIWTagParamsStringList : Borland.Vcl.TStringList.MetaTStringList
                {
                        public static MetaTIWTagParamsStringList Instance;
                        public MetaTIWTagParamsStringList()
                        {
                                FInstanceTypeHandle = typeof(TIWTagParamsStringList).TypeHandle;
                                FClassParent = Borland.Vcl.TStringList.MetaTStringList.Instance;
                        }
                        
                        static MetaTIWTagParamsStringList()
                        {
                                Instance = new TIWTagParamsStringList.MetaTIWTagParamsStringList();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWTagParamsStringList).TypeHandle);
                        }
                        
                        public override object Create()
                        {
                                object instance = new TIWTagParamsStringList();
                                return instance;
                        }
                }
        }
}

namespace IWForm
{
        public partial class TIWForm : IWBaseHTMLForm.TIWBaseHTMLForm, IWHTML40Interfaces.IIWHTML40Container, IWHTML40Interfaces.IIWHTML40Form, IWBaseInterfaces.IIWBaseContainer
        {
                /// <summary>
                /// Companion for TIWForm. TIWAppForm's companion uses its shared instance MetaTIWForm.Instance as
                /// the parent.
                /// </summary>
                [ComVisible(false)]
                [CLSCompliant(false)]
                public class MetaTIWForm : IWBaseHTMLForm.TIWBaseHTMLForm.MetaTIWBaseHTMLForm
                {
                        public static MetaTIWForm Instance;
                        public MetaTIWForm()
                        {
                                FInstanceTypeHandle = typeof(TIWForm).TypeHandle;
                                // The parent link runs to TIWBaseHTMLForm's reference, placing
                                // this reference between that one and TIWAppForm's.
                                FClassParent = IWBaseHTMLForm.TIWBaseHTMLForm.MetaTIWBaseHTMLForm.Instance;
                        }
                        
                        static MetaTIWForm()
                        {
                                Instance = new TIWForm.MetaTIWForm();
                                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWForm).TypeHandle);
                        }
                        
                        /// <summary>
                        /// Create(AOwner) uses the owner-only constructor; CreateNew is the other
                        /// route and reaches the three-argument one.
                        /// </summary>
                        public override object Create(System.ComponentModel.Component AOwner)
                        {
                                object instance = new TIWForm(AOwner);
                                return instance;
                        }
                        
                        /// <summary>
                        /// ADummy and AOptions pass through unchanged. The attributes record 0 as
                        /// both defaults, and nothing here reads their values.
                        /// </summary>
                        public override object CreateNew(System.ComponentModel.Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue((IWBaseForm.TIWBaseFormCreateMarker)0)] IWBaseForm.TIWBaseFormCreateMarker AOptions)
                        {
                                object instance = new TIWForm(AOwner, ADummy, AOptions);
                                return instance;
                        }
                }
        }
}
