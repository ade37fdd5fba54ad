/*
 * Static constructor calls the empty Initialize, so loading does nothing.
 */
namespace IWException.Units
{
	public sealed class IWException
	{
		static IWException()
		{
			Initialize();
		}

		public static void Initialize()
		{
		}
	}
}
