/*
 * Supplies the metaclass for TIWDBRadioGroup, a TIWCustomRadioGroup subclass that also implements
 * IIWInputControl and IIWInputControl40. Its static constructor builds the one shared metaclass
 * object.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWCompCheckbox;
using IWCompLabel;
using IWCompListbox;
using IWCompMemo;
using IWCompText;
using IWControl;
using IWExtCtrls;
using IWGrids;
using IWHTML40Container;
using IWHTML40Interfaces;
using IWHTMLControls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBExtCtrls
{
    /// <summary>Represents the Delphi class TIWDBRadioGroup.</summary>
    public partial class TIWDBRadioGroup : TIWCustomRadioGroup, IIWInputControl, IIWInputControl40
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBRadioGroup : TIWCustomRadioGroup.MetaTIWCustomRadioGroup
        {
            public MetaTIWDBRadioGroup() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBRadioGroup).TypeHandle;
                // Chains this metaclass to the TIWCustomRadioGroup metaclass singleton, mirroring
                // the component's own base type.
                FClassParent = TIWCustomRadioGroup.MetaTIWCustomRadioGroup.Instance;
            }
            public static MetaTIWDBRadioGroup Instance;
            /// <summary>
            /// Runs once, before first use of any static member. RuntimeHelpers.RunClassConstructor
            /// then makes sure the static setup of TIWDBRadioGroup itself has also run, and does
            /// nothing if it already has.
            /// </summary>
            static MetaTIWDBRadioGroup()
            {
                Instance = new TIWDBRadioGroup.MetaTIWDBRadioGroup();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBRadioGroup).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBRadioGroup(AOwner);
            }
        }
    }
}
