namespace InContext.Units
{
	/// <summary>
	/// Unit of the networking layer: The context of a served connection.
	/// </summary>
	public sealed class InContext
	{
		static InContext()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
