namespace InHashMessageDigest.Units
{
	/// <summary>
	/// Unit of the networking layer: Message digest hashes.
	/// </summary>
	public sealed class InHashMessageDigest
	{
		static InHashMessageDigest()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
