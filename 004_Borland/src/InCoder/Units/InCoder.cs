namespace InCoder.Units
{
	/// <summary>
	/// Unit of the networking layer: The coders and decoders base unit.
	/// </summary>
	public sealed class InCoder
	{
		static InCoder()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
