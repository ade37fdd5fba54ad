namespace InIOHandler.Units
{
	/// <summary>
	/// Unit of the networking layer: The IO handler of a connection.
	/// </summary>
	public sealed class InIOHandler
	{
		static InIOHandler()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
