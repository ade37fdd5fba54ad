namespace InCookie.Units
{
	/// <summary>
	/// Unit of the networking layer: HTTP cookies.
	/// </summary>
	public sealed class InCookie
	{
		static InCookie()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
