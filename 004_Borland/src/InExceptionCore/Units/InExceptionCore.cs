namespace InExceptionCore.Units
{
	/// <summary>
	/// Unit of the networking layer: The core exceptions of the connections.
	/// </summary>
	public sealed class InExceptionCore
	{
		static InExceptionCore()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
