namespace IWControl32.Units {
	#region IWControl32
	
	public sealed class IWControl32 {

		/// <summary>
		/// The static constructor runs czn once, before the first use of the class.
		/// </summary>
		static IWControl32() {
			czn();
		}

		public static void czn() {
		}
	}
	#endregion IWControl32
}
