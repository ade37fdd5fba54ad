// Class reference (metaclass) of TIWShowMessage, which callers name as TIWShowMessage.MetaTIWShowMessage and no file of the
// parts declared: the message form; application forms return it from MessageForm.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWAppForm
{
    public partial class TIWShowMessage
    {
        /// <summary>
        /// Class reference for TIWShowMessage: Instance holds the one instance, made before TIWShowMessage's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWShowMessage : TIWAppForm.MetaTIWAppForm
        {
            public static MetaTIWShowMessage Instance;

            public MetaTIWShowMessage()
            {
                FInstanceTypeHandle = typeof(TIWShowMessage).TypeHandle;
                FClassParent = TIWAppForm.MetaTIWAppForm.Instance;
            }

            static MetaTIWShowMessage()
            {
                Instance = new TIWShowMessage.MetaTIWShowMessage();
                RuntimeHelpers.RunClassConstructor(typeof(TIWShowMessage).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWShowMessage(AOwner);
            }

            public override object CreateNew(System.ComponentModel.Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(default(IWBaseForm.TIWBaseFormCreateMarker))] IWBaseForm.TIWBaseFormCreateMarker ACreateOptions)
            {
                return new TIWShowMessage(AOwner, ADummy, ACreateOptions);
            }
        }
    }
}
