// Class reference (metaclass) of TIWCustomEdit, which callers name as TIWCustomEdit.MetaTIWCustomEdit and no file of the
// parts declared: edit controls.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompEdit
{
    public partial class TIWCustomEdit
    {
        /// <summary>
        /// Class reference for TIWCustomEdit: MetaTIWCustomEdit.Instance holds the one instance, made before TIWCustomEdit's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWCustomEdit : IWControl.TIWCustomControl.MetaTIWCustomControl
        {
            public static MetaTIWCustomEdit Instance;

            public MetaTIWCustomEdit()
            {
                FInstanceTypeHandle = typeof(TIWCustomEdit).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
            }

            static MetaTIWCustomEdit()
            {
                Instance = new TIWCustomEdit.MetaTIWCustomEdit();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomEdit).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomEdit(AOwner);
            }
        }
    }
}
