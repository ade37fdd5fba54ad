/*
 * Provides a class-reference object for TObjectPool whose Create method builds a new pool on each
 * call.
 */
using System;

namespace IWDataModulePool
{
  [Borland.Delphi.TUnitName("IWDataModulePool")]
  public partial class TObjectPool : IDisposable
  {
    [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
    public class ur : Borland.Delphi.TClassReference
    {
      public ur()
      {
        FInstanceTypeHandle = typeof(TObjectPool).TypeHandle;
      }

      static ur()
      {
        // Set once, when ur's static constructor runs.
        bds = new ur();
        // Forces TObjectPool's static initialization to run here, before any pool is created
        // through this reference.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TObjectPool).TypeHandle);
      }

        public virtual object Create()
        {
          var o = new TObjectPool();
          return o;
        }
    }
  }
}
