/*
 * Gives each type here a nested companion class, __ClassType, whose single object acts as a class
 * reference. Each companion records the outer type's runtime type handle, may link to its parent
 * type's class object, and builds instances through virtual Create methods. Each companion's
 * static constructor stores that object in a static Instance field and then runs the outer type's
 * own type initializer. Companions that derive from another companion set FClassParent from that
 * companion's Instance, so the parent links follow the inheritance of the outer types, for example
 * EIdPackageSizeTooBig to EInSocketHandleError to EInException. On abstract types Create returns
 * null, so code holding a class object can only build an instance through a subclass's companion.
 */
namespace IWVCLComponent {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    public partial class TIWVCLDataModule : TDataModule {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : TDataModule.__ClassType {
            /// <summary>
            /// Holds the single class object for TIWVCLDataModule. Only the static constructor
            /// below assigns it, and C# runs that constructor before the first read of this field.
            /// </summary>
            public static __ClassType Instance;
            /// <summary>
            /// Sets the two links that make this object a class reference: the runtime type handle
            /// of the outer data module type, and the class object of its parent, TDataModule.
            /// </summary>
            public __ClassType() {
                FInstanceTypeHandle = typeof(IWVCLComponent.TIWVCLDataModule).TypeHandle;
                // If TDataModule.__ClassType's static constructor has not run yet, reading its
                // Instance runs it first, so this link points at that companion's one object.
                FClassParent = Borland.Vcl.TDataModule.__ClassType.Instance;
            }
            /// <summary>
            /// Creates the single object before running the outer type's initializer, so Instance
            /// is already set when any code in TIWVCLDataModule's type initializer runs.
            /// </summary>
            static __ClassType() {
                Instance = new IWVCLComponent.TIWVCLDataModule.__ClassType();
                // RunClassConstructor runs a type's static constructor at most once per
                // application domain. Calling it again, or after the initializer has already run,
                // does nothing, so first use of this companion also initializes the data module
                // type.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.TIWVCLDataModule).TypeHandle);
            }
            /// <summary>
            /// Works as a virtual constructor. A caller holding this object through a TDataModule
            /// companion reference reaches this override by the object's run-time type and gets a
            /// TIWVCLDataModule built with AOwner. The result is typed object, so the caller casts
            /// it.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner) {
                object Result;
                Result = new IWVCLComponent.TIWVCLDataModule(AOwner);
                return Result;
            }
            /// <summary>
            /// Builds the data module through the constructor overload that takes a number and a
            /// third, type-marked argument. Only AOwner and Dummy are passed on. CreateOptions is
            /// read nowhere, so every option value a caller gives leads to the same constructor
            /// call.
            /// </summary>
            public override object CreateNew(System.ComponentModel.Component AOwner, [DefaultParameterValue((int) 0)] int Dummy, [In, DefaultParameterValue((Borland.Vcl.TDataModule.TCreateOptions) 0)] Borland.Vcl.TDataModule.TCreateOptions CreateOptions) {
                object Result;
                // The third argument is always the default value of TDataModuleType, whatever the
                // caller passed.
                Result = new IWVCLComponent.TIWVCLDataModule(AOwner, Dummy, default(Borland.Vcl.TDataModule.TDataModuleType));
                return Result;
            }
        }
    }
}

