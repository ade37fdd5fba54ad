namespace InResourceStringsProtocols.Units
{
	/// <summary>
	/// Unit of the networking layer: The protocol resource strings.
	/// </summary>
	public sealed class InResourceStringsProtocols
	{
		static InResourceStringsProtocols()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
