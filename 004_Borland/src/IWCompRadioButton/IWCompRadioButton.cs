/*
 * Class references for the radio-button components. ti describes TIWCustomRadioButton under
 * IWControl.TIWCustomControl.ew.bib and stores its shared instance in bwi; tj describes
 * TIWRadioButton and links to bwi. Each static constructor builds its instance first and then
 * forces the component's class constructor. Each Create override hands the owner to the
 * constructor of exactly the type it describes, so code working through a reference gets the most
 * derived component.
 */
namespace IWCompRadioButton {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("IWCompRadioButton")]
    public partial class TIWCustomRadioButton : IWControl.TIWCustomControl, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl, IWHTML40Interfaces.IIWInputControl40 {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class ti : IWControl.TIWCustomControl.ew {
            public ti() {
                FInstanceTypeHandle = typeof(TIWCustomRadioButton).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.ew.bib;
            }
            static ti() {
                bwi = new IWCompRadioButton.TIWCustomRadioButton.ti();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRadioButton).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWCustomRadioButton(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWCompRadioButton")]
    public partial class TIWRadioButton : TIWCustomRadioButton {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class tj : TIWCustomRadioButton.ti {
            public tj() {
                FInstanceTypeHandle = typeof(TIWRadioButton).TypeHandle;
                // The parent link goes to ti's shared instance rather than a fresh ti, so every
                // reference in the chain shares one parent object.
                FClassParent = TIWCustomRadioButton.ti.bwi;
            }
            static tj() {
                bwj = new IWCompRadioButton.TIWRadioButton.tj();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWRadioButton).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWRadioButton(AOwner);
                return c;
            }
        }
    }
}
