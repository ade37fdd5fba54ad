namespace IWGrids.Units {
	#region IWGrids

	public sealed class IWGrids {

		/// <summary>
		/// The static constructor runs Initialization once, before the first use of the class.
		/// </summary>
		static IWGrids() {
			Initialization();
		}

		public static void Initialization() {
		}
	}
	#endregion IWGrids
}
