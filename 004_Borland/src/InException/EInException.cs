/*
 * Root exception class with guard helpers that throw an exception of a caller-chosen type when a
 * condition holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace InException
{
  [TUnitName("InException")]
  public class EInException : Exception
  {
    public EInException([In]string AMsg) : base(AMsg)
    {
    }
    public EInException() : base()
    {
    }
    public EInException(string message, Exception innerException) : base(message, innerException)
    {
    }
    /// <summary>
    /// Throws when ACheck is non-null; TIWSessions uses it to reject an AppID that is already
    /// registered.
    /// </summary>
    public static void IfAssigned(Type Self, [In]object ACheck, [In]string AMsg = "")
    {
      if(ACheck != null)
      {
        Toss(Self, AMsg);
      }
    }
    public static void IfFalse(Type Self, [In]bool ACheck, [In]string AMsg = "")
    {
      if(!ACheck)
      {
        Toss(Self, AMsg);
      }
    }
    public static void IfNotAssigned(Type Self, [In]object ACheck, [In]string AMsg = "")
    {
      if(ACheck == null)
      {
        Toss(Self, AMsg);
      }
    }
    /// <summary>
    /// Bounds are inclusive: with AMin 1 and AMax 5, the values 1 and 5 pass, while 0 and 6 throw.
    /// </summary>
    public static void IfNotInRange(Type Self, [In]int AValue, [In]int AMin, [In]int AMax, [In]string AMsg = "")
    {
      if(AValue < AMin || AValue > AMax)
      {
        Toss(Self, AMsg);
      }
    }
    public static void IfTrue(Type Self, [In]bool ACheck, [In]string AMsg = "")
    {
      if(ACheck)
      {
        Toss(Self, AMsg);
      }
    }
    /// <summary>
    /// Creates the exception through the (string) constructor of Self via reflection, so Self must
    /// name an EInException subclass that has a constructor taking one string.
    /// </summary>
    public static void Toss(Type Self, [In]string AMsg)
    {
      throw Activator.CreateInstance(Self, AMsg) as EInException;
    }
    static EInException()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.InException).TypeHandle);
    }
  }
}
