namespace InSSL.Units
{
	/// <summary>
	/// Unit of the networking layer: SSL IO handlers.
	/// </summary>
	public sealed class InSSL
	{
		static InSSL()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
