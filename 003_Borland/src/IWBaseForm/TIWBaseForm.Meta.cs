// Class reference (metaclass) of TIWBaseForm, which callers name as TIWBaseForm.MetaTIWBaseForm and no file of the
// parts declared: every IW form; form types are registered and created through it.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWBaseForm
{
    public partial class TIWBaseForm
    {
        /// <summary>
        /// Class reference for TIWBaseForm: MetaTIWBaseForm.Instance holds the one instance, made before TIWBaseForm's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWBaseForm : IWContainer.TIWContainer.MetaTIWContainer
        {
            public static MetaTIWBaseForm Instance;

            public MetaTIWBaseForm()
            {
                FInstanceTypeHandle = typeof(TIWBaseForm).TypeHandle;
                FClassParent = IWContainer.TIWContainer.MetaTIWContainer.Instance;
            }

            static MetaTIWBaseForm()
            {
                Instance = new TIWBaseForm.MetaTIWBaseForm();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseForm).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWBaseForm(AOwner);
            }

            public virtual object CreateNew(System.ComponentModel.Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(default(IWBaseForm.TIWBaseFormCreateMarker))] IWBaseForm.TIWBaseFormCreateMarker ACreateOptions)
            {
                return new TIWBaseForm(AOwner, ADummy, ACreateOptions);
            }

            /// <summary>
            /// The class a form of this reference finally ends on; at this level the base form's
            /// own reference MetaTIWBaseForm.Instance. Application forms override it with theirs.
            /// </summary>
            protected internal virtual TClassReference EndFormClassType()
            {
                TClassReference Result = Instance;
                return Result;
            }
        }
    }
}
