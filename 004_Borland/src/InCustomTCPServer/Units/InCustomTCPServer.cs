namespace InCustomTCPServer.Units
{
	/// <summary>
	/// Unit of the networking layer: The TCP server.
	/// </summary>
	public sealed class InCustomTCPServer
	{
		static InCustomTCPServer()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
