namespace InSchedulerOfThread.Units
{
	/// <summary>
	/// Unit of the networking layer: Schedulers that give each connection a thread.
	/// </summary>
	public sealed class InSchedulerOfThread
	{
		static InSchedulerOfThread()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
