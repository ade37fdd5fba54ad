namespace InHTTPHeaderInfo.Units
{
	/// <summary>
	/// Unit of the networking layer: HTTP header information.
	/// </summary>
	public sealed class InHTTPHeaderInfo
	{
		static InHTTPHeaderInfo()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