namespace Borland.Vcl {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    public abstract partial class TWebRequest : System.IDisposable {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            /// <summary>
            /// This companion derives straight from __TClassType and sets no parent link, so the
            /// chain for TWebRequest stops here.
            /// </summary>
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TWebRequest).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TWebRequest.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWebRequest).TypeHandle);
            }
            /// <summary>
            /// TWebRequest is abstract and cannot be instantiated, so this returns null on every
            /// call. A caller that gets null is holding the abstract type's own class object.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = null;
                return Result;
            }
        }
    }

    public abstract partial class TAbstractContentParser {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                // Like the request companion, this one has no parent link.
                FInstanceTypeHandle = typeof(Borland.Vcl.TAbstractContentParser).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TAbstractContentParser.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TAbstractContentParser).TypeHandle);
            }
            /// <summary>
            /// Returns null for any request, including null, because the abstract parser has no
            /// instance to build. TContentParser's companion overrides this.
            /// </summary>
            public virtual object Create(TWebRequest AWebRequest) {
                object Result;
                Result = null;
                return Result;
            }
            /// <summary>
            /// Rejects every request without reading it. With CanParse false and Create null, the
            /// base class object neither accepts nor builds a parser; TContentParser's companion
            /// overrides both.
            /// </summary>
            public virtual bool CanParse(TWebRequest AWebRequest) {
                bool Result;
                Result = false;
                return Result;
            }
        }
    }

    public abstract partial class TAbstractWebRequestFiles {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TAbstractWebRequestFiles).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TAbstractWebRequestFiles.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TAbstractWebRequestFiles).TypeHandle);
            }
            /// <summary>
            /// Returns null for the abstract collection type. TEmptyRequestFiles' companion
            /// declares its own Create, which hides this one rather than overriding it.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = null;
                return Result;
            }
        }
    }

    public abstract partial class TAbstractWebRequestFile {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TAbstractWebRequestFile).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TAbstractWebRequestFile.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TAbstractWebRequestFile).TypeHandle);
            }
            /// <summary>
            /// Returns null, since the abstract file entry has no instance to build.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = null;
                return Result;
            }
        }
    }

    public partial class TContentParser : TAbstractContentParser, System.IDisposable {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Vcl.TAbstractContentParser.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TContentParser).TypeHandle;
                // The parent link goes to the abstract parser's companion. That companion's
                // constructor sets no parent, so this chain is two objects long.
                FClassParent = Borland.Vcl.TAbstractContentParser.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TContentParser.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TContentParser).TypeHandle);
            }
            /// <summary>
            /// Accepts every request. The argument is never read, so a null request also gets true.
            /// This overrides the base, which returns false for every request.
            /// </summary>
            public override bool CanParse(TWebRequest AWebRequest) {
                bool Result;
                Result = true;
                return Result;
            }
            /// <summary>
            /// Builds a TContentParser for the request passed in. The request goes to the
            /// constructor unchecked, null included.
            /// </summary>
            public override object Create(TWebRequest AWebRequest) {
                object Result;
                Result = new Borland.Vcl.TContentParser(AWebRequest);
                return Result;
            }
        }
    }

    internal partial class TEmptyRequestFiles : TAbstractWebRequestFiles {
        // The request files of a request that carries none: no items.
        protected internal override int GetCount() { return 0; }
        /// <summary>
        /// Returns null for every index, negative or past the end, instead of throwing. Because
        /// GetCount is zero, a loop from 0 to Count - 1 runs no times and never calls this.
        /// </summary>
        protected internal override TAbstractWebRequestFile GetItem(int I) { return null; }
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Vcl.TAbstractWebRequestFiles.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TEmptyRequestFiles).TypeHandle;
                // The parent link goes to the abstract request-files companion, whose Create
                // returns null.
                FClassParent = Borland.Vcl.TAbstractWebRequestFiles.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TEmptyRequestFiles.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TEmptyRequestFiles).TypeHandle);
            }
            /// <summary>
            /// Declared new, not override. A call through a TAbstractWebRequestFiles.__ClassType
            /// reference still reaches the base Create and gets null. Only a reference typed as
            /// this companion gets the empty collection, and each call builds a fresh one.
            /// </summary>
            public new virtual object Create() {
                object Result;
                Result = new Borland.Vcl.TEmptyRequestFiles();
                return Result;
            }
        }
    }

    public partial class TCookie : TCollectionItem {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Vcl.TCollectionItem.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TCookie).TypeHandle;
                // Links the cookie's class object to TCollectionItem's, so following parent links
                // from here reaches the collection-item class.
                FClassParent = Borland.Vcl.TCollectionItem.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TCookie.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCookie).TypeHandle);
            }
            /// <summary>
            /// Overrides the collection-item virtual constructor. Code holding this object as a
            /// TCollectionItem companion gets a TCookie built for the given collection.
            /// </summary>
            public override object Create(TCollection Collection) {
                object Result;
                Result = new Borland.Vcl.TCookie(Collection);
                return Result;
            }
        }
    }

    public abstract partial class TWebResponse : System.IDisposable {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                // No parent link is set; the chain for the abstract response ends here.
                FInstanceTypeHandle = typeof(Borland.Vcl.TWebResponse).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TWebResponse.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWebResponse).TypeHandle);
            }
            /// <summary>
            /// The abstract response has nothing to build, so this returns null for any
            /// HTTPRequest, which is never read.
            /// </summary>
            public virtual object Create(TWebRequest HTTPRequest) {
                object Result;
                Result = null;
                return Result;
            }
        }
    }

    public abstract partial class TAbstractWebSession {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TAbstractWebSession).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TAbstractWebSession.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TAbstractWebSession).TypeHandle);
            }
            /// <summary>
            /// Returns null, because the abstract session type has no instance.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = null;
                return Result;
            }
        }
    }

    public abstract partial class TAbstractWebModuleList {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TAbstractWebModuleList).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TAbstractWebModuleList.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TAbstractWebModuleList).TypeHandle);
            }
            /// <summary>
            /// Returns null, because the abstract module list has no instance.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = null;
                return Result;
            }
        }
    }

    public abstract partial class TAbstractWebModuleFactory {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TAbstractWebModuleFactory).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TAbstractWebModuleFactory.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TAbstractWebModuleFactory).TypeHandle);
            }
            /// <summary>
            /// Returns null for the abstract module factory. TAbstractWebPageModuleFactory's
            /// companion adds an overload beside this one rather than replacing it.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = null;
                return Result;
            }
        }
    }

    public abstract partial class TAbstractWebPageInfo {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TAbstractWebPageInfo).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TAbstractWebPageInfo.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TAbstractWebPageInfo).TypeHandle);
            }
            /// <summary>
            /// Returns null, because the abstract page info type has no instance.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = null;
                return Result;
            }
        }
    }

    public abstract partial class TAbstractWebPageModuleFactory : TAbstractWebModuleFactory, System.IDisposable {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Vcl.TAbstractWebModuleFactory.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TAbstractWebPageModuleFactory).TypeHandle;
                // The parent link goes to the module-factory companion, which this companion also
                // derives from. That companion's constructor sets no parent, so the chain stops
                // there.
                FClassParent = Borland.Vcl.TAbstractWebModuleFactory.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TAbstractWebPageModuleFactory.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TAbstractWebPageModuleFactory).TypeHandle);
            }
            /// <summary>
            /// Declared without override or new, this is a separate overload that takes a page
            /// info. The parameterless Create is still inherited and still returns null, and this
            /// one returns null too for the abstract factory.
            /// </summary>
            virtual public object Create(TAbstractWebPageInfo AWebPageInfo) {
                object Result;
                Result = null;
                return Result;
            }
        }
    }

    public partial class TWebActionItem : TCollectionItem {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Vcl.TCollectionItem.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TWebActionItem).TypeHandle;
                // Links the action item's class object to TCollectionItem's, the same parent the
                // cookie uses.
                FClassParent = Borland.Vcl.TCollectionItem.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TWebActionItem.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWebActionItem).TypeHandle);
            }
            /// <summary>
            /// Overrides the collection-item virtual constructor. A caller holding this object as a
            /// TCollectionItem companion gets a TWebActionItem for the collection.
            /// </summary>
            public override object Create(TCollection Collection) {
                object Result;
                Result = new Borland.Vcl.TWebActionItem(Collection);
                return Result;
            }
        }
    }

    [ToolboxItem(false)]
    public partial class TCustomWebDispatcher : TDataModule, IWebRequestHandler, IWebDispatchActions, IWebDispatcherAccess, IMultiModuleSupport, IWebExceptionHandler {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Vcl.TDataModule.__ClassType {
            /// <summary>
            /// Single class object for the dispatcher. TWebDispatcher's and TWebModule's companions
            /// read it as their parent link.
            /// </summary>
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TCustomWebDispatcher).TypeHandle;
                FClassParent = Borland.Vcl.TDataModule.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TCustomWebDispatcher.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCustomWebDispatcher).TypeHandle);
            }
            /// <summary>
            /// Builds a TCustomWebDispatcher with AOwner. The TWebDispatcher and TWebModule
            /// companions override this again, so the run-time type of the class object decides
            /// which dispatcher gets built.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner) {
                object Result;
                Result = new Borland.Vcl.TCustomWebDispatcher(AOwner);
                return Result;
            }
            /// <summary>
            /// As in the other data modules, only AOwner and Dummy are forwarded. CreateOptions is
            /// dropped, and a default TCreateNewMarker value fills the third argument.
            /// </summary>
            public override object CreateNew(System.ComponentModel.Component AOwner, [DefaultParameterValue((int) 0)] int Dummy, [In, DefaultParameterValue((Borland.Vcl.TDataModule.TCreateOptions) 0)] Borland.Vcl.TDataModule.TCreateOptions CreateOptions) {
                object Result;
                Result = new Borland.Vcl.TCustomWebDispatcher(AOwner, Dummy, default(Borland.Vcl.TDataModule.TCreateNewMarker));
                return Result;
            }
        }
    }

    public partial class EWebBrokerException : Exception {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                // This companion derives straight from __TClassType and sets no parent link,
                // although the outer exception derives from Exception.
                FInstanceTypeHandle = typeof(Borland.Vcl.EWebBrokerException).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.EWebBrokerException.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.EWebBrokerException).TypeHandle);
            }
            /// <summary>
            /// The three overloads follow the three usual Exception constructors: no arguments, a
            /// message, and a message with an inner exception. Each one passes its arguments
            /// through unchanged.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = new Borland.Vcl.EWebBrokerException();
                return Result;
            }
            public virtual object Create(string message) {
                object Result;
                Result = new Borland.Vcl.EWebBrokerException(message);
                return Result;
            }
            /// <summary>
            /// The inner exception goes to the constructor as given, null included.
            /// </summary>
            public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new Borland.Vcl.EWebBrokerException(message, innerException);
                return Result;
            }
        }
    }

    public partial class TWebDispatcher : TCustomWebDispatcher {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Vcl.TCustomWebDispatcher.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TWebDispatcher).TypeHandle;
                // Parent links run from TWebDispatcher's class object to TCustomWebDispatcher's,
                // then to TDataModule's. Each link is set from the parent companion's Instance.
                FClassParent = Borland.Vcl.TCustomWebDispatcher.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TWebDispatcher.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWebDispatcher).TypeHandle);
            }
            /// <summary>
            /// Overrides the dispatcher's Create. A reference typed as the TCustomWebDispatcher or
            /// TDataModule companion that holds this object therefore builds a TWebDispatcher.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner) {
                object Result;
                Result = new Borland.Vcl.TWebDispatcher(AOwner);
                return Result;
            }
            /// <summary>
            /// Forwards the same way as the parent's CreateNew: AOwner and Dummy pass through,
            /// CreateOptions does not.
            /// </summary>
            public override object CreateNew(System.ComponentModel.Component AOwner, [DefaultParameterValue((int) 0)] int Dummy, [In, DefaultParameterValue((Borland.Vcl.TDataModule.TCreateOptions) 0)] Borland.Vcl.TDataModule.TCreateOptions CreateOptions) {
                object Result;
                Result = new Borland.Vcl.TWebDispatcher(AOwner, Dummy, default(Borland.Vcl.TDataModule.TCreateNewMarker));
                return Result;
            }
        }
    }

    public partial class TWebModule : TCustomWebDispatcher {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Vcl.TCustomWebDispatcher.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(Borland.Vcl.TWebModule).TypeHandle;
                // TWebModule is a sibling of TWebDispatcher; both chains meet at
                // TCustomWebDispatcher's class object.
                FClassParent = Borland.Vcl.TCustomWebDispatcher.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TWebModule.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWebModule).TypeHandle);
            }
            /// <summary>
            /// Overrides the dispatcher's Create to build a TWebModule with AOwner.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner) {
                object Result;
                Result = new Borland.Vcl.TWebModule(AOwner);
                return Result;
            }
            /// <summary>
            /// CreateOptions is not forwarded here either, and the marker argument is always its
            /// default.
            /// </summary>
            public override object CreateNew(System.ComponentModel.Component AOwner, [DefaultParameterValue((int) 0)] int Dummy, [In, DefaultParameterValue((Borland.Vcl.TDataModule.TCreateOptions) 0)] Borland.Vcl.TDataModule.TCreateOptions CreateOptions) {
                object Result;
                Result = new Borland.Vcl.TWebModule(AOwner, Dummy, default(Borland.Vcl.TDataModule.TCreateNewMarker));
                return Result;
            }
        }
    }

    public partial class TDefaultWebAppServices : IWebAppServices {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                // This companion derives straight from __TClassType, so no parent link is set.
                FInstanceTypeHandle = typeof(Borland.Vcl.TDefaultWebAppServices).TypeHandle;
            }
            static __ClassType() {
                Instance = new Borland.Vcl.TDefaultWebAppServices.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TDefaultWebAppServices).TypeHandle);
            }
            /// <summary>
            /// Each call builds a new TDefaultWebAppServices, so two calls return two distinct
            /// objects.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = new Borland.Vcl.TDefaultWebAppServices();
                return Result;
            }
        }
    }
}

