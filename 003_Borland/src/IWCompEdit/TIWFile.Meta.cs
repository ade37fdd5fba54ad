// Class reference (metaclass) of TIWFile, which callers name by a hashed nested name and no built file of the
// parts declared: file upload controls. Its parent link is the class reference of TIWCustomControl, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompEdit
{
    public partial class TIWFile
    {
        /// <summary>
        /// Class reference for TIWFile: Instance holds the one instance, made before TIWFile's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWFileMeta : IWControl.TIWCustomControl.MetaTIWCustomControl
        {
            public static TIWFileMeta Instance;

            public TIWFileMeta()
            {
                FInstanceTypeHandle = typeof(TIWFile).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
            }

            static TIWFileMeta()
            {
                Instance = new TIWFile.TIWFileMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWFile).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWFile(AOwner);
            }
        }
    }
}
