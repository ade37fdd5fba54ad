namespace InStream.Units
{
	/// <summary>
	/// Unit of the networking layer: Stream helpers.
	/// </summary>
	public sealed class InStream
	{
		static InStream()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
