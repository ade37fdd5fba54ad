namespace InIntercept.Units
{
	/// <summary>
	/// Unit of the networking layer: Connection intercepts.
	/// </summary>
	public sealed class InIntercept
	{
		static InIntercept()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
