/*
 * Exception type in the IW exception family with message, empty and message-plus-inner
 * constructors; its static constructor makes sure the IWException unit's class initializer has
 * run.
 */
using Borland.Delphi;
using IWException.Units;
using System.Runtime.InteropServices;

namespace IWException
{
	[TUnitName("IWException")]
	public class EIWNoFrameContainer : EIWException
	{
		static EIWNoFrameContainer()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
		}
		public EIWNoFrameContainer([In] string AMsg)
			: base(AMsg)
		{
		}
		public EIWNoFrameContainer()
		{
		}
        public EIWNoFrameContainer(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
