namespace InTCPConnection.Units
{
	/// <summary>
	/// Unit of the networking layer: TCP connections.
	/// </summary>
	public sealed class InTCPConnection
	{
		static InTCPConnection()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
