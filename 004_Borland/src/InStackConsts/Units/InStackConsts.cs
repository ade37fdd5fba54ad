namespace InStackConsts.Units
{
	/// <summary>
	/// Unit of the networking layer: Constants of the socket stack.
	/// </summary>
	public sealed class InStackConsts
	{
		static InStackConsts()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
