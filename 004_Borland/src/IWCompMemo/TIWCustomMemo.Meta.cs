// Class reference (metaclass) of TIWCustomMemo, which callers name by a hashed nested name and no built file of the
// parts declared: memos. Its parent link is the class reference of TIWCustomControl, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompMemo
{
    public partial class TIWCustomMemo
    {
        /// <summary>
        /// Class reference for TIWCustomMemo: Instance holds the one instance, made before TIWCustomMemo's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWCustomMemoMeta : IWControl.TIWCustomControl.MetaTIWCustomControl
        {
            public static TIWCustomMemoMeta Instance;

            public TIWCustomMemoMeta()
            {
                FInstanceTypeHandle = typeof(TIWCustomMemo).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
            }

            static TIWCustomMemoMeta()
            {
                Instance = new TIWCustomMemo.TIWCustomMemoMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomMemo).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomMemo(AOwner);
            }
        }
    }
}
