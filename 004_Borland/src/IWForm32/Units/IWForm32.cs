namespace IWForm32.Units {
	#region IWForm32

	public sealed class IWForm32 {

		/// <summary>
		/// The static constructor runs Initialization once, before the first use of the class.
		/// </summary>
		static IWForm32() {
			Initialization();
		}

		public static void Initialization() {
		}
	}
	#endregion IWForm32
}
