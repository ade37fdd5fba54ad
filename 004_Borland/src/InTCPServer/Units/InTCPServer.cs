namespace InTCPServer.Units
{
	/// <summary>
	/// Unit of the networking layer: The TCP server component.
	/// </summary>
	public sealed class InTCPServer
	{
		static InTCPServer()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
