namespace IWControl32.Units {
	#region IWControl32
	
	public sealed class IWControl32 {

		/// <summary>
		/// The static constructor runs Initialization once, before the first use of the class.
		/// </summary>
		static IWControl32() {
			Initialization();
		}

		public static void Initialization() {
		}
	}
	#endregion IWControl32
}
