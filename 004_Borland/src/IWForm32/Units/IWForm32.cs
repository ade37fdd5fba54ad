namespace IWForm32.Units {
	#region IWForm32

	public sealed class IWForm32 {

		/// <summary>
		/// The static constructor runs czl once, before the first use of the class.
		/// </summary>
		static IWForm32() {
			czl();
		}

		public static void czl() {
		}
	}
	#endregion IWForm32
}
