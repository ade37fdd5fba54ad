namespace InIOHandlerSocket.Units
{
	/// <summary>
	/// Unit of the networking layer: The socket IO handler.
	/// </summary>
	public sealed class InIOHandlerSocket
	{
		static InIOHandlerSocket()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
