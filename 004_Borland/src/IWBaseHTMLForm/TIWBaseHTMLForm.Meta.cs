// Class reference (metaclass) of TIWBaseHTMLForm, which callers name as TIWBaseHTMLForm.MetaTIWBaseHTMLForm and no file of the
// parts declared: HTML forms.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWBaseHTMLForm
{
    public partial class TIWBaseHTMLForm
    {
        /// <summary>
        /// Class reference for TIWBaseHTMLForm: MetaTIWBaseHTMLForm.Instance holds the one instance, made before TIWBaseHTMLForm's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWBaseHTMLForm : IWBaseForm.TIWBaseForm.MetaTIWBaseForm
        {
            public static MetaTIWBaseHTMLForm Instance;

            public MetaTIWBaseHTMLForm()
            {
                FInstanceTypeHandle = typeof(TIWBaseHTMLForm).TypeHandle;
                FClassParent = IWBaseForm.TIWBaseForm.MetaTIWBaseForm.Instance;
            }

            static MetaTIWBaseHTMLForm()
            {
                Instance = new TIWBaseHTMLForm.MetaTIWBaseHTMLForm();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseHTMLForm).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWBaseHTMLForm(AOwner);
            }

            public override object CreateNew(System.ComponentModel.Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(default(IWBaseForm.TIWBaseFormCreateMarker))] IWBaseForm.TIWBaseFormCreateMarker ACreateOptions)
            {
                return new TIWBaseHTMLForm(AOwner, ADummy, ACreateOptions);
            }
        }
    }
}
