namespace InAssignedNumbers.Units
{
	/// <summary>
	/// Unit of the networking layer: The assigned numbers of the protocols.
	/// </summary>
	public sealed class InAssignedNumbers
	{
		static InAssignedNumbers()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
