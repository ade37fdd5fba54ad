/*
 * Base exception type for these units; it only forwards the three standard constructors to
 * EInException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using InException;

namespace IWException
{
  [TUnitName("IWException")]
  public class EIWException : EInException
  {
    static EIWException()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.IWException).TypeHandle);
    }
    public EIWException([In]string AMsg) : base(AMsg)
    {
    }
    public EIWException() : base()
    {
    }
    public EIWException(string message, Exception innerException) : base(message, innerException)
    {
    }
  }
}