namespace InException {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    public partial class EInException : Exception {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : Borland.Delphi.__TClassType {
            public static __ClassType Instance;
            public __ClassType() {
                // Root of the exception chain: this companion sets no parent link. Every exception
                // companion below points back to it, either directly or through EIdSilentException
                // or EInSocketHandleError.
                FInstanceTypeHandle = typeof(InException.EInException).TypeHandle;
            }
            static __ClassType() {
                Instance = new InException.EInException.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EInException).TypeHandle);
            }
            /// <summary>
            /// This is the only overload that the subclasses' companions override, so it dispatches
            /// on the class object's run-time type. Each subclass hides the parameterless and
            /// two-argument overloads with new.
            /// </summary>
            virtual public object Create([In] string AMsg) {
                object Result;
                Result = new InException.EInException(AMsg);
                return Result;
            }
            /// <summary>
            /// Through a reference typed as this companion, this overload and the two-argument one
            /// always build a plain EInException, whichever subclass's class object the reference
            /// holds.
            /// </summary>
            public virtual object Create() {
                object Result;
                Result = new InException.EInException();
                return Result;
            }
            /// <summary>
            /// Passes the message and inner exception to the constructor unchanged.
            /// </summary>
            public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EInException(message, innerException);
                return Result;
            }
        }
    }

    public partial class EIdSilentException : EInException {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInException.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EIdSilentException).TypeHandle;
                // EIdSilentException's parent link is EInException's class object.
                FClassParent = InException.EInException.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EIdSilentException.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EIdSilentException).TypeHandle);
            }
            /// <summary>
            /// Override, so a caller holding this object as an EInException companion and passing a
            /// message gets an EIdSilentException.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EIdSilentException(AMsg);
                return Result;
            }
            /// <summary>
            /// Hides the base overload. Only a reference typed as EIdSilentException.__ClassType
            /// reaches this one, because EIdConnClosedGracefully's companion hides it again.
            /// </summary>
            new public virtual object Create() {
                object Result;
                Result = new InException.EIdSilentException();
                return Result;
            }
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EIdSilentException(message, innerException);
                return Result;
            }
        }
    }

    public partial class EIdConnClosedGracefully : EIdSilentException {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EIdSilentException.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EIdConnClosedGracefully).TypeHandle;
                // Three-object chain: this class object, then EIdSilentException's, then
                // EInException's, each set from the parent companion's Instance.
                FClassParent = InException.EIdSilentException.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EIdConnClosedGracefully.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EIdConnClosedGracefully).TypeHandle);
            }
            /// <summary>
            /// Overrides the one-string Create again, so a message call through an
            /// EIdSilentException or EInException companion reference that holds this object builds
            /// an EIdConnClosedGracefully.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EIdConnClosedGracefully(AMsg);
                return Result;
            }
            /// <summary>
            /// Hides the parent's parameterless Create. Through an EIdSilentException or
            /// EInException companion reference, the call builds that reference type's own
            /// exception instead.
            /// </summary>
            new public virtual object Create() {
                object Result;
                Result = new InException.EIdConnClosedGracefully();
                return Result;
            }
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EIdConnClosedGracefully(message, innerException);
                return Result;
            }
        }
    }

    public partial class EIdWrapperException : EInException {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInException.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EIdWrapperException).TypeHandle;
                // EIdWrapperException links straight to EInException's class object, so it is a
                // sibling of EIdSilentException.
                FClassParent = InException.EInException.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EIdWrapperException.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EIdWrapperException).TypeHandle);
            }
            /// <summary>
            /// Override: a message call through an EInException companion reference that holds this
            /// object builds the wrapper exception.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EIdWrapperException(AMsg);
                return Result;
            }
            new public virtual object Create() {
                object Result;
                Result = new InException.EIdWrapperException();
                return Result;
            }
            /// <summary>
            /// The two-argument form is hidden, not overridden, so only a reference typed as this
            /// companion reaches it.
            /// </summary>
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EIdWrapperException(message, innerException);
                return Result;
            }
        }
    }

    public partial class EInSocketHandleError : EInException {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInException.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EInSocketHandleError).TypeHandle;
                // EInSocketHandleError sits between EInException and the five socket errors below;
                // its parent link is EInException's class object.
                FClassParent = InException.EInException.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EInSocketHandleError.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EInSocketHandleError).TypeHandle);
            }
            /// <summary>
            /// Overrides the one-string Create, and its subclasses' companions override it in turn,
            /// so message calls keep dispatching on run-time type down the chain.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EInSocketHandleError(AMsg);
                return Result;
            }
            /// <summary>
            /// Hidden, not overridden: through an EInException companion reference this call builds
            /// a plain EInException.
            /// </summary>
            new public virtual object Create() {
                object Result;
                Result = new InException.EInSocketHandleError();
                return Result;
            }
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EInSocketHandleError(message, innerException);
                return Result;
            }
        }
    }

    public partial class EIdPackageSizeTooBig : EInSocketHandleError {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInSocketHandleError.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EIdPackageSizeTooBig).TypeHandle;
                // Chain: this class object, then EInSocketHandleError's, then EInException's.
                FClassParent = InException.EInSocketHandleError.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EIdPackageSizeTooBig.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EIdPackageSizeTooBig).TypeHandle);
            }
            /// <summary>
            /// A message call through any of the three companion types in this chain builds an
            /// EIdPackageSizeTooBig when the object is this one.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EIdPackageSizeTooBig(AMsg);
                return Result;
            }
            /// <summary>
            /// Hidden, not overridden: through the parent's companion type this call builds an
            /// EInSocketHandleError instead.
            /// </summary>
            new public virtual object Create() {
                object Result;
                Result = new InException.EIdPackageSizeTooBig();
                return Result;
            }
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EIdPackageSizeTooBig(message, innerException);
                return Result;
            }
        }
    }

    public partial class EIdNotAllBytesSent : EInSocketHandleError {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInSocketHandleError.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EIdNotAllBytesSent).TypeHandle;
                // Same chain shape as EIdPackageSizeTooBig: the parent link goes to
                // EInSocketHandleError's class object.
                FClassParent = InException.EInSocketHandleError.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EIdNotAllBytesSent.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EIdNotAllBytesSent).TypeHandle);
            }
            /// <summary>
            /// Message calls reach this method by override from the EInSocketHandleError and
            /// EInException companion types.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EIdNotAllBytesSent(AMsg);
                return Result;
            }
            new public virtual object Create() {
                object Result;
                Result = new InException.EIdNotAllBytesSent();
                return Result;
            }
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EIdNotAllBytesSent(message, innerException);
                return Result;
            }
        }
    }

    public partial class EIdCouldNotBindSocket : EInSocketHandleError {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInSocketHandleError.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EIdCouldNotBindSocket).TypeHandle;
                // Another child of EInSocketHandleError, linked the same way as its siblings.
                FClassParent = InException.EInSocketHandleError.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EIdCouldNotBindSocket.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EIdCouldNotBindSocket).TypeHandle);
            }
            /// <summary>
            /// Builds an EIdCouldNotBindSocket with the message as given.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EIdCouldNotBindSocket(AMsg);
                return Result;
            }
            new public virtual object Create() {
                object Result;
                Result = new InException.EIdCouldNotBindSocket();
                return Result;
            }
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EIdCouldNotBindSocket(message, innerException);
                return Result;
            }
        }
    }

    public partial class EIdCanNotBindPortInRange : EInSocketHandleError {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInSocketHandleError.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EIdCanNotBindPortInRange).TypeHandle;
                // Parent link to EInSocketHandleError's class object, like the other socket
                // errors.
                FClassParent = InException.EInSocketHandleError.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EIdCanNotBindPortInRange.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EIdCanNotBindPortInRange).TypeHandle);
            }
            /// <summary>
            /// Override; AMsg passes straight to the constructor.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EIdCanNotBindPortInRange(AMsg);
                return Result;
            }
            new public virtual object Create() {
                object Result;
                Result = new InException.EIdCanNotBindPortInRange();
                return Result;
            }
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EIdCanNotBindPortInRange(message, innerException);
                return Result;
            }
        }
    }

    public partial class EIdInvalidPortRange : EInSocketHandleError {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInSocketHandleError.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EIdInvalidPortRange).TypeHandle;
                // Also a child of EInSocketHandleError's class object.
                FClassParent = InException.EInSocketHandleError.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EIdInvalidPortRange.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EIdInvalidPortRange).TypeHandle);
            }
            /// <summary>
            /// Overrides the one-string Create for this socket error.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EIdInvalidPortRange(AMsg);
                return Result;
            }
            new public virtual object Create() {
                object Result;
                Result = new InException.EIdInvalidPortRange();
                return Result;
            }
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EIdInvalidPortRange(message, innerException);
                return Result;
            }
        }
    }

    public partial class EIdCannotSetIPVersionWhenConnected : EInSocketHandleError {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInSocketHandleError.__ClassType {
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(InException.EIdCannotSetIPVersionWhenConnected).TypeHandle;
                // Last of the five socket errors; like its siblings, its parent link is
                // EInSocketHandleError's class object.
                FClassParent = InException.EInSocketHandleError.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new InException.EIdCannotSetIPVersionWhenConnected.__ClassType();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.EIdCannotSetIPVersionWhenConnected).TypeHandle);
            }
            public override object Create([In] string AMsg) {
                object Result;
                Result = new InException.EIdCannotSetIPVersionWhenConnected(AMsg);
                return Result;
            }
            new public virtual object Create() {
                object Result;
                Result = new InException.EIdCannotSetIPVersionWhenConnected();
                return Result;
            }
            /// <summary>
            /// The two-argument form is hidden, so an ancestor-typed reference reaches
            /// EInSocketHandleError's or EInException's version instead.
            /// </summary>
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new InException.EIdCannotSetIPVersionWhenConnected(message, innerException);
                return Result;
            }
        }
    }
}

