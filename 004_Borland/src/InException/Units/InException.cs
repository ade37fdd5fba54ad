/*
 * Static constructor only calls Initialize, whose body is empty.
 */
using Borland.Vcl;

namespace InException.Units
{
	public sealed class InException
	{
		static InException()
		{
			Initialize();
		}

		public static void Initialize()
		{
		}
	}
}
