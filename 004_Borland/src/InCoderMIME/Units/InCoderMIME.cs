namespace InCoderMIME.Units
{
	/// <summary>
	/// Unit of the networking layer: The MIME (base64) coder.
	/// </summary>
	public sealed class InCoderMIME
	{
		static InCoderMIME()
		{
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
