namespace InScheduler.Units
{
	/// <summary>
	/// Unit of the networking layer: Schedulers of a server's connections.
	/// </summary>
	public sealed class InScheduler
	{
		static InScheduler()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
