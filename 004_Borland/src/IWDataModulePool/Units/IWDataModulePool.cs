/*
 * Builds per-thread database names by appending the current OS thread id, in decimal, to a prefix,
 * and falls back to a fixed default prefix when none is given.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWVCLComponent;
using IWAppForm;

namespace IWDataModulePool.Units
{
    public sealed partial class IWDataModulePool
    {
        /// <summary>
        /// A fixed version string that no code here reads.
        /// </summary>
        public const System.String COMPONENT_VERSION = "2.0.0";

        public static System.String  MakeUniqueDBName( [DefaultParameterValue("")] System.String Prefix  )
        {                   
          // Both null and empty prefixes take the default, so a call with no argument yields
          // "IWDBX" followed by the thread id.
          if (System.String.IsNullOrEmpty(Prefix))
          {
            Prefix = "IWDBX";
          }
          // Calls on the same thread always get the same name; for example, prefix "Pool" on
          // thread 1234 gives "Pool1234".
          var lt_Result = Prefix + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.Windows.GetCurrentThreadId());
          return lt_Result;
        }

    } // IWDataModulePool.Units
} // IWDataModulePool.Units
