namespace InStreamNET.Units
{
	/// <summary>
	/// Unit of the networking layer: .NET stream helpers.
	/// </summary>
	public sealed class InStreamNET
	{
		static InStreamNET()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
