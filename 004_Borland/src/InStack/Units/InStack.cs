namespace InStack.Units
{
	/// <summary>
	/// Unit of the networking layer: The socket stack.
	/// </summary>
	public sealed class InStack
	{
		static InStack()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
