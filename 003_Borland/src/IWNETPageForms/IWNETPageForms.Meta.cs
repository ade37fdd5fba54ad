/*
 * Holds the class-reference objects for two page form classes and a page-mode web dispatcher
 * module, letting code create and inspect these classes through an object rather than a static
 * type. Each nested metaclass keeps one shared instance in its static Instance field, built once
 * by its static constructor. Each instance records the handle of the class it describes and links
 * to its parent's metaclass instance, so the chain of class parents follows the inheritance chain.
 * Create and CreateNew build a new object of the described class by calling its constructor with
 * the given arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseForm;
using IWForm;
using IWForm32;

namespace IWNETPageForms {
    public partial class TIWPageForm : TIWForm {

        /// <summary>
        /// Describes TIWPageForm; its parent in the class chain is the TIWForm metaclass.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWPageForm : TIWForm.MetaTIWForm {
            /// <summary>
            /// Assigned by the static constructor and returned by EndFormClassType, so callers
            /// share one object.
            /// </summary>
            public static MetaTIWPageForm Instance;

            public MetaTIWPageForm()
                : base() {
                this.FInstanceTypeHandle = typeof(TIWPageForm).TypeHandle;
                // Reading the parent's Instance runs the parent metaclass's static constructor
                // first if it has not run yet, so the link is set to a built object.
                this.FClassParent = TIWForm.MetaTIWForm.Instance;
            }

            static MetaTIWPageForm() {
                IWNETPageForms.TIWPageForm.MetaTIWPageForm.Instance = new MetaTIWPageForm();
                // Instance is assigned before the form class's static constructor is forced to
                // run, so any static setup there that reads this metaclass sees a non-null
                // Instance.
                RuntimeHelpers.RunClassConstructor(typeof(TIWPageForm).TypeHandle);
            }

            [return: TAliasType(typeof(TClassReference))]
            protected internal override TClassReference EndFormClassType() {
                TClassReference result;
                result = IWNETPageForms.TIWPageForm.MetaTIWPageForm.Instance;
                return result;
            }

            public override object Create(Component AOwner) {
                object result;
                // The result is typed object, so callers cast it to the form type.
                result = new IWNETPageForms.TIWPageForm(AOwner);
                return result;
            }

            /// <summary>
            /// ADummy defaults to 0 and c to the marker's default value; both go unchanged to the
            /// matching three-argument constructor.
            /// </summary>
            public override object CreateNew(Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue(default(IWBaseForm.TIWBaseFormCreateMarker))] IWBaseForm.TIWBaseFormCreateMarker c) {
                object result;
                result = new IWNETPageForms.TIWPageForm(AOwner, ADummy, c);
                return result;
            }
        }
    }
}

namespace IWNETPageForms {
    public partial class TIWPageForm : TIWForm {
    }
}

namespace IWNETPageForms {
    public partial class TIWPageForm32 : TIWForm32 {

        /// <summary>
        /// Same pattern as MetaTIWPageForm, with TIWForm32's metaclass as parent.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWPageForm32 : TIWForm32.MetaTIWForm32 {
            public static MetaTIWPageForm32 Instance;

            public MetaTIWPageForm32()
                : base() {
                this.FInstanceTypeHandle = typeof(TIWPageForm32).TypeHandle;
                this.FClassParent = TIWForm32.MetaTIWForm32.Instance;
            }

            static MetaTIWPageForm32() {
                IWNETPageForms.TIWPageForm32.MetaTIWPageForm32.Instance = new MetaTIWPageForm32();
                // The order matters as above: Instance is set before TIWPageForm32's static
                // constructor runs.
                RuntimeHelpers.RunClassConstructor(typeof(TIWPageForm32).TypeHandle);
            }

            [return: TAliasType(typeof(TClassReference))]
            protected internal override TClassReference EndFormClassType() {
                TClassReference result;
                result = IWNETPageForms.TIWPageForm32.MetaTIWPageForm32.Instance;
                return result;
            }

            public override object Create(Component AOwner) {
                object result;
                result = new IWNETPageForms.TIWPageForm32(AOwner);
                return result;
            }

            public override object CreateNew(Component AOwner, [In] [DefaultParameterValue(0)] int ADummy, [In] [DefaultParameterValue(default(IWBaseForm.TIWBaseFormCreateMarker))] IWBaseForm.TIWBaseFormCreateMarker c) {
                object result;
                result = new IWNETPageForms.TIWPageForm32(AOwner, ADummy, c);
                return result;
            }
        }
    }
}

namespace IWNETPageModeWebDispatcherModule {
    public partial class TIWPageModeWebDispatcherModule : TCustomWebDispatcher {

        /// <summary>
        /// The parent metaclass here is the web dispatcher's class type, not a form metaclass, so
        /// no EndFormClassType override is present.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWPageModeWebDispatcherModule : TCustomWebDispatcher.__ClassType {
            public static MetaTIWPageModeWebDispatcherModule Instance;

            public MetaTIWPageModeWebDispatcherModule()
                : base() {
                this.FInstanceTypeHandle = typeof(TIWPageModeWebDispatcherModule).TypeHandle;
                this.FClassParent = TCustomWebDispatcher.__ClassType.Instance;
            }

            static MetaTIWPageModeWebDispatcherModule() {
                IWNETPageModeWebDispatcherModule.TIWPageModeWebDispatcherModule.MetaTIWPageModeWebDispatcherModule.Instance = new MetaTIWPageModeWebDispatcherModule();
                RuntimeHelpers.RunClassConstructor(typeof(TIWPageModeWebDispatcherModule).TypeHandle);
            }

            public override object Create(Component AOwner) {
                object result;
                result = new IWNETPageModeWebDispatcherModule.TIWPageModeWebDispatcherModule(AOwner);
                return result;
            }

            /// <summary>
            /// Dummy defaults to 0 and c to the default create kind of the data module; both are
            /// passed through to the module's three-argument constructor.
            /// </summary>
            public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TDataModule.TCreateNewKind))] TDataModule.TCreateNewKind c) {
                object result;
                result = new IWNETPageModeWebDispatcherModule.TIWPageModeWebDispatcherModule(AOwner, Dummy, c);
                return result;
            }
        }
    }
}
