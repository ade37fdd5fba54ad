// Class reference (metaclass) of TIWSessions, which the class-information methods of IWSessions.cs
// name as TIWSessionsClass and no file of the parts declared.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWApplication
{
    public partial class TIWSessions
    {
        /// <summary>
        /// Class reference for TIWSessions: Instance holds the one instance, made before TIWSessions'
        /// own static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWSessionsClass : TClassReference
        {
            public static TIWSessionsClass Instance;

            public TIWSessionsClass()
            {
                FInstanceTypeHandle = typeof(TIWSessions).TypeHandle;
            }

            static TIWSessionsClass()
            {
                Instance = new TIWSessions.TIWSessionsClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIWSessions).TypeHandle);
            }

            public virtual object Create()
            {
                return new TIWSessions();
            }
        }
    }
}
