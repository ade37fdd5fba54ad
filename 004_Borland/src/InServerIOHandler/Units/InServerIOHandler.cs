namespace InServerIOHandler.Units
{
	/// <summary>
	/// Unit of the networking layer: Server IO handlers.
	/// </summary>
	public sealed class InServerIOHandler
	{
		static InServerIOHandler()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
