namespace IWGrids.Units {
	#region IWGrids

	public sealed class IWGrids {

		/// <summary>
		/// The static constructor runs czh once, before the first use of the class.
		/// </summary>
		static IWGrids() {
			czh();
		}

		public static void czh() {
		}
	}
	#endregion IWGrids
}
