// Class reference (metaclass) of EIWWrongSubnet, which callers name as EIWWrongSubnet.cd and no file of the
// parts declared: the wrong-subnet exception; passed to EInException.Toss.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWException
{
    public partial class EIWWrongSubnet
    {
        /// <summary>
        /// Class reference for EIWWrongSubnet: all holds the one instance, made before EIWWrongSubnet's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class cd : IWException.EIWException.__ClassType
        {
            public static cd all;

            public cd()
            {
                FInstanceTypeHandle = typeof(EIWWrongSubnet).TypeHandle;
                FClassParent = IWException.EIWException.__ClassType.Instance;
            }

            static cd()
            {
                all = new EIWWrongSubnet.cd();
                RuntimeHelpers.RunClassConstructor(typeof(EIWWrongSubnet).TypeHandle);
            }

            public override object Create()
            {
                object Result = new EIWWrongSubnet();
                return Result;
            }

            public override object Create([In] string AMsg)
            {
                object Result = new EIWWrongSubnet(AMsg);
                return Result;
            }
        }
    }
}