namespace IWException {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    [TUnitName("IWException")]
    public partial class EIWException : InException.EInException {
        [CLSCompliant(false), ComVisible(false)]
        new public partial class __ClassType : InException.EInException.__ClassType {
            /// <summary>
            /// Class object for EIWException. It lives in its own namespace but chains straight to
            /// EInException's class object.
            /// </summary>
            public static __ClassType Instance;
            public __ClassType() {
                FInstanceTypeHandle = typeof(IWException.EIWException).TypeHandle;
                FClassParent = InException.EInException.__ClassType.Instance;
            }
            static __ClassType() {
                Instance = new IWException.EIWException.__ClassType();
                // Runs EIWException's type initializer after Instance is set, in the same order as
                // the other companions.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWException.EIWException).TypeHandle);
            }
            /// <summary>
            /// Overrides EInException's one-string Create, so a message call through that companion
            /// type, when it holds this object, builds an EIWException.
            /// </summary>
            public override object Create([In] string AMsg) {
                object Result;
                Result = new IWException.EIWException(AMsg);
                return Result;
            }
            /// <summary>
            /// The parameterless and two-argument forms are hidden, so only a reference typed as
            /// this companion builds an EIWException through them.
            /// </summary>
            new public virtual object Create() {
                object Result;
                Result = new IWException.EIWException();
                return Result;
            }
            new public virtual object Create(string message, Exception innerException) {
                object Result;
                Result = new IWException.EIWException(message, innerException);
                return Result;
            }
        }
    }
}
