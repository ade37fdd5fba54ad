namespace InHeaderList.Units
{
	/// <summary>
	/// Unit of the networking layer: Header lists.
	/// </summary>
	public sealed class InHeaderList
	{
		static InHeaderList()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
