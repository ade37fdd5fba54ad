namespace InResourceStringsCore.Units
{
	/// <summary>
	/// Unit of the networking layer: The core resource strings.
	/// </summary>
	public sealed class InResourceStringsCore
	{
		static InResourceStringsCore()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
