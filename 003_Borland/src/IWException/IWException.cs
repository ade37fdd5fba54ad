/*
 * Defines a small exception family: EIWException derives from EInException, and
 * EIWNoFrameContainer and EIWWrongSubnet derive from EIWException. Each class has a message
 * constructor, a parameterless one and a message-plus-inner one, all passing straight to the base.
 */
namespace IWException
{
    using Borland.Delphi;
    using InException;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    public partial class EIWException : InException.EInException
    {
        /// <summary>
        /// Makes the IWException unit's type initializer run before this class is first used; both
        /// subclasses do the same in their own static constructors.
        /// </summary>
        static EIWException()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
        }
        public EIWException([In] string AMsg) : base(AMsg)
        {
        }
        public EIWException()
        {
        }
        public EIWException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("IWException")]
    public class EIWNoFrameContainer : IWException.EIWException
    {
        static EIWNoFrameContainer()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
        }
        public EIWNoFrameContainer([In] string AMsg) : base(AMsg)
        {
        }
        public EIWNoFrameContainer()
        {
        }
        public EIWNoFrameContainer(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("IWException")]
    public partial class EIWWrongSubnet : IWException.EIWException
    {
        static EIWWrongSubnet()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
        }
        public EIWWrongSubnet([In] string AMsg) : base(AMsg)
        {
        }
        public EIWWrongSubnet()
        {
        }
        public EIWWrongSubnet(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
