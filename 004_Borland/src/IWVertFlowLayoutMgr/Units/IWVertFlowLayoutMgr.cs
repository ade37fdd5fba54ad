/*
 * The static constructor calls czk on first use, and czk does nothing.
 */
namespace IWVertFlowLayoutMgr.Units {
	#region IWVertFlowLayoutMgr
	
	public sealed class IWVertFlowLayoutMgr {

		static IWVertFlowLayoutMgr() {
			czk();
		}

		public static void czk() {
		}
	}
	#endregion IWVertFlowLayoutMgr
}
